// Stand-in for the server's invoice tax option: prices without or with tax.
namespace PELDEBEX.ServerCluster.Module
{
	public enum InvoiceTaxOption
	{
		EXCLUSIVE,
		INCLUSIVE,
	}
}
