/*
 * Shows a preferences page with five notification categories: email, scan, task, event and
 * opportunity. Each category has a checkbox and a whole-number spin edit for its grouping
 * threshold. LoadControls copies the stored values from NotificationsConfig into the controls, and
 * SaveChanges writes them back and persists them. The checkbox handlers enable each spin edit only
 * while its category is switched on. A static language-change event re-translates the captions on
 * the UI thread; it is subscribed in InitEvents and removed in Dispose.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlNotifications : BasePreference
    {
        /// <summary>
        /// Logger named after the declaring type; it is used only to record failures in
        /// SaveChanges.
        /// </summary>
        private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region Constructors

        /// <summary>
        /// <c>ctrlNotifications</c> constructor
        /// </summary>
        public ctrlNotifications()
        {
            // InitializeComponent must come first, because InitControls and InitEvents use the
            // designer-created controls, which are null until it runs.
            InitializeComponent();
            // Applies translated captions once at construction; later language switches arrive
            // through the event wired in InitEvents.
            InitControls();
            InitEvents();
        }
        #endregion

        #region Interface implementation
        #region Properties
        /// <summary>
        /// Tells the base preference framework which preference category this page edits.
        /// </summary>
        public override PreferenceType PreferenceType
        {
            // Always returns the Notifications value, whatever the page state.
            get { return Framework.Preference.Types.PreferenceType.Notifications; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Enabled is set explicitly for every spin edit. The CheckedChanged handlers are already
        /// attached, but they fire only when Checked actually changes. If a stored true meets a
        /// checkbox that is already true, no event fires and the spin edit would keep a stale
        /// state.
        /// </summary>
        protected override void LoadControls()
        {
            // InstanceOf is used both here and in SaveChanges, so loading and saving work against
            // the same config accessor.
            PELDEBEX.Client.Config.NotificationsConfig notificationsConfig = PELDEBEX.Client.Config.NotificationsConfig.InstanceOf();
            m_chkEmailNotification.Checked = notificationsConfig.EmailNotificationOn;
            // The stored count goes straight into EditValue; the spin edit's 1 to 5 range and N00
            // mask come from the designer setup.
            m_spnEmailMax.EditValue = notificationsConfig.EmailsMaxNumber;
            m_spnEmailMax.Enabled = notificationsConfig.EmailNotificationOn;


            m_chkScanNotification.Checked = notificationsConfig.ScanNotificationOn;
            m_spnScanMax.EditValue = notificationsConfig.ScansMaxNumber;
            m_spnScanMax.Enabled = notificationsConfig.ScanNotificationOn;


            m_chkTaskNotification.Checked = notificationsConfig.TaskNotificationOn;
            m_spnTaskMax.EditValue = notificationsConfig.TaskMaxNumber;
            m_spnTaskMax.Enabled = notificationsConfig.TaskNotificationOn;

            m_chkEventNotification.Checked = notificationsConfig.EventNotificationOn;
            m_spnEventMax.EditValue = notificationsConfig.EventMaxNumber;
            m_spnEventMax.Enabled = notificationsConfig.EventNotificationOn;

            m_chkOppNotification.Checked = notificationsConfig.OppNotificationOn;
            m_spnOppMax.EditValue = notificationsConfig.OppMaxNumber;
            m_spnOppMax.Enabled = notificationsConfig.OppNotificationOn;

            // Hiding the scan group does not skip its values: the scan checkbox and count are
            // still loaded above and still written back by SaveChanges.
            m_grpScan.Visible = Global.Global.IsEnabled(ClientFeatureType.VerticalScreening);
        }

        /// <summary>
        /// Copies all ten control values onto the shared config object and then calls SaveConfig.
        /// Any exception, from conversion or from saving, is logged and turned into a false return
        /// instead of reaching the caller. Assignments made before a failure remain on the config
        /// instance.
        /// </summary>
        protected override bool SaveChanges()
        {
            PELDEBEX.Client.Config.NotificationsConfig notificationsConfig = PELDEBEX.Client.Config.NotificationsConfig.InstanceOf();
            try
            {
                notificationsConfig.EmailNotificationOn = m_chkEmailNotification.Checked;
                // EditValue is an object holding a decimal, and Convert.ToInt32 turns it into an
                // int; for example, a spin value of 3 is stored as 3. A null EditValue would
                // convert to 0.
                notificationsConfig.EmailsMaxNumber = Convert.ToInt32(m_spnEmailMax.EditValue);
                notificationsConfig.ScanNotificationOn = m_chkScanNotification.Checked;
                notificationsConfig.ScansMaxNumber = Convert.ToInt32(m_spnScanMax.EditValue);
                notificationsConfig.TaskNotificationOn = m_chkTaskNotification.Checked;
                notificationsConfig.TaskMaxNumber = Convert.ToInt32(m_spnTaskMax.EditValue);
                notificationsConfig.EventNotificationOn = m_chkEventNotification.Checked;
                notificationsConfig.EventMaxNumber = Convert.ToInt32(m_spnEventMax.EditValue);
                notificationsConfig.OppNotificationOn = m_chkOppNotification.Checked;
                notificationsConfig.OppMaxNumber = Convert.ToInt32(m_spnOppMax.EditValue);
                // Runs only after every field is assigned, so one call persists the whole page.
                notificationsConfig.SaveConfig();
                return true;
            }
            catch(Exception ex)
            {
                // The exception object is passed so the log keeps its details and stack trace.
                m_logger.Error("Error saving Notifications Config:", ex);
            }
            // Reached only through the catch block; the successful path has already returned true.
            return false;
        }

        #endregion
        #endregion
        #region Event handlers
        #region Event handlers

        private void InitControls()
        {
            // Sets the translated texts right after the designer has set its default English ones.
            ChangeUILanguage();
        }

        /// <summary>
        /// Matches ChangeUILanguage's parameterless signature so it can be queued with BeginInvoke.
        /// </summary>
        private delegate void ChangeUILanguageDlg();
        private void InitEvents()
        {
            m_chkEmailNotification.CheckedChanged += new EventHandler(m_chkEmailNotification_CheckedChanged);
            m_chkScanNotification.CheckedChanged += new EventHandler(m_chkScanNotification_CheckedChanged);
            m_chkTaskNotification.CheckedChanged += new EventHandler(m_chkTaskNotification_CheckedChanged);
            m_chkEventNotification.CheckedChanged += new EventHandler(m_chkEventNotification_CheckedChanged);
            m_chkOppNotification.CheckedChanged += new EventHandler(m_chkOppNotification_CheckedChanged);
            // LanguageService's event is static, so it keeps a reference to this control until
            // Dispose removes the handler.
            PELDEBEX.Client.Language.LanguageService.OnLanguageChanged +=new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
        }

        /// <summary>
        /// Keeps the opportunity threshold editable only while opportunity notifications are on;
        /// the other four handlers follow the same pattern for their own category.
        /// </summary>
        private void m_chkOppNotification_CheckedChanged(object sender, EventArgs e)
        {
            m_spnOppMax.Enabled = m_chkOppNotification.Checked;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removal works even with a new delegate instance, because delegate equality
                // compares the target object and method. Without this step the static event would
                // keep the disposed control alive and keep calling into it.
                PELDEBEX.Client.Language.LanguageService.OnLanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
		// components is declared null and never assigned in the shown designer code, so this check
		// guards the Dispose call.
		if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void m_chkScanNotification_CheckedChanged(object sender, EventArgs e)
        {
            m_spnScanMax.Enabled = m_chkScanNotification.Checked;
        }

        private void m_chkEmailNotification_CheckedChanged(object sender, EventArgs e)
        {
            m_spnEmailMax.Enabled = m_chkEmailNotification.Checked;
        }

        private void m_chkTaskNotification_CheckedChanged(object sender, EventArgs e)
        {
            m_spnTaskMax.Enabled = m_chkTaskNotification.Checked;
        }

        private void m_chkEventNotification_CheckedChanged(object sender, EventArgs e)
        {
            m_spnEventMax.Enabled = m_chkEventNotification.Checked;
        }

        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The language event may be raised off the UI thread. BeginInvoke queues
            // ChangeUILanguage onto the control's thread without blocking the caller, while direct
            // calls are used when already on that thread.
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        private void ChangeUILanguage()
        {
            // When the language service is disabled, the designer's English captions stay
            // unchanged.
            if (!PELDEBEX.Client.Language.LanguageService.Enabled) return;
            // Each call looks up one caption by its resource key; the keys share the
            // Form.Main.Preference.ctrlNotifications prefix, so renaming a control here means
            // keeping its key in step with the language resources.
            m_lblInfo.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblInfo");
            m_grpEmail.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.grpEmails");
            m_chkEmailNotification.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.chkEmails");
            m_lblEmailNotify1.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupEmails1");
            m_lblEmailNotify2.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupEmails2");
            m_grpScan.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.grpScans");
            m_chkScanNotification.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.chkScans");
            m_lblScanNotify1.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupScans1");
            m_lblScanNotify2.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupScans2");
            m_grpTask.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.grpTask");
            m_chkTaskNotification.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.chkTask");
            m_lblTaskNotify1.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupTask1");
            m_lblTaskNotify2.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupTask2");
            m_grpEvent.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.grpEvent");
            m_chkEventNotification.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.chkEvent");
            m_lblEventNotify1.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupEvent1");
            m_lblEventNotify2.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupEvent2");
            m_grpOpportunity.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.grpOpp");
            m_chkOppNotification.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.chkOpp");
            m_lblOppNotify1.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupOpp1");
            // The opportunity labels come last; like the other categories, each has a text before
            // the spin edit and a unit word after it.
            m_lblOppNotify2.Text = PELDEBEX.Client.Language.LanguageService.GetString("Form.Main.Preference.ctrlNotifications.lblGroupOpp2");
        }
        #endregion
        #endregion
    }
}
