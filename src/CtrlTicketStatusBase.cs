/*
 * Closes the generic ordered-list control over TicketStatus into a non-generic class.
 */
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTicketStatusBase : CtrlOrderedList<TicketStatus>
    {
        public CtrlTicketStatusBase()
            : base() { }
    }
}
