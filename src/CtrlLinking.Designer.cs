namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlLinking
    {
        private readonly System.ComponentModel.Container components;

        private void InitializeComponent()
        {
            this.m_radCompanyToContact = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.m_radContactToCompany = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_grpLinking = new DevExpress.XtraEditors.GroupControl();
            this.m_radCompanyProjectToContact = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.m_radContactProjectToCompany = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.m_radProjectContactToCompany = new DevExpress.XtraEditors.RadioGroup();
            this.m_radProjectCompanyToContact = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radCompanyToContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radContactToCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLinking)).BeginInit();
            this.m_grpLinking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radCompanyProjectToContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radContactProjectToCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radProjectContactToCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radProjectCompanyToContact.Properties)).BeginInit();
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
            this.m_pnlTitleLine.Size = new System.Drawing.Size(498, 1);
            // 
            // m_radCompanyToContact
            // 
            this.m_radCompanyToContact.Location = new System.Drawing.Point(24, 134);
            this.m_radCompanyToContact.Name = "m_radCompanyToContact";
            this.m_radCompanyToContact.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radCompanyToContact.Properties.Appearance.Options.UseBackColor = true;
            this.m_radCompanyToContact.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radCompanyToContact.Properties.Columns = 1;
            this.m_radCompanyToContact.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "")});
            this.m_radCompanyToContact.Size = new System.Drawing.Size(393, 48);
            this.m_radCompanyToContact.TabIndex = 36;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Location = new System.Drawing.Point(24, 115);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(198, 13);
            this.labelControl2.TabIndex = 35;
            this.labelControl2.Text = "";
            // 
            // m_radContactToCompany
            // 
            this.m_radContactToCompany.Location = new System.Drawing.Point(24, 54);
            this.m_radContactToCompany.Name = "m_radContactToCompany";
            this.m_radContactToCompany.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radContactToCompany.Properties.Appearance.Options.UseBackColor = true;
            this.m_radContactToCompany.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radContactToCompany.Properties.Columns = 1;
            this.m_radContactToCompany.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "")});
            this.m_radContactToCompany.Size = new System.Drawing.Size(393, 48);
            this.m_radContactToCompany.TabIndex = 34;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Location = new System.Drawing.Point(24, 36);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(191, 13);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "";
            // 
            // m_grpLinking
            // 
            this.m_grpLinking.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpLinking.Controls.Add(this.m_radCompanyProjectToContact);
            this.m_grpLinking.Controls.Add(this.labelControl4);
            this.m_grpLinking.Controls.Add(this.m_radContactProjectToCompany);
            this.m_grpLinking.Controls.Add(this.labelControl3);
            this.m_grpLinking.Controls.Add(this.m_radProjectContactToCompany);
            this.m_grpLinking.Controls.Add(this.m_radContactToCompany);
            this.m_grpLinking.Controls.Add(this.m_radProjectCompanyToContact);
            this.m_grpLinking.Controls.Add(this.labelControl5);
            this.m_grpLinking.Controls.Add(this.m_radCompanyToContact);
            this.m_grpLinking.Controls.Add(this.labelControl6);
            this.m_grpLinking.Controls.Add(this.labelControl1);
            this.m_grpLinking.Controls.Add(this.labelControl2);
            this.m_grpLinking.Location = new System.Drawing.Point(16, 37);
            this.m_grpLinking.Name = "m_grpLinking";
            this.m_grpLinking.Size = new System.Drawing.Size(498, 510);
            this.m_grpLinking.TabIndex = 37;
            this.m_grpLinking.Text = "";
            // 
            // m_radCompanyProjectToContact
            // 
            this.m_radCompanyProjectToContact.Location = new System.Drawing.Point(24, 294);
            this.m_radCompanyProjectToContact.Name = "m_radCompanyProjectToContact";
            this.m_radCompanyProjectToContact.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radCompanyProjectToContact.Properties.Appearance.Options.UseBackColor = true;
            this.m_radCompanyProjectToContact.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radCompanyProjectToContact.Properties.Columns = 1;
            this.m_radCompanyProjectToContact.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "")});
            this.m_radCompanyProjectToContact.Size = new System.Drawing.Size(393, 48);
            this.m_radCompanyProjectToContact.TabIndex = 40;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Location = new System.Drawing.Point(24, 276);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(189, 13);
            this.labelControl4.TabIndex = 39;
            this.labelControl4.Text = "";
            // 
            // m_radContactProjectToCompany
            // 
            this.m_radContactProjectToCompany.Location = new System.Drawing.Point(24, 214);
            this.m_radContactProjectToCompany.Name = "m_radContactProjectToCompany";
            this.m_radContactProjectToCompany.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radContactProjectToCompany.Properties.Appearance.Options.UseBackColor = true;
            this.m_radContactProjectToCompany.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radContactProjectToCompany.Properties.Columns = 1;
            this.m_radContactProjectToCompany.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "")});
            this.m_radContactProjectToCompany.Size = new System.Drawing.Size(393, 48);
            this.m_radContactProjectToCompany.TabIndex = 38;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Location = new System.Drawing.Point(24, 196);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(182, 13);
            this.labelControl3.TabIndex = 37;
            this.labelControl3.Text = "";
            // 
            // m_radProjectContactToCompany
            // 
            this.m_radProjectContactToCompany.Location = new System.Drawing.Point(24, 454);
            this.m_radProjectContactToCompany.Name = "m_radProjectContactToCompany";
            this.m_radProjectContactToCompany.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radProjectContactToCompany.Properties.Appearance.Options.UseBackColor = true;
            this.m_radProjectContactToCompany.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radProjectContactToCompany.Properties.Columns = 1;
            this.m_radProjectContactToCompany.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "")});
            this.m_radProjectContactToCompany.Size = new System.Drawing.Size(393, 48);
            this.m_radProjectContactToCompany.TabIndex = 34;
            // 
            // m_radProjectCompanyToContact
            // 
            this.m_radProjectCompanyToContact.Location = new System.Drawing.Point(24, 374);
            this.m_radProjectCompanyToContact.Name = "m_radProjectCompanyToContact";
            this.m_radProjectCompanyToContact.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radProjectCompanyToContact.Properties.Appearance.Options.UseBackColor = true;
            this.m_radProjectCompanyToContact.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radProjectCompanyToContact.Properties.Columns = 1;
            this.m_radProjectCompanyToContact.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "")});
            this.m_radProjectCompanyToContact.Size = new System.Drawing.Size(393, 48);
            this.m_radProjectCompanyToContact.TabIndex = 36;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl5.Location = new System.Drawing.Point(29, 356);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(189, 13);
            this.labelControl5.TabIndex = 33;
            this.labelControl5.Text = "";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl6.Location = new System.Drawing.Point(29, 436);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(189, 13);
            this.labelControl6.TabIndex = 35;
            this.labelControl6.Text = "";
            // 
            // CtrlLinking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.m_grpLinking);
            this.Name = "CtrlLinking";
            this.Size = new System.Drawing.Size(530, 547);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_grpLinking, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radCompanyToContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radContactToCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLinking)).EndInit();
            this.m_grpLinking.ResumeLayout(false);
            this.m_grpLinking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radCompanyProjectToContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radContactProjectToCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radProjectContactToCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radProjectCompanyToContact.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.RadioGroup m_radCompanyToContact;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup m_radContactToCompany;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl m_grpLinking;
        private DevExpress.XtraEditors.RadioGroup m_radCompanyProjectToContact;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup m_radContactProjectToCompany;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.RadioGroup m_radProjectContactToCompany;
        private DevExpress.XtraEditors.RadioGroup m_radProjectCompanyToContact;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
