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

		public ServerSettingDB ServerSettingDB => new ServerSettingDB(m_host.Store);
	}
}
