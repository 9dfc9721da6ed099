// Stand-in for the server's invoice document kinds. Pages of two versions name them two ways
// (Invoice/Estimate for statuses, INVOICE/CREDIT_MEMO for numbering); both are kept.
namespace PELDEBEX.ServerCluster.Module
{
	public enum InvoiceType
	{
		Invoice,
		Estimate,
		INVOICE,
		CREDIT_MEMO,
	}
}
