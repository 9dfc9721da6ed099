using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlOpportunityCurrency
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOpportunityCurrency));
            this.gcCurrency = new DevExpress.XtraGrid.GridControl();
            this.gvCurrency = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCheckbox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcCurrency
            // 
            this.gcCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcCurrency.Location = new System.Drawing.Point(16, 92);
            this.gcCurrency.MainView = this.gvCurrency;
            this.gcCurrency.Name = "gcCurrency";
            this.gcCurrency.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repName,
            this.repCheckbox});
            this.gcCurrency.Size = new System.Drawing.Size(497, 465);
            this.gcCurrency.TabIndex = 22;
            this.gcCurrency.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCurrency});
            // 
            // gvCurrency
            // 
            this.gvCurrency.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colIsDefault,
            this.gridColumn3});
            this.gvCurrency.GridControl = this.gcCurrency;
            this.gvCurrency.Name = "gvCurrency";
            this.gvCurrency.OptionsCustomization.AllowColumnMoving = false;
            this.gvCurrency.OptionsCustomization.AllowFilter = false;
            this.gvCurrency.OptionsCustomization.AllowGroup = false;
            this.gvCurrency.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvCurrency.OptionsDetail.AllowZoomDetail = false;
            this.gvCurrency.OptionsDetail.EnableMasterViewMode = false;
            this.gvCurrency.OptionsDetail.ShowDetailTabs = false;
            this.gvCurrency.OptionsDetail.SmartDetailExpand = false;
            this.gvCurrency.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvCurrency.OptionsFilter.AllowFilterEditor = false;
            this.gvCurrency.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gvCurrency.OptionsFilter.AllowMRUFilterList = false;
            this.gvCurrency.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gvCurrency.OptionsFind.AllowFindPanel = false;
            this.gvCurrency.OptionsMenu.EnableColumnMenu = false;
            this.gvCurrency.OptionsMenu.EnableFooterMenu = false;
            this.gvCurrency.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvCurrency.OptionsSelection.MultiSelect = true;
            this.gvCurrency.OptionsView.ShowDetailButtons = false;
            this.gvCurrency.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvCurrency.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.repName;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 388;
            // 
            // repName
            // 
            this.repName.AutoHeight = false;
            this.repName.MaxLength = 250;
            this.repName.Name = "repName";
            // 
            // colIsDefault
            // 
            this.colIsDefault.Caption = "Is Default";
            this.colIsDefault.ColumnEdit = this.repCheckbox;
            this.colIsDefault.FieldName = "IsDefault";
            this.colIsDefault.MinWidth = 50;
            this.colIsDefault.Name = "colIsDefault";
            this.colIsDefault.Visible = true;
            this.colIsDefault.VisibleIndex = 1;
            this.colIsDefault.Width = 50;
            // 
            // repCheckbox
            // 
            this.repCheckbox.AutoHeight = false;
            this.repCheckbox.Name = "repCheckbox";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Item ID";
            this.gridColumn3.FieldName = "Id";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(123, 66);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(101, 20);
            this.btnDelete.TabIndex = 21;
            this.btnDelete.Text = "Delete";
            // 
            // btnNew
            // 
            this.btnNew.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNew.Location = new System.Drawing.Point(16, 66);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(101, 20);
            this.btnNew.TabIndex = 20;
            this.btnNew.Text = "New";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(16, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(500, 13);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "You can add and remove currency options so that selection remains relevant";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(519, 553);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(14, 20);
            this.lblInfo.TabIndex = 24;
            this.lblInfo.Visible = false;
            // 
            // CtrlOpportunityCurrency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcCurrency);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.labelControl1);
            this.Name = "CtrlOpportunityCurrency";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.gcCurrency, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gcCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private GridControl gcCurrency;
        private GridView gvCurrency;
        private GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repName;
        private GridColumn colIsDefault;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckbox;
        private DevExpress.XtraEditors.TextEdit lblInfo;
        private GridColumn gridColumn3;
    }
}
