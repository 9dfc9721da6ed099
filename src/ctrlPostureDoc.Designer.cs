namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlPostureDoc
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_lblDoctorsNotes = new DevExpress.XtraEditors.LabelControl();
            this.m_lblMeasurements = new DevExpress.XtraEditors.LabelControl();
            this.m_lblLogo = new DevExpress.XtraEditors.LabelControl();
            this.m_lblFooter = new DevExpress.XtraEditors.LabelControl();
            this.m_lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.m_lblPhoneNumber = new DevExpress.XtraEditors.LabelControl();
            this.m_lblClinicName = new DevExpress.XtraEditors.LabelControl();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_txtLogo = new DevExpress.XtraEditors.TextEdit();
            this.m_txtFooter = new DevExpress.XtraEditors.TextEdit();
            this.m_txtPhoneNumber = new DevExpress.XtraEditors.TextEdit();
            this.m_txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.m_txtClinicName = new DevExpress.XtraEditors.TextEdit();
            this.rdoGreen = new System.Windows.Forms.RadioButton();
            this.rdoBlack = new System.Windows.Forms.RadioButton();
            this.m_chkShowDoctorsNotes = new System.Windows.Forms.CheckBox();
            this.cmdBrowseLogoPath = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.m_chkShowAnalysisHelp = new System.Windows.Forms.CheckBox();
            this.m_lblShowAnalysisHelp = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtFooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtClinicName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblDoctorsNotes
            // 
            this.m_lblDoctorsNotes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblDoctorsNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblDoctorsNotes.Location = new System.Drawing.Point(18, 297);
            this.m_lblDoctorsNotes.Name = "m_lblDoctorsNotes";
            this.m_lblDoctorsNotes.Size = new System.Drawing.Size(145, 16);
            this.m_lblDoctorsNotes.TabIndex = 34;
            this.m_lblDoctorsNotes.Text = "Show Doctor's Notes:";
            // 
            // m_lblMeasurements
            // 
            this.m_lblMeasurements.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblMeasurements.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblMeasurements.Location = new System.Drawing.Point(18, 269);
            this.m_lblMeasurements.Name = "m_lblMeasurements";
            this.m_lblMeasurements.Size = new System.Drawing.Size(145, 16);
            this.m_lblMeasurements.TabIndex = 32;
            this.m_lblMeasurements.Text = "Measurements:";
            // 
            // m_lblLogo
            // 
            this.m_lblLogo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblLogo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblLogo.Location = new System.Drawing.Point(18, 241);
            this.m_lblLogo.Name = "m_lblLogo";
            this.m_lblLogo.Size = new System.Drawing.Size(145, 16);
            this.m_lblLogo.TabIndex = 30;
            this.m_lblLogo.Text = "Logo Path:";
            // 
            // m_lblFooter
            // 
            this.m_lblFooter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblFooter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblFooter.Location = new System.Drawing.Point(18, 213);
            this.m_lblFooter.Name = "m_lblFooter";
            this.m_lblFooter.Size = new System.Drawing.Size(145, 16);
            this.m_lblFooter.TabIndex = 28;
            this.m_lblFooter.Text = "Footer Text:";
            // 
            // m_lblAddress
            // 
            this.m_lblAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblAddress.Location = new System.Drawing.Point(18, 157);
            this.m_lblAddress.Name = "m_lblAddress";
            this.m_lblAddress.Size = new System.Drawing.Size(145, 16);
            this.m_lblAddress.TabIndex = 24;
            this.m_lblAddress.Text = "Address:";
            // 
            // m_lblPhoneNumber
            // 
            this.m_lblPhoneNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblPhoneNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblPhoneNumber.Location = new System.Drawing.Point(18, 185);
            this.m_lblPhoneNumber.Name = "m_lblPhoneNumber";
            this.m_lblPhoneNumber.Size = new System.Drawing.Size(145, 16);
            this.m_lblPhoneNumber.TabIndex = 26;
            this.m_lblPhoneNumber.Text = "Phone Number:";
            // 
            // m_lblClinicName
            // 
            this.m_lblClinicName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblClinicName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblClinicName.Location = new System.Drawing.Point(18, 129);
            this.m_lblClinicName.Name = "m_lblClinicName";
            this.m_lblClinicName.Size = new System.Drawing.Size(145, 16);
            this.m_lblClinicName.TabIndex = 22;
            this.m_lblClinicName.Text = "Clinic Name:";
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(18, 16);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(452, 26);
            this.m_lblInfo.TabIndex = 21;
            this.m_lblInfo.Text = "Enter configuration settings for PostureDoc in the fields below.  The report and analysis will be tailored to these settings.";
            // 
            // m_txtLogo
            // 
            this.m_txtLogo.EditValue = "";
            this.m_txtLogo.Location = new System.Drawing.Point(183, 238);
            this.m_txtLogo.Name = "m_txtLogo";
            this.m_txtLogo.Size = new System.Drawing.Size(168, 20);
            this.m_txtLogo.TabIndex = 31;
            // 
            // m_txtFooter
            // 
            this.m_txtFooter.EditValue = "";
            this.m_txtFooter.Location = new System.Drawing.Point(183, 210);
            this.m_txtFooter.Name = "m_txtFooter";
            this.m_txtFooter.Size = new System.Drawing.Size(168, 20);
            this.m_txtFooter.TabIndex = 29;
            // 
            // m_txtPhoneNumber
            // 
            this.m_txtPhoneNumber.EditValue = "";
            this.m_txtPhoneNumber.Location = new System.Drawing.Point(183, 182);
            this.m_txtPhoneNumber.Name = "m_txtPhoneNumber";
            this.m_txtPhoneNumber.Size = new System.Drawing.Size(168, 20);
            this.m_txtPhoneNumber.TabIndex = 27;
            // 
            // m_txtAddress
            // 
            this.m_txtAddress.EditValue = "";
            this.m_txtAddress.Location = new System.Drawing.Point(183, 154);
            this.m_txtAddress.Name = "m_txtAddress";
            this.m_txtAddress.Size = new System.Drawing.Size(168, 20);
            this.m_txtAddress.TabIndex = 25;
            // 
            // m_txtClinicName
            // 
            this.m_txtClinicName.EditValue = "";
            this.m_txtClinicName.Location = new System.Drawing.Point(183, 126);
            this.m_txtClinicName.Name = "m_txtClinicName";
            this.m_txtClinicName.Size = new System.Drawing.Size(168, 20);
            this.m_txtClinicName.TabIndex = 23;
            // 
            // rdoGreen
            // 
            this.rdoGreen.AutoSize = true;
            this.rdoGreen.Location = new System.Drawing.Point(183, 268);
            this.rdoGreen.Name = "rdoGreen";
            this.rdoGreen.Size = new System.Drawing.Size(54, 17);
            this.rdoGreen.TabIndex = 35;
            this.rdoGreen.TabStop = true;
            this.rdoGreen.Text = "Green";
            this.rdoGreen.UseVisualStyleBackColor = true;
            // 
            // rdoBlack
            // 
            this.rdoBlack.AutoSize = true;
            this.rdoBlack.Location = new System.Drawing.Point(267, 268);
            this.rdoBlack.Name = "rdoBlack";
            this.rdoBlack.Size = new System.Drawing.Size(49, 17);
            this.rdoBlack.TabIndex = 36;
            this.rdoBlack.TabStop = true;
            this.rdoBlack.Text = "Black";
            this.rdoBlack.UseVisualStyleBackColor = true;
            // 
            // m_chkShowDoctorsNotes
            // 
            this.m_chkShowDoctorsNotes.AutoSize = true;
            this.m_chkShowDoctorsNotes.Location = new System.Drawing.Point(183, 297);
            this.m_chkShowDoctorsNotes.Name = "m_chkShowDoctorsNotes";
            this.m_chkShowDoctorsNotes.Size = new System.Drawing.Size(15, 14);
            this.m_chkShowDoctorsNotes.TabIndex = 37;
            this.m_chkShowDoctorsNotes.UseVisualStyleBackColor = true;
            // 
            // cmdBrowseLogoPath
            // 
            this.cmdBrowseLogoPath.Location = new System.Drawing.Point(357, 237);
            this.cmdBrowseLogoPath.Name = "cmdBrowseLogoPath";
            this.cmdBrowseLogoPath.Size = new System.Drawing.Size(29, 23);
            this.cmdBrowseLogoPath.TabIndex = 38;
            this.cmdBrowseLogoPath.Text = "...";
            this.cmdBrowseLogoPath.UseVisualStyleBackColor = true;
            this.cmdBrowseLogoPath.Click += new System.EventHandler(this.cmdBrowseLogoPath_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image Files (*.jpg, *.png, *.bmp)|*.jpg;*.png;*.bmp";
            // 
            // m_chkShowAnalysisHelp
            // 
            this.m_chkShowAnalysisHelp.AutoSize = true;
            this.m_chkShowAnalysisHelp.Location = new System.Drawing.Point(183, 328);
            this.m_chkShowAnalysisHelp.Name = "m_chkShowAnalysisHelp";
            this.m_chkShowAnalysisHelp.Size = new System.Drawing.Size(15, 14);
            this.m_chkShowAnalysisHelp.TabIndex = 40;
            this.m_chkShowAnalysisHelp.UseVisualStyleBackColor = true;
            // 
            // m_lblShowAnalysisHelp
            // 
            this.m_lblShowAnalysisHelp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblShowAnalysisHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblShowAnalysisHelp.Location = new System.Drawing.Point(18, 328);
            this.m_lblShowAnalysisHelp.Name = "m_lblShowAnalysisHelp";
            this.m_lblShowAnalysisHelp.Size = new System.Drawing.Size(145, 16);
            this.m_lblShowAnalysisHelp.TabIndex = 39;
            this.m_lblShowAnalysisHelp.Text = "Show Analysis Help:";
            // 
            // ctrlPostureDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_chkShowAnalysisHelp);
            this.Controls.Add(this.m_lblShowAnalysisHelp);
            this.Controls.Add(this.cmdBrowseLogoPath);
            this.Controls.Add(this.m_chkShowDoctorsNotes);
            this.Controls.Add(this.rdoBlack);
            this.Controls.Add(this.rdoGreen);
            this.Controls.Add(this.m_lblDoctorsNotes);
            this.Controls.Add(this.m_lblMeasurements);
            this.Controls.Add(this.m_lblLogo);
            this.Controls.Add(this.m_lblFooter);
            this.Controls.Add(this.m_lblAddress);
            this.Controls.Add(this.m_lblPhoneNumber);
            this.Controls.Add(this.m_lblClinicName);
            this.Controls.Add(this.m_lblInfo);
            this.Controls.Add(this.m_txtLogo);
            this.Controls.Add(this.m_txtFooter);
            this.Controls.Add(this.m_txtPhoneNumber);
            this.Controls.Add(this.m_txtAddress);
            this.Controls.Add(this.m_txtClinicName);
            this.Name = "ctrlPostureDoc";
            this.Size = new System.Drawing.Size(498, 448);
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtFooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtClinicName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl m_lblDoctorsNotes;
        private DevExpress.XtraEditors.LabelControl m_lblMeasurements;
        private DevExpress.XtraEditors.LabelControl m_lblLogo;
        private DevExpress.XtraEditors.LabelControl m_lblFooter;
        private DevExpress.XtraEditors.LabelControl m_lblAddress;
        private DevExpress.XtraEditors.LabelControl m_lblPhoneNumber;
        private DevExpress.XtraEditors.LabelControl m_lblClinicName;
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraEditors.TextEdit m_txtLogo;
        private DevExpress.XtraEditors.TextEdit m_txtFooter;
        private DevExpress.XtraEditors.TextEdit m_txtPhoneNumber;
        private DevExpress.XtraEditors.TextEdit m_txtAddress;
        private DevExpress.XtraEditors.TextEdit m_txtClinicName;
        private System.Windows.Forms.RadioButton rdoGreen;
        private System.Windows.Forms.RadioButton rdoBlack;
        private System.Windows.Forms.CheckBox m_chkShowDoctorsNotes;
        private System.Windows.Forms.Button cmdBrowseLogoPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox m_chkShowAnalysisHelp;
        private DevExpress.XtraEditors.LabelControl m_lblShowAnalysisHelp;
    }
}
