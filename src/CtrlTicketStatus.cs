/*
 * Preference page for ticket statuses, built like the other ordered-list pages but with an extra
 * Default checkbox column and stricter validation. Statuses load from and save through the
 * server's TicketStatusDB, and IsUsed asks the server whether an entry is referenced.
 * ValidateChanges requires exactly one default status and exactly one closed status before changes
 * go through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTicketStatus : CtrlTicketStatusBase
    {
        private IContainer components = null;
        /// <summary>
        /// Added grid column bound to IsDefault through the inherited m_repIsDefault editor; its
        /// designer caption "Default" is replaced by the localized label in OnLanguageChanged.
        /// </summary>
        private GridColumn colDefault;

        public CtrlTicketStatus()
            : base()
        {
            InitializeComponent();
            SuspendLayout();
            // InitializeComponent puts the icon column at visible index 2, so this line must come
            // after it to hide the column.
            m_colIcon.VisibleIndex = -1;
            ChangeUILanguage();
            ResumeLayout();
            PerformLayout();
        }

        #region Override protected

        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.TicketStatus; }
        }

        protected override UpdateBag<TicketStatus> LoadAll()
        {
            return new UpdateBag<TicketStatus>(ServerProvider.Server.TicketStatusDB.LoadAll());
        }

        protected override UpdateBag<TicketStatus> Save(UpdateBag<TicketStatus> items)
        {
            return ServerProvider.Server.TicketStatusDB.Update(m_items);
        }

        protected override bool ValidateChanges()
        {
            if (m_grvMain.RowCount == 0)
            {
                return true;
            }

            // Default is checked before closed, so at most one warning appears per attempt; one
            // default and no closed status fails on the second check with a message naming the
            // Closed label.
            int defaultCount = m_items.ItemList.Count(e => e.IsDefault);
            string caption = LanguageService.GetString(Key.UIComponent_ConfirmActionCaption);
            if (defaultCount != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(Key.Message_OneMust), LanguageService.GetString(Key.Label_Default)), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            int closedCount = m_items.ItemList.Count(e => e.IsClose);
            caption = LanguageService.GetString(Key.UIComponent_ConfirmActionCaption);
            if (closedCount != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(Key.Message_OneMust), LanguageService.GetString(Key.Common_Closed)), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        protected override bool IsUsed(Guid entityId)
        {
            return ServerProvider.Server.TicketStatusDB.IsUsed(entityId);
        }

        #endregion Override protected

        #region Override private

        /// <summary>
        /// Runs after the base captions so the description label and the added Default column get
        /// this page's texts.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            m_lblDescription.Text = LanguageService.GetString(Key.Label_TicketStatusDescription);

            colDefault.Caption = LanguageService.GetString(Key.Label_Default);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Override private

        #region Component Designer generated code

        /// <summary>
        /// Each inherited grid component gets BeginInit before its settings change and EndInit
        /// after, so the grid applies the added column and options together.
        /// </summary>
        private void InitializeComponent()
        {
            colDefault = new GridColumn();
            ((ISupportInitialize)m_repIsDefault).BeginInit();
            ((ISupportInitialize)m_repIcon).BeginInit();
            ((ISupportInitialize)m_grdMain).BeginInit();
            ((ISupportInitialize)m_grvMain).BeginInit();
            ((ISupportInitialize)m_repName).BeginInit();
            ((ISupportInitialize)m_picTitle).BeginInit();
            ((ISupportInitialize)m_pnlTitleLine).BeginInit();
            SuspendLayout();
            //
            // m_colIsDefault
            //
            m_colIsDefault.OptionsColumn.AllowSort = DefaultBoolean.False;
            m_colIsDefault.OptionsColumn.FixedWidth = true;
            m_colIsDefault.VisibleIndex = 1;
            //
            // m_colIcon
            //
            m_colIcon.OptionsColumn.AllowSort = DefaultBoolean.False;
            m_colIcon.OptionsColumn.FixedWidth = true;
            m_colIcon.VisibleIndex = 2;
            //
            // m_grdMain
            //
            m_grdMain.RepositoryItems.AddRange(new RepositoryItem[] { m_repName, m_repIsDefault, m_repIcon });
            //
            // m_grvMain
            //
            m_grvMain.Columns.AddRange(new GridColumn[] { colDefault });
            m_grvMain.OptionsCustomization.AllowColumnMoving = false;
            m_grvMain.OptionsCustomization.AllowFilter = false;
            m_grvMain.OptionsCustomization.AllowGroup = false;
            m_grvMain.OptionsCustomization.AllowQuickHideColumns = false;
            m_grvMain.OptionsDetail.AllowZoomDetail = false;
            m_grvMain.OptionsDetail.EnableMasterViewMode = false;
            m_grvMain.OptionsDetail.ShowDetailTabs = false;
            m_grvMain.OptionsDetail.SmartDetailExpand = false;
            m_grvMain.OptionsFilter.AllowColumnMRUFilterList = false;
            m_grvMain.OptionsFilter.AllowFilterEditor = false;
            m_grvMain.OptionsFilter.AllowFilterIncrementalSearch = false;
            m_grvMain.OptionsFilter.AllowMRUFilterList = false;
            m_grvMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            m_grvMain.OptionsFind.AllowFindPanel = false;
            m_grvMain.OptionsMenu.EnableColumnMenu = false;
            m_grvMain.OptionsMenu.EnableFooterMenu = false;
            m_grvMain.OptionsMenu.EnableGroupPanelMenu = false;
            m_grvMain.OptionsSelection.MultiSelect = true;
            m_grvMain.OptionsView.ShowDetailButtons = false;
            m_grvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
            m_grvMain.OptionsView.ShowGroupPanel = false;
            //
            // m_colName
            //
            m_colName.OptionsColumn.AllowSort = DefaultBoolean.False;
            m_colName.Width = 336;
            //
            // m_lblTitle
            //
            m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_lblTitle.Appearance.Options.UseFont = true;
            //
            // m_pnlTitleLine
            //
            m_pnlTitleLine.Appearance.BackColor = SystemColors.ActiveBorder;
            m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            //
            // colDefault
            //
            colDefault.Caption = "Default";
            colDefault.ColumnEdit = m_repIsDefault;
            colDefault.FieldName = "IsDefault";
            colDefault.Name = "colDefault";
            colDefault.OptionsColumn.AllowSort = DefaultBoolean.False;
            colDefault.OptionsColumn.FixedWidth = true;
            colDefault.Visible = true;
            colDefault.VisibleIndex = 3;
            colDefault.Width = 64;
            //
            // CtrlTicketStatus
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CtrlTicketStatus";
            ((ISupportInitialize)m_repIsDefault).EndInit();
            ((ISupportInitialize)m_repIcon).EndInit();
            ((ISupportInitialize)m_grdMain).EndInit();
            ((ISupportInitialize)m_grvMain).EndInit();
            ((ISupportInitialize)m_repName).EndInit();
            ((ISupportInitialize)m_picTitle).EndInit();
            ((ISupportInitialize)m_pnlTitleLine).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
