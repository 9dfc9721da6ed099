/*
 * Binds the generic ordered-list preference control to TaskStatus items, adding no members of its
 * own.
 */
namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTaskStatusBase : CtrlOrderedList<ServerCluster.Module.TaskStatus>
    {
        #region 메서드

        public CtrlTaskStatusBase()
            : base()
        {
        }

        #endregion
    }
}
