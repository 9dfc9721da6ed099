/*
 * A preferences page that edits notification settings for five categories: email, scan, task,
 * opportunity and SMS. Each category has a check box that turns it on and a spin box for a maximum
 * count. The constructor builds the controls, fills in localized text and wires up events.
 * LoadControls copies the shared NotificationsConfig into the controls, and SaveChanges copies the
 * controls back and persists them. The check box handlers keep each spin box enabled only while
 * its check box is checked, and language changes re-run LoadLanguage on the UI thread until
 * Dispose unhooks the static event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

using PELDEBEX.Client.Preference;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Config;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.Utils.Common;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Overrides PreferenceType, LoadControls, SaveChanges and Dispose from BasePreference. It also
    /// styles the inherited m_lblTitle, m_pnlTitleLine and m_picTitle, which are not declared here.
    /// </summary>
    public class CtrlNotification : BasePreference
    {
        /// <summary>
        /// Resolves to this class through reflection on the current method. It is written to only
        /// when SaveChanges catches an exception.
        /// </summary>
        private static readonly Microsoft.Extensions.Logging.ILogger logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so Dispose checks it for null
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each category repeats the same set of controls: a group box, an on/off check box, a
        /// popup label, a spin box for the count and a label with the plural item name.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl m_grpEmail;
        private DevExpress.XtraEditors.LabelControl m_lblDescription;
        private DevExpress.XtraEditors.LabelControl m_lblEmailPopup;
        private DevExpress.XtraEditors.CheckEdit m_chkEmailNotificationOn;
        private DevExpress.XtraEditors.LabelControl m_lblEmails;
        private DevExpress.XtraEditors.SpinEdit m_spnEmailMaxNumber;
        private DevExpress.XtraEditors.GroupControl m_grpScan;
        private DevExpress.XtraEditors.SpinEdit m_spnScanMaxNumber;
        private DevExpress.XtraEditors.LabelControl m_lblScans;
        private DevExpress.XtraEditors.LabelControl m_lblScanPopup;
        private DevExpress.XtraEditors.CheckEdit m_chkScanNotificationOn;
        private DevExpress.XtraEditors.GroupControl m_grpTask;
        private DevExpress.XtraEditors.SpinEdit m_spnTaskMaxNumber;
        private DevExpress.XtraEditors.LabelControl m_lblTasks;
        private DevExpress.XtraEditors.CheckEdit m_chkTaskNotificationOn;
        private DevExpress.XtraEditors.LabelControl m_lblTaskPopup;
        private DevExpress.XtraEditors.GroupControl m_grpOpportunity;
        private DevExpress.XtraEditors.SpinEdit m_spnOppMaxNumber;
        private DevExpress.XtraEditors.LabelControl m_lblOpportunities;
        private DevExpress.XtraEditors.CheckEdit m_chkOppNotificationOn;
        private DevExpress.XtraEditors.LabelControl m_lblOppPopup;
        private DevExpress.XtraEditors.GroupControl m_grpSMS;
        private DevExpress.XtraEditors.SpinEdit m_spnSMSMaxNumber;
        private DevExpress.XtraEditors.LabelControl m_lblSMSes;
        private DevExpress.XtraEditors.CheckEdit m_chkSMSNotificationOn;
        private DevExpress.XtraEditors.LabelControl m_lblSMSPopup;
        /// <summary>
        /// Holds the five group boxes as one column, in rows 0 (email) through 4 (SMS).
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel m_tblLayout;

        #region Constructor

        public CtrlNotification()
        {
            // Must run first. LoadLanguage writes to these controls and HandleEvents subscribes to
            // them, so either call would throw a NullReferenceException on null fields otherwise.
            InitializeComponent();
            // Replaces the English placeholder texts set by the designer with strings from
            // LanguageService.
            LoadLanguage();
            HandleEvents();
        }

        #endregion
        
        #region Public Properties

        /// <summary>
        /// Get preference type.
        /// </summary>
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get { return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.Notification; }
        }

        #endregion
        
        #region Methods

        #region Protected Methods

        /// <summary>
        /// Load controls.
        /// </summary>
        protected override void LoadControls()
        {
            // Uses the same InstanceOf accessor as SaveChanges, so both read and write one config
            // object.
            NotificationsConfig notificationsConfig = NotificationsConfig.InstanceOf();
            this.m_chkEmailNotificationOn.Checked = notificationsConfig.EmailNotificationOn;
            this.m_spnEmailMaxNumber.EditValue = notificationsConfig.EmailsMaxNumber;
            // Setting Checked to a value the box already has raises no CheckedChanged event. A
            // saved false on a fresh unchecked box would therefore leave the spin box enabled
            // without this explicit assignment.
            this.m_spnEmailMaxNumber.Enabled = notificationsConfig.EmailNotificationOn;
            this.m_chkScanNotificationOn.Checked = notificationsConfig.ScanNotificationOn;
            this.m_spnScanMaxNumber.EditValue = notificationsConfig.ScansMaxNumber;
            this.m_spnScanMaxNumber.Enabled = notificationsConfig.ScanNotificationOn;
            this.m_chkTaskNotificationOn.Checked = notificationsConfig.TaskNotificationOn;
            this.m_spnTaskMaxNumber.EditValue = notificationsConfig.TaskMaxNumber;
            this.m_spnTaskMaxNumber.Enabled = notificationsConfig.TaskNotificationOn;
            this.m_chkOppNotificationOn.Checked = notificationsConfig.OppNotificationOn;
            this.m_spnOppMaxNumber.EditValue = notificationsConfig.OppMaxNumber;
            this.m_spnOppMaxNumber.Enabled = notificationsConfig.OppNotificationOn;
            this.m_chkSMSNotificationOn.Checked = notificationsConfig.SMSNotificationOn;
            this.m_spnSMSMaxNumber.EditValue = notificationsConfig.SMSMaxNumber;
            this.m_spnSMSMaxNumber.Enabled = notificationsConfig.SMSNotificationOn;
            // Feature flags only hide the Scan and SMS groups. Their values are still loaded here
            // and still written back by SaveChanges.
            this.m_grpScan.Visible = Global.Global.IsEnabled(ClientFeatureType.Scans);
            this.m_grpSMS.Visible = Global.Global.IsEnabled(ClientFeatureType.SMS);
        }

        /// <summary>
        /// When the user press "Apply" button, saving the change to the notification config.
        /// </summary>
        /// <returns>True if save successfully. False if save failly.</returns>
        protected override bool SaveChanges()
        {
            NotificationsConfig notificationsConfig = NotificationsConfig.InstanceOf();
            try
            {
                notificationsConfig.EmailNotificationOn = this.m_chkEmailNotificationOn.Checked;
                // The spin boxes hold integer decimals from 1 to 5, so a value of 3m converts to
                // 3. Convert.ToInt32 returns 0 for a null EditValue.
                notificationsConfig.EmailsMaxNumber = Convert.ToInt32(this.m_spnEmailMaxNumber.EditValue);
                notificationsConfig.ScanNotificationOn = this.m_chkScanNotificationOn.Checked;
                notificationsConfig.ScansMaxNumber = Convert.ToInt32(this.m_spnScanMaxNumber.EditValue);
                notificationsConfig.TaskNotificationOn = this.m_chkTaskNotificationOn.Checked;
                notificationsConfig.TaskMaxNumber = Convert.ToInt32(this.m_spnTaskMaxNumber.EditValue);
                notificationsConfig.OppNotificationOn = this.m_chkOppNotificationOn.Checked;
                notificationsConfig.OppMaxNumber = Convert.ToInt32(this.m_spnOppMaxNumber.EditValue);
                notificationsConfig.SMSNotificationOn = this.m_chkSMSNotificationOn.Checked;
                notificationsConfig.SMSMaxNumber = Convert.ToInt32(this.m_spnSMSMaxNumber.EditValue);
                // If SaveConfig throws, the properties already assigned above stay changed on the
                // shared config object, and the method still returns false.
                notificationsConfig.SaveConfig();
                return true;
            }
            catch (System.Exception e)
            {
                // The error is logged and swallowed, and control falls through to return false.
                logger.LogError(e, "Have error while save notification preference!");
            }
            return false;
        }

        #endregion

        #region Handle Events

        /// <summary>
        /// Called once from the constructor. Each category's CheckedChanged event toggles only its
        /// own spin box.
        /// </summary>
        private void HandleEvents()
        {
            m_chkEmailNotificationOn.CheckedChanged += new EventHandler(OnEmailNotificationCheckedChanged);
            m_chkScanNotificationOn.CheckedChanged += new EventHandler(OnScanNotificationCheckedChanged);
            m_chkTaskNotificationOn.CheckedChanged += new EventHandler(OnTaskNotificationCheckedChanged);
            m_chkOppNotificationOn.CheckedChanged += new EventHandler(OnOppNotificationCheckedChanged);
            m_chkSMSNotificationOn.CheckedChanged += new EventHandler(OnSMSNotificationCheckedChanged);
            // LanguageService.LanguageChanged is a static event, so it keeps this control alive
            // until Dispose removes the handler.
            LanguageService.LanguageChanged += new LanguageChangedDlg(OnLanguageChanged);

        }

        /// <summary>
        /// Disabling the spin box does not change its value, so SaveChanges still writes the count
        /// for a category that is turned off.
        /// </summary>
        private void OnOppNotificationCheckedChanged(object sender, EventArgs e)
        {
            m_spnOppMaxNumber.Enabled = m_chkOppNotificationOn.Checked;
        }

        /// <summary>
        /// Clear up the resource.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate still removes the earlier subscription, because delegates compare
                // equal when their target and method match.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(OnLanguageChanged);
                if (components != null)
                    components.Dispose();
            }
            // Runs after the local cleanup so that the base class can dispose its own resources.
            base.Dispose(disposing);
        }

        private void OnScanNotificationCheckedChanged(object sender, EventArgs e)
        {
            m_spnScanMaxNumber.Enabled = m_chkScanNotificationOn.Checked;
        }

        private void OnEmailNotificationCheckedChanged(object sender, EventArgs e)
        {
            m_spnEmailMaxNumber.Enabled = m_chkEmailNotificationOn.Checked;
        }
        private void OnTaskNotificationCheckedChanged(object sender, EventArgs e)
        {
            m_spnTaskMaxNumber.Enabled = m_chkTaskNotificationOn.Checked;
        }
        private void OnSMSNotificationCheckedChanged(object sender, EventArgs e)
        {
            m_spnSMSMaxNumber.Enabled = m_chkSMSNotificationOn.Checked;
        }
        #endregion

        #region Language handler
        private void OnLanguageChanged(object sender, string culture)
        {
            // The language event may be raised on another thread. BeginInvoke posts LoadLanguage
            // to the UI thread without waiting. When no handle exists yet, InvokeRequired is false
            // and the update runs directly.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(LoadLanguage));
            }
            else
            {
                LoadLanguage();
            }
        }

        private void LoadLanguage()
        {
            // The description label is filled from the key named for the title label.
            this.m_lblDescription.Text = LanguageService.GetString("CtrlNotification_m_lblTitle_Label");
            this.m_grpEmail.Text = LanguageService.GetString("CtrlUserSetting_m_grpEmail_Label");
            this.m_chkEmailNotificationOn.Text = LanguageService.GetString("CtrlUserSetting_m_chkNotificationOn_Label");
            this.m_lblEmailPopup.Text = LanguageService.GetString("Common_Popup_When_Have_New_Email");
            this.m_lblEmails.Text = LanguageService.GetString("CtrlUserSetting_m_lblMaxNotifiedEmail_Label");
            this.m_grpScan.Text = LanguageService.GetString("CtrlUserSetting_m_grpScan_Label");
            this.m_chkScanNotificationOn.Text = LanguageService.GetString("CtrlUserSetting_m_chkNotificationOn_Label");
            this.m_lblScanPopup.Text = LanguageService.GetString("Common_Popup_When_Have_New_Email");
            this.m_lblScans.Text = LanguageService.GetString("Common_Scans");
            // The task, opportunity and SMS group titles pass an item name into a shared format
            // key. The email and scan titles use their own fixed keys.
            this.m_grpTask.Text = LanguageService.GetString("Common_Entity_Notification", PELDEBEX.Client.Config.ItemName.Task);
            // The same caption key takes a lowercased item name here, but the email and scan check
            // boxes pass no argument.
            this.m_chkTaskNotificationOn.Text = LanguageService.GetString("CtrlUserSetting_m_chkNotificationOn_Label", PELDEBEX.Client.Config.ItemName.Task.ToLower());
            this.m_lblTaskPopup.Text = LanguageService.GetString("Common_Popup_When_Have_New_Email");
            // The plural labels for task, opportunity and SMS come straight from the ItemName
            // values in lowercase, not from language resources.
            this.m_lblTasks.Text = PELDEBEX.Client.Config.ItemName.TaskPlural.ToLower();
            this.m_grpOpportunity.Text = LanguageService.GetString("Common_Entity_Notification", PELDEBEX.Client.Config.ItemName.Opportunity);
            this.m_chkOppNotificationOn.Text = LanguageService.GetString("CtrlUserSetting_m_chkNotificationOn_Label", PELDEBEX.Client.Config.ItemName.Opportunity.ToLower());
            this.m_lblOppPopup.Text = LanguageService.GetString("Common_Popup_When_Have_New_Email");
            this.m_lblOpportunities.Text = PELDEBEX.Client.Config.ItemName.OpportunityPlural.ToLower();
            this.m_grpSMS.Text = LanguageService.GetString("Common_Entity_Notification", PELDEBEX.Client.Config.ItemName.SMS);
            this.m_chkSMSNotificationOn.Text = LanguageService.GetString("CtrlUserSetting_m_chkNotificationOn_Label", PELDEBEX.Client.Config.ItemName.SMS.ToLower());
            this.m_lblSMSPopup.Text = LanguageService.GetString("Common_Popup_When_Have_New_Email");
            this.m_lblSMSes.Text = PELDEBEX.Client.Config.ItemName.SMSPlural.ToLower();
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Each spin box accepts integers only, from 1 to 5, and starts at 1. The
        /// decimal int-array constructor reads lo, mid, hi and flags, so {5,0,0,0} is 5. The SMS
        /// spin box sets its mask through MaskSettings, while the others use Mask.EditMask.
        /// Controls are added to the table panel and its five auto-sized rows. BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout pairs wrap the property setup so that layout and
        /// initialization run once at the end. SetChildIndex(…, 0) brings each listed control to
        /// the front in turn, so the table panel ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grpEmail = new DevExpress.XtraEditors.GroupControl();
            this.m_spnEmailMaxNumber = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblEmails = new DevExpress.XtraEditors.LabelControl();
            this.m_lblEmailPopup = new DevExpress.XtraEditors.LabelControl();
            this.m_chkEmailNotificationOn = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_grpScan = new DevExpress.XtraEditors.GroupControl();
            this.m_spnScanMaxNumber = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblScans = new DevExpress.XtraEditors.LabelControl();
            this.m_lblScanPopup = new DevExpress.XtraEditors.LabelControl();
            this.m_chkScanNotificationOn = new DevExpress.XtraEditors.CheckEdit();
            this.m_grpTask = new DevExpress.XtraEditors.GroupControl();
            this.m_spnTaskMaxNumber = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblTasks = new DevExpress.XtraEditors.LabelControl();
            this.m_chkTaskNotificationOn = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblTaskPopup = new DevExpress.XtraEditors.LabelControl();
            this.m_grpOpportunity = new DevExpress.XtraEditors.GroupControl();
            this.m_spnOppMaxNumber = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblOpportunities = new DevExpress.XtraEditors.LabelControl();
            this.m_chkOppNotificationOn = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblOppPopup = new DevExpress.XtraEditors.LabelControl();
            this.m_grpSMS = new DevExpress.XtraEditors.GroupControl();
            this.m_spnSMSMaxNumber = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblSMSes = new DevExpress.XtraEditors.LabelControl();
            this.m_chkSMSNotificationOn = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblSMSPopup = new DevExpress.XtraEditors.LabelControl();
            this.m_tblLayout = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).BeginInit();
            this.m_grpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnEmailMaxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEmailNotificationOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpScan)).BeginInit();
            this.m_grpScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnScanMaxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkScanNotificationOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpTask)).BeginInit();
            this.m_grpTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnTaskMaxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkTaskNotificationOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpOpportunity)).BeginInit();
            this.m_grpOpportunity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnOppMaxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkOppNotificationOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpSMS)).BeginInit();
            this.m_grpSMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnSMSMaxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkSMSNotificationOn.Properties)).BeginInit();
            this.m_tblLayout.SuspendLayout();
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
            // m_grpEmail
            // 
            this.m_grpEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpEmail.Controls.Add(this.m_spnEmailMaxNumber);
            this.m_grpEmail.Controls.Add(this.m_lblEmails);
            this.m_grpEmail.Controls.Add(this.m_lblEmailPopup);
            this.m_grpEmail.Controls.Add(this.m_chkEmailNotificationOn);
            this.m_grpEmail.Location = new System.Drawing.Point(5, 5);
            this.m_grpEmail.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpEmail.Name = "m_grpEmail";
            this.m_grpEmail.Size = new System.Drawing.Size(497, 85);
            this.m_grpEmail.TabIndex = 29;
            this.m_grpEmail.Text = "Email";
            // 
            // m_spnEmailMaxNumber
            // 
            this.m_spnEmailMaxNumber.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnEmailMaxNumber.Location = new System.Drawing.Point(242, 58);
            this.m_spnEmailMaxNumber.Name = "m_spnEmailMaxNumber";
            this.m_spnEmailMaxNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnEmailMaxNumber.Properties.IsFloatValue = false;
            this.m_spnEmailMaxNumber.Properties.Mask.EditMask = "N00";
            this.m_spnEmailMaxNumber.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_spnEmailMaxNumber.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnEmailMaxNumber.Size = new System.Drawing.Size(50, 20);
            this.m_spnEmailMaxNumber.TabIndex = 2;
            // 
            // m_lblEmails
            // 
            this.m_lblEmails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEmails.Location = new System.Drawing.Point(298, 61);
            this.m_lblEmails.Name = "m_lblEmails";
            this.m_lblEmails.Size = new System.Drawing.Size(47, 13);
            this.m_lblEmails.TabIndex = 29;
            this.m_lblEmails.Text = "emails";
            // 
            // m_lblEmailPopup
            // 
            this.m_lblEmailPopup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEmailPopup.Location = new System.Drawing.Point(43, 61);
            this.m_lblEmailPopup.Name = "m_lblEmailPopup";
            this.m_lblEmailPopup.Size = new System.Drawing.Size(162, 13);
            this.m_lblEmailPopup.TabIndex = 28;
            this.m_lblEmailPopup.Text = "Popup when there are new";
            // 
            // m_chkEmailNotificationOn
            // 
            this.m_chkEmailNotificationOn.Location = new System.Drawing.Point(24, 36);
            this.m_chkEmailNotificationOn.Name = "m_chkEmailNotificationOn";
            this.m_chkEmailNotificationOn.Properties.Caption = "Turn on notification";
            this.m_chkEmailNotificationOn.Size = new System.Drawing.Size(439, 19);
            this.m_chkEmailNotificationOn.TabIndex = 1;
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblDescription.Location = new System.Drawing.Point(16, 37);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(450, 13);
            this.m_lblDescription.TabIndex = 28;
            this.m_lblDescription.Text = "Notification settings";
            // 
            // m_grpScan
            // 
            this.m_grpScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpScan.Controls.Add(this.m_spnScanMaxNumber);
            this.m_grpScan.Controls.Add(this.m_lblScans);
            this.m_grpScan.Controls.Add(this.m_lblScanPopup);
            this.m_grpScan.Controls.Add(this.m_chkScanNotificationOn);
            this.m_grpScan.Location = new System.Drawing.Point(5, 100);
            this.m_grpScan.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpScan.Name = "m_grpScan";
            this.m_grpScan.Size = new System.Drawing.Size(497, 85);
            this.m_grpScan.TabIndex = 30;
            this.m_grpScan.Text = "Scan";
            // 
            // m_spnScanMaxNumber
            // 
            this.m_spnScanMaxNumber.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnScanMaxNumber.Location = new System.Drawing.Point(240, 58);
            this.m_spnScanMaxNumber.Name = "m_spnScanMaxNumber";
            this.m_spnScanMaxNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnScanMaxNumber.Properties.IsFloatValue = false;
            this.m_spnScanMaxNumber.Properties.Mask.EditMask = "N00";
            this.m_spnScanMaxNumber.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_spnScanMaxNumber.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnScanMaxNumber.Size = new System.Drawing.Size(50, 20);
            this.m_spnScanMaxNumber.TabIndex = 4;
            // 
            // m_lblScans
            // 
            this.m_lblScans.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblScans.Location = new System.Drawing.Point(296, 61);
            this.m_lblScans.Name = "m_lblScans";
            this.m_lblScans.Size = new System.Drawing.Size(27, 13);
            this.m_lblScans.TabIndex = 29;
            this.m_lblScans.Text = "scans";
            // 
            // m_lblScanPopup
            // 
            this.m_lblScanPopup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblScanPopup.Location = new System.Drawing.Point(43, 61);
            this.m_lblScanPopup.Name = "m_lblScanPopup";
            this.m_lblScanPopup.Size = new System.Drawing.Size(162, 13);
            this.m_lblScanPopup.TabIndex = 28;
            this.m_lblScanPopup.Text = "Popup when there are new";
            // 
            // m_chkScanNotificationOn
            // 
            this.m_chkScanNotificationOn.Location = new System.Drawing.Point(24, 36);
            this.m_chkScanNotificationOn.Name = "m_chkScanNotificationOn";
            this.m_chkScanNotificationOn.Properties.Caption = "Turn on notification";
            this.m_chkScanNotificationOn.Size = new System.Drawing.Size(434, 19);
            this.m_chkScanNotificationOn.TabIndex = 3;
            // 
            // m_grpTask
            // 
            this.m_grpTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpTask.Controls.Add(this.m_spnTaskMaxNumber);
            this.m_grpTask.Controls.Add(this.m_lblTasks);
            this.m_grpTask.Controls.Add(this.m_chkTaskNotificationOn);
            this.m_grpTask.Controls.Add(this.m_lblTaskPopup);
            this.m_grpTask.Location = new System.Drawing.Point(5, 195);
            this.m_grpTask.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpTask.Name = "m_grpTask";
            this.m_grpTask.Size = new System.Drawing.Size(497, 85);
            this.m_grpTask.TabIndex = 32;
            this.m_grpTask.Text = "Task";
            // 
            // m_spnTaskMaxNumber
            // 
            this.m_spnTaskMaxNumber.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnTaskMaxNumber.Location = new System.Drawing.Point(240, 58);
            this.m_spnTaskMaxNumber.Name = "m_spnTaskMaxNumber";
            this.m_spnTaskMaxNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnTaskMaxNumber.Properties.IsFloatValue = false;
            this.m_spnTaskMaxNumber.Properties.Mask.EditMask = "N00";
            this.m_spnTaskMaxNumber.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_spnTaskMaxNumber.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnTaskMaxNumber.Size = new System.Drawing.Size(50, 20);
            this.m_spnTaskMaxNumber.TabIndex = 32;
            // 
            // m_lblTasks
            // 
            this.m_lblTasks.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblTasks.Location = new System.Drawing.Point(296, 61);
            this.m_lblTasks.Name = "m_lblTasks";
            this.m_lblTasks.Size = new System.Drawing.Size(25, 13);
            this.m_lblTasks.TabIndex = 34;
            this.m_lblTasks.Text = "tasks";
            // 
            // m_chkTaskNotificationOn
            // 
            this.m_chkTaskNotificationOn.Location = new System.Drawing.Point(24, 36);
            this.m_chkTaskNotificationOn.Name = "m_chkTaskNotificationOn";
            this.m_chkTaskNotificationOn.Properties.Caption = "Turn on notification";
            this.m_chkTaskNotificationOn.Size = new System.Drawing.Size(434, 19);
            this.m_chkTaskNotificationOn.TabIndex = 3;
            // 
            // m_lblTaskPopup
            // 
            this.m_lblTaskPopup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblTaskPopup.Location = new System.Drawing.Point(43, 61);
            this.m_lblTaskPopup.Name = "m_lblTaskPopup";
            this.m_lblTaskPopup.Size = new System.Drawing.Size(162, 13);
            this.m_lblTaskPopup.TabIndex = 33;
            this.m_lblTaskPopup.Text = "Popup when there are new";
            // 
            // m_grpOpportunity
            // 
            this.m_grpOpportunity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpOpportunity.Controls.Add(this.m_spnOppMaxNumber);
            this.m_grpOpportunity.Controls.Add(this.m_lblOpportunities);
            this.m_grpOpportunity.Controls.Add(this.m_chkOppNotificationOn);
            this.m_grpOpportunity.Controls.Add(this.m_lblOppPopup);
            this.m_grpOpportunity.Location = new System.Drawing.Point(5, 290);
            this.m_grpOpportunity.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpOpportunity.Name = "m_grpOpportunity";
            this.m_grpOpportunity.Size = new System.Drawing.Size(497, 85);
            this.m_grpOpportunity.TabIndex = 33;
            this.m_grpOpportunity.Text = "Opportunity";
            // 
            // m_spnOppMaxNumber
            // 
            this.m_spnOppMaxNumber.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnOppMaxNumber.Location = new System.Drawing.Point(240, 58);
            this.m_spnOppMaxNumber.Name = "m_spnOppMaxNumber";
            this.m_spnOppMaxNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnOppMaxNumber.Properties.IsFloatValue = false;
            this.m_spnOppMaxNumber.Properties.Mask.EditMask = "N00";
            this.m_spnOppMaxNumber.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_spnOppMaxNumber.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnOppMaxNumber.Size = new System.Drawing.Size(50, 20);
            this.m_spnOppMaxNumber.TabIndex = 32;
            // 
            // m_lblOpportunities
            // 
            this.m_lblOpportunities.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblOpportunities.Location = new System.Drawing.Point(296, 61);
            this.m_lblOpportunities.Name = "m_lblOpportunities";
            this.m_lblOpportunities.Size = new System.Drawing.Size(63, 13);
            this.m_lblOpportunities.TabIndex = 34;
            this.m_lblOpportunities.Text = "opportunities";
            // 
            // m_chkOppNotificationOn
            // 
            this.m_chkOppNotificationOn.Location = new System.Drawing.Point(24, 36);
            this.m_chkOppNotificationOn.Name = "m_chkOppNotificationOn";
            this.m_chkOppNotificationOn.Properties.Caption = "Turn on notification";
            this.m_chkOppNotificationOn.Size = new System.Drawing.Size(438, 19);
            this.m_chkOppNotificationOn.TabIndex = 3;
            // 
            // m_lblOppPopup
            // 
            this.m_lblOppPopup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblOppPopup.Location = new System.Drawing.Point(43, 61);
            this.m_lblOppPopup.Name = "m_lblOppPopup";
            this.m_lblOppPopup.Size = new System.Drawing.Size(162, 13);
            this.m_lblOppPopup.TabIndex = 33;
            this.m_lblOppPopup.Text = "Popup when there are new";
            // 
            // m_grpSMS
            // 
            this.m_grpSMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpSMS.Controls.Add(this.m_spnSMSMaxNumber);
            this.m_grpSMS.Controls.Add(this.m_lblSMSes);
            this.m_grpSMS.Controls.Add(this.m_chkSMSNotificationOn);
            this.m_grpSMS.Controls.Add(this.m_lblSMSPopup);
            this.m_grpSMS.Location = new System.Drawing.Point(5, 385);
            this.m_grpSMS.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpSMS.Name = "m_grpSMS";
            this.m_grpSMS.Size = new System.Drawing.Size(497, 85);
            this.m_grpSMS.TabIndex = 34;
            this.m_grpSMS.Text = "SMS";
            // 
            // m_spnSMSMaxNumber
            // 
            this.m_spnSMSMaxNumber.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnSMSMaxNumber.Location = new System.Drawing.Point(240, 58);
            this.m_spnSMSMaxNumber.Name = "m_spnSMSMaxNumber";
            this.m_spnSMSMaxNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnSMSMaxNumber.Properties.IsFloatValue = false;
            this.m_spnSMSMaxNumber.Properties.MaskSettings.Set("mask", "N00");
            this.m_spnSMSMaxNumber.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_spnSMSMaxNumber.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnSMSMaxNumber.Size = new System.Drawing.Size(50, 20);
            this.m_spnSMSMaxNumber.TabIndex = 32;
            // 
            // m_lblSMSes
            // 
            this.m_lblSMSes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSMSes.Location = new System.Drawing.Point(296, 61);
            this.m_lblSMSes.Name = "m_lblSMSes";
            this.m_lblSMSes.Size = new System.Drawing.Size(18, 13);
            this.m_lblSMSes.TabIndex = 34;
            this.m_lblSMSes.Text = "sms";
            // 
            // m_chkSMSNotificationOn
            // 
            this.m_chkSMSNotificationOn.Location = new System.Drawing.Point(24, 36);
            this.m_chkSMSNotificationOn.Name = "m_chkSMSNotificationOn";
            this.m_chkSMSNotificationOn.Properties.Caption = "Turn on notification";
            this.m_chkSMSNotificationOn.Size = new System.Drawing.Size(434, 19);
            this.m_chkSMSNotificationOn.TabIndex = 3;
            // 
            // m_lblSMSPopup
            // 
            this.m_lblSMSPopup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSMSPopup.Location = new System.Drawing.Point(43, 61);
            this.m_lblSMSPopup.Name = "m_lblSMSPopup";
            this.m_lblSMSPopup.Size = new System.Drawing.Size(162, 13);
            this.m_lblSMSPopup.TabIndex = 33;
            this.m_lblSMSPopup.Text = "Popup when there are new";
            // 
            // m_tblLayout
            // 
            this.m_tblLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tblLayout.ColumnCount = 1;
            this.m_tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tblLayout.Controls.Add(this.m_grpSMS, 0, 4);
            this.m_tblLayout.Controls.Add(this.m_grpOpportunity, 0, 3);
            this.m_tblLayout.Controls.Add(this.m_grpTask, 0, 2);
            this.m_tblLayout.Controls.Add(this.m_grpScan, 0, 1);
            this.m_tblLayout.Controls.Add(this.m_grpEmail, 0, 0);
            this.m_tblLayout.Location = new System.Drawing.Point(16, 56);
            this.m_tblLayout.Name = "m_tblLayout";
            this.m_tblLayout.RowCount = 5;
            this.m_tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tblLayout.Size = new System.Drawing.Size(507, 479);
            this.m_tblLayout.TabIndex = 35;
            // 
            // CtrlNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_tblLayout);
            this.Controls.Add(this.m_lblDescription);
            this.Name = "CtrlNotification";
            this.Size = new System.Drawing.Size(534, 553);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblDescription, 0);
            this.Controls.SetChildIndex(this.m_tblLayout, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).EndInit();
            this.m_grpEmail.ResumeLayout(false);
            this.m_grpEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnEmailMaxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEmailNotificationOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpScan)).EndInit();
            this.m_grpScan.ResumeLayout(false);
            this.m_grpScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnScanMaxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkScanNotificationOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpTask)).EndInit();
            this.m_grpTask.ResumeLayout(false);
            this.m_grpTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnTaskMaxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkTaskNotificationOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpOpportunity)).EndInit();
            this.m_grpOpportunity.ResumeLayout(false);
            this.m_grpOpportunity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnOppMaxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkOppNotificationOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpSMS)).EndInit();
            this.m_grpSMS.ResumeLayout(false);
            this.m_grpSMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnSMSMaxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkSMSNotificationOn.Properties)).EndInit();
            this.m_tblLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
