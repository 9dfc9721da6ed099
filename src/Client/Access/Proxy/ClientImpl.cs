using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The client side of the server: hands each call to the server's services.
	/// </summary>
	internal class ClientImpl : IClientImpl
	{
		private readonly ServerHost m_host;

		public ClientImpl(ServerHost host)
		{
			m_host = host;
		}

		public PELDEBEX.ServerCluster.Common.MSWordFieldDB MSWordFieldDB
		{
			get { return new PELDEBEX.ServerCluster.Common.MSWordFieldDB(m_host.Store); }
		}

		public PELDEBEX.ServerCluster.Document.DocumentTypeDB DocumentTypeDB
		{
			get { return new PELDEBEX.ServerCluster.Document.DocumentTypeDB(m_host.Store); }
		}
	}
}
