/*
 * Binds the generic ordered-list page to InvoiceDiscount for the discount preference page.
 */
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlInvoiceDiscountBase : CtrlOrderedList<InvoiceDiscount>
    {
    }
}
