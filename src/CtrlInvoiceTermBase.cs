/*
 * Empty class that fixes the generic ordered-list preference control to InvoiceTerm;
 * CtrlInvoiceTerm derives from it.
 */
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using Parent = PELDEBEX.Client.Main.Preference.CtrlOrderedList<PELDEBEX.ServerCluster.Module.InvoiceTerm>;
using Child = PELDEBEX.Client.Main.Preference.CtrlInvoiceTerm;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlInvoiceTermBase : Parent
	{
		public CtrlInvoiceTermBase()
		{
		}
	}
}
