using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Language;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

// ReSharper disable once CheckNamespace

namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlCustomField<TMetaEntity>
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        protected TextEdit m_txtTabName;
        protected Label m_lblTabName;
        protected GridColumn m_colFieldName;
        protected GridColumn m_colDataType;
        protected GridColumn m_colLength;
        protected GridColumn m_colPrintable;
        protected GridColumn m_colDataValues;
        protected GridColumn m_colMultiSelect;
        protected GridColumn m_colSectionName;
        protected GridColumn m_colMetaType;
        private RepositoryItemTextEdit m_reptxtColOrder;
        private RepositoryItemSpinEdit m_repsieColWidth;
        private RepositoryItemCheckEdit m_repchkColVisible;
        private RepositoryItemImageComboBox m_imgDataType;
        private RepositoryItemButtonEdit m_repItemBtnDataValues;
        private RepositoryItemCheckEdit m_repChkMultiSelect;
        private RepositoryItemCheckedComboBoxEdit m_repisContactType;

        #endregion Fields

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_txtTabName = new DevExpress.XtraEditors.TextEdit();
            this.m_lblTabName = new System.Windows.Forms.Label();
            this.m_colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_reptxtColOrder = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_colDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_imgDataType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.m_colLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repsieColWidth = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.m_colPrintable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repchkColVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colDataValues = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repItemBtnDataValues = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.m_colMultiSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repChkMultiSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colSectionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colMetaType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repisContactType = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTabName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_reptxtColOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imgDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repsieColWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repchkColVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repItemBtnDataValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repChkMultiSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repisContactType)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cmdMoveDown
            // 
            this.m_cmdMoveDown.Location = new System.Drawing.Point(478, 112);
            // 
            // m_cmdMoveUp
            // 
            this.m_cmdMoveUp.Location = new System.Drawing.Point(438, 112);
            // 
            // m_colIsDefault
            // 
            this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIsDefault.OptionsColumn.FixedWidth = true;
            this.m_colIsDefault.Visible = false;
            this.m_colIsDefault.VisibleIndex = -1;
            // 
            // m_colIcon
            // 
            this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIcon.OptionsColumn.FixedWidth = true;
            this.m_colIcon.Visible = false;
            this.m_colIcon.VisibleIndex = -1;
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.Location = new System.Drawing.Point(18, 84);
            // 
            // m_grdMain
            // 
            this.m_grdMain.Location = new System.Drawing.Point(15, 148);
            this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon,
            this.m_reptxtColOrder,
            this.m_repsieColWidth,
            this.m_repchkColVisible,
            this.m_repItemBtnDataValues,
            this.m_repChkMultiSelect,
            this.m_repisContactType,
            this.m_imgDataType});
            this.m_grdMain.Size = new System.Drawing.Size(500, 425);
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colFieldName,
            this.m_colDataType,
            this.m_colLength,
            this.m_colPrintable,
            this.m_colDataValues,
            this.m_colMultiSelect,
            this.m_colSectionName,
            this.m_colMetaType});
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
            // 
            // m_colName
            // 
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colName.Visible = false;
            this.m_colName.VisibleIndex = -1;
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(232, 112);
            // 
            // m_cmdRemove
            // 
            this.m_cmdRemove.Location = new System.Drawing.Point(125, 112);
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Location = new System.Drawing.Point(18, 112);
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
            // 
            // m_txtTabName
            // 
            this.m_txtTabName.Location = new System.Drawing.Point(15, 52);
            this.m_txtTabName.Name = "m_txtTabName";
            this.m_txtTabName.Size = new System.Drawing.Size(299, 20);
            this.m_txtTabName.TabIndex = 29;
            // 
            // m_lblTabName
            // 
            this.m_lblTabName.AutoSize = true;
            this.m_lblTabName.Location = new System.Drawing.Point(15, 31);
            this.m_lblTabName.Name = "m_lblTabName";
            this.m_lblTabName.Size = new System.Drawing.Size(160, 13);
            this.m_lblTabName.TabIndex = 28;
            this.m_lblTabName.Text = "Options control name(20 digits):";
            // 
            // m_colFieldName
            // 
            this.m_colFieldName.Caption = "Field Name";
            this.m_colFieldName.ColumnEdit = this.m_reptxtColOrder;
            this.m_colFieldName.FieldName = "FieldName";
            this.m_colFieldName.Name = "m_colFieldName";
            this.m_colFieldName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colFieldName.Visible = true;
            this.m_colFieldName.VisibleIndex = 0;
            // 
            // m_reptxtColOrder
            // 
            this.m_reptxtColOrder.AutoHeight = false;
            this.m_reptxtColOrder.Name = "m_reptxtColOrder";
            // 
            // m_colDataType
            // 
            this.m_colDataType.Caption = "Data Type";
            this.m_colDataType.ColumnEdit = this.m_imgDataType;
            this.m_colDataType.FieldName = "DataType";
            this.m_colDataType.Name = "m_colDataType";
            this.m_colDataType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colDataType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.m_colDataType.Visible = true;
            this.m_colDataType.VisibleIndex = 1;
            // 
            // m_imgDataType
            // 
            this.m_imgDataType.AutoHeight = false;
            this.m_imgDataType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_imgDataType.Name = "m_imgDataType";
            // 
            // m_colLength
            // 
            this.m_colLength.Caption = "Length";
            this.m_colLength.ColumnEdit = this.m_repsieColWidth;
            this.m_colLength.FieldName = "Length";
            this.m_colLength.Name = "m_colLength";
            this.m_colLength.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colLength.Visible = true;
            this.m_colLength.VisibleIndex = 2;
            // 
            // m_repsieColWidth
            // 
            this.m_repsieColWidth.AutoHeight = false;
            this.m_repsieColWidth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_repsieColWidth.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.m_repsieColWidth.Mask.EditMask = "[0-9]*";
            this.m_repsieColWidth.Name = "m_repsieColWidth";
            // 
            // m_colPrintable
            // 
            this.m_colPrintable.Caption = "Printable";
            this.m_colPrintable.ColumnEdit = this.m_repchkColVisible;
            this.m_colPrintable.FieldName = "Printable";
            this.m_colPrintable.Name = "m_colPrintable";
            this.m_colPrintable.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colPrintable.Visible = true;
            this.m_colPrintable.VisibleIndex = 3;
            // 
            // m_repchkColVisible
            // 
            this.m_repchkColVisible.AutoHeight = false;
            this.m_repchkColVisible.Name = "m_repchkColVisible";
            // 
            // m_colDataValues
            // 
            this.m_colDataValues.Caption = "Data Values";
            this.m_colDataValues.ColumnEdit = this.m_repItemBtnDataValues;
            this.m_colDataValues.FieldName = "DataValues";
            this.m_colDataValues.Name = "m_colDataValues";
            this.m_colDataValues.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colDataValues.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.m_colDataValues.Visible = true;
            this.m_colDataValues.VisibleIndex = 4;
            // 
            // m_repItemBtnDataValues
            // 
            this.m_repItemBtnDataValues.AutoHeight = false;
            this.m_repItemBtnDataValues.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_repItemBtnDataValues.Name = "m_repItemBtnDataValues";
            // 
            // m_colMultiSelect
            // 
            this.m_colMultiSelect.Caption = "MultiSelect";
            this.m_colMultiSelect.ColumnEdit = this.m_repChkMultiSelect;
            this.m_colMultiSelect.FieldName = "MultiSelect";
            this.m_colMultiSelect.Name = "m_colMultiSelect";
            this.m_colMultiSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colMultiSelect.Visible = true;
            this.m_colMultiSelect.VisibleIndex = 5;
            // 
            // m_repChkMultiSelect
            // 
            this.m_repChkMultiSelect.AutoHeight = false;
            this.m_repChkMultiSelect.Name = "m_repChkMultiSelect";
            // 
            // m_colSectionName
            // 
            this.m_colSectionName.Caption = "Section Name";
            this.m_colSectionName.FieldName = "SectionName";
            this.m_colSectionName.Name = "m_colSectionName";
            this.m_colSectionName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colSectionName.Visible = true;
            this.m_colSectionName.VisibleIndex = 6;
            // 
            // m_colMetaType
            // 
            this.m_colMetaType.Caption = "Type";
            this.m_colMetaType.ColumnEdit = this.m_repisContactType;
            this.m_colMetaType.FieldName = "MetaType";
            this.m_colMetaType.Name = "m_colMetaType";
            this.m_colMetaType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colMetaType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.m_colMetaType.Visible = true;
            this.m_colMetaType.VisibleIndex = 7;
            // 
            // m_repisContactType
            // 
            this.m_repisContactType.AutoHeight = false;
            this.m_repisContactType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_repisContactType.Name = "m_repisContactType";
            // 
            // CtrlCustomField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtTabName);
            this.Controls.Add(this.m_lblTabName);
            this.Name = "CtrlCustomField";
            this.Controls.SetChildIndex(this.m_cmdNew, 0);
            this.Controls.SetChildIndex(this.m_cmdRemove, 0);
            this.Controls.SetChildIndex(this.m_txtForApply, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblDescription, 0);
            this.Controls.SetChildIndex(this.m_grdMain, 0);
            this.Controls.SetChildIndex(this.m_cmdMoveUp, 0);
            this.Controls.SetChildIndex(this.m_cmdMoveDown, 0);
            this.Controls.SetChildIndex(this.m_lblTabName, 0);
            this.Controls.SetChildIndex(this.m_txtTabName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTabName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_reptxtColOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imgDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repsieColWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repchkColVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repItemBtnDataValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repChkMultiSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repisContactType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Methods
    }
}
