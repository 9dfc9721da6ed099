/*
 * Gives the generic ordered-list control over NoteType a closed, non-generic class.
 */
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlNotTypeBase : CtrlOrderedList<NoteType>
    {
        public CtrlNotTypeBase()
            : base() { }
    }
}
