/*
 * Adapts the generic ordered-list preference control to TaskType items and adds no members of its
 * own; CtrlTaskType derives from it and supplies loading, saving, validation and the usage check.
 */
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Icon.Repository;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Summary description for CtrlTaskTypeBase.
	/// </summary>
	public class CtrlTaskTypeBase : CtrlOrderedList<TaskType>
	{
		/// <summary>
		/// A parameterless constructor keeps the control creatable by the Windows Forms designer.
		/// </summary>
		public CtrlTaskTypeBase()
		{
		}
	}
}
