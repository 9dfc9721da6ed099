namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlTaskProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlTaskProperties));
            this.cmdDelete = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolDefault = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolCompleted = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolCompleted)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdDelete
            // 
            this.cmdDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.Image")));
            this.cmdDelete.Location = new System.Drawing.Point(110, 3);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(101, 28);
            this.cmdDelete.TabIndex = 17;
            this.cmdDelete.Text = "Remove";
            // 
            // cmdAdd
            // 
            this.cmdAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cmdAdd.Image = ((System.Drawing.Image)(resources.GetObject("cmdAdd.Image")));
            this.cmdAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdAdd.Location = new System.Drawing.Point(3, 3);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(101, 28);
            this.cmdAdd.TabIndex = 16;
            this.cmdAdd.Text = "New";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(3, 37);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rcolName,
            this.rcolIcon,
            this.rcolDefault,
            this.rcolCompleted});
            this.gridControl1.Size = new System.Drawing.Size(552, 331);
            this.gridControl1.TabIndex = 18;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colIcon,
            this.colDefault,
            this.colCompleted});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsDetail.AllowZoomDetail = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsDetail.SmartDetailExpand = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.rcolName;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 388;
            // 
            // rcolName
            // 
            this.rcolName.AutoHeight = false;
            this.rcolName.MaxLength = 250;
            this.rcolName.Name = "rcolName";
            // 
            // colIcon
            // 
            this.colIcon.Caption = "Icon";
            this.colIcon.ColumnEdit = this.rcolIcon;
            this.colIcon.FieldName = "IconIndex";
            this.colIcon.MinWidth = 30;
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 2;
            this.colIcon.Width = 30;
            // 
            // rcolIcon
            // 
            this.rcolIcon.AutoHeight = false;
            this.rcolIcon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcolIcon.Name = "rcolIcon";
            // 
            // colDefault
            // 
            this.colDefault.Caption = "Default?";
            this.colDefault.ColumnEdit = this.rcolDefault;
            this.colDefault.FieldName = "IsDefault";
            this.colDefault.MinWidth = 50;
            this.colDefault.Name = "colDefault";
            this.colDefault.Visible = true;
            this.colDefault.VisibleIndex = 1;
            this.colDefault.Width = 50;
            // 
            // rcolDefault
            // 
            this.rcolDefault.AutoHeight = false;
            this.rcolDefault.Name = "rcolDefault";
            //
            // colCompleted
            // 
            this.colCompleted.Caption = "Completed?";
            this.colCompleted.ColumnEdit = this.rcolCompleted;
            this.colCompleted.FieldName = "IsCompleted";
            this.colCompleted.MinWidth = 65;
            this.colCompleted.Name = "colCompleted";
            this.colCompleted.Width = 65;
            // 
            // rcolCompleted
            // 
            this.rcolCompleted.AutoHeight = false;
            this.rcolCompleted.Name = "rcolCompleted";
            this.rcolCompleted.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(rcolCompleted_EditValueChanging);
            // 
            // ctrlTaskProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdAdd);
            this.Name = "ctrlTaskProperties";
            this.Size = new System.Drawing.Size(558, 371);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolCompleted)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton cmdDelete;
        private DevExpress.XtraEditors.SimpleButton cmdAdd;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rcolName;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcolIcon;
        private DevExpress.XtraGrid.Columns.GridColumn colDefault;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rcolDefault;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rcolCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colCompleted;
    }
}
