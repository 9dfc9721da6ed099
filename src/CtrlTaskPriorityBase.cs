/*
 * Specializes the generic ordered-list control for TaskPriority items; it adds no members, so all
 * of its behavior comes from CtrlOrderedList.
 */
using DevExpress.XtraGrid.Views.Base;
using PELDEBEX.Client.Library.Common;
using PELDEBEX.Client.Library.Managers;
using PELDEBEX.Client.Main.BaseClasses;
using PELDEBEX.Client.Main.Controls;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTaskPriorityBase : CtrlOrderedList<ServerCluster.Module.TaskPriority>
    {
        /// <summary>
        /// Does nothing itself; only the base class's parameterless constructor runs.
        /// </summary>
        public CtrlTaskPriorityBase()
        {
        }
    }
}
