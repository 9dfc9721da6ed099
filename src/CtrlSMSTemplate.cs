/*
 * Lists SMS message templates in the ordered-list grid it inherits, loading them from the server's
 * SMS template store and writing back pending deletions, updates and additions. An extra unbound
 * column shows a button cell; clicking it opens the template dialog for the focused row, and an
 * accepted edit is recorded in m_items before the grid is refreshed. The constructor runs designer
 * setup first, then InitialSet, InitialData and AddEvent, because those steps use the column and
 * editor that designer setup creates. Captions come from LanguageService, and new templates start
 * with an empty body.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Module;

using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Access.Proxy;

using PELDEBEX.Client.Language;
using PELDEBEX.Client.Library.ClientLibrary;
using PELDEBEX.Client.Library.ClientLibrary.UI;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors.Repository;


namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// 短信模板设定控件
    /// </summary>
    public class CtrlSMSTemplate : CtrlSMSTemplateBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Unbound string column, 26 pixels wide and fixed, shown at visible index 3, whose cells
        /// use repositoryItemButtonEdit1.
        /// </summary>
        private GridColumn gridColumn1;
        /// <summary>
        /// Cell editor with a single glyph button and text entry disabled, so a click can only open
        /// the edit dialog.
        /// </summary>
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;

        public CtrlSMSTemplate()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // These three steps dereference gridColumn1 and repositoryItemButtonEdit1, which are
            // null until InitializeComponent has run.
            InitialSet();
            InitialData();
            AddEvent();
        }

        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get
            {
                return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.SMSTemplate;
            }
        }
        private void InitialSet()
        {
            SuspendLayout();

            // A visible index of -1 hides the inherited icon and default-flag columns in this
            // list.
            m_colIcon.VisibleIndex = -1;
            m_colIsDefault.VisibleIndex = -1;
            repositoryItemButtonEdit1.Buttons[0].Image = ControlIconList.ImageList.Images[ControlIconList.Edit];
            ChangeUILanguage();

            ResumeLayout( );
            PerformLayout();
        }
        private void InitialData()
        {
            // Binds the name column to the template's name through the field-name constant.
            m_colName.FieldName = SMSTemplate.NAME_FIELD_NAME;
        }
        private void AddEvent()
        {
            // Unbound cells have no data source, so this handler supplies the text for every edit
            // cell.
            m_grvMain.CustomUnboundColumnData += new CustomColumnDataEventHandler( this.CustomUnboundColumnData );
            repositoryItemButtonEdit1.Click += new EventHandler( repositoryItemButtonEdit1_Click );
        }

        #region 内部事件

        protected override MessageTemplate OnAdding(MessageTemplate entity)
        {
            MessageTemplate tpl = base.OnAdding(entity);
            // Replaces whatever body the base produced with an empty string.
            tpl.Body = "";
            return tpl;
        }

        #endregion

        /// <summary>
        /// 载入所有的短信模板;
        /// </summary>
        protected override UpdateBag<MessageTemplate> LoadAll()
        {
            return new UpdateBag<MessageTemplate>(ServerProvider.Server.SMSTemplateDB.LoadAll() );
        }
        /// <summary>
        /// 将缓存中的数据存入服务器;
        /// </summary>
        protected override UpdateBag<MessageTemplate> Save(UpdateBag<MessageTemplate> items)
        {
            // Pending deletions go to the server first, then updates, then additions.
            foreach (MessageTemplate item in items.DeleteList)
            {
                ServerProvider.Server.SMSTemplateDB.Delete(item.Id);
            }

            foreach (MessageTemplate item in items.UpdateList)
            {
                ServerProvider.Server.SMSTemplateDB.Update(item);
            }

            foreach (MessageTemplate item in items.AddList)
            {
                ServerProvider.Server.SMSTemplateDB.Save(item);
            }

            // Returns a fresh bag reloaded from the server instead of the submitted one.
            return LoadAll();
        }

        private void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Only reads are answered; values written back into the unbound column are ignored.
            if (e.Column == gridColumn1 && e.IsGetData)
            {
                e.Value = LanguageService.GetString( string.Concat("UI.TABLE.Edit"));
            }
        }
        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            // The target template is taken from the focused row, not from the event sender.
            int mHandle = m_grvMain.FocusedRowHandle;
            MessageTemplate editObject = m_grvMain.GetRow(mHandle) as MessageTemplate;

            // A row that is missing or not a MessageTemplate ends the click without opening the
            // dialog.
            if (editObject == null)
                return;

            using (FrmSMSTemplate tplForm = new FrmSMSTemplate())
            {
                tplForm.MessageTemplate = editObject;
                tplForm.StartPosition = FormStartPosition.CenterParent;

                // If the dialog is closed with any result other than OK, nothing is recorded.
                if (tplForm.ShowDialog(this) == DialogResult.OK)
                {
                    m_items.Update(editObject);
                    OnChange();//刷新Grid;
                }
            }
        }

        /// <summary>
        /// 多语言界面;
        /// </summary>
        protected override void OnLanguageChanged()
        {
            // The base captions are applied first, then the edit column, description label and
            // button tooltip.
            base.OnLanguageChanged();

            gridColumn1.Caption = LanguageService.GetString("UI.TABLE.Edit");
            m_lblDescription.Text = LanguageService.GetString("UI.LABEL.TSMSTEMPLATE");

            repositoryItemButtonEdit1.Buttons[0].ToolTip = LanguageService.GetString("UI.TABLE.Edit");
        }
        /// <summary>
        /// 释放资源;
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridColumn1 = new GridColumn();
            this.repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_colIsDefault
            // 
            this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIsDefault.OptionsColumn.FixedWidth = true;
            // 
            // m_colIcon
            // 
            this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIcon.OptionsColumn.FixedWidth = true;
            // 
            // m_grdMain
            // 
            this.m_grdMain.EditorContainer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.m_repName,
                this.m_repIsDefault,
                this.m_repIcon,
                this.repositoryItemButtonEdit1});
            ((ColumnView)m_grvMain).Columns.AddRange(new GridColumn[] {
            this.gridColumn1});
            // 
            // m_grvMain
            // 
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
            m_grvMain.OptionsLayout.StoreDataSettings = false;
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
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colName.Width = 329;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
            this.gridColumn1.AppearanceCell.Options.UseFont = true;
            this.gridColumn1.Caption = "Edit";
            this.gridColumn1.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 26;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // CtrlSMSTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CtrlSMSTemplate";
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
