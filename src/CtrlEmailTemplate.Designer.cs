namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlEmailTemplate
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
            this.m_ctrlEmailTemplate = new PELDEBEX.Client.Main.Preference.CtrlTemplate();
            this.l_Title = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // m_ctrlEmailTemplate
            // 
            this.m_ctrlEmailTemplate.AllowEditMappings = false;
            this.m_ctrlEmailTemplate.AllowHtml = true;
            this.m_ctrlEmailTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlEmailTemplate.LicenseType = null;
            this.m_ctrlEmailTemplate.Location = new System.Drawing.Point(16, 66);
            this.m_ctrlEmailTemplate.Margin = new System.Windows.Forms.Padding(19);
            this.m_ctrlEmailTemplate.Name = "m_ctrlEmailTemplate";
            this.m_ctrlEmailTemplate.Size = new System.Drawing.Size(498, 490);
            this.m_ctrlEmailTemplate.TabIndex = 27;
            // 
            // l_Title
            // 
            this.l_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_Title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.l_Title.Location = new System.Drawing.Point(16, 37);
            this.l_Title.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.l_Title.Name = "l_Title";
            this.l_Title.Size = new System.Drawing.Size(484, 13);
            this.l_Title.TabIndex = 26;
            this.l_Title.Text = "Email Template Files";
            // 
            // CtrlEmailTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctrlEmailTemplate);
            this.Controls.Add(this.l_Title);
            this.Name = "CtrlEmailTemplate";
            this.Controls.SetChildIndex(this.l_Title, 0);
            this.Controls.SetChildIndex(this.m_ctrlEmailTemplate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CtrlTemplate m_ctrlEmailTemplate;
        private DevExpress.XtraEditors.LabelControl l_Title;
    }
}
