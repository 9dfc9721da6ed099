using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Exceptions;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Interface;
using PELDEBEX.ServerCluster.Search;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Config;
using DevExpress.XtraGrid.Views.Base;
using PELDEBEX.Resource;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// CtrlTaskCustomFieldBase
    /// </summary>
    public class CtrlTaskCustomFieldBase : CtrlCustomField<TaskMeta>
    {
    }
}
