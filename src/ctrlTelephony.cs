/*
 * Preference page for telephony audio and incoming-call options, kept in the Telephony settings.
 * LoadControls copies the stored flags, gain levels and device names into checkboxes, percent
 * sliders and checked device lists. SaveChanges writes them back, persists the config and asks the
 * line manager module to reload. The constructor builds the controls, applies translated captions
 * and wires the slider and language events, and Dispose detaches the language handler again. The
 * two device lists act as single-choice lists because each ItemCheck handler unchecks every other
 * row.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.DirectSound;

#endregion

namespace PELDEBEX.Client.Main.Preference
{
    public class ctrlTelephony : BasePreference
    {
        public ctrlTelephony()
        {
            InitializeComponent();
            InitControls();
            InitEvents();
        }

        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.Telephony; }
        }


        private void InitControls()
        {
            ChangeUiLanguage();
        }

        private void InitEvents()
        {
            // Each slider change rewrites its percent label. The language handler attached here
            // must be detached in Dispose.
            m_rangeMic.EditValueChanged += m_rangeMic_EditValueChanged;
            m_rangeSpeaker.EditValueChanged += m_rangeSpeaker_EditValueChanged;
            LanguageService.OnLanguageChanged += LanguageService_OnLanguageChanged;
        }

        /// <summary>
        /// Loads the user's preferences
        /// </summary>
        protected override void LoadControls()
        {
            m_chkMonitorIncomingCall.Checked = Telephony.MonitorIncomingCall;
            m_chkIncomingCallNotification.Checked = Telephony.IncomingCallNotification;
            // Gain is stored as a fraction, and the slider shows percent from 0 to 300. For
            // example, 1.25 shows as 125, and a stored 0.39f is rounded back to 39.
            var micLevel = (int) Math.Round(100d*Telephony.MicGainLevel);
            m_rangeMic.Value = micLevel;
            int speakerLevel = (int) Math.Round(100d*Telephony.SpeakerGainLevel);
            m_rangeSpeaker.Value = speakerLevel;
            // Calls the label handlers directly so both percent labels match the loaded gains,
            // without depending on the assignments above raising a change event.
            m_rangeMic_EditValueChanged(this, null);
            m_rangeSpeaker_EditValueChanged(this, null);
            // A list with no devices is disabled here, and SaveChanges uses that state to leave
            // the stored device unchanged.
            LoadPlaybackDevices();
            LoadRecordingDevices();
        }

        /// <summary>
        /// Saves the users preferences.
        /// </summary>
        /// <returns>Returns true if successful otherwise false.</returns>
        protected override bool SaveChanges()
        {
            //Save the current preferences
            Telephony.MonitorIncomingCall = m_chkMonitorIncomingCall.Checked;
            Telephony.IncomingCallNotification = m_chkIncomingCallNotification.Checked;
            // Converts the slider percent back to a fraction: 125 becomes 1.25f and 0 becomes 0f.
            Telephony.MicGainLevel = (float) (Convert.ToDouble(m_rangeMic.Value)/100d);
            Telephony.SpeakerGainLevel = (float) (Convert.ToDouble(m_rangeSpeaker.Value)/100d);

            // Skipped when LoadRecordingDevices found no devices and disabled the list, so the
            // stored device is kept. Otherwise exactly one checked row is saved by its text, and
            // any other count clears the setting.
            if (m_lsbxRecordingDevices.Enabled)
            {
                if (m_lsbxRecordingDevices.CheckedItems != null && m_lsbxRecordingDevices.CheckedItems.Count == 1)
                {
                    Telephony.RecordingDevice = m_lsbxRecordingDevices.CheckedItems[0].ToString();
                }
                else
                {
                    Telephony.RecordingDevice = String.Empty;
                }
            }
            // The playback list follows the same rule.
            if (m_lstbxPlaybackDevices.Enabled)
            {
                if (m_lstbxPlaybackDevices.CheckedItems != null && m_lstbxPlaybackDevices.CheckedItems.Count == 1)
                {
                    Telephony.PlaybackDevice = m_lstbxPlaybackDevices.CheckedItems[0].ToString();
                }
                else
                    Telephony.PlaybackDevice = String.Empty;
            }
            // Persists only after every property above has been assigned, and before the reload
            // request below.
            Telephony.InstanceOf().SaveConfig();
            // The reload action is sent only when the line manager module's entry reports a
            // nonzero item count. The method returns true on every path that does not throw.
            if (ModuleInfoCollection.InstanceOf()["Phone.LineManager.Modules.LineManager"].NumItems != 0)
            {
                Actions.PerformAction("Phone.LineManager.Modules.LineManager",
                                      "Phone.LineManager.SupportedKeys.Reload", this, null);
            }


            return true;
        }

        private void m_rangeSpeaker_EditValueChanged(object sender, EventArgs e)
        {
            m_lblRangeSpeaker.Text = String.Format("{0}%", m_rangeSpeaker.Value);
        }

        private void m_rangeMic_EditValueChanged(object sender, EventArgs e)
        {
            m_lblRangeMic.Text = String.Format("{0}%", m_rangeMic.Value);
        }

        #region Language

        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may arrive off the UI thread. BeginInvoke queues the caption update onto
            // the control's thread without waiting for it.
            if (InvokeRequired) BeginInvoke(new Action(ChangeUiLanguage));
            else ChangeUiLanguage();
        }

        private void ChangeUiLanguage()
        {
            // With language support off, the designer's English captions stay in place.
            if (!LanguageService.Enabled) return; // Get out if you don't support languages

            m_grbxRecording.Text = LanguageService.GetString("Form.Main.Preference.ctrlTelephony.m_grbxRecording");
            lblMicGainLevel.Text = LanguageService.GetString("Form.Main.Preference.ctrlTelephony.lblMicGainLevel");
            m_grbxPlayback.Text = LanguageService.GetString("Form.Main.Preference.ctrlTelephony.m_grbxPlayback");
            lblSpeakerGainLevel.Text = LanguageService.GetString("Form.Main.Preference.ctrlTelephony.lblSpeakerGainLevel");
            m_grpIncomingCalls.Text =
                LanguageService.GetString("Form.Main.Preference.ctrlTelephony.m_grpIncomingCalls");
            m_chkMonitorIncomingCall.Properties.Caption =
                LanguageService.GetString("Form.Main.Preference.ctrlTelephony.m_chkMonitorIncomingCall");
            m_chkIncomingCallNotification.Properties.Caption =
                LanguageService.GetString("Form.Main.Preference.ctrlTelephony.m_chkIncomingCallNotification");
        }

        #endregion

        #region Cleanup

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching here stops the language service from calling into a disposed control
                // and releases its reference to this page.
                LanguageService.OnLanguageChanged -= LanguageService_OnLanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Load Audio Devices

        private void LoadPlaybackDevices()
        {
            IList<string> devices = AudioPlayback.getPlaybackDevices();
            if (devices == null || devices.Count == 0)
            {
                m_lstbxPlaybackDevices.Enabled = false;
                return;
            }

            string currentDevice;
            // An unset stored device is replaced by a non-null string so Equals below can be
            // called without a null check. The match is an exact, case-sensitive comparison of
            // device names.
            if (!String.IsNullOrEmpty(Telephony.PlaybackDevice))
                currentDevice = Telephony.PlaybackDevice;
            else
                currentDevice = "";
            bool isChecked;
            foreach (string device in devices)
            {
                isChecked = currentDevice.Equals(device);
                m_lstbxPlaybackDevices.Items.Add(device, isChecked);
            }
            // Highlights the first row without checking it. Because the list sorts ascending (set
            // in InitializeComponent), that row is the first device in sorted order.
            m_lstbxPlaybackDevices.SelectedIndex = 0;
        }

        private void LoadRecordingDevices()
        {
            IList<string> devices = AudioCapture.GetCaptureDevices();
            if (devices == null || devices.Count == 0)
            {
                m_lsbxRecordingDevices.Enabled = false;
                return;
            }

            string currentDevice;
            // Matches against the stored recording device the same way as for playback.
            if (!String.IsNullOrEmpty(Telephony.RecordingDevice))
                currentDevice = Telephony.RecordingDevice;
            else
                currentDevice = "";
            bool isChecked;
            foreach (string device in devices)
            {
                isChecked = currentDevice.Equals(device);
                m_lsbxRecordingDevices.Items.Add(device, isChecked);
            }
            m_lsbxRecordingDevices.SelectedIndex = 0;
        }

        private void m_lsbxRecordingDevices_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Checking a row unchecks every other row, leaving only the clicked one checked, which
            // SaveChanges needs in order to store a device. Any ItemCheck raised by those unchecks
            // carries an Unchecked state and falls through this test.
            if (e.State == CheckState.Checked)
            {
                for (int i = 0; i < m_lsbxRecordingDevices.Items.Count; i++)
                {
                    if (e.Index != i) m_lsbxRecordingDevices.SetItemChecked(i, false);
                }
            }
        }

        private void m_lstbxPlaybackDevices_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The playback list follows the same single-choice rule.
            if (e.State == CheckState.Checked)
            {
                for (int i = 0; i < m_lstbxPlaybackDevices.Items.Count; i++)
                {
                    if (e.Index != i) m_lstbxPlaybackDevices.SetItemChecked(i, false);
                }
            }
        }

        #endregion

        #region Component Designer generated code

        private DevExpress.XtraEditors.LabelControl lblMicGainLevel;
        private DevExpress.XtraEditors.LabelControl lblSpeakerGainLevel;
        private DevExpress.XtraEditors.CheckEdit m_chkMonitorIncomingCall;
        private System.Windows.Forms.GroupBox m_grbxPlayback;
        private System.Windows.Forms.GroupBox m_grbxRecording;
        private DevExpress.XtraEditors.LabelControl m_lblRangeMic;
        private DevExpress.XtraEditors.LabelControl m_lblRangeSpeaker;
        /// <summary>
        /// CheckOnClick is set, so a single click on a row toggles its check and triggers the
        /// ItemCheck handlers.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl m_lsbxRecordingDevices;
        private DevExpress.XtraEditors.CheckedListBoxControl m_lstbxPlaybackDevices;
        /// <summary>
        /// Both sliders run up to 300 with steps of 20 and 100. Gain is therefore edited in percent
        /// and scaled by 100 on load and save.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl m_rangeMic;
        private DevExpress.XtraEditors.TrackBarControl m_rangeSpeaker;
        private DevExpress.XtraEditors.CheckEdit m_chkIncomingCallNotification;
        private System.Windows.Forms.GroupBox m_grpIncomingCalls;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private readonly System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_chkMonitorIncomingCall = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblRangeMic = new DevExpress.XtraEditors.LabelControl();
            this.lblMicGainLevel = new DevExpress.XtraEditors.LabelControl();
            this.m_lblRangeSpeaker = new DevExpress.XtraEditors.LabelControl();
            this.lblSpeakerGainLevel = new DevExpress.XtraEditors.LabelControl();
            this.m_rangeMic = new DevExpress.XtraEditors.TrackBarControl();
            this.m_rangeSpeaker = new DevExpress.XtraEditors.TrackBarControl();
            this.m_lsbxRecordingDevices = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_lstbxPlaybackDevices = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_grbxRecording = new System.Windows.Forms.GroupBox();
            this.m_grbxPlayback = new System.Windows.Forms.GroupBox();
            this.m_chkIncomingCallNotification = new DevExpress.XtraEditors.CheckEdit();
            this.m_grpIncomingCalls = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize) (this.m_chkMonitorIncomingCall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeMic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeSpeaker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeSpeaker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_lsbxRecordingDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_lstbxPlaybackDevices)).BeginInit();
            this.m_grbxRecording.SuspendLayout();
            this.m_grbxPlayback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.m_chkIncomingCallNotification.Properties)).BeginInit();
            this.m_grpIncomingCalls.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_chkMonitorIncomingCall
            // 
            this.m_chkMonitorIncomingCall.Location = new System.Drawing.Point(16, 23);
            this.m_chkMonitorIncomingCall.Name = "m_chkMonitorIncomingCall";
            this.m_chkMonitorIncomingCall.Properties.Caption = "Show phone dialer for incoming calls";
            this.m_chkMonitorIncomingCall.Size = new System.Drawing.Size(263, 19);
            this.m_chkMonitorIncomingCall.TabIndex = 2;
            // 
            // m_lblRangeMic
            // 
            this.m_lblRangeMic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblRangeMic.Location = new System.Drawing.Point(186, 112);
            this.m_lblRangeMic.Name = "m_lblRangeMic";
            this.m_lblRangeMic.Size = new System.Drawing.Size(29, 13);
            this.m_lblRangeMic.TabIndex = 20;
            this.m_lblRangeMic.Text = "100%";
            // 
            // lblMicGainLevel
            // 
            this.lblMicGainLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMicGainLevel.Location = new System.Drawing.Point(42, 112);
            this.lblMicGainLevel.Name = "lblMicGainLevel";
            this.lblMicGainLevel.Size = new System.Drawing.Size(138, 13);
            this.lblMicGainLevel.TabIndex = 18;
            this.lblMicGainLevel.Text = "Microphone Gain:";
            // 
            // m_lblRangeSpeaker
            // 
            this.m_lblRangeSpeaker.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblRangeSpeaker.Location = new System.Drawing.Point(186, 278);
            this.m_lblRangeSpeaker.Name = "m_lblRangeSpeaker";
            this.m_lblRangeSpeaker.Size = new System.Drawing.Size(29, 13);
            this.m_lblRangeSpeaker.TabIndex = 23;
            this.m_lblRangeSpeaker.Text = "100%";
            // 
            // lblSpeakerGainLevel
            // 
            this.lblSpeakerGainLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSpeakerGainLevel.Location = new System.Drawing.Point(42, 278);
            this.lblSpeakerGainLevel.Name = "lblSpeakerGainLevel";
            this.lblSpeakerGainLevel.Size = new System.Drawing.Size(138, 13);
            this.lblSpeakerGainLevel.TabIndex = 21;
            this.lblSpeakerGainLevel.Text = "Speaker Gain Level:";
            // 
            // m_rangeMic
            // 
            this.m_rangeMic.EditValue = null;
            this.m_rangeMic.Location = new System.Drawing.Point(14, 105);
            this.m_rangeMic.Name = "m_rangeMic";
            this.m_rangeMic.Properties.AutoSize = false;
            this.m_rangeMic.Properties.LargeChange = 100;
            this.m_rangeMic.Properties.Maximum = 300;
            this.m_rangeMic.Properties.SmallChange = 20;
            this.m_rangeMic.Properties.TickFrequency = 20;
            this.m_rangeMic.Size = new System.Drawing.Size(302, 27);
            this.m_rangeMic.TabIndex = 8;
            // 
            // m_rangeSpeaker
            // 
            this.m_rangeSpeaker.EditValue = null;
            this.m_rangeSpeaker.Location = new System.Drawing.Point(14, 110);
            this.m_rangeSpeaker.Name = "m_rangeSpeaker";
            this.m_rangeSpeaker.Properties.AutoSize = false;
            this.m_rangeSpeaker.Properties.LargeChange = 100;
            this.m_rangeSpeaker.Properties.Maximum = 300;
            this.m_rangeSpeaker.Properties.SmallChange = 20;
            this.m_rangeSpeaker.Properties.TickFrequency = 20;
            this.m_rangeSpeaker.Size = new System.Drawing.Size(302, 32);
            this.m_rangeSpeaker.TabIndex = 26;
            // 
            // m_lsbxRecordingDevices
            // 
            this.m_lsbxRecordingDevices.CheckOnClick = true;
            this.m_lsbxRecordingDevices.Location = new System.Drawing.Point(14, 23);
            this.m_lsbxRecordingDevices.Name = "m_lsbxRecordingDevices";
            this.m_lsbxRecordingDevices.Size = new System.Drawing.Size(302, 57);
            this.m_lsbxRecordingDevices.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.m_lsbxRecordingDevices.TabIndex = 30;
            this.m_lsbxRecordingDevices.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_lsbxRecordingDevices_ItemCheck);
            // 
            // m_lstbxPlaybackDevices
            // 
            this.m_lstbxPlaybackDevices.CheckOnClick = true;
            this.m_lstbxPlaybackDevices.Location = new System.Drawing.Point(14, 28);
            this.m_lstbxPlaybackDevices.Name = "m_lstbxPlaybackDevices";
            this.m_lstbxPlaybackDevices.Size = new System.Drawing.Size(302, 57);
            this.m_lstbxPlaybackDevices.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.m_lstbxPlaybackDevices.TabIndex = 31;
            this.m_lstbxPlaybackDevices.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_lstbxPlaybackDevices_ItemCheck);
            // 
            // m_grbxRecording
            // 
            this.m_grbxRecording.Controls.Add(this.m_rangeMic);
            this.m_grbxRecording.Controls.Add(this.m_lsbxRecordingDevices);
            this.m_grbxRecording.Location = new System.Drawing.Point(28, 13);
            this.m_grbxRecording.Name = "m_grbxRecording";
            this.m_grbxRecording.Size = new System.Drawing.Size(333, 141);
            this.m_grbxRecording.TabIndex = 32;
            this.m_grbxRecording.TabStop = false;
            this.m_grbxRecording.Text = "Phone recording device";
            // 
            // m_grbxPlayback
            // 
            this.m_grbxPlayback.Controls.Add(this.m_rangeSpeaker);
            this.m_grbxPlayback.Controls.Add(this.m_lstbxPlaybackDevices);
            this.m_grbxPlayback.Location = new System.Drawing.Point(28, 167);
            this.m_grbxPlayback.Name = "m_grbxPlayback";
            this.m_grbxPlayback.Size = new System.Drawing.Size(333, 147);
            this.m_grbxPlayback.TabIndex = 33;
            this.m_grbxPlayback.TabStop = false;
            this.m_grbxPlayback.Text = "Phone playback device";
            // 
            // m_chkIncomingCallNotification
            // 
            this.m_chkIncomingCallNotification.Location = new System.Drawing.Point(16, 48);
            this.m_chkIncomingCallNotification.Name = "m_chkIncomingCallNotification";
            this.m_chkIncomingCallNotification.Properties.Caption = "Show taskbar notification for incoming calls";
            this.m_chkIncomingCallNotification.Size = new System.Drawing.Size(263, 19);
            this.m_chkIncomingCallNotification.TabIndex = 35;
            // 
            // m_grpIncomingCalls
            // 
            this.m_grpIncomingCalls.Controls.Add(this.m_chkMonitorIncomingCall);
            this.m_grpIncomingCalls.Controls.Add(this.m_chkIncomingCallNotification);
            this.m_grpIncomingCalls.Location = new System.Drawing.Point(28, 327);
            this.m_grpIncomingCalls.Name = "m_grpIncomingCalls";
            this.m_grpIncomingCalls.Size = new System.Drawing.Size(333, 89);
            this.m_grpIncomingCalls.TabIndex = 36;
            this.m_grpIncomingCalls.TabStop = false;
            this.m_grpIncomingCalls.Text = "Incoming call settings";
            // 
            // ctrlTelephony
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.m_grpIncomingCalls);
            this.Controls.Add(this.m_lblRangeMic);
            this.Controls.Add(this.lblMicGainLevel);
            this.Controls.Add(this.m_lblRangeSpeaker);
            this.Controls.Add(this.lblSpeakerGainLevel);
            this.Controls.Add(this.m_grbxPlayback);
            this.Controls.Add(this.m_grbxRecording);
            this.Name = "ctrlTelephony";
            this.Size = new System.Drawing.Size(490, 534);
            ((System.ComponentModel.ISupportInitialize) (this.m_chkMonitorIncomingCall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeMic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeSpeaker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_rangeSpeaker)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_lsbxRecordingDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.m_lstbxPlaybackDevices)).EndInit();
            this.m_grbxRecording.ResumeLayout(false);
            this.m_grbxRecording.PerformLayout();
            this.m_grbxPlayback.ResumeLayout(false);
            this.m_grbxPlayback.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.m_chkIncomingCallNotification.Properties)).EndInit();
            this.m_grpIncomingCalls.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
