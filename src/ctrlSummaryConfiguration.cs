/*
 * Builds a preference page where the user picks which contact-summary blocks and items are shown,
 * how many entries each shows, and the order of the blocks. On construction it reads general and
 * item units from the ContactSummaryConfig singleton. It stores them in two dictionaries keyed by
 * unit id and copies their values into two DataTables bound to the grids. Check-box and spin edits
 * and the up/down buttons find the focused row's id, write the new value into the unit with that
 * id, then call OnChange. SaveChanges asks the same singleton to save and never reads the tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using log4net;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Config.Configuration;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace PELDEBEX.Client.Main.Preference
{
    public class ctrlSummaryConfiguration : BasePreference
    {
        #region Component

        /// <summary>
        /// Grid of general blocks, bound to m_generalData in LoadProperties; the move buttons act
        /// only on this grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grdGeneral;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gvwGeneral;
        private DevExpress.XtraGrid.Columns.GridColumn m_colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rcolName;
        private DevExpress.XtraGrid.Columns.GridColumn m_colIsVisible;
        /// <summary>
        /// Check editor of the IsVisible column in the general grid; its CheckedChanged is wired to
        /// m_repIsVisible_CheckedChanged.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repIsDefaultType;
        private DevExpress.XtraGrid.Columns.GridColumn m_colId;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcolIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rcolCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn m_colMaxNumber;
        private DevExpress.XtraEditors.SimpleButton m_cmdMoveDown;
        private DevExpress.XtraEditors.SimpleButton m_cmdMoveUp;
        /// <summary>
        /// Hidden column that LoadProperties sorts ascending, so row handles in the general grid
        /// follow each unit's Order value.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn m_colOrder;
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl m_grdItems;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gvwItems;
        private DevExpress.XtraGrid.Columns.GridColumn m_colItemsIsVisible;
        private DevExpress.XtraGrid.Columns.GridColumn m_colItemsName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn m_colItemsSetting;
        private DevExpress.XtraGrid.Columns.GridColumn m_colItemsMaxNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        /// <summary>
        /// Hidden 14-pixel text box; OnChange rewrites its text after every edit instead of
        /// touching the grids.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit m_txtForApply;
        /// <summary>
        /// Spin editor for general MaxNumber cells: whole numbers from 1 to 100, with N/A shown for
        /// a null cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Spin editor for item ItemsMaxNumber cells, limited to the range 1 to 10.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column's FieldName must match a column name that LoadProperties gives the
        /// DataTables, or that grid column shows no data.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grdGeneral = new DevExpress.XtraGrid.GridControl();
            this.m_gvwGeneral = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_colIsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repIsDefaultType = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colMaxNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.m_colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rcolCompleted = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_cmdMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_grdItems = new DevExpress.XtraGrid.GridControl();
            this.m_gvwItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_colItemsIsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colItemsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_colItemsSetting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colItemsMaxNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grdGeneral
            // 
            this.m_grdGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grdGeneral.Location = new System.Drawing.Point(15, 60);
            this.m_grdGeneral.MainView = this.m_gvwGeneral;
            this.m_grdGeneral.Name = "m_grdGeneral";
            this.m_grdGeneral.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rcolName,
            this.rcolIcon,
            this.m_repIsDefaultType,
            this.rcolCompleted,
            this.repositoryItemSpinEdit1});
            this.m_grdGeneral.Size = new System.Drawing.Size(515, 175);
            this.m_grdGeneral.TabIndex = 20;
            this.m_grdGeneral.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwGeneral});
            // 
            // m_gvwGeneral
            // 
            this.m_gvwGeneral.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colIsVisible,
            this.m_colName,
            this.m_colId,
            this.m_colMaxNumber,
            this.m_colOrder});
            this.m_gvwGeneral.GridControl = this.m_grdGeneral;
            this.m_gvwGeneral.Name = "m_gvwGeneral";
            this.m_gvwGeneral.OptionsCustomization.AllowColumnMoving = false;
            this.m_gvwGeneral.OptionsCustomization.AllowFilter = false;
            this.m_gvwGeneral.OptionsCustomization.AllowGroup = false;
            this.m_gvwGeneral.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gvwGeneral.OptionsDetail.AllowZoomDetail = false;
            this.m_gvwGeneral.OptionsDetail.EnableMasterViewMode = false;
            this.m_gvwGeneral.OptionsDetail.ShowDetailTabs = false;
            this.m_gvwGeneral.OptionsDetail.SmartDetailExpand = false;
            this.m_gvwGeneral.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gvwGeneral.OptionsFilter.AllowFilterEditor = false;
            this.m_gvwGeneral.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gvwGeneral.OptionsFilter.AllowMRUFilterList = false;
            this.m_gvwGeneral.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gvwGeneral.OptionsFind.AllowFindPanel = false;
            this.m_gvwGeneral.OptionsMenu.EnableColumnMenu = false;
            this.m_gvwGeneral.OptionsMenu.EnableFooterMenu = false;
            this.m_gvwGeneral.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gvwGeneral.OptionsSelection.MultiSelect = true;
            this.m_gvwGeneral.OptionsView.ShowDetailButtons = false;
            this.m_gvwGeneral.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gvwGeneral.OptionsView.ShowGroupPanel = false;
            // 
            // m_colIsVisible
            // 
            this.m_colIsVisible.Caption = "Visible?";
            this.m_colIsVisible.ColumnEdit = this.m_repIsDefaultType;
            this.m_colIsVisible.FieldName = "IsVisible";
            this.m_colIsVisible.MinWidth = 50;
            this.m_colIsVisible.Name = "m_colIsVisible";
            this.m_colIsVisible.Visible = true;
            this.m_colIsVisible.VisibleIndex = 1;
            this.m_colIsVisible.Width = 50;
            // 
            // m_repIsDefaultType
            // 
            this.m_repIsDefaultType.AutoHeight = false;
            this.m_repIsDefaultType.Name = "m_repIsDefaultType";
            // 
            // m_colName
            // 
            this.m_colName.Caption = "Name";
            this.m_colName.ColumnEdit = this.rcolName;
            this.m_colName.FieldName = "Name";
            this.m_colName.Name = "m_colName";
            this.m_colName.OptionsColumn.AllowEdit = false;
            this.m_colName.Visible = true;
            this.m_colName.VisibleIndex = 0;
            this.m_colName.Width = 388;
            // 
            // rcolName
            // 
            this.rcolName.AutoHeight = false;
            this.rcolName.MaxLength = 250;
            this.rcolName.Name = "rcolName";
            // 
            // m_colId
            // 
            this.m_colId.Caption = "gridColumn1";
            this.m_colId.FieldName = "Id";
            this.m_colId.Name = "m_colId";
            // 
            // m_colMaxNumber
            // 
            this.m_colMaxNumber.Caption = "Items #";
            this.m_colMaxNumber.ColumnEdit = this.repositoryItemSpinEdit1;
            this.m_colMaxNumber.FieldName = "MaxNumber";
            this.m_colMaxNumber.Name = "m_colMaxNumber";
            this.m_colMaxNumber.Visible = true;
            this.m_colMaxNumber.VisibleIndex = 2;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.NullText = "N/A";
            // 
            // m_colOrder
            // 
            this.m_colOrder.Caption = "Order";
            this.m_colOrder.FieldName = "Order";
            this.m_colOrder.Name = "m_colOrder";
            // 
            // rcolIcon
            // 
            this.rcolIcon.AutoHeight = false;
            this.rcolIcon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcolIcon.Name = "rcolIcon";
            // 
            // rcolCompleted
            // 
            this.rcolCompleted.AutoHeight = false;
            this.rcolCompleted.Name = "rcolCompleted";
            // 
            // m_cmdMoveDown
            // 
            this.m_cmdMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdMoveDown.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.down;
            this.m_cmdMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_cmdMoveDown.Location = new System.Drawing.Point(536, 141);
            this.m_cmdMoveDown.Name = "m_cmdMoveDown";
            this.m_cmdMoveDown.Size = new System.Drawing.Size(34, 27);
            this.m_cmdMoveDown.TabIndex = 31;
            // 
            // m_cmdMoveUp
            // 
            this.m_cmdMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdMoveUp.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.up;
            this.m_cmdMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_cmdMoveUp.Location = new System.Drawing.Point(536, 108);
            this.m_cmdMoveUp.Name = "m_cmdMoveUp";
            this.m_cmdMoveUp.Size = new System.Drawing.Size(34, 27);
            this.m_cmdMoveUp.TabIndex = 30;
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(15, 17);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(555, 13);
            this.m_lblInfo.TabIndex = 32;
            this.m_lblInfo.Text = "Please define which of the following blocks will appear on the Contact summary pag" +
                "e.";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(15, 255);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(555, 13);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "Please define which of the following items will appear on the Contact summary pag" +
                "e.";
            // 
            // m_grdItems
            // 
            this.m_grdItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grdItems.Location = new System.Drawing.Point(15, 297);
            this.m_grdItems.MainView = this.m_gvwItems;
            this.m_grdItems.Name = "m_grdItems";
            this.m_grdItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemSpinEdit2});
            this.m_grdItems.Size = new System.Drawing.Size(515, 175);
            this.m_grdItems.TabIndex = 34;
            this.m_grdItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwItems});
            // 
            // m_gvwItems
            // 
            this.m_gvwItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colItemsIsVisible,
            this.m_colItemsName,
            this.m_colItemsSetting,
            this.m_colItemsMaxNumber});
            this.m_gvwItems.GridControl = this.m_grdItems;
            this.m_gvwItems.Name = "m_gvwItems";
            this.m_gvwItems.OptionsCustomization.AllowColumnMoving = false;
            this.m_gvwItems.OptionsCustomization.AllowFilter = false;
            this.m_gvwItems.OptionsCustomization.AllowGroup = false;
            this.m_gvwItems.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gvwItems.OptionsDetail.AllowZoomDetail = false;
            this.m_gvwItems.OptionsDetail.EnableMasterViewMode = false;
            this.m_gvwItems.OptionsDetail.ShowDetailTabs = false;
            this.m_gvwItems.OptionsDetail.SmartDetailExpand = false;
            this.m_gvwItems.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gvwItems.OptionsFilter.AllowFilterEditor = false;
            this.m_gvwItems.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gvwItems.OptionsFilter.AllowMRUFilterList = false;
            this.m_gvwItems.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gvwItems.OptionsFind.AllowFindPanel = false;
            this.m_gvwItems.OptionsMenu.EnableColumnMenu = false;
            this.m_gvwItems.OptionsMenu.EnableFooterMenu = false;
            this.m_gvwItems.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gvwItems.OptionsSelection.MultiSelect = true;
            this.m_gvwItems.OptionsView.ShowDetailButtons = false;
            this.m_gvwItems.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gvwItems.OptionsView.ShowGroupPanel = false;
            // 
            // m_colItemsIsVisible
            // 
            this.m_colItemsIsVisible.Caption = "Visible?";
            this.m_colItemsIsVisible.ColumnEdit = this.repositoryItemCheckEdit1;
            this.m_colItemsIsVisible.FieldName = "ItemsIsVisible";
            this.m_colItemsIsVisible.MinWidth = 50;
            this.m_colItemsIsVisible.Name = "m_colItemsIsVisible";
            this.m_colItemsIsVisible.Visible = true;
            this.m_colItemsIsVisible.VisibleIndex = 1;
            this.m_colItemsIsVisible.Width = 50;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // m_colItemsName
            // 
            this.m_colItemsName.Caption = "Name";
            this.m_colItemsName.ColumnEdit = this.repositoryItemTextEdit1;
            this.m_colItemsName.FieldName = "ItemsName";
            this.m_colItemsName.Name = "m_colItemsName";
            this.m_colItemsName.OptionsColumn.AllowEdit = false;
            this.m_colItemsName.Visible = true;
            this.m_colItemsName.VisibleIndex = 0;
            this.m_colItemsName.Width = 388;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 250;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // m_colItemsSetting
            // 
            this.m_colItemsSetting.Caption = "gridColumn1";
            this.m_colItemsSetting.FieldName = "ItemsSetting";
            this.m_colItemsSetting.Name = "m_colItemsSetting";
            // 
            // m_colItemsMaxNumber
            // 
            this.m_colItemsMaxNumber.Caption = "Items #";
            this.m_colItemsMaxNumber.ColumnEdit = this.repositoryItemSpinEdit2;
            this.m_colItemsMaxNumber.FieldName = "ItemsMaxNumber";
            this.m_colItemsMaxNumber.Name = "m_colItemsMaxNumber";
            this.m_colItemsMaxNumber.Visible = true;
            this.m_colItemsMaxNumber.VisibleIndex = 2;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(568, 504);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 35;
            this.m_txtForApply.Visible = false;
            // 
            // ctrlSummaryConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.m_grdItems);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_lblInfo);
            this.Controls.Add(this.m_cmdMoveDown);
            this.Controls.Add(this.m_cmdMoveUp);
            this.Controls.Add(this.m_grdGeneral);
            this.Name = "ctrlSummaryConfiguration";
            this.Size = new System.Drawing.Size(585, 527);
            ((System.ComponentModel.ISupportInitialize)(this.m_grdGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component

        #region DataMember

        /// <summary>
        /// Keyed by unit Id, the same string stored in each row's Id column, which is how the
        /// handlers map a grid row back to its unit.
        /// </summary>
        private IDictionary<string, GeneralUnit> m_generalProperties;
        private DataTable m_generalData;
        private IDictionary<string, ItemUnit> m_itemProperties;
        /// <summary>
        /// Table behind the items grid; unlike m_generalData it has no Order column, so items
        /// cannot be reordered here.
        /// </summary>
        private DataTable m_itemsData;
        private System.ComponentModel.IContainer components = null;
        private readonly IClientImpl m_server = ServerProvider.Server;

        #endregion DataMember

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because LoadProperties binds data to the grids and
        /// sets the sort on m_colOrder.
        /// </summary>
        public ctrlSummaryConfiguration()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // init controls
            InitControls();

            // init events
            InitEvents();
        }

        #endregion Constructors

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <returns></returns>
        protected override bool SaveChanges()
        {
            // Any exception thrown while saving is logged and turned into a false result instead
            // of propagating.
            try
            {
                ContactSummaryConfig.InstanceOf().SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                m_logger.Error(ex);
                return false;
            }
        }

        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.Summary; }
        }

        private void InitEvents()
        {
            // handle showing editor event to prevent editing MaxNumber where it has no value
            m_gvwGeneral.ShowingEditor += m_gvwGeneral_ShowingEditor;

            // move up
            m_cmdMoveUp.Click += m_cmdMoveUp_Click;

            // move down
            m_cmdMoveDown.Click += m_cmdMoveDown_Click;

            // repository is default type check changed
            m_repIsDefaultType.CheckedChanged += m_repIsVisible_CheckedChanged;

            // repository MaxNumber value changed
            repositoryItemSpinEdit1.EditValueChanged += m_repMaxNumber_EditValueChanged;

            repositoryItemCheckEdit1.CheckedChanged += m_repItemsIsVisible_CheckedChanged;

            repositoryItemSpinEdit2.EditValueChanged += repositoryItemSpinEdit2_EditValueChanged;
      
        }

        void repositoryItemSpinEdit2_EditValueChanged(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected, then takes the focused row as that row.
            if (m_gvwItems.GetSelectedRows() == null || m_gvwItems.GetSelectedRows().Length != 1)
                return;

            // get selected row
            DataRow row = m_gvwItems.GetDataRow(m_gvwItems.FocusedRowHandle);

            // Throws KeyNotFoundException if the id is not among the loaded item units.
            string id = (string)row["ItemsId"];

            // get details
            ItemUnit property = m_itemProperties[id];

            // change max
            property.Max = Convert.ToInt32(((DevExpress.XtraEditors.SpinEdit)m_gvwItems.ActiveEditor).EditValue);

            // The value comes from the open editor, not the row, because the row has not yet
            // received the new value. For example, spinning to 7 sets Max to 7. A null EditValue
            // converts to 0.
            OnChange();
        }

        private void m_repMaxNumber_EditValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the items spin handler, but for the general grid, where the editor
            // allows 1 to 100.
            if (m_gvwGeneral.GetSelectedRows() == null || m_gvwGeneral.GetSelectedRows().Length != 1)
                return;


            // get selected row
            DataRow row = m_gvwGeneral.GetDataRow(m_gvwGeneral.FocusedRowHandle);

            string id = (string) row["Id"];

            // get details
            GeneralUnit property = m_generalProperties[id];

            // change max
            property.Max = Convert.ToInt32(((DevExpress.XtraEditors.SpinEdit)m_gvwGeneral.ActiveEditor).EditValue);

            OnChange();
        }

        private void m_repItemsIsVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (m_gvwItems.GetSelectedRows() == null || m_gvwItems.GetSelectedRows().Length != 1)
                return;

            // get selected row
            DataRow row = m_gvwItems.GetDataRow(m_gvwItems.FocusedRowHandle);

            // EditingValue holds the new check state; the row still holds the old one while
            // CheckedChanged runs.
            string id = (string)row["ItemsId"];

            // get details
            ItemUnit property = m_itemProperties[id];

            // change visibility
            property.Visible = (bool)m_gvwItems.EditingValue;

            OnChange();
        }

        private void m_repIsVisible_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores clicks while several rows, or none, are selected, so a single focused row
            // always identifies the unit.
            if (m_gvwGeneral.GetSelectedRows() == null || m_gvwGeneral.GetSelectedRows().Length != 1)
                return;

            // get selected row
            DataRow row = m_gvwGeneral.GetDataRow(m_gvwGeneral.FocusedRowHandle);

            string id = (string) row["Id"];

            // get details
            GeneralUnit property = m_generalProperties[id];

            // change visibility
            property.Visible = (bool) m_gvwGeneral.EditingValue;

            OnChange();
        }


        private void m_cmdMoveUp_Click(object sender, EventArgs e)
        {
            // Row handles follow ascending Order, so the row above the focused one has the next
            // smaller Order. Swapping the two Order values moves the focused row up by one place.
            if (m_gvwGeneral.GetSelectedRows() == null || m_gvwGeneral.GetSelectedRows().Length != 1)
                return;

            int rowHandle = m_gvwGeneral.FocusedRowHandle;

            // Also returns for negative handles, which the grid uses when no data row is focused.
            if (rowHandle <= 0) // if first, we can't do anything
                return;

            // get datarow
            DataRow current = m_gvwGeneral.GetDataRow(rowHandle);
            DataRow upper = m_gvwGeneral.GetDataRow(rowHandle - 1);

            // switch orders
            object swap = current["Order"];
            // Example: block A has Order 1 at handle 0 and B has Order 2 at handle 1. With B
            // focused, B gets 1 and A gets 2, and focus moves to handle 0, where B now sorts.
            object upperOrder = upper["Order"];
            current["Order"] = upperOrder;
            upper["Order"] = swap;

            // select upper row
            m_gvwGeneral.FocusedRowHandle = rowHandle - 1;

            // update orders
            DataRow row = m_gvwGeneral.GetDataRow(rowHandle);
            // Whichever row each handle now points to, copying its Order to the unit with the same
            // Id gives both units their swapped values.
            string id = (string) row["Id"];
            GeneralUnit property = m_generalProperties[id];
            property.Order = (int) row["Order"];

            row = m_gvwGeneral.GetDataRow(rowHandle - 1);
            id = (string) row["Id"];
            property = m_generalProperties[id];
            property.Order = (int) row["Order"];

            OnChange();
        }

        private void m_cmdMoveDown_Click(object sender, EventArgs e)
        {
            if (m_gvwGeneral.GetSelectedRows() == null || m_gvwGeneral.GetSelectedRows().Length != 1)
                return;

            int rowHandle = m_gvwGeneral.FocusedRowHandle;

            // The table's row count matches the grid's row count because the view allows no
            // filtering or grouping, so the last handle is Count - 1.
            if (rowHandle >= m_generalData.Rows.Count - 1) // if last, we can't do anything
                return;

            // get datarow
            DataRow current = m_gvwGeneral.GetDataRow(rowHandle);
            DataRow next = m_gvwGeneral.GetDataRow(rowHandle + 1);

            // switch orders
            object swap = current["Order"];
            // Mirror of the move-up case: the focused row takes the next row's larger Order value,
            // and focus follows it down one row.
            object nextorder = next["Order"];
            current["Order"] = nextorder;
            next["Order"] = swap;

            // select next row
            m_gvwGeneral.FocusedRowHandle = rowHandle + 1;

            // update orders
            DataRow row = m_gvwGeneral.GetDataRow(rowHandle);
            string id = (string) row["Id"];
            GeneralUnit property = m_generalProperties[id];
            property.Order = (int) row["Order"];

            // Re-reads both handles and copies their Order values into the units, as the move-up
            // handler does.
            row = m_gvwGeneral.GetDataRow(rowHandle + 1);
            id = (string) row["Id"];
            property = m_generalProperties[id];
            property.Order = (int) row["Order"];

            OnChange();
        }

        /// <summary>
        /// Setting an empty string first means the text really changes on every call, even when it
        /// already holds a single space.
        /// </summary>
        private void OnChange()
        {
            m_txtForApply.Text = "";
            m_txtForApply.Text = " ";
        }

        /// <summary>
        /// Blocks the spin editor on a MaxNumber cell that holds DBNull, which marks a unit loaded
        /// with no maximum. Other columns are not affected.
        /// </summary>
        private void m_gvwGeneral_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Any exception, such as no focused column, is swallowed and the editor opens as
            // normal.
            try
            {
                var view = sender as GridView;

                // columns
                GridColumn max = view.Columns["MaxNumber"];

                if (view.FocusedColumn.FieldName == "MaxNumber")
                {
                    object value = view.GetRowCellValue(view.FocusedRowHandle, max);

                    if (value == DBNull.Value) //we don't want to show the spinedit
                        e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        private void InitControls()
        {
            // load properties
            LoadProperties();
        }

        /// <summary>
        /// Rebuilds both dictionaries and both tables from the config singleton, then binds them. A
        /// duplicate unit Id makes Dictionary.Add throw, which aborts construction.
        /// </summary>
        private void LoadProperties()
        {
            // general properties
            m_generalProperties = new Dictionary<string, GeneralUnit>();

            // item properties                                     
            m_itemProperties = new Dictionary<string, ItemUnit>();
            
            // datatable
            m_generalData = new DataTable();

            // configure columns
            m_generalData.Columns.Add("Id", typeof (string));
            m_generalData.Columns.Add("Order", typeof (int));
            m_generalData.Columns.Add("Name", typeof (string));
            m_generalData.Columns.Add("IsVisible", typeof (bool));
            m_generalData.Columns.Add("MaxNumber", typeof (int));

            // items datatable
            m_itemsData = new DataTable();

            // items configure columns
            m_itemsData.Columns.Add("ItemsId", typeof(string));
            m_itemsData.Columns.Add("ItemsName", typeof(string));
            m_itemsData.Columns.Add("ItemsIsVisible", typeof(bool));
            m_itemsData.Columns.Add("ItemsMaxNumber", typeof(int));

            // parse units
            IEnumerable<GeneralUnit> units = ContactSummaryConfig.InstanceOf().GetGeneralUnitsList();

            foreach (GeneralUnit unit in units)
            {
                // add to property list
                m_generalProperties.Add(unit.Id, unit);

                // get row
                DataRow row = m_generalData.NewRow();

                // fill with property values
                row["Name"] = unit.Name;
                row["IsVisible"] = unit.Visible;

                // int.MinValue means the unit has no maximum. It becomes DBNull, so the grid shows
                // N/A and m_gvwGeneral_ShowingEditor keeps the cell read-only.
                if (unit.Max == int.MinValue)
                    row["MaxNumber"] = DBNull.Value;
                else
                    row["MaxNumber"] = unit.Max;

                row["Id"] = unit.Id;
                row["Order"] = unit.Order;
                
                // add row
                m_generalData.Rows.Add(row);
            }

            IEnumerable<ItemUnit> itemunits = ContactSummaryConfig.InstanceOf().GetItemUnitsList();

            foreach (ItemUnit itemunit in itemunits)
            {
                m_itemProperties.Add(itemunit.Id, itemunit);

                DataRow row = m_itemsData.NewRow();

                row["ItemsName"] = itemunit.Name;
                row["ItemsIsVisible"] = itemunit.Visible;
                // Same int.MinValue check as for general units. The items grid has no
                // ShowingEditor handler, so these cells can still be edited.
                if (itemunit.Max == int.MinValue)
                    row["ItemsMaxNumber"] = DBNull.Value;
                else
                    row["ItemsMaxNumber"] = itemunit.Max;

                row["ItemsId"] = itemunit.Id;

                m_itemsData.Rows.Add(row);
            }

            // bind data
            m_grdGeneral.DataSource = m_generalData;
            
            m_grdItems.DataSource = m_itemsData;

            // set order on one column
            m_colOrder.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        #region Data Members
        
        /// <summary>
        /// Shared by all instances; SaveChanges writes its errors here.
        /// </summary>
        private static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);        
        

        #endregion
    }
}
