using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Provides the base for invoice payment method management,
    /// built on the ordered list preference control.
    /// </summary>
    public class CtrlInvoicePaymentMethodBase : CtrlOrderedList<InvoicePaymentMethod>
    {
        /// <summary>
        /// Initializes a new instance of the CtrlInvoicePaymentMethodBase class.
        /// </summary>
        public CtrlInvoicePaymentMethodBase()
            : base()
        {
        }
    }
}
