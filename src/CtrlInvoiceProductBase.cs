using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Summary description for CtrlInvoiceProductBase.
	/// </summary>
	public class CtrlInvoiceProductBase : CtrlOrderedList<InvoiceProduct>
	{
		/// <summary>
		/// Fixes the ordered-list editor to InvoiceProduct items.
		/// </summary>
		public CtrlInvoiceProductBase()
		{
		}
	}
}
