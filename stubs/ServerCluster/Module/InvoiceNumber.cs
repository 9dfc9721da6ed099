// Stand-in for the server's invoice numbering record: the next number of one document kind.
using System;

namespace PELDEBEX.ServerCluster.Module
{
	public class InvoiceNumber
	{
		public Guid Id { get; set; }

		public InvoiceType Type { get; set; }

		public int Number { get; set; }
	}
}
