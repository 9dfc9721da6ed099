/*
 * Edits the PostureDoc report settings held by Config.PostureDocConfig: clinic name, address,
 * phone number, footer, logo path, measurement unit and two show flags. The BasePreference
 * overrides LoadControls and SaveChanges move these values between the config and the controls.
 * LoadControls reloads the stored config before filling the controls, and SaveChanges copies them
 * back and then saves. Label texts come from LanguageService when the control is built and again
 * each time its language-changed event fires.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlPostureDoc : BasePreference
    {
        /// <summary>
        /// The labels are translated before the handler is subscribed, so the current language
        /// shows even if no change event ever fires.
        /// </summary>
        public ctrlPostureDoc()
        {
            InitializeComponent();

            initControls();
            initEvents();
        }

        #region IPostureDocPreference Members

        /// <summary>
        /// Tells the preference framework which kind of page this is; the value is fixed to
        /// PostureDoc.
        /// </summary>
        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.PostureDoc; }
        }

        #endregion

        #region Private Methods

        #region Language Support
        private delegate void changeUILanguageDlg();

        private void initControls()
        {
            changeUILanguage();
        }

        private void initEvents()
        {
            LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
            // Detaching on dispose stops the service's event from holding and calling this control
            // after it is gone. The new delegate matches the one added because it wraps the same
            // method on the same instance.
            this.Disposed += delegate { LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged); };
        }
        protected override void LoadControls()
        {
            // LoadConfig runs before any property is read, so the fields are filled from freshly
            // loaded values.
            Config.PostureDocConfig.InstanceOf().LoadConfig();
            m_txtAddress.Text = Config.PostureDocConfig.InstanceOf().Address;
            m_txtClinicName.Text = Config.PostureDocConfig.InstanceOf().ClinicName;
            m_txtFooter.Text = Config.PostureDocConfig.InstanceOf().Footer;
            m_txtPhoneNumber.Text = Config.PostureDocConfig.InstanceOf().PhoneNumber;
            m_txtLogo.Text = Config.PostureDocConfig.InstanceOf().Logo;
            // The radio names do not match their meaning: rdoBlack stands for In (inches) and rdoGreen
            // for Cm. Any stored value other than In shows as Cm.
            if (Config.PostureDocConfig.InstanceOf().Measurements == Config.MeasurementType.In)
                this.rdoBlack.Checked = true;
            else
                this.rdoGreen.Checked = true;
            m_chkShowDoctorsNotes.Checked = Config.PostureDocConfig.InstanceOf().ShowDoctorsNotes;
            m_chkShowAnalysisHelp.Checked = Config.PostureDocConfig.InstanceOf().ShowAnalysisHelp;
        }
        protected override bool SaveChanges()
        {
            // Text values are trimmed before they are stored, so "  Main St " is saved as "Main
            // St".
            Config.PostureDocConfig.InstanceOf().Address = m_txtAddress.Text.Trim();
            Config.PostureDocConfig.InstanceOf().ClinicName = m_txtClinicName.Text.Trim();
            Config.PostureDocConfig.InstanceOf().Footer = m_txtFooter.Text.Trim();
            Config.PostureDocConfig.InstanceOf().PhoneNumber = m_txtPhoneNumber.Text.Trim();
            Config.PostureDocConfig.InstanceOf().Logo = m_txtLogo.Text.Trim();
            Config.PostureDocConfig.InstanceOf().ShowDoctorsNotes = m_chkShowDoctorsNotes.Checked;
            Config.PostureDocConfig.InstanceOf().ShowAnalysisHelp = m_chkShowAnalysisHelp.Checked;
            // These are two separate checks rather than if/else, so when neither radio is checked
            // the stored unit is left unchanged.
            if (rdoGreen.Checked)
                Config.PostureDocConfig.InstanceOf().Measurements = Config.MeasurementType.Cm;
            if (rdoBlack.Checked)
                Config.PostureDocConfig.InstanceOf().Measurements = Config.MeasurementType.In;
            // The config is saved once, after every property has been set. The method then reports
            // success unconditionally.
            Config.PostureDocConfig.InstanceOf().SaveConfig();
            return true;
        }

        /// <summary>
        /// The finalizer removes the same handler that initEvents added, in case it is still
        /// attached.
        /// </summary>
        ~ctrlPostureDoc()
        {
            LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
        }
        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may be raised off the UI thread. BeginInvoke queues the relabelling on the
            // control's thread without blocking the code that raised the event.
            if (InvokeRequired)
                BeginInvoke(new changeUILanguageDlg(changeUILanguage));
            else
                changeUILanguage();
        }

        private void changeUILanguage()
        {
            // When the service is disabled, the labels keep their current text, which on the first
            // call is the designer default.
            if (!LanguageService.Enabled)
                return;

            //Changing the "Language" of components on the current form 
            m_lblClinicName.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblClinicName");
            m_lblAddress.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblAddress");
            m_lblFooter.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblFooter");
            m_lblPhoneNumber.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblPhoneNumber");
            m_lblMeasurements.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblMeasurements");
            m_lblLogo.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblLogo");
            m_lblDoctorsNotes.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblDoctorsNotes");
            m_lblInfo.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblInfo");
            m_lblShowAnalysisHelp.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.m_lblShowAnalysisHelp");
            rdoGreen.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.rdoGreen");
            rdoBlack.Text = LanguageService.GetString("Form.Main.Preference.ctrlPostureDoc.rdoBlack");
        }
        #endregion
        #endregion

        private void cmdBrowseLogoPath_Click(object sender, EventArgs e)
        {
            // Only an OK result replaces the path; cancelling leaves the current text. The
            // dialog's filter limits the choices to jpg, png and bmp files.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                m_txtLogo.Text = openFileDialog1.FileName;
        }
    }
}
