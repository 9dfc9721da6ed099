/*
 * Provides the preference page for email templates, which only hosts a CtrlTemplate loaded with
 * email-type templates. The constructor clears the license type, sets the title text and
 * subscribes to template edits and language changes. LoadControls and SaveChanges pass straight
 * through to the embedded template control. Dispose unsubscribes from the language event.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Reflection;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlEmailTemplate : BasePreference
    {
        private static readonly ILogger logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        public CtrlEmailTemplate()
        {
            InitializeComponent();

            Init();
            RegisterEvents();
        }
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get
            {
                return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.DocumentTemplate;
            }
        }

        protected override void LoadControls()
        {
            // Loads only the templates of the Email type into the embedded control.
            m_ctrlEmailTemplate.LoadData(MSWordTemplateType.Email);
        }

        protected override bool SaveChanges()
        {
            try
            {
                // The result is whatever the template control reports. An exception is logged and
                // turns into a failed save rather than reaching the caller.
                return m_ctrlEmailTemplate.SaveData();
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "SaveChanges failed");
                return false;
            }
        }

        private void Init()
        {
            // Leaves the email template control unbound to any license feature, matching the
            // designer setting.
            m_ctrlEmailTemplate.LicenseType = null;
            Translate();
        }

        private void RegisterEvents()
        {
            // Template edits are forwarded to SetModified, so the base page knows there is
            // something to save.
            m_ctrlEmailTemplate.Modified += OnModified;
            LanguageService.LanguageChanged += OnLanguageChanged;
        }

        /// <summary>
        /// Removes the handler from the static LanguageChanged event, which would otherwise keep
        /// this control referenced after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= OnLanguageChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        private void OnModified(object sender, EventArgs e)
        {
            SetModified();
        }
        /// <summary>
        /// If the event arrives on another thread, the title update is queued with BeginInvoke and
        /// this call returns at once.
        /// </summary>
        private void OnLanguageChanged(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(Translate));
                return;
            }

            Translate();
        }

        private void Translate()
        {
            l_Title.Text = LanguageService.GetString("MIN_EMAIL_TEMPLATE");
        }
    }
}
