namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlCustomFieldsUnit<T>
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.m_cmdAdd = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.m_lstCustomFields = new DevExpress.XtraTreeList.TreeList();
            this.m_colId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_colDataType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_colDataLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_repositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.m_colDataValues = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.m_cmdMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdDelete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstCustomFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemButtonEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.BackgroundImage = global::PELDEBEX.Client.Main.Preference.Properties.Resources.down;
            this.m_cmdAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdAdd.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.add;
            this.m_cmdAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdAdd.Location = new System.Drawing.Point(16, 16);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(68, 27);
            this.m_cmdAdd.TabIndex = 24;
            this.m_cmdAdd.Text = "Add";
            // 
            // m_cmdMoveDown
            // 
            this.m_cmdMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdMoveDown.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.down;
            this.m_cmdMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_cmdMoveDown.Location = new System.Drawing.Point(510, 16);
            this.m_cmdMoveDown.Name = "m_cmdMoveDown";
            this.m_cmdMoveDown.Size = new System.Drawing.Size(34, 27);
            this.m_cmdMoveDown.TabIndex = 27;
            // 
            // m_lstCustomFields
            // 
            this.m_lstCustomFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstCustomFields.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.m_colId,
            this.m_colDescription,
            this.m_colDataType,
            this.m_colDataLength,
            this.m_colDataValues});
            this.m_lstCustomFields.Location = new System.Drawing.Point(16, 49);
            this.m_lstCustomFields.Name = "m_lstCustomFields";
            this.m_lstCustomFields.OptionsMenu.EnableColumnMenu = false;
            this.m_lstCustomFields.OptionsMenu.EnableFooterMenu = false;
            this.m_lstCustomFields.OptionsView.ShowRoot = false;
            this.m_lstCustomFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repositoryItemTextEdit,
            this.m_repositoryItemComboBox,
            this.m_repositoryItemSpinEdit,
            this.m_repositoryItemButtonEdit});
            this.m_lstCustomFields.Size = new System.Drawing.Size(528, 403);
            this.m_lstCustomFields.TabIndex = 23;
            // 
            // m_colId
            // 
            this.m_colId.Caption = "Id";
            this.m_colId.FieldName = "Id";
            this.m_colId.Name = "m_colId";
            this.m_colId.OptionsColumn.AllowMove = false;
            this.m_colId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.m_colId.OptionsColumn.ShowInCustomizationForm = false;
            this.m_colId.Width = 200;
            // 
            // m_colDescription
            // 
            this.m_colDescription.Caption = "Field Name";
            this.m_colDescription.ColumnEdit = this.m_repositoryItemTextEdit;
            this.m_colDescription.FieldName = "FieldName";
            this.m_colDescription.Name = "m_colFieldName";
            this.m_colDescription.OptionsColumn.AllowMove = false;
            this.m_colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.m_colDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.m_colDescription.Visible = true;
            this.m_colDescription.VisibleIndex = 0;
            this.m_colDescription.Width = 150;
            // 
            // m_repositoryItemTextEdit
            // 
            this.m_repositoryItemTextEdit.AutoHeight = false;
            this.m_repositoryItemTextEdit.Name = "m_repositoryItemTextEdit";
            // 
            // m_colDataType
            // 
            this.m_colDataType.Caption = "Data Type";
            this.m_colDataType.ColumnEdit = this.m_repositoryItemComboBox;
            this.m_colDataType.FieldName = "DataType";
            this.m_colDataType.Name = "m_colDataType";
            this.m_colDataType.Visible = true;
            this.m_colDataType.VisibleIndex = 1;
            this.m_colDataType.Width = 50;
            // 
            // m_repositoryItemComboBox
            // 
            this.m_repositoryItemComboBox.AutoHeight = false;
            this.m_repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_repositoryItemComboBox.Items.AddRange(new object[] {
            "Text",
            "Number",
            "Scientific",
            "Boolean",
            "Date",
            "Time",
            "DateTime",
            "Guid",
            "Combo"});
            this.m_repositoryItemComboBox.Name = "m_repositoryItemComboBox";
            this.m_repositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_colDataLength
            // 
            this.m_colDataLength.Caption = "Length";
            this.m_colDataLength.ColumnEdit = this.m_repositoryItemSpinEdit;
            this.m_colDataLength.FieldName = "DataLength";
            this.m_colDataLength.Name = "m_colDataLength";
            this.m_colDataLength.Visible = true;
            this.m_colDataLength.VisibleIndex = 2;
            this.m_colDataLength.Width = 25;
            // 
            // m_repositoryItemSpinEdit
            // 
            this.m_repositoryItemSpinEdit.AutoHeight = false;
            this.m_repositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_repositoryItemSpinEdit.IsFloatValue = false;
            this.m_repositoryItemSpinEdit.Mask.EditMask = "N00";
            this.m_repositoryItemSpinEdit.Name = "m_repositoryItemSpinEdit";
            // 
            // m_colDataValues
            // 
            this.m_colDataValues.Caption = "Data Values";
            this.m_colDataValues.ColumnEdit = this.m_repositoryItemButtonEdit;
            this.m_colDataValues.FieldName = "DataValues";
            this.m_colDataValues.Name = "m_colDataValues";
            this.m_colDataValues.Visible = true;
            this.m_colDataValues.VisibleIndex = 3;
            this.m_colDataValues.Width = 125;
            // 
            // m_repositoryItemButtonEdit
            // 
            this.m_repositoryItemButtonEdit.AutoHeight = false;
            this.m_repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_repositoryItemButtonEdit.Name = "m_repositoryItemButtonEdit";
            // 
            // m_cmdMoveUp
            // 
            this.m_cmdMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdMoveUp.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.up;
            this.m_cmdMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_cmdMoveUp.Location = new System.Drawing.Point(470, 16);
            this.m_cmdMoveUp.Name = "m_cmdMoveUp";
            this.m_cmdMoveUp.Size = new System.Drawing.Size(34, 27);
            this.m_cmdMoveUp.TabIndex = 26;
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdDelete.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.remove_black;
            this.m_cmdDelete.Location = new System.Drawing.Point(90, 16);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(68, 27);
            this.m_cmdDelete.TabIndex = 25;
            this.m_cmdDelete.Text = "Remove";
            // 
            // ctrlCustomFieldsUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cmdAdd);
            this.Controls.Add(this.m_cmdMoveDown);
            this.Controls.Add(this.m_lstCustomFields);
            this.Controls.Add(this.m_cmdMoveUp);
            this.Controls.Add(this.m_cmdDelete);
            this.Name = "ctrlCustomFieldsUnit";
            this.Size = new System.Drawing.Size(558, 467);
            ((System.ComponentModel.ISupportInitialize)(this.m_lstCustomFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemButtonEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton m_cmdAdd;
        private DevExpress.XtraEditors.SimpleButton m_cmdMoveDown;
        private DevExpress.XtraTreeList.TreeList m_lstCustomFields;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_colId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_repositoryItemTextEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_colDataType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_repositoryItemComboBox;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_colDataLength;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_repositoryItemSpinEdit;
        private DevExpress.XtraEditors.SimpleButton m_cmdMoveUp;
        private DevExpress.XtraEditors.SimpleButton m_cmdDelete;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_colDataValues;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit m_repositoryItemButtonEdit;
    }
}
