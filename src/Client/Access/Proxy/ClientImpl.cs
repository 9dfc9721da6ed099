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

		public NoteSettingsDB NoteSettingsDB => new NoteSettingsDB(m_host.Store);

		public CalendarDB CalendarDB => new CalendarDB(m_host.Store);

		public InvoiceNumberDB InvoiceNumberDB => new InvoiceNumberDB(m_host.Store);

		public InvoiceCompanyDB InvoiceCompanyDB => new InvoiceCompanyDB(m_host.Store);

		public BinaryFileTransferImpl BinaryFileTransferImpl => new BinaryFileTransferImpl(m_host.Store);
	}
}
