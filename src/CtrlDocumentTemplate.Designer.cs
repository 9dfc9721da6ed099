namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlDocumentTemplate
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
            this.l_Title = new DevExpress.XtraEditors.LabelControl();
            this.l_lblStartingNumber = new DevExpress.XtraEditors.LabelControl();
            this.m_seStartingNumber = new DevExpress.XtraEditors.SpinEdit();
            this.m_ctrlWordTemplate = new PELDEBEX.Client.Main.Preference.CtrlTemplate();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_seStartingNumber.Properties)).BeginInit();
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
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // l_Title
            // 
            this.l_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_Title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.l_Title.Location = new System.Drawing.Point(16, 37);
            this.l_Title.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.l_Title.Name = "l_Title";
            this.l_Title.Size = new System.Drawing.Size(486, 13);
            this.l_Title.TabIndex = 25;
            this.l_Title.Text = "Template Files";
            // 
            // l_lblStartingNumber
            // 
            this.l_lblStartingNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_lblStartingNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.l_lblStartingNumber.Location = new System.Drawing.Point(16, 524);
            this.l_lblStartingNumber.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.l_lblStartingNumber.Name = "l_lblStartingNumber";
            this.l_lblStartingNumber.Size = new System.Drawing.Size(249, 13);
            this.l_lblStartingNumber.TabIndex = 29;
            this.l_lblStartingNumber.Text = "Starting number for document filenames.";
            // 
            // m_seStartingNumber
            // 
            this.m_seStartingNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_seStartingNumber.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_seStartingNumber.Location = new System.Drawing.Point(16, 540);
            this.m_seStartingNumber.Name = "m_seStartingNumber";
            this.m_seStartingNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_seStartingNumber.Size = new System.Drawing.Size(82, 20);
            this.m_seStartingNumber.TabIndex = 28;
            // 
            // m_ctrlWordTemplate
            // 
            this.m_ctrlWordTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlWordTemplate.LicenseType = null;
            this.m_ctrlWordTemplate.Location = new System.Drawing.Point(16, 78);
            this.m_ctrlWordTemplate.Margin = new System.Windows.Forms.Padding(19);
            this.m_ctrlWordTemplate.Name = "m_ctrlWordTemplate";
            this.m_ctrlWordTemplate.Size = new System.Drawing.Size(502, 440);
            this.m_ctrlWordTemplate.TabIndex = 26;
            // 
            // CtrlDocumentTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.l_lblStartingNumber);
            this.Controls.Add(this.m_seStartingNumber);
            this.Controls.Add(this.l_Title);
            this.Controls.Add(this.m_ctrlWordTemplate);
            this.Name = "CtrlDocumentTemplate";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_ctrlWordTemplate, 0);
            this.Controls.SetChildIndex(this.l_Title, 0);
            this.Controls.SetChildIndex(this.m_seStartingNumber, 0);
            this.Controls.SetChildIndex(this.l_lblStartingNumber, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_seStartingNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CtrlTemplate m_ctrlWordTemplate;
        private DevExpress.XtraEditors.LabelControl l_Title;
        private DevExpress.XtraEditors.SpinEdit m_seStartingNumber;
        private DevExpress.XtraEditors.LabelControl l_lblStartingNumber;
    }
}
