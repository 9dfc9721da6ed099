/*
 * Closes the PhoneStage type into the generic CtrlOrderedList, giving CtrlPhoneStage a concrete,
 * non-generic base class. All grid and list behaviour stays in the generic base.
 */
using System.Data.OleDb;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Client.Access.Container;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Library.ObjectInterface;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Library;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Enums;
using PELDEBEX.Client.Framework.Preference.UserControls;
using PELDEBEX.Client.Framework.Preference.Messages;
using PELDEBEX.Client.Framework.Preference.Types;


namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlPhoneStageBase : CtrlOrderedList<PhoneStage> {
        #region Constructor
        /// <summary>
        /// Only forwards to the base constructor and adds no state of its own.
        /// </summary>
        public CtrlPhoneStageBase() : base() { }
        #endregion
    }
}
