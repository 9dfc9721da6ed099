using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlAutoItemUnit<T>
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
            this.btnAdd = new SimpleButton();
            this.treeList = new TreeList();
            this.colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.metaText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.itemType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colLink = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.metaButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colMetaValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.metaValues = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.btnRemove = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaValues)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnAdd.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.add_16x16;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(16, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(101, 20);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "Preference";
            // 
            // treeList
            // 
            this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colID,
            this.colName,
            this.colType,
            this.colLink,
            this.colMetaValue});
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Location = new System.Drawing.Point(16, 49);
            this.treeList.Name = "treeList";
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsView.ShowRoot = false;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.metaText,
            this.metaValues,
            this.metaButton,
            this.itemType});
            this.treeList.Size = new System.Drawing.Size(411, 414);
            this.treeList.TabIndex = 23;
            // 
            // colID
            // 
            this.colID.Caption = "Metadata";
            this.colID.FieldName = "Metadata";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowMove = false;
            this.colID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colID.OptionsColumn.ShowInCustomizationForm = false;
            this.colID.Width = 200;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.metaText;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 150;
            // 
            // metaText
            // 
            this.metaText.AutoHeight = false;
            this.metaText.Name = "metaText";
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.ColumnEdit = this.itemType;
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            this.colType.Width = 50;
            // 
            // itemType
            // 
            this.itemType.AutoHeight = false;
            this.itemType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemType.Name = "itemType";
            this.itemType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colLink
            // 
            this.colLink.Caption = "Link";
            this.colLink.ColumnEdit = this.metaButton;
            this.colLink.FieldName = "Link";
            this.colLink.Name = "colLink";
            this.colLink.Visible = true;
            this.colLink.VisibleIndex = 2;
            this.colLink.Width = 50;
            // 
            // metaButton
            // 
            this.metaButton.AutoHeight = false;
            this.metaButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.metaButton.Name = "metaButton";
            // 
            // colMetaValue
            // 
            this.colMetaValue.Caption = "MetaType";
            this.colMetaValue.ColumnEdit = this.metaValues;
            this.colMetaValue.FieldName = "MetaType";
            this.colMetaValue.Name = "colMetaValue";
            this.colMetaValue.Visible = true;
            this.colMetaValue.VisibleIndex = 3;
            // 
            // metaValues
            // 
            this.metaValues.AutoHeight = false;
            this.metaValues.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.metaValues.Name = "metaValues";
            //
            // btnRemove
            // 
            this.btnRemove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRemove.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.remove_16x16;
            this.btnRemove.Location = new System.Drawing.Point(123, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(101, 20);
            this.btnRemove.TabIndex = 25;
            this.btnRemove.Text = "Remove";
            // 
            // CtrlAutoItemUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.btnRemove);
            this.Name = "CtrlAutoItemUnit";
            this.Size = new System.Drawing.Size(441, 478);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaValues)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SimpleButton btnAdd;
        private TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit metaText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox itemType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLink;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMetaValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit metaValues;
        private SimpleButton btnRemove;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit metaButton;
    }
}
