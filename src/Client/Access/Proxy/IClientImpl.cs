using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The services of the server, as the client sees them.
	/// </summary>
	public interface IClientImpl
	{
		NoteSettingsDB NoteSettingsDB { get; }

		CalendarDB CalendarDB { get; }

		InvoiceNumberDB InvoiceNumberDB { get; }

		InvoiceCompanyDB InvoiceCompanyDB { get; }

		BinaryFileTransferImpl BinaryFileTransferImpl { get; }
	}
}
