// Stand-in for the server's estimate and invoice status records.
using System;

namespace PELDEBEX.ServerCluster.Module
{
	public class InvoiceStatus
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		public InvoiceType Type { get; set; }

		public bool IsDefault { get; set; }
	}
}
