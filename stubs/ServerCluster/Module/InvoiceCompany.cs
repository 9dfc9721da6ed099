// Stand-in for the server's record of the company printed on invoices, with its logo's file id.
using System;

namespace PELDEBEX.ServerCluster.Module
{
	public class InvoiceCompany
	{
		public Guid Id { get; set; }

		public string CompanyName { get; set; }

		public string Phone { get; set; }

		public string Fax { get; set; }

		public string Email { get; set; }

		public string AddressLine1 { get; set; }

		public string AddressLine2 { get; set; }

		public string City { get; set; }

		public string State { get; set; }

		public string ZipCode { get; set; }

		public string Country { get; set; }

		public string TaxId { get; set; }

		public string ContactPerson { get; set; }

		public string CompanyHomepage { get; set; }

		public string Remark { get; set; }

		public Guid LogoId { get; set; }
	}
}
