/*
 * Provides the preference page for Word document templates and the starting number for document
 * filenames. The embedded CtrlTemplate loads and saves the template list, and the page stores the
 * starting number in the MSWordTemplate config. The constructor sets the license type and the
 * label text, then hooks up change and language events. LoadControls fills both editors, and
 * SaveChanges writes them back.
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
    public partial class CtrlDocumentTemplate : BasePreference
    {
        private static readonly Microsoft.Extensions.Logging.ILogger logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Set only by the spin editor, so the config's AutoNumber is left alone unless that value
        /// was edited.
        /// </summary>
        private bool _isModified;
        public CtrlDocumentTemplate()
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
            m_ctrlWordTemplate.LoadData(MSWordTemplateType.Document);
            // Shows the AutoNumber value held by the MSWordTemplate config singleton.
            m_seStartingNumber.EditValue = Config.MSWordTemplate.InstanceOf().AutoNumber;
        }

        /// <summary>
        /// Writes the starting number first, then returns the template control's own save result.
        /// Any exception from either step is logged and reported as a failed save.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                if (_isModified)
                {
                    // Converts the spin editor's value to a long. For example, an edited value of
                    // 5 is stored as 5.
                    Config.MSWordTemplate.InstanceOf().AutoNumber = Convert.ToInt64(m_seStartingNumber.EditValue);
                }
                return m_ctrlWordTemplate.SaveData();
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "SaveChanges failed");
                return false;
            }
        }
        private void Init()
        {
            // Ties the template control to the WordMerge client feature, replacing the null that
            // the designer assigns.
            m_ctrlWordTemplate.LicenseType = ClientFeatureType.WordMerge;
            Translate();
        }

        private void RegisterEvents()
        {
            // Template edits mark the page as modified through SetModified. The starting-number
            // editor only sets the local flag.
            m_ctrlWordTemplate.Modified += OnModified;
            m_seStartingNumber.EditValueChanged += OnAutoNumberEditValueChanged;
            LanguageService.LanguageChanged += OnLanguageChanged;
        }

        private void OnAutoNumberEditValueChanged(object sender, EventArgs e)
        {
            _isModified = true;
        }

        /// <summary>
        /// LanguageChanged is a static event, so it would keep this control reachable after
        /// disposal if the handler were not removed.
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
        /// The language event may be raised off the UI thread, so the label update is queued to the
        /// control's thread before any label is touched.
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
            l_Title.Text = LanguageService.GetString("MINTITLE_WORD_TEMPLATE");
            l_lblStartingNumber.Text = LanguageService.GetString("ONEW_DOCUMENT_STARTING_NUMBER");
        }
    }
}
