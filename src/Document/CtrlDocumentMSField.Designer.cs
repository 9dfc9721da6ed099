#pragma warning disable 0219
namespace PELDEBEX.Client.Main.Preference.Document
{
    partial class CtrlDocumentMSField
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDocumentMSField));
            this.lblInstructions = new DevExpress.XtraEditors.LabelControl();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.m_lstTypes = new DevExpress.XtraTreeList.TreeList();
            this.clmTypeName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.hiddenTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenTextEdit.Properties)).BeginInit();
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
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInstructions.Location = new System.Drawing.Point(16, 37);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(491, 13);
            this.lblInstructions.TabIndex = 21;
            this.lblInstructions.Text = "Message";
            // 
            // btnRemove
            // 
            this.btnRemove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRemove.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.remove_16x16;
            this.btnRemove.Location = new System.Drawing.Point(123, 66);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(101, 20);
            this.btnRemove.TabIndex = 23;
            this.btnRemove.Text = "&Remove";
            // 
            // btnAdd
            // 
            this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnAdd.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.add_16x16;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(16, 66);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(101, 20);
            this.btnAdd.TabIndex = 22;
            this.btnAdd.Text = "Add";
            // 
            // m_lstTypes
            // 
            this.m_lstTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstTypes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.clmTypeName});
            this.m_lstTypes.Location = new System.Drawing.Point(16, 92);
            this.m_lstTypes.Name = "m_lstTypes";
            this.m_lstTypes.OptionsMenu.EnableColumnMenu = false;
            this.m_lstTypes.OptionsMenu.EnableFooterMenu = false;
            this.m_lstTypes.OptionsSelection.MultiSelect = true;
            this.m_lstTypes.OptionsView.ShowRoot = false;
            this.m_lstTypes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.gridEditName});
            this.m_lstTypes.Size = new System.Drawing.Size(497, 501);
            this.m_lstTypes.TabIndex = 24;
            // 
            // clmTypeName
            // 
            this.clmTypeName.Caption = "Name";
            this.clmTypeName.ColumnEdit = this.gridEditName;
            this.clmTypeName.FieldName = "TypeName";
            this.clmTypeName.Name = "clmTypeName";
            this.clmTypeName.OptionsColumn.AllowMove = false;
            this.clmTypeName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.clmTypeName.OptionsColumn.ShowInCustomizationForm = false;
            this.clmTypeName.Visible = true;
            this.clmTypeName.VisibleIndex = 0;
            this.clmTypeName.Width = 316;
            // 
            // gridEditName
            // 
            this.gridEditName.AutoHeight = false;
            this.gridEditName.Name = "gridEditName";
            // 
            // hiddenTextEdit
            // 
            this.hiddenTextEdit.Location = new System.Drawing.Point(519, 553);
            this.hiddenTextEdit.Name = "hiddenTextEdit";
            this.hiddenTextEdit.Size = new System.Drawing.Size(14, 20);
            this.hiddenTextEdit.TabIndex = 25;
            this.hiddenTextEdit.Visible = false;
            // 
            // CtrlDocumentMSField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hiddenTextEdit);
            this.Controls.Add(this.m_lstTypes);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblInstructions);
            this.Name = "CtrlDocumentMSField";
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.lblInstructions, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.m_lstTypes, 0);
            this.Controls.SetChildIndex(this.hiddenTextEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
#pragma warning restore 0219
