using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The invoice data the client's screens share: the company read from the server when first asked
	/// for and again after a new connection, the templates read each time.
	/// </summary>
	public static class InvoiceGlobal
	{
		private static IClientImpl s_server;

		private static InvoiceCompany s_invoiceCompany;

		/// <summary>The estimate and invoice statuses, as the status page last read them.</summary>
		public static IList<InvoiceStatus> InvoiceStatuses { get; set; }

		/// <summary>The text of the default invoice template, for the preview.</summary>
		public static string InvoicePreviewString { get; set; }

		/// <summary>The company printed on invoices.</summary>
		public static InvoiceCompany InvoiceCompany
		{
			get
			{
				Connect();
				return s_invoiceCompany ?? (s_invoiceCompany = s_server.InvoiceCompanyDB.Get());
			}
			set { s_invoiceCompany = value; }
		}

		/// <summary>The invoice templates, as the server holds them now.</summary>
		public static IList<InvoiceTemplate> InvoiceTemplates
		{
			get { return ServerProvider.Server.InvoiceTemplateDB.LoadAll(); }
		}

		/// <summary>Drops what was read from another connection.</summary>
		private static void Connect()
		{
			if (s_server != ServerProvider.Server)
			{
				s_server = ServerProvider.Server;
				s_invoiceCompany = null;
			}
		}
	}
}
