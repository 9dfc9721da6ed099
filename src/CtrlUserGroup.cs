/*
 * Shows user groups in the preference grid inherited from CtrlOrderedList, loading them from and
 * saving them to the server's UserGroupDB. The constructor sets up the designer controls, then the
 * visible layout and name binding, and finally hooks the grid and edit-button events. Each row
 * gets an edit button that opens FrmUserGroup. Confirming that dialog marks the group updated in
 * m_items and raises OnChange. Save later sends deletes, updates and adds, then reloads the full
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlUserGroup : CtrlUserGroupBase
    {
        #region Constructors and Destructors

        public CtrlUserGroup()
        {
            this.InitializeComponent();

            this.InitialGUI();

            this.BindData();

            this.InitialData();
        }

        #endregion

        #region Public Properties

        public override PreferenceType PreferenceType => PreferenceType.UserGroup;

        #endregion

        #region Methods

        private void InitialGUI()
        {
            this.SuspendLayout();

            // A VisibleIndex of -1 hides these two inherited columns from the grid for this panel.
            this.m_colIcon.VisibleIndex = -1;
            this.m_colIsDefault.VisibleIndex = -1;

            this.m_editColEdit.Buttons[0].Image = ControlIconList.ImageList.Images[ControlIconList.Edit];

            this.ChangeUILanguage();

            this.ResumeLayout();
            this.PerformLayout();
        }

        private void BindData()
        {
            // Name cells show the group property whose name is held in UserGroup.PROPERTY_NAME.
            this.m_colName.FieldName = UserGroup.PROPERTY_NAME;
        }

        private void InitialData()
        {
            this.m_grvMain.CustomUnboundColumnData += this.OnGridViewCustomUnboundColumnData;
            this.m_editColEdit.Click += this.OnButtonEditClick;
        }

        protected override UserGroup OnAdding(UserGroup entity)
        {
            var usergroup = base.OnAdding(entity);
            // New groups start with an empty, non-null member list.
            usergroup.UserIds = new List<Guid>();
            return usergroup;
        }

        protected override UpdateBag<UserGroup> LoadAll()
        {
            return new UpdateBag<UserGroup>(ServerProvider.Server.UserGroupDB.LoadAll());
        }

        protected override UpdateBag<UserGroup> Save(UpdateBag<UserGroup> items)
        {
            // Deletes go first, then updates, then adds; only the Id of each deleted item is sent.
            foreach (var item in items.DeleteList)
                ServerProvider.Server.UserGroupDB.Delete(item.Id);

            foreach (var usergroup in items.UpdateList)
                ServerProvider.Server.UserGroupDB.Update(usergroup);

            foreach (var usergroup in items.AddList)
                ServerProvider.Server.UserGroupDB.Save(usergroup);

            // Reloading means the returned bag reflects the server's state after all three passes,
            // not the local edits.
            return this.LoadAll();
        }

        private void OnButtonEditClick(object sender, EventArgs e)
        {
            var index = this.m_grvMain.FocusedRowHandle;
            var usergroup = this.m_grvMain.GetRow(index) as UserGroup;
            // Nothing happens when the focused row is not a UserGroup, for example when no data
            // row has focus.
            if (usergroup is null)
                return;

            using (var frmEdit = new FrmUserGroup())
            {
                frmEdit.UserGroup = usergroup;
                frmEdit.StartPosition = FormStartPosition.CenterParent;
                // Cancelling leaves m_items untouched; only OK records the group as updated and
                // signals a change.
                if (frmEdit.ShowDialog(this) == DialogResult.OK)
                {
                    this.m_items.Update(usergroup);
                    this.OnChange();
                }
            }
        }

        private void OnGridViewCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The designer makes m_colEdit an unbound string column, so the grid asks here for
            // each row's cell text; every row gets the same localized Edit word.
            if (e.Column == this.m_colEdit && e.IsGetData)
                e.Value = LanguageService.GetString(LanguageSection.Common, LanguageConstants.Edit);
        }

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            // Caption and tooltip use the same Edit string as the cell text and are refreshed
            // whenever the language changes.
            this.m_colEdit.Caption = LanguageService.GetString(LanguageSection.Common, LanguageConstants.Edit);
            this.m_lblDescription.Text = LanguageService.GetString(LanguageSection.PreferenceUserGroup, LanguageConstants.PreferenceDescription);
            this.m_editColEdit.Buttons[0].ToolTip = LanguageService.GetString(LanguageSection.Common, LanguageConstants.Edit);
        }

        #endregion
    }
}
