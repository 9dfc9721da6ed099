/*
 * Binds the generic ordered-list page to Currency for the currency preference page.
 */
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlInvoiceCurrencyBase : CtrlOrderedList<Currency>
    {
    }
}
