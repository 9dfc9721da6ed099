/*
 * Builds a preferences page for the analysis-report settings that PostureDocConfig holds: clinic
 * name, address, phone number, logo path, footer, measurement unit and two display flags.
 * LoadControls reloads the config and copies its values into the editors. SaveChanges trims the
 * text fields, writes everything back and persists it. Label texts come from LanguageService and
 * are refreshed on every language change. The handler is attached in the constructor and removed
 * in Dispose and in the finalizer.
 */
using System;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlPostureDoc: BasePreference
    {
        #region Designer Variables
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblMeasurements;
        private DevExpress.XtraEditors.LabelControl lblShowDoctorsNotes;
        private DevExpress.XtraEditors.LabelControl lblShowAnalysisHelp;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbLogo;
        private DevExpress.XtraEditors.TextEdit tbFooter;
        private DevExpress.XtraEditors.TextEdit tbPhoneNumber;
        private DevExpress.XtraEditors.TextEdit tbAddress;
        private DevExpress.XtraEditors.TextEdit tbClinicName;
        private System.Windows.Forms.RadioButton rdCm;
        private System.Windows.Forms.RadioButton rdIn;
        private System.Windows.Forms.CheckBox chkShowDoctorNotes;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox chkShowAnalysisHelp;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because OnLanguageChange writes to label fields that
        /// stay null until the designer code creates them.
        /// </summary>
        public CtrlPostureDoc() : base()
        {
            InitializeComponent();
            InitControls();
            InitializeLanguage();
        }

        #region Language
        private void InitControls()
        {
            OnLanguageChange();
        }

        private void InitializeLanguage()
        {
            // After this point every language change reaches this control. Dispose removes the
            // handler again.
            LanguageService.LanguageChanged += OnLanguageChange; //attach language change event
        }

        /// <summary>
        /// A second removal point for the same handler. Removing a handler that is already detached
        /// has no effect.
        /// </summary>
        ~CtrlPostureDoc()
        {
            LanguageService.LanguageChanged -= OnLanguageChange;
        }

        private void OnLanguageChange(object sender, string language)
        {
            // The event may be raised off the UI thread. BeginInvoke queues the parameterless
            // overload on the control's thread and returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(OnLanguageChange));
                return;
            }
            OnLanguageChange();
        }

        /// <summary>
        /// Runs once at construction and again after each language change, so each label shows the
        /// text for the current language.
        /// </summary>
        private void OnLanguageChange()
        {
            lblAddress.Text = LanguageService.GetString(Keys.AddressH);
            labelControl1.Text = LanguageService.GetString(Keys.ClinicNameH);
            labelControl2.Text = LanguageService.GetString(Keys.РhoneNumberH);
            labelControl3.Text = LanguageService.GetString(Keys.LogoH);
            labelControl4.Text = LanguageService.GetString(Keys.FooterH);
            lblMeasurements.Text = LanguageService.GetString(Keys.MeasurementsH);
            labelControl5.Text = LanguageService.GetString(Keys.DoctorsNotesH);
            lblShowDoctorsNotes.Text = LanguageService.GetString(Keys.ShowDoctorsNotesH);
            lblShowAnalysisHelp.Text = LanguageService.GetString(Keys.ShowAnalysisHelpH);
            rdIn.Text = LanguageService.GetString(Keys.InH);
            rdCm.Text = LanguageService.GetString(Keys.CmH);
        }
        #endregion

        #region Event Handlers
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Only an OK result replaces the logo path. Cancelling keeps whatever text was already
            // there. The chosen path is trimmed later, in SaveChanges.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tbLogo.Text = openFileDialog1.FileName;
        }
        #endregion

        #region Overloads Methods

        /// <summary>
        /// Tells the base class which preference page this control represents.
        /// </summary>
        public override PreferenceType PreferenceType => PreferenceType.PostureDoc;

        protected override void LoadControls()
        {
            // Reloading first makes the editors show the stored values rather than unsaved changes
            // left on the config object.
            PostureDocConfig.InstanceOf().LoadConfig();
            tbAddress.Text = PostureDocConfig.InstanceOf().Address;
            tbClinicName.Text = PostureDocConfig.InstanceOf().ClinicName;
            tbFooter.Text = PostureDocConfig.InstanceOf().Footer;
            tbPhoneNumber.Text = PostureDocConfig.InstanceOf().PhoneNumber;
            tbLogo.Text = PostureDocConfig.InstanceOf().Logo;
            // Every value other than In selects the metric button, so cm is the fallback unit.
            if (PostureDocConfig.InstanceOf().Measurements == MeasurementType.In)
                rdIn.Checked = true;
            else
                rdCm.Checked = true;
            chkShowDoctorNotes.Checked =
                PostureDocConfig.InstanceOf().ShowDoctorsNotes;
            chkShowAnalysisHelp.Checked =
                PostureDocConfig.InstanceOf().ShowAnalysisHelp;
        }

        protected override bool SaveChanges()
        {
            // Leading and trailing whitespace is stripped, so a field holding only spaces is saved
            // as an empty string.
            PostureDocConfig.InstanceOf().Address = tbAddress.Text.Trim();
            PostureDocConfig.InstanceOf().ClinicName = tbClinicName.Text.Trim();
            PostureDocConfig.InstanceOf().Footer = tbFooter.Text.Trim();
            PostureDocConfig.InstanceOf().PhoneNumber = tbPhoneNumber.Text.Trim();
            PostureDocConfig.InstanceOf().Logo = tbLogo.Text.Trim();
            PostureDocConfig.InstanceOf().ShowDoctorsNotes = chkShowDoctorNotes.Checked;
            PostureDocConfig.InstanceOf().ShowAnalysisHelp = chkShowAnalysisHelp.Checked;

            // The two radio buttons share groupControl1, so at most one is checked. If neither is
            // checked, Measurements keeps its previous value.
            if (rdCm.Checked)
                PostureDocConfig.InstanceOf().Measurements = MeasurementType.Cm;
            if (rdIn.Checked)
                PostureDocConfig.InstanceOf().Measurements = MeasurementType.In;
            // Persists only after every field is assigned. The method then reports success without
            // checking anything.
            PostureDocConfig.InstanceOf().SaveConfig();
            return true;
        }
        #endregion

        #region Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the language handler so that later language changes do not update a
                // disposed control.
                LanguageService.LanguageChanged -= OnLanguageChange;
                // The null check matters because components stays null unless something assigns
                // it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMeasurements = new DevExpress.XtraEditors.LabelControl();
            this.lblShowDoctorsNotes = new DevExpress.XtraEditors.LabelControl();
            this.lblShowAnalysisHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbLogo = new DevExpress.XtraEditors.TextEdit();
            this.tbFooter = new DevExpress.XtraEditors.TextEdit();
            this.tbPhoneNumber = new DevExpress.XtraEditors.TextEdit();
            this.tbAddress = new DevExpress.XtraEditors.TextEdit();
            this.tbClinicName = new DevExpress.XtraEditors.TextEdit();
            this.rdCm = new System.Windows.Forms.RadioButton();
            this.rdIn = new System.Windows.Forms.RadioButton();
            this.chkShowDoctorNotes = new System.Windows.Forms.CheckBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.chkShowAnalysisHelp = new System.Windows.Forms.CheckBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbClinicName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // lblMeasurements
            // 
            this.lblMeasurements.Appearance.Options.UseTextOptions = true;
            this.lblMeasurements.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMeasurements.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMeasurements.Location = new System.Drawing.Point(29, 207);
            this.lblMeasurements.Name = "lblMeasurements";
            this.lblMeasurements.Size = new System.Drawing.Size(145, 16);
            this.lblMeasurements.TabIndex = 34;
            this.lblMeasurements.Text = "Measurements:";
            // 
            // lblShowDoctorsNotes
            // 
            this.lblShowDoctorsNotes.Appearance.Options.UseTextOptions = true;
            this.lblShowDoctorsNotes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblShowDoctorsNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblShowDoctorsNotes.Location = new System.Drawing.Point(29, 179);
            this.lblShowDoctorsNotes.Name = "lblShowDoctorsNotes";
            this.lblShowDoctorsNotes.Size = new System.Drawing.Size(145, 16);
            this.lblShowDoctorsNotes.TabIndex = 32;
            this.lblShowDoctorsNotes.Text = "Show Doctor\'s Notes:";
            // 
            // lblShowAnalysisHelp
            // 
            this.lblShowAnalysisHelp.Appearance.Options.UseTextOptions = true;
            this.lblShowAnalysisHelp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblShowAnalysisHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblShowAnalysisHelp.Location = new System.Drawing.Point(29, 151);
            this.lblShowAnalysisHelp.Name = "lblShowAnalysisHelp";
            this.lblShowAnalysisHelp.Size = new System.Drawing.Size(145, 16);
            this.lblShowAnalysisHelp.TabIndex = 30;
            this.lblShowAnalysisHelp.Text = "Show Analysis Help:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(29, 123);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(145, 16);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = "Footer:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(29, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(145, 16);
            this.labelControl3.TabIndex = 24;
            this.labelControl3.Text = "Logo:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(29, 95);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(145, 16);
            this.labelControl2.TabIndex = 26;
            this.labelControl2.Text = "Phone Number:";
            // 
            // lblAddress
            // 
            this.lblAddress.Appearance.Options.UseTextOptions = true;
            this.lblAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAddress.Location = new System.Drawing.Point(29, 39);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(145, 16);
            this.lblAddress.TabIndex = 22;
            this.lblAddress.Text = "Address:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(16, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(489, 26);
            this.labelControl1.TabIndex = 21;
            this.labelControl1.Text = "Enter the details that should appear in the analysis report.";
            // 
            // tbLogo
            // 
            this.tbLogo.EditValue = "";
            this.tbLogo.Location = new System.Drawing.Point(194, 148);
            this.tbLogo.Name = "tbLogo";
            this.tbLogo.Size = new System.Drawing.Size(168, 20);
            this.tbLogo.TabIndex = 31;
            // 
            // tbFooter
            // 
            this.tbFooter.EditValue = "";
            this.tbFooter.Location = new System.Drawing.Point(194, 120);
            this.tbFooter.Name = "tbFooter";
            this.tbFooter.Size = new System.Drawing.Size(168, 20);
            this.tbFooter.TabIndex = 29;
            // 
            // tbPhoneNumber
            // 
            this.tbPhoneNumber.EditValue = "";
            this.tbPhoneNumber.Location = new System.Drawing.Point(194, 92);
            this.tbPhoneNumber.Name = "tbPhoneNumber";
            this.tbPhoneNumber.Size = new System.Drawing.Size(168, 20);
            this.tbPhoneNumber.TabIndex = 27;
            // 
            // tbAddress
            // 
            this.tbAddress.EditValue = "";
            this.tbAddress.Location = new System.Drawing.Point(194, 64);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(168, 20);
            this.tbAddress.TabIndex = 25;
            // 
            // tbClinicName
            // 
            this.tbClinicName.EditValue = "";
            this.tbClinicName.Location = new System.Drawing.Point(194, 36);
            this.tbClinicName.Name = "tbClinicName";
            this.tbClinicName.Size = new System.Drawing.Size(168, 20);
            this.tbClinicName.TabIndex = 23;
            // 
            // rdCm
            // 
            this.rdCm.AutoSize = true;
            this.rdCm.Location = new System.Drawing.Point(194, 178);
            this.rdCm.Name = "rdCm";
            this.rdCm.Size = new System.Drawing.Size(54, 17);
            this.rdCm.TabIndex = 35;
            this.rdCm.TabStop = true;
            this.rdCm.Text = "Metric";
            this.rdCm.UseVisualStyleBackColor = true;
            // 
            // rdIn
            // 
            this.rdIn.AutoSize = true;
            this.rdIn.Location = new System.Drawing.Point(278, 178);
            this.rdIn.Name = "rdIn";
            this.rdIn.Size = new System.Drawing.Size(49, 17);
            this.rdIn.TabIndex = 36;
            this.rdIn.TabStop = true;
            this.rdIn.Text = "Imperial";
            this.rdIn.UseVisualStyleBackColor = true;
            // 
            // chkShowDoctorNotes
            // 
            this.chkShowDoctorNotes.AutoSize = true;
            this.chkShowDoctorNotes.Location = new System.Drawing.Point(194, 207);
            this.chkShowDoctorNotes.Name = "chkShowDoctorNotes";
            this.chkShowDoctorNotes.Size = new System.Drawing.Size(15, 14);
            this.chkShowDoctorNotes.TabIndex = 37;
            this.chkShowDoctorNotes.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(368, 147);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(29, 23);
            this.btnBrowse.TabIndex = 38;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image Files(*.jpg; *.gif; *.png)|*.jpg; *.gif; *.png|All files (*.*)|*.*";
            // 
            // chkShowAnalysisHelp
            // 
            this.chkShowAnalysisHelp.AutoSize = true;
            this.chkShowAnalysisHelp.Location = new System.Drawing.Point(194, 238);
            this.chkShowAnalysisHelp.Name = "chkShowAnalysisHelp";
            this.chkShowAnalysisHelp.Size = new System.Drawing.Size(15, 14);
            this.chkShowAnalysisHelp.TabIndex = 40;
            this.chkShowAnalysisHelp.UseVisualStyleBackColor = true;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(29, 238);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(145, 16);
            this.labelControl5.TabIndex = 39;
            this.labelControl5.Text = "Show Doctor\'s Notes:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblAddress);
            this.groupControl1.Controls.Add(this.tbClinicName);
            this.groupControl1.Controls.Add(this.tbAddress);
            this.groupControl1.Controls.Add(this.chkShowAnalysisHelp);
            this.groupControl1.Controls.Add(this.tbPhoneNumber);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.tbFooter);
            this.groupControl1.Controls.Add(this.btnBrowse);
            this.groupControl1.Controls.Add(this.tbLogo);
            this.groupControl1.Controls.Add(this.chkShowDoctorNotes);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.rdIn);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.rdCm);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.lblMeasurements);
            this.groupControl1.Controls.Add(this.lblShowAnalysisHelp);
            this.groupControl1.Controls.Add(this.lblShowDoctorsNotes);
            this.groupControl1.Location = new System.Drawing.Point(16, 81);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(502, 274);
            this.groupControl1.TabIndex = 41;
            // 
            // CtrlPostureDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.labelControl1);
            this.Name = "CtrlPostureDoc";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbClinicName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
