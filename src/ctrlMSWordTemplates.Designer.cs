namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlMSWordTemplates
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
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabMemos = new DevExpress.XtraTab.XtraTabPage();
            this.m_templateWord = new PELDEBEX.Client.Main.Preference.ctrlTemplateBase();
            this.tabEmail = new DevExpress.XtraTab.XtraTabPage();
            this.m_templateEmail = new PELDEBEX.Client.Main.Preference.ctrlTemplateBase();
            this.m_lblInfoEmail = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabMemos.SuspendLayout();
            this.tabEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(10, 20);
            this.m_lblInfo.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(441, 13);
            this.m_lblInfo.TabIndex = 25;
            this.m_lblInfo.Text = "You can add Microsoft Word .docx templates to create automatically pre-filled lett" +
                "ers";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(19, 19);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(19);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabMemos;
            this.xtraTabControl1.Size = new System.Drawing.Size(452, 452);
            this.xtraTabControl1.TabIndex = 27;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabMemos,
            this.tabEmail});
            // 
            // tabMemos
            // 
            this.tabMemos.Controls.Add(this.m_templateWord);
            this.tabMemos.Controls.Add(this.m_lblInfo);
            this.tabMemos.Name = "tabMemos";
            this.tabMemos.Size = new System.Drawing.Size(446, 426);
            this.tabMemos.Text = " Letter Templates";
            // 
            // m_templateWord
            // 
            this.m_templateWord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_templateWord.Location = new System.Drawing.Point(10, 52);
            this.m_templateWord.Margin = new System.Windows.Forms.Padding(19);
            this.m_templateWord.Name = "m_templateWord";
            this.m_templateWord.Size = new System.Drawing.Size(417, 355);
            this.m_templateWord.TabIndex = 26;
            // 
            // tabEmail
            // 
            this.tabEmail.Controls.Add(this.m_templateEmail);
            this.tabEmail.Controls.Add(this.m_lblInfoEmail);
            this.tabEmail.Name = "tabEmail";
            this.tabEmail.Size = new System.Drawing.Size(446, 426);
            this.tabEmail.Text = "Email Templates";
            // 
            // m_templateEmail
            // 
            this.m_templateEmail.AllowEditMappings = false;
            this.m_templateEmail.AllowHTML = true;
            this.m_templateEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_templateEmail.Location = new System.Drawing.Point(10, 52);
            this.m_templateEmail.Margin = new System.Windows.Forms.Padding(19);
            this.m_templateEmail.Name = "m_templateEmail";
            this.m_templateEmail.Size = new System.Drawing.Size(417, 355);
            this.m_templateEmail.TabIndex = 27;
            // 
            // m_lblInfoEmail
            // 
            this.m_lblInfoEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfoEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfoEmail.Location = new System.Drawing.Point(10, 20);
            this.m_lblInfoEmail.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_lblInfoEmail.Name = "m_lblInfoEmail";
            this.m_lblInfoEmail.Size = new System.Drawing.Size(441, 26);
            this.m_lblInfoEmail.TabIndex = 26;
            this.m_lblInfoEmail.Text = "You can add Microsoft Word .docx or HTML templates to create automatically pre-fil" +
                "led emails.";
            // 
            // ctrlMSWordTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "ctrlMSWordTemplates";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabMemos.ResumeLayout(false);
            this.tabEmail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabMemos;
        private DevExpress.XtraTab.XtraTabPage tabEmail;
        private DevExpress.XtraEditors.LabelControl m_lblInfoEmail;
        private ctrlTemplateBase m_templateWord;
        private ctrlTemplateBase m_templateEmail;

    }
}
