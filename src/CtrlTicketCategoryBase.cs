/*
 * Closes the generic ordered-list control over TicketCategory into a non-generic class.
 */
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTicketCategoryBase : CtrlOrderedList<TicketCategory>
    {
        public CtrlTicketCategoryBase()
            : base() { }
    }
}
