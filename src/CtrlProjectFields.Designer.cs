namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Project挂件界面自定义设置控件
    /// </summary>
    partial class CtrlProjectFields
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl _m_lblTips;
        private DevExpress.XtraGrid.GridControl _m_GridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _m_GridViewNChoseColumn;
        private DevExpress.XtraEditors.TextEdit txtTest;
        private DevExpress.XtraGrid.Columns.GridColumn _m_GridViewTitleColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _m_ComboBoxEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _m_CheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn _m_GridViewIDColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _m_GridViewDisplayNameColumn;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            _m_GridControl = new DevExpress.XtraGrid.GridControl();
            m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            _m_GridViewTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            _m_GridViewDisplayNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            _m_ComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            _m_GridViewNChoseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            _m_CheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            _m_GridViewIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            _m_lblTips = new DevExpress.XtraEditors.LabelControl();
            txtTest = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)m_picTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_m_GridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_m_ComboBoxEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_m_CheckEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTest.Properties).BeginInit();
            SuspendLayout();
            // 
            // m_lblTitle
            // 
            m_lblTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // _m_GridControl
            // 
            _m_GridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _m_GridControl.Location = new System.Drawing.Point(16, 76);
            _m_GridControl.MainView = m_gridView;
            _m_GridControl.Name = "_m_GridControl";
            _m_GridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _m_ComboBoxEdit, _m_CheckEdit });
            _m_GridControl.Size = new System.Drawing.Size(502, 494);
            _m_GridControl.TabIndex = 22;
            _m_GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { m_gridView });
            // 
            // m_gridView
            // 
            m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { _m_GridViewTitleColumn, _m_GridViewDisplayNameColumn, _m_GridViewNChoseColumn, _m_GridViewIDColumn });
            m_gridView.GridControl = _m_GridControl;
            m_gridView.Name = "_m_gridView";
            m_gridView.OptionsCustomization.AllowColumnMoving = false;
            m_gridView.OptionsCustomization.AllowFilter = false;
            m_gridView.OptionsCustomization.AllowGroup = false;
            m_gridView.OptionsCustomization.AllowQuickHideColumns = false;
            m_gridView.OptionsDetail.AllowZoomDetail = false;
            m_gridView.OptionsDetail.EnableMasterViewMode = false;
            m_gridView.OptionsDetail.ShowDetailTabs = false;
            m_gridView.OptionsDetail.SmartDetailExpand = false;
            m_gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            m_gridView.OptionsFilter.AllowFilterEditor = false;
            m_gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            m_gridView.OptionsFilter.AllowMRUFilterList = false;
            m_gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            m_gridView.OptionsFind.AllowFindPanel = false;
            m_gridView.OptionsMenu.EnableColumnMenu = false;
            m_gridView.OptionsMenu.EnableFooterMenu = false;
            m_gridView.OptionsMenu.EnableGroupPanelMenu = false;
            m_gridView.OptionsSelection.MultiSelect = true;
            m_gridView.OptionsView.ShowDetailButtons = false;
            m_gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            m_gridView.OptionsView.ShowGroupPanel = false;
            m_gridView.ShowingEditor += m_GridView_ShowingEditor;
            // 
            // _m_GridViewTitleColumn
            // 
            _m_GridViewTitleColumn.Caption = "Title";
            _m_GridViewTitleColumn.FieldName = "Title";
            _m_GridViewTitleColumn.Name = "clmTitle";
            _m_GridViewTitleColumn.OptionsColumn.AllowEdit = false;
            _m_GridViewTitleColumn.OptionsColumn.ReadOnly = true;
            _m_GridViewTitleColumn.Visible = true;
            _m_GridViewTitleColumn.VisibleIndex = 0;
            _m_GridViewTitleColumn.Width = 216;
            // 
            // _m_GridViewDisplayNameColumn
            // 
            _m_GridViewDisplayNameColumn.Caption = "DisplayName";
            _m_GridViewDisplayNameColumn.ColumnEdit = _m_ComboBoxEdit;
            _m_GridViewDisplayNameColumn.FieldName = "Name";
            _m_GridViewDisplayNameColumn.Name = "cmbDisplayName";
            _m_GridViewDisplayNameColumn.Visible = true;
            _m_GridViewDisplayNameColumn.VisibleIndex = 1;
            _m_GridViewDisplayNameColumn.Width = 207;
            // 
            // _m_ComboBoxEdit
            // 
            _m_ComboBoxEdit.AutoHeight = false;
            _m_ComboBoxEdit.MaxLength = 250;
            _m_ComboBoxEdit.Name = "repositoryItemTextEdit1";
            // 
            // _m_GridViewNChoseColumn
            // 
            _m_GridViewNChoseColumn.Caption = "IsVisible";
            _m_GridViewNChoseColumn.ColumnEdit = _m_CheckEdit;
            _m_GridViewNChoseColumn.FieldName = "IsVisible";
            _m_GridViewNChoseColumn.MinWidth = 50;
            _m_GridViewNChoseColumn.Name = "chkVisiable";
            _m_GridViewNChoseColumn.Visible = true;
            _m_GridViewNChoseColumn.VisibleIndex = 2;
            _m_GridViewNChoseColumn.Width = 56;
            // 
            // _m_CheckEdit
            // 
            _m_CheckEdit.AutoHeight = false;
            _m_CheckEdit.Name = "repositoryItemCheckEdit1";
            // 
            // _m_GridViewIDColumn
            // 
            _m_GridViewIDColumn.Caption = "ID";
            _m_GridViewIDColumn.FieldName = "Col1";
            _m_GridViewIDColumn.Name = "clmID";
            // 
            // _m_lblTips
            // 
            _m_lblTips.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _m_lblTips.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _m_lblTips.Location = new System.Drawing.Point(16, 37);
            _m_lblTips.Name = "_m_lblTips";
            _m_lblTips.Size = new System.Drawing.Size(502, 13);
            _m_lblTips.TabIndex = 22;
            _m_lblTips.Text = "show contact's custom name";
            // 
            // txtTest
            // 
            txtTest.Location = new System.Drawing.Point(519, 553);
            txtTest.Name = "txtTest";
            txtTest.Size = new System.Drawing.Size(14, 20);
            txtTest.TabIndex = 24;
            txtTest.Visible = false;
            // 
            // CtrlProjectFields
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_m_GridControl);
            Controls.Add(txtTest);
            Controls.Add(_m_lblTips);
            Name = "CtrlProjectFields";
            Size = new System.Drawing.Size(534, 573);
            Controls.SetChildIndex(m_lblTitle, 0);
            Controls.SetChildIndex(m_pnlTitleLine, 0);
            Controls.SetChildIndex(m_picTitle, 0);
            Controls.SetChildIndex(_m_lblTips, 0);
            Controls.SetChildIndex(txtTest, 0);
            Controls.SetChildIndex(_m_GridControl, 0);
            ((System.ComponentModel.ISupportInitialize)m_picTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).EndInit();
            ((System.ComponentModel.ISupportInitialize)_m_GridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)_m_ComboBoxEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)_m_CheckEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTest.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
