using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlInvoiceFields : BasePreference
    {
        private static readonly ILogger Logger =
            AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        private IDictionary<string, FieldLabelConfig> m_dicInvoiceField;
        private DataTable m_dtInvoice;
        private DataTable m_dtInvoiceItem;
        private IContainer components;

        public CtrlInvoiceFields()
        {
            InitializeComponent();
            InitData();

            HandleValueChangeForInvoice();
            HandleValueChangeForInvoiceItem();
        }

        private void HandleValueChangeForInvoice()
        {
            LanguageService.LanguageChanged += ctrl_LanguageChanged;
            col_DisplayName.ColumnEdit.EditValueChanged += DisplayName_TextChanged;
            repChk.CheckedChanged += Visible_CheckedChanged;
            m_gridViewInvoice.ShowingEditor += m_gridViewInvoice_ShowingEditor;
        }

        private void HandleValueChangeForInvoiceItem()
        {
            QA_col_DisplayName.ColumnEdit.EditValueChanged += QA_DisplayName_TextChanged;
            QA_repChk.CheckedChanged += QA_Visible_CheckedChanged;
            m_gridViewInvoiceItem.ShowingEditor += m_gridViewInvoiceItem_ShowingEditor;
        }

        private void Visible_CheckedChanged(object sender, EventArgs e)
        {
            if (m_gridViewInvoice.GetDataRow(m_gridViewInvoice.FocusedRowHandle) == null)
            {
                return;
            }

            string id = (string)m_gridViewInvoice.GetDataRow(m_gridViewInvoice.FocusedRowHandle)[Constant.FieldName.Id];
            m_dicInvoiceField[id].IsVisible = (bool)m_gridViewInvoice.EditingValue;

            ResetCodeEditControl();
        }

        private void DisplayName_TextChanged(object sender, EventArgs e)
        {
            if (m_gridViewInvoice.GetDataRow(m_gridViewInvoice.FocusedRowHandle) == null)
            {
                return;
            }

            string id = (string)m_gridViewInvoice.GetDataRow(m_gridViewInvoice.FocusedRowHandle)[Constant.FieldName.Id];
            m_dicInvoiceField[id].DisplayName = (string)m_gridViewInvoice.EditingValue;

            ResetCodeEditControl();
        }

        private void QA_Visible_CheckedChanged(object sender, EventArgs e)
        {
            if (m_gridViewInvoiceItem.GetDataRow(m_gridViewInvoiceItem.FocusedRowHandle) == null)
            {
                return;
            }

            string id = (string)m_gridViewInvoiceItem.GetDataRow(m_gridViewInvoiceItem.FocusedRowHandle)[Constant.FieldName.Id];
            m_dicInvoiceField[id].IsVisible = (bool)m_gridViewInvoiceItem.EditingValue;

            ResetCodeEditControl();
        }

        private void QA_DisplayName_TextChanged(object sender, EventArgs e)
        {
            if (m_gridViewInvoiceItem.GetDataRow(m_gridViewInvoiceItem.FocusedRowHandle) == null)
            {
                return;
            }

            string id = (string)m_gridViewInvoiceItem.GetDataRow(m_gridViewInvoiceItem.FocusedRowHandle)[Constant.FieldName.Id];
            m_dicInvoiceField[id].DisplayName = (string)m_gridViewInvoiceItem.EditingValue;

            ResetCodeEditControl();
        }

        private void InitData()
        {
            m_gridViewInvoice.OptionsLayout.StoreDataSettings = false;
            m_gridViewInvoiceItem.OptionsLayout.StoreDataSettings = false;
            LoadInvoiceFieldsConfig();
            RefreshUI();
        }

        private void LoadInvoiceFieldsConfig()
        {
            m_dicInvoiceField = new Dictionary<string, FieldLabelConfig>();

            m_dtInvoice = new DataTable();
            m_dtInvoice.Columns.Add(Constant.FieldName.Id, typeof(string));
            m_dtInvoice.Columns.Add(Constant.FieldName.Name, typeof(string));
            m_dtInvoice.Columns.Add(Constant.FieldName.DisplayName, typeof(string));
            m_dtInvoice.Columns.Add(Constant.FieldName.IsVisible, typeof(bool));

            IList<FieldLabelConfig> invoiceConfigs = InvoiceFieldsConfig.InstanceOf().GetInvoiceFieldsList();
            foreach (FieldLabelConfig _fieldLabel in invoiceConfigs)
            {
                m_dicInvoiceField.Add(_fieldLabel.Id, _fieldLabel);

                string strFieldName = LanguageService.GetString(_fieldLabel.Name);

                DataRow dr = m_dtInvoice.NewRow();
                dr[Constant.FieldName.Id] = _fieldLabel.Id;
                dr[Constant.FieldName.Name] = strFieldName;
                dr[Constant.FieldName.DisplayName] = _fieldLabel.DisplayName;
                dr[Constant.FieldName.IsVisible] = _fieldLabel.IsVisible;
                m_dtInvoice.Rows.Add(dr);
            }
            gcInvoice.DataSource = m_dtInvoice;

            m_dtInvoiceItem = new DataTable();
            m_dtInvoiceItem.Columns.Add(Constant.FieldName.Id, typeof(string));
            m_dtInvoiceItem.Columns.Add(Constant.FieldName.Name, typeof(string));
            m_dtInvoiceItem.Columns.Add(Constant.FieldName.DisplayName, typeof(string));
            m_dtInvoiceItem.Columns.Add(Constant.FieldName.IsVisible, typeof(bool));

            IList<FieldLabelConfig> invoiceItemConfigs = InvoiceItemFieldsConfig.InstanceOf().GetInvoiceItemFieldsList();
            foreach (FieldLabelConfig _fieldLabel in invoiceItemConfigs)
            {
                m_dicInvoiceField.Add(_fieldLabel.Id, _fieldLabel);

                string strFieldName = LanguageService.GetString(_fieldLabel.Name);

                DataRow dr = m_dtInvoiceItem.NewRow();
                dr[Constant.FieldName.Id] = _fieldLabel.Id;
                dr[Constant.FieldName.Name] = strFieldName;
                dr[Constant.FieldName.DisplayName] = _fieldLabel.DisplayName;
                dr[Constant.FieldName.IsVisible] = _fieldLabel.IsVisible;
                m_dtInvoiceItem.Rows.Add(dr);
            }
            gcBind.DataSource = m_dtInvoiceItem;
        }

        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.Invoice; }
        }

        private void ctrl_LanguageChanged(object sender, string language)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RefreshUI));
                return;
            }

            RefreshUI();
        }

        private void RefreshUI()
        {
            lblNotify.Text = LanguageService.GetString("ExpandCollapsePanelTooltips", ItemName.Invoice);
            m_grpInvoiceField.Text = LanguageService.GetString("PreferenceInvoiceInvoiceTitle");
            gcCaption.Caption = LanguageService.GetString(Constant.FieldName.Name);
            col_DisplayName.Caption = LanguageService.GetString("DisplayNameMargin");
            m_grpInvoiceItemField.Text = LanguageService.GetString("PreferenceInvoiceInvoiceItemTitle");
            QA_col_CheckedListBoxItem.Caption = LanguageService.GetString(Constant.FieldName.Name);
            QA_col_DisplayName.Caption = LanguageService.GetString("DisplayNameMargin");
        }

        private void ResetCodeEditControl()
        {
            codeEditExport.Text = "";
            codeEditExport.Text = CodeEditContent;
        }

        protected override bool SaveChanges()
        {
            try
            {
                InvoiceFieldsConfig.InstanceOf().SaveConfig();
                InvoiceItemFieldsConfig.InstanceOf().SaveConfig();
                LanguageService.ChangeUILanguage(ClientRegistry.LanguageName);
                
                return true;
            }
            catch (Exception exc)
            {
                Logger.LogError(exc, "Save preferences failure.");
                return false;
            }
        }

        private void m_gridViewInvoice_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRowView drv = m_gridViewInvoice.GetRow(m_gridViewInvoice.FocusedRowHandle) as DataRowView;
            if (drv == null)
            {
                return;
            }

            if (m_gridViewInvoice.FocusedColumn == col_Visible)
            {
                if (drv[Constant.FieldName.Id].ToString() == InvoiceBuilder.IA_BUILDER_TYPE_BANKACCOUNT
                    || drv[Constant.FieldName.Id].ToString() == InvoiceBuilder.IA_BUILDER_TYPE_CLIENT
                    || drv[Constant.FieldName.Id].ToString() == InvoiceBuilder.IA_BUILDER_TYPE_CLIENTADDR)
                {
                    e.Cancel = true;
                }
            }
        }

        private void m_gridViewInvoiceItem_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRowView drv = m_gridViewInvoiceItem.GetRow(m_gridViewInvoiceItem.FocusedRowHandle) as DataRowView;
            if (drv == null)
            {
                return;
            }

            if (m_gridViewInvoiceItem.FocusedColumn == QA_col_Visible)
            {
                if (drv[Constant.FieldName.Id].ToString() == QuoteItemBuilder.IA_BUILDER_TYPE_HEADING
                    || drv[Constant.FieldName.Id].ToString() == QuoteItemBuilder.IA_BUILDER_TYPE_BLANK
                    || drv[Constant.FieldName.Id].ToString() == QuoteItemBuilder.IA_BUILDER_TYPE_PARAGRAPH)
                {
                    e.Cancel = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= ctrl_LanguageChanged;

                components?.Dispose();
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
            this.gcInvoice = new DevExpress.XtraGrid.GridControl();
            this.m_gridViewInvoice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_DisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColumnText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.col_Visible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcFieldId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblNotify = new DevExpress.XtraEditors.LabelControl();
            this.codeEditExport = new DevExpress.XtraEditors.TextEdit();
            this.gcBind = new DevExpress.XtraGrid.GridControl();
            this.m_gridViewInvoiceItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.QA_col_CheckedListBoxItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.QA_col_DisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.QA_ColumnText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.QA_col_Visible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.QA_repChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.QA_Col_FieldId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_grpInvoiceField = new DevExpress.XtraEditors.GroupControl();
            this.m_grpInvoiceItemField = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeEditExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInvoiceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QA_ColumnText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QA_repChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInvoiceField)).BeginInit();
            this.m_grpInvoiceField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInvoiceItemField)).BeginInit();
            this.m_grpInvoiceItemField.SuspendLayout();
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
            // gcInvoice
            // 
            this.gcInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInvoice.Location = new System.Drawing.Point(2, 20);
            this.gcInvoice.MainView = this.m_gridViewInvoice;
            this.gcInvoice.Name = "gcInvoice";
            this.gcInvoice.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ColumnText,
            this.repChk});
            this.gcInvoice.Size = new System.Drawing.Size(498, 269);
            this.gcInvoice.TabIndex = 22;
            this.gcInvoice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridViewInvoice});
            // 
            // m_gridViewInvoice
            // 
            this.m_gridViewInvoice.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCaption,
            this.col_DisplayName,
            this.col_Visible,
            this.gcFieldId});
            this.m_gridViewInvoice.GridControl = this.gcInvoice;
            this.m_gridViewInvoice.Name = "m_gridViewInvoice";
            this.m_gridViewInvoice.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridViewInvoice.OptionsCustomization.AllowFilter = false;
            this.m_gridViewInvoice.OptionsCustomization.AllowGroup = false;
            this.m_gridViewInvoice.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridViewInvoice.OptionsDetail.AllowZoomDetail = false;
            this.m_gridViewInvoice.OptionsDetail.EnableMasterViewMode = false;
            this.m_gridViewInvoice.OptionsDetail.ShowDetailTabs = false;
            this.m_gridViewInvoice.OptionsDetail.SmartDetailExpand = false;
            this.m_gridViewInvoice.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gridViewInvoice.OptionsFilter.AllowFilterEditor = false;
            this.m_gridViewInvoice.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gridViewInvoice.OptionsFilter.AllowMRUFilterList = false;
            this.m_gridViewInvoice.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gridViewInvoice.OptionsFind.AllowFindPanel = false;
            this.m_gridViewInvoice.OptionsMenu.EnableColumnMenu = false;
            this.m_gridViewInvoice.OptionsMenu.EnableFooterMenu = false;
            this.m_gridViewInvoice.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gridViewInvoice.OptionsSelection.MultiSelect = true;
            this.m_gridViewInvoice.OptionsView.ShowDetailButtons = false;
            this.m_gridViewInvoice.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gridViewInvoice.OptionsView.ShowGroupPanel = false;
            // 
            // gcCaption
            // 
            this.gcCaption.Caption = "Name";
            this.gcCaption.FieldName = "Name";
            this.gcCaption.Name = "gcCaption";
            this.gcCaption.OptionsColumn.AllowEdit = false;
            this.gcCaption.OptionsColumn.ReadOnly = true;
            this.gcCaption.Visible = true;
            this.gcCaption.VisibleIndex = 0;
            this.gcCaption.Width = 216;
            // 
            // col_DisplayName
            // 
            this.col_DisplayName.Caption = "Display Name";
            this.col_DisplayName.ColumnEdit = this.ColumnText;
            this.col_DisplayName.FieldName = "DisplayName";
            this.col_DisplayName.Name = "col_DisplayName";
            this.col_DisplayName.Visible = true;
            this.col_DisplayName.VisibleIndex = 1;
            this.col_DisplayName.Width = 207;
            // 
            // ColumnText
            // 
            this.ColumnText.AutoHeight = false;
            this.ColumnText.MaxLength = 250;
            this.ColumnText.Name = "ColumnText";
            // 
            // col_Visible
            // 
            this.col_Visible.Caption = "Visible";
            this.col_Visible.ColumnEdit = this.repChk;
            this.col_Visible.FieldName = "IsVisible";
            this.col_Visible.MinWidth = 50;
            this.col_Visible.Name = "col_Visible";
            this.col_Visible.Width = 56;
            // 
            // repChk
            // 
            this.repChk.AutoHeight = false;
            this.repChk.Name = "repChk";
            // 
            // gcFieldId
            // 
            this.gcFieldId.Caption = "FieldId";
            this.gcFieldId.FieldName = "Id";
            this.gcFieldId.Name = "gcFieldId";
            // 
            // lblNotify
            // 
            this.lblNotify.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotify.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNotify.Location = new System.Drawing.Point(16, 37);
            this.lblNotify.Name = "lblNotify";
            this.lblNotify.Size = new System.Drawing.Size(502, 13);
            this.lblNotify.TabIndex = 22;
            this.lblNotify.Text = "Please set the display name and visible state of these fields:";
            // 
            // codeEditExport
            // 
            this.codeEditExport.Location = new System.Drawing.Point(3, 327);
            this.codeEditExport.Name = "codeEditExport";
            this.codeEditExport.Size = new System.Drawing.Size(14, 20);
            this.codeEditExport.TabIndex = 24;
            this.codeEditExport.Visible = false;
            // 
            // gcBind
            // 
            this.gcBind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBind.Location = new System.Drawing.Point(2, 20);
            this.gcBind.MainView = this.m_gridViewInvoiceItem;
            this.gcBind.Name = "gcBind";
            this.gcBind.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.QA_ColumnText,
            this.QA_repChk});
            this.gcBind.Size = new System.Drawing.Size(498, 180);
            this.gcBind.TabIndex = 25;
            this.gcBind.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridViewInvoiceItem});
            // 
            // m_gridViewInvoiceItem
            // 
            this.m_gridViewInvoiceItem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.QA_col_CheckedListBoxItem,
            this.QA_col_DisplayName,
            this.QA_col_Visible,
            this.QA_Col_FieldId});
            this.m_gridViewInvoiceItem.GridControl = this.gcBind;
            this.m_gridViewInvoiceItem.Name = "m_gridViewInvoiceItem";
            this.m_gridViewInvoiceItem.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridViewInvoiceItem.OptionsCustomization.AllowFilter = false;
            this.m_gridViewInvoiceItem.OptionsCustomization.AllowGroup = false;
            this.m_gridViewInvoiceItem.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridViewInvoiceItem.OptionsDetail.AllowZoomDetail = false;
            this.m_gridViewInvoiceItem.OptionsDetail.EnableMasterViewMode = false;
            this.m_gridViewInvoiceItem.OptionsDetail.ShowDetailTabs = false;
            this.m_gridViewInvoiceItem.OptionsDetail.SmartDetailExpand = false;
            this.m_gridViewInvoiceItem.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gridViewInvoiceItem.OptionsFilter.AllowFilterEditor = false;
            this.m_gridViewInvoiceItem.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gridViewInvoiceItem.OptionsFilter.AllowMRUFilterList = false;
            this.m_gridViewInvoiceItem.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gridViewInvoiceItem.OptionsFind.AllowFindPanel = false;
            this.m_gridViewInvoiceItem.OptionsMenu.EnableColumnMenu = false;
            this.m_gridViewInvoiceItem.OptionsMenu.EnableFooterMenu = false;
            this.m_gridViewInvoiceItem.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gridViewInvoiceItem.OptionsSelection.MultiSelect = true;
            this.m_gridViewInvoiceItem.OptionsView.ShowDetailButtons = false;
            this.m_gridViewInvoiceItem.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gridViewInvoiceItem.OptionsView.ShowGroupPanel = false;
            // 
            // QA_col_CheckedListBoxItem
            // 
            this.QA_col_CheckedListBoxItem.Caption = "Name";
            this.QA_col_CheckedListBoxItem.FieldName = "Name";
            this.QA_col_CheckedListBoxItem.Name = "QA_col_CheckedListBoxItem";
            this.QA_col_CheckedListBoxItem.OptionsColumn.AllowEdit = false;
            this.QA_col_CheckedListBoxItem.OptionsColumn.ReadOnly = true;
            this.QA_col_CheckedListBoxItem.Visible = true;
            this.QA_col_CheckedListBoxItem.VisibleIndex = 0;
            this.QA_col_CheckedListBoxItem.Width = 216;
            // 
            // QA_col_DisplayName
            // 
            this.QA_col_DisplayName.Caption = "Display Name";
            this.QA_col_DisplayName.ColumnEdit = this.QA_ColumnText;
            this.QA_col_DisplayName.FieldName = "DisplayName";
            this.QA_col_DisplayName.Name = "QA_col_DisplayName";
            this.QA_col_DisplayName.Visible = true;
            this.QA_col_DisplayName.VisibleIndex = 1;
            this.QA_col_DisplayName.Width = 207;
            // 
            // QA_ColumnText
            // 
            this.QA_ColumnText.AutoHeight = false;
            this.QA_ColumnText.MaxLength = 250;
            this.QA_ColumnText.Name = "QA_ColumnText";
            // 
            // QA_col_Visible
            // 
            this.QA_col_Visible.Caption = "Visible";
            this.QA_col_Visible.ColumnEdit = this.QA_repChk;
            this.QA_col_Visible.FieldName = "IsVisible";
            this.QA_col_Visible.MinWidth = 50;
            this.QA_col_Visible.Name = "QA_col_Visible";
            this.QA_col_Visible.Width = 56;
            // 
            // QA_repChk
            // 
            this.QA_repChk.AutoHeight = false;
            this.QA_repChk.Name = "QA_repChk";
            // 
            // QA_Col_FieldId
            // 
            this.QA_Col_FieldId.Caption = "FieldId";
            this.QA_Col_FieldId.FieldName = "Id";
            this.QA_Col_FieldId.Name = "QA_Col_FieldId";
            // 
            // grpInvoiceField
            // 
            this.m_grpInvoiceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpInvoiceField.Controls.Add(this.gcInvoice);
            this.m_grpInvoiceField.Location = new System.Drawing.Point(16, 70);
            this.m_grpInvoiceField.Name = "grpInvoiceField";
            this.m_grpInvoiceField.Size = new System.Drawing.Size(502, 291);
            this.m_grpInvoiceField.TabIndex = 27;
            this.m_grpInvoiceField.Text = "Invoice Fields";
            // 
            // grpInvoiceItemField
            // 
            this.m_grpInvoiceItemField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpInvoiceItemField.Controls.Add(this.gcBind);
            this.m_grpInvoiceItemField.Location = new System.Drawing.Point(16, 368);
            this.m_grpInvoiceItemField.Name = "grpInvoiceItemField";
            this.m_grpInvoiceItemField.Size = new System.Drawing.Size(502, 202);
            this.m_grpInvoiceItemField.TabIndex = 28;
            this.m_grpInvoiceItemField.Text = "Invoice Item Fields";
            // 
            // CtrlInvoiceFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_grpInvoiceItemField);
            this.Controls.Add(this.m_grpInvoiceField);
            this.Controls.Add(this.codeEditExport);
            this.Controls.Add(this.lblNotify);
            this.Name = "CtrlInvoiceFields";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.lblNotify, 0);
            this.Controls.SetChildIndex(this.codeEditExport, 0);
            this.Controls.SetChildIndex(this.m_grpInvoiceField, 0);
            this.Controls.SetChildIndex(this.m_grpInvoiceItemField, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeEditExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInvoiceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QA_ColumnText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QA_repChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInvoiceField)).EndInit();
            this.m_grpInvoiceField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInvoiceItemField)).EndInit();
            this.m_grpInvoiceItemField.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LabelControl lblNotify;
        private GridControl gcInvoice;
        private GridView m_gridViewInvoice;
        private GridColumn col_Visible;
        private TextEdit codeEditExport;
        private GridColumn gcCaption;
        private RepositoryItemTextEdit ColumnText;
        private RepositoryItemCheckEdit repChk;
        private GridColumn col_DisplayName;
        private GroupControl m_grpInvoiceField;
        private GridColumn gcFieldId;
        private GridControl gcBind;
        private GridView m_gridViewInvoiceItem;
        private GroupControl m_grpInvoiceItemField;
        private GridColumn QA_col_CheckedListBoxItem;
        private RepositoryItemTextEdit QA_ColumnText;
        private RepositoryItemCheckEdit QA_repChk;
        private GridColumn QA_col_DisplayName;
        private GridColumn QA_col_Visible;
        private GridColumn QA_Col_FieldId;
    }
}
