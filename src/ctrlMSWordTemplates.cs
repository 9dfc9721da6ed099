/*
 * A preferences page with two template editors on tabs: one for letter templates and one for email
 * templates. The constructor first builds the designer controls, then sets tab icons, licence
 * types and localized text, and only then hooks events. LoadControls hands each editor its
 * template type, and SaveChanges asks the editors to save in order. An edit in either editor marks
 * the whole page as modified. Language changes can arrive on any thread and are moved onto the
 * control's thread before the labels are updated.
 */
using System;
using System.Text;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Icon;
using log4net;
using System.Reflection;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlMSWordTemplates : BasePreference
    {
        private static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ctrlMSWordTemplates()
        {
            InitializeComponent();
            // InitControls must run after InitializeComponent, because it sets properties on the
            // tabs and editors that the designer creates.
            InitControls();
            InitEvents();
        }

        public override Framework.Preference.Types.PreferenceType PreferenceType
        {
            get { return Framework.Preference.Types.PreferenceType.MSWordTemplates; }
        }

        protected override void LoadControls()
        {
            // Each editor loads only the templates of the type it is given, so the two tabs show
            // separate lists.
            m_templateWord.LoadData(MSWordTemplateType.Word);
            m_templateEmail.LoadData(MSWordTemplateType.Email);
        }

        protected override bool SaveChanges()
        {
            try
            {
                // The && stops early: if the Word editor's SaveData returns false, the email
                // editor is not saved and the page reports failure.
                return m_templateWord.SaveData() && m_templateEmail.SaveData();
            }
            catch (Exception ex)
            {
                // An exception from either editor is logged at Debug level and returned as false,
                // so the caller sees a failed save instead of an exception.
                m_logger.Debug("Failed to open template. ex:" + ex.Message + " stack:" + ex.StackTrace);
                return false;
            }
        }

        private void InitControls()
        {
            tabMemos.Image = ControlIconList.ImageList.Images[ControlIconList.Document];
            tabEmail.Image = ControlIconList.ImageList.Images[ControlIconList.Email];

            //Letter
            m_templateWord.LicenseType = ClientFeatureType.MenuLetters;
            //Email
            m_templateEmail.LicenseType = null;
            ChangeUILanguage();
        }

        private void InitEvents()
        {
            // Both editors share one handler, so a change on either tab sets the page's single
            // modified flag through SetModified.
            m_templateWord.Modified += new EventHandler(modified);
            m_templateEmail.Modified += new EventHandler(modified);
            LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate with the same target and method equals the one that was added, so
                // this removes it. Without it, the static event would keep this control alive and
                // would call it after disposal.
                LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void modified(object sender, EventArgs e)
        {
            SetModified();
        }

        private delegate void ChangeUILanguageDlg();

        void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // BeginInvoke queues the update on the control's UI thread without blocking the thread
            // that raised the event.
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        void ChangeUILanguage()
        {
            // When the service is disabled, the English text from the designer stays in place.
            if (!LanguageService.Enabled)
                return;

            m_lblInfo.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.lblInfo");
            m_lblInfoEmail.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.m_lblInfoEmail");
            tabMemos.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.tabMSWordMemos");
            tabEmail.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.tabEmail");
        }

    }
}
