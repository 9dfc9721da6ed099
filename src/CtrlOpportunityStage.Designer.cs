namespace PELDEBEX.Client.Main.Preference
{
	partial class CtrlOpportunityStage
	{
		private System.ComponentModel.IContainer components = null;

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
			this.m_colCompletedWon = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_repCompletedWon = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.m_colCompletedLost = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_repCompletedLost = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.m_colProbability = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_repProbability = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repCompletedWon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repCompletedLost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repProbability)).BeginInit();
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
			this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon,
            this.m_repCompletedWon,
            this.m_repCompletedLost,
            this.m_repProbability});
			// 
			// m_grvMain
			// 
			this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colCompletedWon,
            this.m_colCompletedLost,
            this.m_colProbability});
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
			this.m_colName.Width = 240;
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
			// m_colCompletedWon
			// 
			this.m_colCompletedWon.Caption = "Won";
			this.m_colCompletedWon.ColumnEdit = this.m_repCompletedWon;
			this.m_colCompletedWon.FieldName = "IsCompletedWon";
			this.m_colCompletedWon.MinWidth = 40;
			this.m_colCompletedWon.Name = "m_colCompletedWon";
			this.m_colCompletedWon.Visible = true;
			this.m_colCompletedWon.VisibleIndex = 3;
			this.m_colCompletedWon.Width = 40;
			// 
			// m_repCompletedWon
			// 
			this.m_repCompletedWon.AutoHeight = false;
			this.m_repCompletedWon.Name = "m_repCompletedWon";
			// 
			// m_colCompletedLost
			// 
			this.m_colCompletedLost.Caption = "Lost";
			this.m_colCompletedLost.ColumnEdit = this.m_repCompletedLost;
			this.m_colCompletedLost.FieldName = "IsCompletedLost";
			this.m_colCompletedLost.MinWidth = 40;
			this.m_colCompletedLost.Name = "m_colCompletedLost";
			this.m_colCompletedLost.Visible = true;
			this.m_colCompletedLost.VisibleIndex = 4;
			this.m_colCompletedLost.Width = 40;
			// 
			// m_repCompletedLost
			// 
			this.m_repCompletedLost.AutoHeight = false;
			this.m_repCompletedLost.Name = "m_repCompletedLost";
			// 
			// m_colProbability
			// 
			this.m_colProbability.Caption = "Probability";
			this.m_colProbability.ColumnEdit = this.m_repProbability;
			this.m_colProbability.FieldName = "Probability";
			this.m_colProbability.MinWidth = 60;
			this.m_colProbability.Name = "m_colProbability";
			this.m_colProbability.Visible = true;
			this.m_colProbability.VisibleIndex = 5;
			this.m_colProbability.Width = 60;
			// 
			// m_repProbability
			// 
			this.m_repProbability.AutoHeight = false;
			this.m_repProbability.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_repProbability.IsFloatValue = false;
			this.m_repProbability.Mask.EditMask = "d";
			this.m_repProbability.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.m_repProbability.Name = "m_repProbability";
			// 
			// CtrlOpportunityStage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CtrlOpportunityStage";
			((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repCompletedWon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repCompletedLost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repProbability)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraGrid.Columns.GridColumn m_colCompletedWon;
		private DevExpress.XtraGrid.Columns.GridColumn m_colCompletedLost;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repCompletedWon;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repCompletedLost;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_repProbability;
		private DevExpress.XtraGrid.Columns.GridColumn m_colProbability;
	}
}
