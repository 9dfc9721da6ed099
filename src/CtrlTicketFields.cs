/*
 * A preferences page that lists ticket fields in a DevExpress grid, where the user can edit each
 * field's display name and toggle whether it is visible. On construction it copies each
 * FieldLabelConfig from TicketFieldsConfig into a DataTable bound to the grid, and keeps the same
 * objects in a dictionary keyed by Id. Editor events write each edit straight into the matching
 * FieldLabelConfig, and SaveChanges later asks TicketFieldsConfig to persist. Visibility cannot be
 * edited for a fixed set of field IDs, and captions are refreshed whenever the UI language
 * changes.
 */
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

using DevExpress.XtraEditors;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using PELDEBEX.Client.Config;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Framework.Preference.Types;

using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTicketFields : BasePreference
    {
        #region Fields
        /// <summary>
        /// One logger is shared by all instances; it is used only to record exceptions thrown while
        /// saving.
        /// </summary>
        private static readonly ILogger log = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// 不可更改顯示狀態的欄位ID
        /// </summary>
        private static readonly string[] lockedFieldIds =
        {
            "FIELD_ID_1",
            "FIELD_ID_2",
            "FIELD_ID_3",
            "FIELD_ID_4",
            "FIELD_ID_5",
            "FIELD_ID_6",
            "FIELD_ID_7",
            "FIELD_ID_8"
        };
        /// <summary>
        /// 資料陣列
        /// </summary>
        private IDictionary<string, FieldLabelConfig> fields;
        /// <summary>
        /// 畫面上顯示的表格
        /// </summary>
        private DataTable dtFields;
        /// <summary>
        /// 元件容器
        /// </summary>
        private IContainer components;
        private LabelControl lblDescription;
        private GridControl gridControl;
        private GridView m_gridView;
        private GridColumn colVisible;
        /// <summary>
        /// Hidden editor that is never bound to data. SetEditorText rewrites its text after every
        /// edit.
        /// </summary>
        private TextEdit m_txtTmp;
        private GridColumn colDisplayName;
        private RepositoryItemTextEdit m_txtValue;
        private RepositoryItemCheckEdit repositoryItemCheckEdit;
        private GridColumn colFieldName;
        private GridColumn colFieldID;
        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent must run first, because InitialGridView binds data to gridControl
        /// and RegisterEvent attaches handlers to the repository items it creates.
        /// </summary>
        public CtrlTicketFields()
        {
            InitializeComponent();
            InitialGridView();
            RegisterEvent();
        }
        #endregion

        #region 繼承BasePreference的Function
        /// <summary>
        /// Designer使用
        /// </summary>
        public override PreferenceType PreferenceType
        {
            get
            {
                return PreferenceType.TicketFields;
            }
        }
        /// <summary>
        /// Returns false when saving or the language refresh throws, after logging the exception.
        /// Returns true otherwise.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                // Writes out the FieldLabelConfig objects that the edit handlers changed through
                // the fields dictionary.
                TicketFieldsConfig.InstanceOf().SaveConfig();
                // 觸發每一個Control的OnResourceChanged
                LanguageService.ChangeUILanguage(ClientRegistry.LanguageName);
            }
            catch (Exception ex)
            {
                log.LogError(ex, "Preference-SaveChanges", Array.Empty<object>());
                return false;
            }
            return true;
        }
        #endregion

        #region 資料處理

        /// <summary>
        /// 資料來源表格初始設定, 
        /// </summary>
        private void InitialDataTable()
        {
            // Each table row mirrors one configured field, and the ID column is the key back into
            // fields.
            dtFields = new DataTable();
            dtFields.Columns.Add("ID", typeof(System.String));
            dtFields.Columns.Add("FieldName", typeof(System.String));
            dtFields.Columns.Add("DisplayName", typeof(System.String));
            dtFields.Columns.Add("IsVisible", typeof(System.Boolean));
            fields = new Dictionary<string, FieldLabelConfig>();
            foreach (FieldLabelConfig w_field in TicketFieldsConfig.InstanceOf().GetTicketFieldsList())
            {
                // Dictionary.Add throws if two configured fields share an Id, so Ids must be
                // unique.
                fields.Add(w_field.Id, w_field);
                // The localized field name is read only here. UpdateUI refreshes column captions
                // but not these cell values.
                string strFieldName = LanguageService.GetString(w_field.Name);
                DataRow dr = dtFields.NewRow();
                dr["ID"] = w_field.Id;
                dr["FieldName"] = strFieldName;
                dr["DisplayName"] = w_field.DisplayName;
                dr["IsVisible"] = w_field.IsVisible;
                dtFields.Rows.Add(dr);
            }
            gridControl.DataSource = dtFields;
        }

        private void OnGridViewShowingEditor(object sender, CancelEventArgs e)
        {
            // GetRow returns null when no data row is focused, for example on an empty grid. In
            // that case the editor is allowed to open.
            DataRowView focusedRowView = m_gridView.GetRow(m_gridView.FocusedRowHandle) as DataRowView;
            if (focusedRowView == null)
            {
                return;
            }
            // Only the visibility cell is blocked, so a locked field's display name can still be
            // edited. Array.IndexOf uses an exact, case-sensitive comparison. For example, ID
            // "FIELD_ID_3" is found at index 2, so its checkbox editor is cancelled.
            if (m_gridView.FocusedColumn == colVisible && Array.IndexOf(lockedFieldIds, focusedRowView["ID"].ToString()) >= 0)
            {
                e.Cancel = true;
            }
        }

        private void OnSelectedFieldVisibleChanged(object sender, EventArgs e)
        {
            // Edits are ignored unless a data row is focused, since the focused row is the one
            // being changed.
            if (m_gridView.GetDataRow(m_gridView.FocusedRowHandle) == null)
            {
                return;
            }
            // The grid column holds the ID as a string, so the cast matches how InitialDataTable
            // filled it.
            string id = (string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["ID"];
            // EditingValue is the value still in the editor, so the model gets the new check state
            // before the grid commits it to the row. With MultiSelect on, this applies only to
            // the focused row.
            fields[id].IsVisible = (bool)m_gridView.EditingValue;
            SetEditorText();
        }

        /// <summary>
        /// Mirrors the visibility handler. It fires on each change to the text editor, and the
        /// 250-character MaxLength bounds the value.
        /// </summary>
        private void OnSelectedFieldDisplayNameChanged(object sender, EventArgs e)
        {
            if (m_gridView.GetDataRow(m_gridView.FocusedRowHandle) == null)
            {
                return;
            }
            string id = (string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["ID"];
            // EditingValue holds the text still in the editor, so the model follows each keystroke
            // before the row is committed.
            fields[id].DisplayName = (string)m_gridView.EditingValue;
            SetEditorText();
        }

        #endregion

        #region 介面

        /// <summary>
        /// 建立事件關聯
        /// </summary>
        private void RegisterEvent()
        {
            // LanguageService is used through its type name, so this subscription lives beyond the
            // control. Dispose removes it.
            LanguageService.LanguageChanged += OnLanguageChanged;
            m_txtValue.EditValueChanged += OnSelectedFieldDisplayNameChanged;
            repositoryItemCheckEdit.CheckedChanged += OnSelectedFieldVisibleChanged;
        }
        /// <summary>
        /// 載入檔案後, 依據每個欄位的屬性, 設定表格.
        /// </summary>
        private void InitialGridView()
        {
            m_gridView.OptionsLayout.StoreDataSettings = false;  //重要地方1.  如果不加上此行, css載入前就會載入grid.save, 導致預設的字段正常顯示, 之後再做表格轉換
            InitialDataTable();
            UpdateUI();
        }
        /// <summary>
        /// The event may be raised on another thread. In that case BeginInvoke queues UpdateUI on
        /// the UI thread without waiting for it.
        /// </summary>
        private void OnLanguageChanged(object sender, string languageName)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateUI));
                return;
            }
            UpdateUI();
        }
        private void UpdateUI()
        {
            // ItemName.Ticket fills the {0} placeholder in the localized description.
            lblDescription.Text = LanguageService.GetString("TicketCanSelectOpenTicketFieldsDescription", ItemName.Ticket); //Ticket 的 {0} 可以選擇選填
            colFieldName.Caption = LanguageService.GetString("FieldName");
            colDisplayName.Caption = LanguageService.GetString("DisplayName");
            colVisible.Caption = LanguageService.GetString("Visible");
        }
        
        /// <summary>
        /// Setting the text to empty first means the following "." is always a real text change,
        /// even when the previous call left it at ".".
        /// </summary>
        private void SetEditorText()
        {
            m_txtTmp.Text = "";
            m_txtTmp.Text = ".";
        }

        #endregion

        #region 介面-> OnClickEvent

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching here stops the language service from keeping a disposed control alive
                // through its handler.
                LanguageService.LanguageChanged -= OnLanguageChanged;
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colFieldID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_txtTmp = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTmp.Properties)).BeginInit();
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
            this.gridControl.Location = new System.Drawing.Point(16, 71);
            this.gridControl.MainView = this.m_gridView;
            this.gridControl.Name = "gridControl_Page";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_txtValue,
            this.repositoryItemCheckEdit});
            this.gridControl.Size = new System.Drawing.Size(502, 499);
            this.gridControl.TabIndex = 22;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView});
            // 
            // gridView
            // 
            this.m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFieldName,
            this.colDisplayName,
            this.colVisible,
            this.colFieldID});
            this.m_gridView.GridControl = this.gridControl;
            this.m_gridView.Name = "gridView_Page";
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
            this.m_gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnGridViewShowingEditor);
            //
            // colFieldID
            // 
            this.colFieldID.Caption = "ID";
            this.colFieldID.FieldName = "ID";
            this.colFieldID.Name = "colFieldID";
            // 
            // colFieldName
            // 
            this.colFieldName.Caption = "FieldName";
            this.colFieldName.FieldName = "FieldName";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.OptionsColumn.AllowEdit = false;
            this.colFieldName.OptionsColumn.ReadOnly = true;
            this.colFieldName.Visible = true;
            this.colFieldName.VisibleIndex = 0;
            this.colFieldName.Width = 216;
            // 
            // colDisplayName
            // 
            this.colDisplayName.Caption = "DisplayName";
            this.colDisplayName.ColumnEdit = this.m_txtValue;
            this.colDisplayName.FieldName = "DisplayName";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.Visible = true;
            this.colDisplayName.VisibleIndex = 1;
            this.colDisplayName.Width = 207;
            // 
            // m_txtValue
            // 
            this.m_txtValue.AutoHeight = false;
            this.m_txtValue.MaxLength = 250;
            this.m_txtValue.Name = "m_txtValue";
            // 
            // colVisible
            // 
            this.colVisible.Caption = "Visible";
            this.colVisible.ColumnEdit = this.repositoryItemCheckEdit;
            this.colVisible.FieldName = "IsVisible";
            this.colVisible.MinWidth = 50;
            this.colVisible.Name = "colVisible";
            this.colVisible.Visible = true;
            this.colVisible.VisibleIndex = 2;
            this.colVisible.Width = 56;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(16, 37);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(502, 13);
            this.lblDescription.TabIndex = 22;
            this.lblDescription.Text = "The {0} of the Ticket selected can choose to be optional";
            // 
            // m_txtTmp
            // 
            this.m_txtTmp.Location = new System.Drawing.Point(519, 553);
            this.m_txtTmp.Name = "m_txtTmp";
            this.m_txtTmp.Size = new System.Drawing.Size(14, 20);
            this.m_txtTmp.TabIndex = 24;
            this.m_txtTmp.Visible = false;
            // 
            // CtrlTicketFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.m_txtTmp);
            this.Controls.Add(this.lblDescription);
            this.Name = "CtrlTicketFields";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.m_txtTmp, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTmp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
