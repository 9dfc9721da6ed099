using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The invoice data the client's screens share, read from the server when first asked for.
	/// </summary>
	public static class InvoiceGlobal
	{
		private static IClientImpl s_server;

		private static InvoiceCompany s_invoiceCompany;

		/// <summary>The estimate and invoice statuses, as the status page last read them.</summary>
		public static System.Collections.Generic.IList<InvoiceStatus> InvoiceStatuses { get; set; }

		/// <summary>The company printed on invoices, read again after a new connection.</summary>
		public static InvoiceCompany InvoiceCompany
		{
			get
			{
				if (s_invoiceCompany == null || s_server != ServerProvider.Server)
				{
					s_server = ServerProvider.Server;
					s_invoiceCompany = s_server.InvoiceCompanyDB.Get();
				}
				return s_invoiceCompany;
			}
			set { s_invoiceCompany = value; }
		}
	}
}
