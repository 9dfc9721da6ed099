/*
 * CtrlOrderedList fixed to TaskTemplateList, which gives the task workflow page its ordered-list
 * behaviour with the element type already chosen. Its constructor adds nothing to the base
 * construction.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.MetaData.DialogForm;
using PELDEBEX.Client.MetaData.Item;
using PELDEBEX.Client.Property.Item;
using PELDEBEX.Client.Property.DialogForm;
using PELDEBEX.Client.Property.DialogForm.SysParam;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Configuration;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;


namespace PELDEBEX.Client.Main.Preference
{
   public class CtrlTaskWorkFlowBase : CtrlOrderedList<TaskTemplateList>
   {
      public CtrlTaskWorkFlowBase()
      {
      }
   }
}
