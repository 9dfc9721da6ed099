/*
 * Shows the opportunity field labels from the OpportunityFieldsConfig singleton in an editable
 * grid, one row per field, where the display name and visibility can be changed. BindGrid fills a
 * DataTable from the config list and keeps the same FieldLabelConfig objects in a dictionary keyed
 * by Id. The two editor handlers write each edit into the object for the focused row's Id and then
 * toggle a hidden text box. SaveChanges persists through the singleton, and column captions follow
 * language changes until the control is disposed.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Main.Controls;
using PELDEBEX.ServerCluster.Contact;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlOpportunityFields : BasePreference
    {
        private static readonly ILogger _logger = AppLogger.CreateLogger(System.Reflection.MethodInfo.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Holds the objects the config singleton returned, keyed by Id, so the edit handlers
        /// change them in place; a repeated Id makes Dictionary.Add throw during binding.
        /// </summary>
        private IDictionary<string, PELDEBEX.Client.Config.FieldLabelConfig> m_OpportunityFields;

        /// <summary>
        /// Grid data source; FieldName holds the localized text of each item's Name, not the key
        /// itself.
        /// </summary>
        private DataTable m_dtItem;

        private IContainer components = null;

        private LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl;
        private GridView m_gridView;
        private GridColumn component_item_name;
        private TextEdit txtCursor;
        private GridColumn gridColumn1;
        private RepositoryItemTextEdit txtFormatName;
        private RepositoryItemCheckEdit rceIsVisible;
        private GridColumn work_dir;
        private GridColumn component_data_name;

        public CtrlOpportunityFields()
        {
            //
            // Windows Form Designer support
            //
            InitializeComponent();
            InitConfig();
            InitUIText();
            AddCallBack();
        }

        private void AddCallBack()
        {
            LanguageService.LanguageChanged += LanguageService_LanguageChanged;
            txtFormatName.EditValueChanged += FormatName_EditValueChanged;
            rceIsVisible.CheckedChanged += rceIsVisible_CheckedChanged;
        }

        private void rceIsVisible_CheckedChanged(object sender, EventArgs e)
        {
            // Multi-select is enabled on the view, so an edit is applied only when exactly one row
            // is selected, and that edit targets the focused row.
            int[] customRows = m_gridView.GetSelectedRows();
            if (customRows == null || customRows.Length != 1)
                return;

            // EditingValue is the editor's pending value, read before it is posted back to the
            // DataRow.
            string customType = (string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["Id"];
            m_OpportunityFields[customType].IsVisible = (bool)m_gridView.EditingValue;
            ClearChangeFlag();
        }

        private void FormatName_EditValueChanged(object sender, EventArgs e)
        {
            int[] customRows = m_gridView.GetSelectedRows();
            if (customRows == null || customRows.Length != 1)
                return;

            string customType = (string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["Id"];
            // An empty name is stored as is; the editor's MaxLength caps it at 250 characters.
            m_OpportunityFields[customType].DisplayName = (string)m_gridView.EditingValue;
            ClearChangeFlag();
        }

        private void InitConfig()
        {
            m_gridView.OptionsLayout.StoreDataSettings = false;

            BindGrid();
            InitGridUIText();
        }

        private void BindGrid()
        {
            m_dtItem = new DataTable();
            m_dtItem.Columns.Add("Id", typeof(string));
            m_dtItem.Columns.Add("FieldName", typeof(string));
            m_dtItem.Columns.Add("DisplayName", typeof(string));
            m_dtItem.Columns.Add("IsVisible", typeof(bool));

            m_OpportunityFields = new Dictionary<string, FieldLabelConfig>();
            foreach (FieldLabelConfig item in OpportunityFieldsConfig.InstanceOf().GetOpportunityFieldsList())
            {
                m_OpportunityFields.Add(item.Id, item);
                // This text is captured once, so a later language change refreshes the column
                // captions but not these cells.
                string fieldString = LanguageService.GetString(item.Name);
                DataRow row = m_dtItem.NewRow();
                row["Id"] = item.Id;
                row["FieldName"] = fieldString;
                row["DisplayName"] = item.DisplayName;
                row["IsVisible"] = item.IsVisible;

                m_dtItem.Rows.Add(row);
            }
            gridControl.DataSource = m_dtItem;
        }

        public override PreferenceType PreferenceType
        {
            get
            {
                return PreferenceType.OpportunityFields;
            }
        }

        private void LanguageService_LanguageChanged(object sender, string culture)
        {
            // The event may be raised off the UI thread; BeginInvoke queues the caption update
            // without blocking the caller.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(InitGridUIText));
            }
            else
            {
                InitGridUIText();
            }
        }

        private void InitGridUIText()
        {
            labelControl1.Text = LanguageService.GetString("BaseNameAdm", ItemName.Opportunity);
            component_item_name.Caption = LanguageService.GetString(("FieldName"));
            work_dir.Caption = LanguageService.GetString("DisplayName");
            component_data_name.Caption = LanguageService.GetString(("Show"));
        }

        private void ClearChangeFlag()
        {
            //Mark Value 0 is non-null
            txtCursor.Text = "";
            // Clearing first makes the assignment of "0" a real text change on every call, even
            // when the box already holds "0".
            txtCursor.Text = "0";
        }

        protected override bool SaveChanges()
        {
            try
            {
                // Both the save and the language reapply sit inside the try, so a failure in
                // either is logged and returned as false instead of thrown.
                OpportunityFieldsConfig.InstanceOf().SaveConfig();
                LanguageService.ChangeUILanguage(ClientRegistry.LanguageName);
                return true;
            }
            catch (Exception exp)
            {
                _logger.LogError(exp, "保存商机自定义字段显示名称失败!", Array.Empty<object>());
                return false;
            }
        }

        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            DataRowView view = m_gridView.GetRow(m_gridView.FocusedRowHandle) as DataRowView;
            if (view == null) return;

            // Only the visibility checkbox of the row whose Id is "Property" is locked; its
            // display name stays editable.
            if (m_gridView.FocusedColumn == component_data_name
                && view["Id"].ToString() == "Property")
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler stops LanguageService from keeping a reference to this
                // control and updating it after disposal.
                LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.component_item_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.work_dir = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtFormatName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.component_data_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rceIsVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtCursor = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rceIsVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCursor.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(16, 69);
            this.gridControl.MainView = this.m_gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtFormatName,
            this.rceIsVisible});
            this.gridControl.Size = new System.Drawing.Size(502, 501);
            this.gridControl.TabIndex = 22;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView});
            // 
            // m_gridView
            // 
            this.m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.component_item_name,
            this.work_dir,
            this.component_data_name,
            this.gridColumn1});
            this.m_gridView.GridControl = this.gridControl;
            this.m_gridView.Name = "m_gridView";
            this.m_gridView.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridView.OptionsCustomization.AllowFilter = false;
            this.m_gridView.OptionsCustomization.AllowGroup = false;
            this.m_gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridView.OptionsDetail.AllowZoomDetail = false;
            this.m_gridView.OptionsDetail.EnableMasterViewMode = false;
            this.m_gridView.OptionsDetail.ShowDetailTabs = false;
            this.m_gridView.OptionsDetail.SmartDetailExpand = false;
            this.m_gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gridView.OptionsFilter.AllowFilterEditor = false;
            this.m_gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gridView.OptionsFilter.AllowMRUFilterList = false;
            this.m_gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gridView.OptionsFind.AllowFindPanel = false;
            this.m_gridView.OptionsMenu.EnableColumnMenu = false;
            this.m_gridView.OptionsMenu.EnableFooterMenu = false;
            this.m_gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gridView.OptionsSelection.MultiSelect = true;
            this.m_gridView.OptionsView.ShowDetailButtons = false;
            this.m_gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gridView.OptionsView.ShowGroupPanel = false;
            this.m_gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            // 
            // component_item_name
            // 
            this.component_item_name.Caption = "字段";
            this.component_item_name.FieldName = "FieldName";
            this.component_item_name.Name = "component_item_name";
            this.component_item_name.OptionsColumn.AllowEdit = false;
            this.component_item_name.OptionsColumn.ReadOnly = true;
            this.component_item_name.Visible = true;
            this.component_item_name.VisibleIndex = 0;
            this.component_item_name.Width = 216;
            // 
            // work_dir
            // 
            this.work_dir.Caption = "显示名称";
            this.work_dir.ColumnEdit = this.txtFormatName;
            this.work_dir.FieldName = "DisplayName";
            this.work_dir.Name = "work_dir";
            this.work_dir.Visible = true;
            this.work_dir.VisibleIndex = 1;
            this.work_dir.Width = 207;
            // 
            // txtFormatName
            // 
            this.txtFormatName.AutoHeight = false;
            this.txtFormatName.MaxLength = 250;
            this.txtFormatName.Name = "txtFormatName";
            // 
            // component_data_name
            // 
            this.component_data_name.Caption = "系统";
            this.component_data_name.ColumnEdit = this.rceIsVisible;
            this.component_data_name.FieldName = "IsVisible";
            this.component_data_name.MinWidth = 50;
            this.component_data_name.Name = "component_data_name";
            this.component_data_name.Visible = true;
            this.component_data_name.VisibleIndex = 2;
            this.component_data_name.Width = 56;
            // 
            // rceIsVisible
            // 
            this.rceIsVisible.AutoHeight = false;
            this.rceIsVisible.Name = "rceIsVisible";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "类型";
            this.gridColumn1.FieldName = "Id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(16, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(502, 13);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "商机自定义字段显示名称（修改名称支持全局生效）";
            // 
            // txtCursor
            // 
            this.txtCursor.Location = new System.Drawing.Point(3, 514);
            this.txtCursor.Name = "txtCursor";
            this.txtCursor.Size = new System.Drawing.Size(14, 20);
            this.txtCursor.TabIndex = 24;
            this.txtCursor.Visible = false;
            // 
            // CtrlOpportunityFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.txtCursor);
            this.Controls.Add(this.labelControl1);
            this.Name = "CtrlOpportunityFields";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtCursor, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rceIsVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCursor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
