/*
 * Gives CtrlUserGroup a non-generic base class that closes CtrlOrderedList over UserGroup. It adds
 * no members of its own, so its list behaviour comes from CtrlOrderedList plus the overrides in
 * CtrlUserGroup.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Permission;
using PELDEBEX.Utils.Common.Win32;
using PELDEBEX.Utils.Common;


namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlUserGroupBase : CtrlOrderedList<UserGroup>
    {
        #region Constructors and Destructors

        public CtrlUserGroupBase()
        {
        }

        #endregion
    }
}
