/*
 * Preference page that lists each task field in a grid with three things: its localized name, an
 * editable display name and a visibility check box. CreateData copies the list from
 * TaskFieldsConfig into a DataTable bound to the grid, and into a dictionary keyed by field id.
 * The two editor handlers use the focused row's KEY to find the FieldLabelConfig object to change,
 * then touch a hidden text box to mark the page as changed. SaveChanges asks TaskFieldsConfig to
 * save and reapplies the UI language. The language subscription made in the constructor is removed
 * in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Resource;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Lets the user rename the task fields and choose which of them are visible.
    /// </summary>
    public class CtrlTaskFields : BasePreference
    {
        /// <summary>
        /// Used only by SaveChanges to log a failed save.
        /// </summary>
        private static readonly ILogger m_Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Maps each field id (the grid's KEY column) to the FieldLabelConfig object that the
        /// handlers edit. Dictionary.Add throws if two fields share an id.
        /// </summary>
        private IDictionary<string, FieldLabelConfig> m_dicItems;

        public CtrlTaskFields()
        {
            // Designer setup must come first, because CreateData binds the grid and SetLanguage
            // sets captions on controls created here.
            InitializeComponent();
            InitDataComponent();
            InitEvent();
        }

        private void InitEvent()
        {
            // This is a static event, so Dispose must unsubscribe. Otherwise the event keeps this
            // control alive.
            LanguageService.LanguageChanged += LanguageChanged;

            m_DisplayNameGridEdit.EditValueChanged += M_DisplayNameGridEdit_EditValueChanged;
            m_repHiddenCheck.CheckedChanged        += M_repHiddenCheck_CheckedChanged;
        }

        /// <summary>
        /// Khi checkbox "visible" của 1 field bị thay đổi
        /// </summary>
        /// <param name="sender"> RepositoryItemCheckEdit</param>
        /// <param name="e"> EventArgs</param>
        private void M_repHiddenCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The grid allows multi-select. With no row selected, or with several, the edit is not
            // copied into m_dicItems.
            if (m_gridView.GetSelectedRows() == null || m_gridView.GetSelectedRows().Length != 1)
                return;
            string key = (string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["KEY"];

            // EditingValue is the check editor's new value, read before it is posted to the row.
            m_dicItems[key].IsVisible = ((bool)m_gridView.EditingValue);
            M_Change();
        }

        /// <summary>
        /// Khi thay đổi tên hiển thị cua fields
        /// </summary>
        /// <param name="sender"> RepositoryItemTextEdit</param>
        /// <param name="e"> EventArgs</param>
        private void M_DisplayNameGridEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (m_gridView.GetSelectedRows() == null || m_gridView.GetSelectedRows().Length != 1)
                return;
            string key = (string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["KEY"];

            // The display name comes from the text editor's current value. The designer limits it
            // to 250 characters.
            m_dicItems[key].DisplayName = (string)m_gridView.EditingValue;
            M_Change();
        }

        private void InitDataComponent()
        {
            m_gridView.OptionsLayout.StoreDataSettings = false;

            // CreateData has to run before SetLanguage only because both need the grid in place.
            // SetLanguage changes column captions, not row contents.
            CreateData();

            SetLanguage();
        }

        /// <summary>
        /// Tạo datatable
        /// </summary>
        private void CreateData()
        {
            m_tblFields = new DataTable();

            m_tblFields.Columns.Add("KEY", typeof(string));
            m_tblFields.Columns.Add("FIELDNAME", typeof(string));
            m_tblFields.Columns.Add("DISPLAYNAME", typeof(string));
            m_tblFields.Columns.Add("IS_VISIBLE", typeof(bool));


            m_dicItems = new Dictionary<string, FieldLabelConfig>();
            // Rows appear in the order of this list.
            IList<FieldLabelConfig> items = TaskFieldsConfig.InstanceOf().GetTaskFieldsList();

            foreach (FieldLabelConfig item in items)
            {
                m_dicItems.Add(item.Id, item);

                // FIELDNAME holds the name localized once, at creation. A later language change
                // updates only the captions in SetLanguage, not these row values.
                string name = LanguageService.GetString(item.Name);

                DataRow dr = m_tblFields.NewRow();
                dr["KEY"] = item.Id;
                dr["FIELDNAME"] = name;
                dr["DISPLAYNAME"] = item.DisplayName;
                dr["IS_VISIBLE"] = item.IsVisible;
                m_tblFields.Rows.Add(dr);
            }

            m_gridFields.DataSource = m_tblFields;
        }

        public override PreferenceType PreferenceType => PreferenceType.Task_Fields;

        private void LanguageChanged(object sender, string change)
        {
            // The event may be raised on another thread. BeginInvoke queues SetLanguage on the UI
            // thread without waiting for it.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(SetLanguage));
                return;
            }
            SetLanguage();
        }

        private void SetLanguage()
        {
            // The title is resource _13784 formatted with the task item name.
            m_lblFieldsTitle.Text = LanguageService.GetString(ResourceKeys._13784, ItemName.Task);

            m_FieldNameGridColumn.Caption = LanguageService.GetString(ResourceKeys._424);

            m_DisplayNameGridColumn.Caption = LanguageService.GetString(ResourceKeys._13850);

            m_clmHiddenGridColumn.Caption = LanguageService.GetString(ResourceKeys._13814);
        }

        /// <summary>
        /// Khi dữ liệu grid thay đổi hiện nút lưu khi trên form setting
        /// </summary>
        private void M_Change()
        {
            // Clearing first means the text really changes on every call, even when the same
            // string was set before. That way anything watching the hidden box sees each edit and
            // not only the first one.
            m_txtInvisible.Text = string.Empty;
            m_txtInvisible.Text = ("-1_A,1_10440,-2_A");
        }

        protected override bool SaveChanges()
        {
            try
            {
                // If the save throws, the language is not reapplied and false is returned after
                // logging.
                TaskFieldsConfig.InstanceOf().SaveConfig();
                LanguageService.ChangeUILanguage(ClientRegistry.LanguageName);
                return true;
            }
            catch (Exception ex)
            {
                m_Logger.LogError(ex, "Save menu error: ");
                return false;
            }
        }

        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The cast gives null when the focused row is not a data row, and then editing goes
            // ahead unchanged.
            DataRowView drw = m_gridView.GetRow(m_gridView.FocusedRowHandle) as DataRowView;

            if (drw == null)
                return;

            if (m_gridView.FocusedColumn == m_clmHiddenGridColumn)
            {
                // The visibility box of the Task_RelatedTasks field cannot be edited. Its other
                // columns stay editable.
                if (drw["KEY"].ToString() == "Task_RelatedTasks")
                    e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the handler added in InitEvent.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageChanged);
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the KEY, FIELDNAME, DISPLAYNAME and IS_VISIBLE columns built in CreateData.
        /// </summary>
        private DataTable m_tblFields;
        private LabelControl m_lblFieldsTitle;
        private DevExpress.XtraGrid.GridControl m_gridFields;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView;
        private DevExpress.XtraGrid.Columns.GridColumn m_clmHiddenGridColumn;
        /// <summary>
        /// Never shown (Visible is false). It serves only as the change marker set by M_Change.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit m_txtInvisible;
        private DevExpress.XtraGrid.Columns.GridColumn m_FieldNameGridColumn;
        private RepositoryItemTextEdit m_DisplayNameGridEdit;
        private RepositoryItemCheckEdit m_repHiddenCheck;
        private DevExpress.XtraGrid.Columns.GridColumn m_DisplayNameGridColumn;
        /// <summary>
        /// Bound to KEY but never made visible.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn m_clmOptionGridColumn;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gridFields = new DevExpress.XtraGrid.GridControl();
            this.m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_FieldNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_DisplayNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_DisplayNameGridEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_clmHiddenGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repHiddenCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_clmOptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_lblFieldsTitle = new DevExpress.XtraEditors.LabelControl();
            this.m_txtInvisible = new DevExpress.XtraEditors.TextEdit();

            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DisplayNameGridEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repHiddenCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtInvisible.Properties)).BeginInit();
            this.SuspendLayout();

            // m_lblTitle
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            
            // m_pnlTitleLine
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);

            // m_gridFields
            this.m_gridFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_gridFields.Location = new System.Drawing.Point(16, 71);
            this.m_gridFields.MainView = this.m_gridView;
            this.m_gridFields.Name = "m_gridFields";
            this.m_gridFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_DisplayNameGridEdit,
            this.m_repHiddenCheck});
            this.m_gridFields.Size = new System.Drawing.Size(502, 499);
            this.m_gridFields.TabIndex = 22;
            this.m_gridFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView});

            // m_gridView
            this.m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_FieldNameGridColumn,
            this.m_DisplayNameGridColumn,
            this.m_clmHiddenGridColumn,
            this.m_clmOptionGridColumn});
            this.m_gridView.GridControl = this.m_gridFields;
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

            // m_FieldNameGridColumn
            this.m_FieldNameGridColumn.Caption = "Trường";
            this.m_FieldNameGridColumn.FieldName = "FIELDNAME";
            this.m_FieldNameGridColumn.Name = "m_FieldNameGridColumn";
            this.m_FieldNameGridColumn.OptionsColumn.AllowEdit = false;
            this.m_FieldNameGridColumn.OptionsColumn.ReadOnly = true;
            this.m_FieldNameGridColumn.Visible = true;
            this.m_FieldNameGridColumn.VisibleIndex = 0;
            this.m_FieldNameGridColumn.Width = 216;

            // m_DisplayNameGridColumn
            this.m_DisplayNameGridColumn.Caption = "Tên hiển thị";
            this.m_DisplayNameGridColumn.ColumnEdit = this.m_DisplayNameGridEdit;
            this.m_DisplayNameGridColumn.FieldName = "DISPLAYNAME";
            this.m_DisplayNameGridColumn.Name = "m_DisplayNameGridColumn";
            this.m_DisplayNameGridColumn.Visible = true;
            this.m_DisplayNameGridColumn.VisibleIndex = 1;
            this.m_DisplayNameGridColumn.Width = 207;

            // m_DisplayNameGridEdit
            this.m_DisplayNameGridEdit.AutoHeight = false;
            this.m_DisplayNameGridEdit.MaxLength = 250;
            this.m_DisplayNameGridEdit.Name = "m_DisplayNameGridEdit";

            // m_clmHiddenGridColumn
            this.m_clmHiddenGridColumn.Caption = "Ẩn";
            this.m_clmHiddenGridColumn.ColumnEdit = this.m_repHiddenCheck;
            this.m_clmHiddenGridColumn.FieldName = "IS_VISIBLE";
            this.m_clmHiddenGridColumn.MinWidth = 50;
            this.m_clmHiddenGridColumn.Name = "m_clmHiddenGridColumn";
            this.m_clmHiddenGridColumn.Visible = true;
            this.m_clmHiddenGridColumn.VisibleIndex = 2;
            this.m_clmHiddenGridColumn.Width = 56;

            // m_repHiddenCheck
            this.m_repHiddenCheck.AutoHeight = false;
            this.m_repHiddenCheck.Name = "m_repHiddenCheck";

            // m_clmOptionGridColumn
            this.m_clmOptionGridColumn.Caption = "Tùy chọn";
            this.m_clmOptionGridColumn.FieldName = "KEY";
            this.m_clmOptionGridColumn.Name = "m_clmOptionGridColumn";

            // m_lblFieldsTitle
            this.m_lblFieldsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblFieldsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblFieldsTitle.Location = new System.Drawing.Point(16, 37);
            this.m_lblFieldsTitle.Name = "m_lblTitle";
            this.m_lblFieldsTitle.Size = new System.Drawing.Size(502, 13);
            this.m_lblFieldsTitle.TabIndex = 22;
            this.m_lblFieldsTitle.Text = "Chỉnh sửa";

            // m_txtInvisible
            this.m_txtInvisible.Location = new System.Drawing.Point(519, 553);
            this.m_txtInvisible.Name = "m_txtInvisible";
            this.m_txtInvisible.Size = new System.Drawing.Size(14, 20);
            this.m_txtInvisible.TabIndex = 24;
            this.m_txtInvisible.Visible = false;

            // CtrlTaskFields
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gridFields);
            this.Controls.Add(this.m_txtInvisible);
            this.Controls.Add(this.m_lblFieldsTitle);
            this.Name = "CtrlTaskFields";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblFieldsTitle, 0);
            this.Controls.SetChildIndex(this.m_txtInvisible, 0);
            this.Controls.SetChildIndex(this.m_gridFields, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DisplayNameGridEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repHiddenCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtInvisible.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
