namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlOppotunityProperties
    {
        #region Component Designer generated code


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOppotunityProperties));
            this.m_tbcProjectProperties = new DevExpress.XtraTab.XtraTabControl();
            this.m_tbpTypesList = new DevExpress.XtraTab.XtraTabPage();
            this.m_grdTypes = new DevExpress.XtraGrid.GridControl();
            this.m_gvwTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_colIsDefaultType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repIsDefaultType = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rcolCompleted = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_cmdDeleteType = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdAddType = new DevExpress.XtraEditors.SimpleButton();
            this.m_tbpStageList = new DevExpress.XtraTab.XtraTabPage();
            this.m_cmdMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.m_grdStages = new DevExpress.XtraGrid.GridControl();
            this.m_gvwStages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_colStageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_colIsDefaultStage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repIsDefaultStage = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colCompletedWon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repCompletedWon = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colCompletedLost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repCompletedLost = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colStageId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.m_cmdRemoveStage = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdAddStage = new DevExpress.XtraEditors.SimpleButton();
            this.m_tbpCurrencyList = new DevExpress.XtraTab.XtraTabPage();
            this.m_grdCurrency = new DevExpress.XtraGrid.GridControl();
            this.m_gvwCurrency = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_colCurrencyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_colIsDefaultCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repIsDefaultCurrency = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_cmdRemoveCurrency = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdAddCurrency = new DevExpress.XtraEditors.SimpleButton();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbcProjectProperties)).BeginInit();
            this.m_tbcProjectProperties.SuspendLayout();
            this.m_tbpTypesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolCompleted)).BeginInit();
            this.m_tbpStageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdStages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwStages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultStage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repCompletedWon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repCompletedLost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.m_tbpCurrencyList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tbcProjectProperties
            // 
            this.m_tbcProjectProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbcProjectProperties.Location = new System.Drawing.Point(16, 69);
            this.m_tbcProjectProperties.Name = "m_tbcProjectProperties";
            this.m_tbcProjectProperties.SelectedTabPage = this.m_tbpTypesList;
            this.m_tbcProjectProperties.Size = new System.Drawing.Size(552, 435);
            this.m_tbcProjectProperties.TabIndex = 23;
            this.m_tbcProjectProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tbpTypesList,
            this.m_tbpStageList,
            this.m_tbpCurrencyList});
            // 
            // m_tbpTypesList
            // 
            this.m_tbpTypesList.Controls.Add(this.m_grdTypes);
            this.m_tbpTypesList.Controls.Add(this.m_cmdDeleteType);
            this.m_tbpTypesList.Controls.Add(this.m_cmdAddType);
            this.m_tbpTypesList.Name = "m_tbpTypesList";
            this.m_tbpTypesList.Size = new System.Drawing.Size(546, 407);
            this.m_tbpTypesList.Text = "Types";
            // 
            // m_grdTypes
            // 
            this.m_grdTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grdTypes.Location = new System.Drawing.Point(12, 38);
            this.m_grdTypes.MainView = this.m_gvwTypes;
            this.m_grdTypes.Name = "m_grdTypes";
            this.m_grdTypes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rcolName,
            this.rcolIcon,
            this.m_repIsDefaultType,
            this.rcolCompleted});
            this.m_grdTypes.Size = new System.Drawing.Size(511, 349);
            this.m_grdTypes.TabIndex = 19;
            this.m_grdTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwTypes});
            // 
            // m_gvwTypes
            // 
            this.m_gvwTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colTypeName,
            this.m_colIsDefaultType,
            this.m_colTypeId});
            this.m_gvwTypes.GridControl = this.m_grdTypes;
            this.m_gvwTypes.Name = "m_gvwTypes";
            this.m_gvwTypes.OptionsCustomization.AllowColumnMoving = false;
            this.m_gvwTypes.OptionsCustomization.AllowFilter = false;
            this.m_gvwTypes.OptionsCustomization.AllowGroup = false;
            this.m_gvwTypes.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gvwTypes.OptionsDetail.AllowZoomDetail = false;
            this.m_gvwTypes.OptionsDetail.EnableMasterViewMode = false;
            this.m_gvwTypes.OptionsDetail.ShowDetailTabs = false;
            this.m_gvwTypes.OptionsDetail.SmartDetailExpand = false;
            this.m_gvwTypes.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gvwTypes.OptionsFilter.AllowFilterEditor = false;
            this.m_gvwTypes.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gvwTypes.OptionsFilter.AllowMRUFilterList = false;
            this.m_gvwTypes.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gvwTypes.OptionsFind.AllowFindPanel = false;
            this.m_gvwTypes.OptionsMenu.EnableColumnMenu = false;
            this.m_gvwTypes.OptionsMenu.EnableFooterMenu = false;
            this.m_gvwTypes.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gvwTypes.OptionsSelection.MultiSelect = true;
            this.m_gvwTypes.OptionsView.ShowDetailButtons = false;
            this.m_gvwTypes.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gvwTypes.OptionsView.ShowGroupPanel = false;
            // 
            // m_colTypeName
            // 
            this.m_colTypeName.Caption = "Name";
            this.m_colTypeName.ColumnEdit = this.rcolName;
            this.m_colTypeName.FieldName = "TypeName";
            this.m_colTypeName.Name = "m_colTypeName";
            this.m_colTypeName.Visible = true;
            this.m_colTypeName.VisibleIndex = 0;
            this.m_colTypeName.Width = 388;
            // 
            // rcolName
            // 
            this.rcolName.AutoHeight = false;
            this.rcolName.MaxLength = 250;
            this.rcolName.Name = "rcolName";
            // 
            // m_colIsDefaultType
            // 
            this.m_colIsDefaultType.Caption = "Default?";
            this.m_colIsDefaultType.ColumnEdit = this.m_repIsDefaultType;
            this.m_colIsDefaultType.FieldName = "IsDefaultType";
            this.m_colIsDefaultType.MinWidth = 50;
            this.m_colIsDefaultType.Name = "m_colIsDefaultType";
            this.m_colIsDefaultType.Visible = true;
            this.m_colIsDefaultType.VisibleIndex = 1;
            this.m_colIsDefaultType.Width = 50;
            // 
            // m_repIsDefaultType
            // 
            this.m_repIsDefaultType.AutoHeight = false;
            this.m_repIsDefaultType.Name = "m_repIsDefaultType";
            // 
            // m_colTypeId
            // 
            this.m_colTypeId.Caption = "gridColumn1";
            this.m_colTypeId.FieldName = "Id";
            this.m_colTypeId.Name = "m_colTypeId";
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
            // m_cmdDeleteType
            // 
            this.m_cmdDeleteType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdDeleteType.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDeleteType.Image")));
            this.m_cmdDeleteType.Location = new System.Drawing.Point(119, 12);
            this.m_cmdDeleteType.Name = "m_cmdDeleteType";
            this.m_cmdDeleteType.Size = new System.Drawing.Size(101, 20);
            this.m_cmdDeleteType.TabIndex = 15;
            this.m_cmdDeleteType.Text = "Remove";
            // 
            // m_cmdAddType
            // 
            this.m_cmdAddType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdAddType.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddType.Image")));
            this.m_cmdAddType.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdAddType.Location = new System.Drawing.Point(12, 12);
            this.m_cmdAddType.Name = "m_cmdAddType";
            this.m_cmdAddType.Size = new System.Drawing.Size(101, 20);
            this.m_cmdAddType.TabIndex = 13;
            this.m_cmdAddType.Text = "New";
            // 
            // m_tbpStageList
            // 
            this.m_tbpStageList.Controls.Add(this.m_cmdMoveDown);
            this.m_tbpStageList.Controls.Add(this.m_cmdMoveUp);
            this.m_tbpStageList.Controls.Add(this.m_grdStages);
            this.m_tbpStageList.Controls.Add(this.m_cmdRemoveStage);
            this.m_tbpStageList.Controls.Add(this.m_cmdAddStage);
            this.m_tbpStageList.Name = "m_tbpStageList";
            this.m_tbpStageList.Size = new System.Drawing.Size(546, 407);
            this.m_tbpStageList.Text = "Stages";
            // 
            // m_cmdMoveDown
            // 
            this.m_cmdMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdMoveDown.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.down;
            this.m_cmdMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.m_cmdMoveDown.Location = new System.Drawing.Point(489, 8);
            this.m_cmdMoveDown.Name = "m_cmdMoveDown";
            this.m_cmdMoveDown.Size = new System.Drawing.Size(34, 27);
            this.m_cmdMoveDown.TabIndex = 29;
            // 
            // m_cmdMoveUp
            // 
            this.m_cmdMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdMoveUp.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.up;
            this.m_cmdMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.m_cmdMoveUp.Location = new System.Drawing.Point(449, 8);
            this.m_cmdMoveUp.Name = "m_cmdMoveUp";
            this.m_cmdMoveUp.Size = new System.Drawing.Size(34, 27);
            this.m_cmdMoveUp.TabIndex = 28;
            // 
            // m_grdStages
            // 
            this.m_grdStages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grdStages.Location = new System.Drawing.Point(12, 41);
            this.m_grdStages.MainView = this.m_gvwStages;
            this.m_grdStages.Name = "m_grdStages";
            this.m_grdStages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemImageComboBox1,
            this.m_repIsDefaultStage,
            this.m_repCompletedWon,
            this.m_repCompletedLost});
            this.m_grdStages.Size = new System.Drawing.Size(511, 349);
            this.m_grdStages.TabIndex = 20;
            this.m_grdStages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwStages});
            // 
            // m_gvwStages
            // 
            this.m_gvwStages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colStageName,
            this.m_colIsDefaultStage,
            this.m_colCompletedWon,
            this.m_colCompletedLost,
            this.m_colStageId,
            this.m_colOrder});
            this.m_gvwStages.GridControl = this.m_grdStages;
            this.m_gvwStages.Name = "m_gvwStages";
            this.m_gvwStages.OptionsCustomization.AllowColumnMoving = false;
            this.m_gvwStages.OptionsCustomization.AllowFilter = false;
            this.m_gvwStages.OptionsCustomization.AllowGroup = false;
            this.m_gvwStages.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gvwStages.OptionsDetail.AllowZoomDetail = false;
            this.m_gvwStages.OptionsDetail.EnableMasterViewMode = false;
            this.m_gvwStages.OptionsDetail.ShowDetailTabs = false;
            this.m_gvwStages.OptionsDetail.SmartDetailExpand = false;
            this.m_gvwStages.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gvwStages.OptionsFilter.AllowFilterEditor = false;
            this.m_gvwStages.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gvwStages.OptionsFilter.AllowMRUFilterList = false;
            this.m_gvwStages.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gvwStages.OptionsFind.AllowFindPanel = false;
            this.m_gvwStages.OptionsMenu.EnableColumnMenu = false;
            this.m_gvwStages.OptionsMenu.EnableFooterMenu = false;
            this.m_gvwStages.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gvwStages.OptionsSelection.MultiSelect = true;
            this.m_gvwStages.OptionsView.ShowDetailButtons = false;
            this.m_gvwStages.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gvwStages.OptionsView.ShowGroupPanel = false;
            // 
            // m_colStageName
            // 
            this.m_colStageName.Caption = "Name";
            this.m_colStageName.ColumnEdit = this.repositoryItemTextEdit1;
            this.m_colStageName.FieldName = "StageName";
            this.m_colStageName.Name = "m_colStageName";
            this.m_colStageName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.m_colStageName.OptionsColumn.AllowMove = false;
            this.m_colStageName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colStageName.Visible = true;
            this.m_colStageName.VisibleIndex = 0;
            this.m_colStageName.Width = 250;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 250;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // m_colIsDefaultStage
            // 
            this.m_colIsDefaultStage.Caption = "Default?";
            this.m_colIsDefaultStage.ColumnEdit = this.m_repIsDefaultStage;
            this.m_colIsDefaultStage.FieldName = "IsDefaultStage";
            this.m_colIsDefaultStage.MinWidth = 50;
            this.m_colIsDefaultStage.Name = "m_colIsDefaultStage";
            this.m_colIsDefaultStage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIsDefaultStage.OptionsColumn.AllowMove = false;
            this.m_colIsDefaultStage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIsDefaultStage.Visible = true;
            this.m_colIsDefaultStage.VisibleIndex = 1;
            this.m_colIsDefaultStage.Width = 66;
            // 
            // m_repIsDefaultStage
            // 
            this.m_repIsDefaultStage.AutoHeight = false;
            this.m_repIsDefaultStage.Name = "m_repIsDefaultStage";
            // 
            // m_colCompletedWon
            // 
            this.m_colCompletedWon.Caption = "Won?";
            this.m_colCompletedWon.ColumnEdit = this.m_repCompletedWon;
            this.m_colCompletedWon.FieldName = "IsCompletedWon";
            this.m_colCompletedWon.MinWidth = 65;
            this.m_colCompletedWon.Name = "m_colCompletedWon";
            this.m_colCompletedWon.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.m_colCompletedWon.OptionsColumn.AllowMove = false;
            this.m_colCompletedWon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colCompletedWon.Visible = true;
            this.m_colCompletedWon.VisibleIndex = 2;
            this.m_colCompletedWon.Width = 105;
            // 
            // m_repCompletedWon
            // 
            this.m_repCompletedWon.AutoHeight = false;
            this.m_repCompletedWon.Name = "m_repCompletedWon";
            // 
            // m_colCompletedLost
            // 
            this.m_colCompletedLost.Caption = "Lost?";
            this.m_colCompletedLost.ColumnEdit = this.m_repCompletedLost;
            this.m_colCompletedLost.FieldName = "IsCompletedLost";
            this.m_colCompletedLost.Name = "m_colCompletedLost";
            this.m_colCompletedLost.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.m_colCompletedLost.OptionsColumn.AllowMove = false;
            this.m_colCompletedLost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colCompletedLost.Visible = true;
            this.m_colCompletedLost.VisibleIndex = 3;
            this.m_colCompletedLost.Width = 72;
            // 
            // m_repCompletedLost
            // 
            this.m_repCompletedLost.AutoHeight = false;
            this.m_repCompletedLost.Name = "m_repCompletedLost";
            // 
            // m_colStageId
            // 
            this.m_colStageId.Caption = "gridColumn1";
            this.m_colStageId.FieldName = "Id";
            this.m_colStageId.Name = "m_colStageId";
            // 
            // m_colOrder
            // 
            this.m_colOrder.Caption = "Order";
            this.m_colOrder.FieldName = "Order";
            this.m_colOrder.Name = "m_colOrder";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // m_cmdRemoveStage
            // 
            this.m_cmdRemoveStage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdRemoveStage.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRemoveStage.Image")));
            this.m_cmdRemoveStage.Location = new System.Drawing.Point(119, 12);
            this.m_cmdRemoveStage.Name = "m_cmdRemoveStage";
            this.m_cmdRemoveStage.Size = new System.Drawing.Size(101, 20);
            this.m_cmdRemoveStage.TabIndex = 18;
            this.m_cmdRemoveStage.Text = "Remove";
            // 
            // m_cmdAddStage
            // 
            this.m_cmdAddStage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdAddStage.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddStage.Image")));
            this.m_cmdAddStage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdAddStage.Location = new System.Drawing.Point(12, 12);
            this.m_cmdAddStage.Name = "m_cmdAddStage";
            this.m_cmdAddStage.Size = new System.Drawing.Size(101, 20);
            this.m_cmdAddStage.TabIndex = 17;
            this.m_cmdAddStage.Text = "New";
            // 
            // m_tbpCurrencyList
            // 
            this.m_tbpCurrencyList.Controls.Add(this.m_grdCurrency);
            this.m_tbpCurrencyList.Controls.Add(this.m_cmdRemoveCurrency);
            this.m_tbpCurrencyList.Controls.Add(this.m_cmdAddCurrency);
            this.m_tbpCurrencyList.Name = "m_tbpCurrencyList";
            this.m_tbpCurrencyList.Size = new System.Drawing.Size(546, 407);
            this.m_tbpCurrencyList.Text = "Currency";
            // 
            // m_grdCurrency
            // 
            this.m_grdCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grdCurrency.Location = new System.Drawing.Point(12, 38);
            this.m_grdCurrency.MainView = this.m_gvwCurrency;
            this.m_grdCurrency.Name = "m_grdCurrency";
            this.m_grdCurrency.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2,
            this.repositoryItemImageComboBox2,
            this.m_repIsDefaultCurrency,
            this.repositoryItemCheckEdit4});
            this.m_grdCurrency.Size = new System.Drawing.Size(511, 349);
            this.m_grdCurrency.TabIndex = 22;
            this.m_grdCurrency.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwCurrency});
            // 
            // m_gvwCurrency
            // 
            this.m_gvwCurrency.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colCurrencyName,
            this.m_colIsDefaultCurrency,
            this.m_colCurrencyId});
            this.m_gvwCurrency.GridControl = this.m_grdCurrency;
            this.m_gvwCurrency.Name = "m_gvwCurrency";
            this.m_gvwCurrency.OptionsCustomization.AllowColumnMoving = false;
            this.m_gvwCurrency.OptionsCustomization.AllowFilter = false;
            this.m_gvwCurrency.OptionsCustomization.AllowGroup = false;
            this.m_gvwCurrency.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gvwCurrency.OptionsDetail.AllowZoomDetail = false;
            this.m_gvwCurrency.OptionsDetail.EnableMasterViewMode = false;
            this.m_gvwCurrency.OptionsDetail.ShowDetailTabs = false;
            this.m_gvwCurrency.OptionsDetail.SmartDetailExpand = false;
            this.m_gvwCurrency.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gvwCurrency.OptionsFilter.AllowFilterEditor = false;
            this.m_gvwCurrency.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gvwCurrency.OptionsFilter.AllowMRUFilterList = false;
            this.m_gvwCurrency.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gvwCurrency.OptionsFind.AllowFindPanel = false;
            this.m_gvwCurrency.OptionsMenu.EnableColumnMenu = false;
            this.m_gvwCurrency.OptionsMenu.EnableFooterMenu = false;
            this.m_gvwCurrency.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gvwCurrency.OptionsSelection.MultiSelect = true;
            this.m_gvwCurrency.OptionsView.ShowDetailButtons = false;
            this.m_gvwCurrency.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gvwCurrency.OptionsView.ShowGroupPanel = false;
            // 
            // m_colCurrencyName
            // 
            this.m_colCurrencyName.Caption = "Name";
            this.m_colCurrencyName.ColumnEdit = this.repositoryItemTextEdit2;
            this.m_colCurrencyName.FieldName = "CurrencyName";
            this.m_colCurrencyName.Name = "m_colCurrencyName";
            this.m_colCurrencyName.Visible = true;
            this.m_colCurrencyName.VisibleIndex = 0;
            this.m_colCurrencyName.Width = 388;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.MaxLength = 250;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // m_colIsDefaultCurrency
            // 
            this.m_colIsDefaultCurrency.Caption = "Default?";
            this.m_colIsDefaultCurrency.ColumnEdit = this.m_repIsDefaultCurrency;
            this.m_colIsDefaultCurrency.FieldName = "IsDefaultCurrency";
            this.m_colIsDefaultCurrency.MinWidth = 50;
            this.m_colIsDefaultCurrency.Name = "m_colIsDefaultCurrency";
            this.m_colIsDefaultCurrency.Visible = true;
            this.m_colIsDefaultCurrency.VisibleIndex = 1;
            this.m_colIsDefaultCurrency.Width = 50;
            // 
            // m_repIsDefaultCurrency
            // 
            this.m_repIsDefaultCurrency.AutoHeight = false;
            this.m_repIsDefaultCurrency.Name = "m_repIsDefaultCurrency";
            // 
            // m_colCurrencyId
            // 
            this.m_colCurrencyId.Caption = "gridColumn1";
            this.m_colCurrencyId.FieldName = "Id";
            this.m_colCurrencyId.Name = "m_colCurrencyId";
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // m_cmdRemoveCurrency
            // 
            this.m_cmdRemoveCurrency.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdRemoveCurrency.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRemoveCurrency.Image")));
            this.m_cmdRemoveCurrency.Location = new System.Drawing.Point(119, 12);
            this.m_cmdRemoveCurrency.Name = "m_cmdRemoveCurrency";
            this.m_cmdRemoveCurrency.Size = new System.Drawing.Size(101, 20);
            this.m_cmdRemoveCurrency.TabIndex = 21;
            this.m_cmdRemoveCurrency.Text = "Remove";
            // 
            // m_cmdAddCurrency
            // 
            this.m_cmdAddCurrency.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdAddCurrency.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddCurrency.Image")));
            this.m_cmdAddCurrency.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdAddCurrency.Location = new System.Drawing.Point(12, 12);
            this.m_cmdAddCurrency.Name = "m_cmdAddCurrency";
            this.m_cmdAddCurrency.Size = new System.Drawing.Size(101, 20);
            this.m_cmdAddCurrency.TabIndex = 20;
            this.m_cmdAddCurrency.Text = "New";
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(16, 22);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(552, 26);
            this.m_lblInfo.TabIndex = 22;
            this.m_lblInfo.Text = "Please define opportunity types, stages and currency lists. You can assign type a" +
                "nd stage to a new or existing opportunity.";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(569, 493);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 24;
            this.m_txtForApply.Visible = false;
            // 
            // ctrlOppotunityProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.m_tbcProjectProperties);
            this.Controls.Add(this.m_lblInfo);
            this.Name = "ctrlOppotunityProperties";
            this.Size = new System.Drawing.Size(585, 527);
            ((System.ComponentModel.ISupportInitialize)(this.m_tbcProjectProperties)).EndInit();
            this.m_tbcProjectProperties.ResumeLayout(false);
            this.m_tbpTypesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grdTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolCompleted)).EndInit();
            this.m_tbpStageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grdStages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwStages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultStage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repCompletedWon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repCompletedLost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.m_tbpCurrencyList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grdCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefaultCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl m_tbcProjectProperties;
        private DevExpress.XtraTab.XtraTabPage m_tbpTypesList;
        private DevExpress.XtraEditors.SimpleButton m_cmdDeleteType;
        private DevExpress.XtraEditors.SimpleButton m_cmdAddType;
        private DevExpress.XtraTab.XtraTabPage m_tbpStageList;
        private DevExpress.XtraEditors.SimpleButton m_cmdRemoveStage;
        private DevExpress.XtraEditors.SimpleButton m_cmdAddStage;
        private DevExpress.XtraTab.XtraTabPage m_tbpCurrencyList;
        private DevExpress.XtraEditors.SimpleButton m_cmdRemoveCurrency;
        private DevExpress.XtraEditors.SimpleButton m_cmdAddCurrency;
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraGrid.GridControl m_grdTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gvwTypes;
        private DevExpress.XtraGrid.Columns.GridColumn m_colTypeName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rcolName;
        private DevExpress.XtraGrid.Columns.GridColumn m_colIsDefaultType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repIsDefaultType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcolIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rcolCompleted;
        private DevExpress.XtraGrid.GridControl m_grdStages;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gvwStages;
        private DevExpress.XtraGrid.Columns.GridColumn m_colStageName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn m_colIsDefaultStage;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repIsDefaultStage;
        private DevExpress.XtraGrid.Columns.GridColumn m_colCompletedWon;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repCompletedWon;
        private DevExpress.XtraGrid.GridControl m_grdCurrency;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gvwCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn m_colCurrencyName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn m_colIsDefaultCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repIsDefaultCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn m_colCompletedLost;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repCompletedLost;
        private DevExpress.XtraEditors.TextEdit m_txtForApply;
        private DevExpress.XtraGrid.Columns.GridColumn m_colTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn m_colStageId;
        private DevExpress.XtraGrid.Columns.GridColumn m_colCurrencyId;
        private DevExpress.XtraGrid.Columns.GridColumn m_colOrder;
        private DevExpress.XtraEditors.SimpleButton m_cmdMoveDown;
        private DevExpress.XtraEditors.SimpleButton m_cmdMoveUp;
    }
}
