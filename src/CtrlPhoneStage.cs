/*
 * Preference page listing phone stages in the ordered grid it inherits through CtrlPhoneStageBase.
 * Its overrides supply the data side: loading every stage, sending edits to the server, and asking
 * whether a stage is in use, all through ServerProvider.Server.PhoneStageDB. Before saving, a
 * non-empty list must have exactly one default stage. The constructor hides the icon column and
 * applies localized text.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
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
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Enums;
using PELDEBEX.Client.Framework.Preference.UserControls;
using PELDEBEX.Client.Framework.Preference.Messages;
using PELDEBEX.Client.Framework.Preference.Types;


namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlPhoneStage : CtrlPhoneStageBase {
        #region Fields

        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        public CtrlPhoneStage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent because it changes grid columns that must already be
            // set up.
            LoadControls();
        }
        #endregion

        #region Private Methods

        private void LoadControls()
        {
            SuspendLayout();
            // A VisibleIndex of -1 removes the icon column from the visible grid.
            m_colIcon.VisibleIndex = -1;
            ChangeUILanguage();
            ResumeLayout();
            PerformLayout();
        }
        #endregion


        public override PreferenceType  PreferenceType
		{
            get { return PreferenceType.PhoneStage; }
        }
        protected override UpdateBag<PhoneStage> LoadAll()
        {
            // Wraps the server's full stage list in an UpdateBag so the base list can track edits
            // against it.
            return new UpdateBag<PhoneStage>(ServerProvider.Server.PhoneStageDB.LoadAll());
        }

        protected override UpdateBag<PhoneStage> Save(UpdateBag<PhoneStage> items)
        {
            // Hands the bag returned by the server's Update back to the base class.
            return ServerProvider.Server.PhoneStageDB.Update(m_items);
        }

        protected override bool ValidateChanges()
        {
            // An empty grid passes, because there is nothing to mark as default.
            if (m_grvMain.RowCount == 0) return true;
            // For example, three stages with two flagged as default give a count of 2 and fail;
            // none flagged gives 0 and also fails.
            int count = m_items.ItemList.Count(p => p.IsDefault);
            string title = LanguageService.GetString("STR_SAVE_PREFERENCE_TITLE");
            if (count != 1)
            {
                // Fills the localized format string with the localized singular entity name, then
                // blocks saving.
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString("STR_MUST_SET_DEFAULT_INFORMATION"), LanguageService.GetString("ENTITY_PHONE_STAGE_SINGULAR")), title, MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        protected override bool IsUsed(Guid entityId)
        {
            // The answer for the given stage id comes from the server.
            return ServerProvider.Server.PhoneStageDB.IsUsed(entityId);
        }

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();
            // Sets the page description after the base handler has run.
            m_lblDescription.Text = LanguageService.GetString("STR_OPPORTUNITY_STAGE_DESCRIPTION");
        }
        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            this.SuspendLayout();
            // 
            // m_colIsDefault
            // 
            this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIsDefault.OptionsColumn.FixedWidth = true;
            // 
            // m_colIcon
            // 
            this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIcon.OptionsColumn.FixedWidth = true;

            // control
            // 
            this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon});
            // 
            // gridView
            // 
            this.m_grvMain.OptionsCustomization.AllowColumnMoving = false;
            this.m_grvMain.OptionsCustomization.AllowFilter = false;
            this.m_grvMain.OptionsCustomization.AllowGroup = false;
            this.m_grvMain.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_grvMain.OptionsDetail.AllowZoomDetail = false;
            this.m_grvMain.OptionsDetail.EnableMasterViewMode = false;
            this.m_grvMain.OptionsDetail.ShowDetailTabs = false;
            this.m_grvMain.OptionsDetail.SmartDetailExpand = false;
            this.m_grvMain.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_grvMain.OptionsFilter.AllowFilterEditor = false;
            this.m_grvMain.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_grvMain.OptionsFilter.AllowMRUFilterList = false;
            this.m_grvMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_grvMain.OptionsFind.AllowFindPanel = false;
            this.m_grvMain.OptionsLayout.StoreDataSettings = false;
            this.m_grvMain.OptionsMenu.EnableColumnMenu = false;
            this.m_grvMain.OptionsMenu.EnableFooterMenu = false;
            this.m_grvMain.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_grvMain.OptionsSelection.MultiSelect = true;
            this.m_grvMain.OptionsView.ShowDetailButtons = false;
            this.m_grvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_grvMain.OptionsView.ShowGroupPanel = false;

            // colName
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colName.Width = 240;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlPhoneStage";
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
