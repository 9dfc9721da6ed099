/*
 * Builds the telephony preference page, which binds config gain values and device names to sliders
 * and checked lists and writes them back. The base class drives the cycle: LoadControls fills the
 * controls from PELDEBEX.Client.Config.Telephony, and SaveChanges reads them back, persists them
 * and notifies the Main module. Gains travel as fractions in config and as whole percents on the
 * sliders. Each device list acts as a single choice because its ItemCheck handler unchecks the
 * other rows. Visible captions are refreshed from LanguageService at construction and again
 * whenever the language changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.DirectSound;
using PELDEBEX.Client.Config;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Preference page for telephony: microphone and speaker choice, gain for each, and the
	/// incoming-call options. Values are read from and written to PELDEBEX.Client.Config.Telephony.
	/// </summary>
	public class CtrlTelephony : BasePreference
	{
		#region Designer Code
		private System.ComponentModel.Container components = null;
		private DevExpress.XtraEditors.LabelControl labelRecordingDevice;
		private DevExpress.XtraEditors.LabelControl labelPlaybackDevice;
		private DevExpress.XtraEditors.CheckEdit checkMonitorInCom;
		private System.Windows.Forms.GroupBox gbSpeaker;
		private System.Windows.Forms.GroupBox gbMicrophone;
		private DevExpress.XtraEditors.LabelControl labelMicPercent;
		private DevExpress.XtraEditors.LabelControl labelSpkPercent;
		/// <summary>
		/// Despite the combo name, this is a checked list; comboBoxRecordDevice_ItemCheck keeps at
		/// most one row checked, and that row is the saved recording device.
		/// </summary>
		private DevExpress.XtraEditors.CheckedListBoxControl comboBoxRecordDevice;
		private DevExpress.XtraEditors.CheckedListBoxControl comboBoxPlaybackDevice;
		private DevExpress.XtraEditors.TrackBarControl micTrackBarControl;
		private DevExpress.XtraEditors.TrackBarControl spkTrackBarControl;
		private DevExpress.XtraEditors.CheckEdit checkIncomCallNotify;
		private System.Windows.Forms.GroupBox groupBox1;
		#endregion
		
		#region Constructor
		public CtrlTelephony()
		{
			// Must run first, because the next two steps read and subscribe to controls that only
			// exist after it.
			InitializeComponent();
			InitializeResource();
			RegisterLanguageSupport();
		}
		#endregion
		
		#region Overrides
		public override PreferenceType PreferenceType
		{
			get { return PreferenceType.Telephony; }
		}
		#endregion

		#region Private  methods
		private void InitializeResource()
		{
			LanguageChanged();
		}

		private void RegisterLanguageSupport()
		{
			// event handling
			micTrackBarControl.EditValueChanged += new System.EventHandler(micTrackBarControl_EditValueChanged);
			spkTrackBarControl.EditValueChanged += new System.EventHandler(spkTrackBarControl_EditValueChanged);

			// The service holds a reference to this control through this handler, so Dispose must
			// remove it.
			LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageChanged);
		}

		void LanguageChanged(object sender, string cultureName)
		{
            // The event may be raised off the UI thread; BeginInvoke queues the caption update
            // onto the control's thread instead of touching controls directly.
            if (this.InvokeRequired) this.BeginInvoke(new Action(LanguageChanged));
            else LanguageChanged();
		}

		void LanguageChanged()
		{
            // With the service disabled, the designer captions stay as they are.
            if (!LanguageService.Enabled)
                return;
            this.gbMicrophone.Text = LanguageService.GetString("PREF_RECORDING");
			this.labelRecordingDevice.Text = LanguageService.GetString("PREF_RECORD_DEVICE");
			this.gbSpeaker.Text = LanguageService.GetString("PREF_PLAY_BACK");
			this.labelPlaybackDevice.Text = LanguageService.GetString("PREF_PLAY_DEVICE");
            groupBox1.Text = LanguageService.GetString("PREF_SCREEN_OPTIONS");
            checkMonitorInCom.Properties.Caption = LanguageService.GetString("PREF_SCREEN_PROMPT");
            checkIncomCallNotify.Properties.Caption = LanguageService.GetString("PREF_SHOW_SCREEN");
		}
		#endregion
		
		#region Clean up
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
                // A new delegate over the same target and method compares equal, so this removes
                // the handler added in RegisterLanguageSupport.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageChanged);

				if (components != null)  components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region Settings
		protected override void LoadControls()
		{
			checkMonitorInCom.Checked = PELDEBEX.Client.Config.Telephony.MonitorIncomingCall;
			checkIncomCallNotify.Checked = PELDEBEX.Client.Config.Telephony.IncomingCallNotification;

            // Gains are stored as fractions and shown as percent on a 0..300 slider, so a stored
            // 1.25 shows as 125. Rounded, so a stored 0.39f comes back as 39, not 38.
            int micGainLevel = (int)Math.Round(100d * PELDEBEX.Client.Config.Telephony.MicGainLevel);
            this.micTrackBarControl.Value = micGainLevel;
			int speakerGainLevel = (int)Math.Round(100d * PELDEBEX.Client.Config.Telephony.SpeakerGainLevel);
            this.spkTrackBarControl.Value = speakerGainLevel;

            // Show gain control text
            micTrackBarControl_EditValueChanged(this, null);
            spkTrackBarControl_EditValueChanged(this, null);

            // Speakers are loaded before microphones, but the two lists are independent. Neither
            // list is cleared here before its items are added.
            this.LoadSpeakers();
            this.LoadMicrophones();
		}

		protected override bool SaveChanges()
		{
			PELDEBEX.Client.Config.Telephony.MonitorIncomingCall = checkMonitorInCom.Checked;
			PELDEBEX.Client.Config.Telephony.IncomingCallNotification = checkIncomCallNotify.Checked;

            // Reverses the load scaling: a slider at 125 is saved as 1.25f.
            PELDEBEX.Client.Config.Telephony.MicGainLevel = (float)(Convert.ToDouble(micTrackBarControl.Value) / 100);
            PELDEBEX.Client.Config.Telephony.SpeakerGainLevel = (float)(Convert.ToDouble(spkTrackBarControl.Value) / 100);

            // A disabled list means no devices were found at load, so the stored device name is
            // left as it was rather than being cleared.
            if (comboBoxRecordDevice.Enabled)
            {
                // Exactly one checked row is saved by its text. With none checked, the stored
                // device becomes an empty string, which the load code treats as having no current
                // device.
                if (comboBoxRecordDevice.CheckedItems != null && comboBoxRecordDevice.CheckedItems.Count == 1)
                {
                    PELDEBEX.Client.Config.Telephony.RecordingDevice = comboBoxRecordDevice.CheckedItems[0].ToString();
                }
                else
                {
                    PELDEBEX.Client.Config.Telephony.RecordingDevice = string.Empty;
                }
            }
            
            if (comboBoxPlaybackDevice.Enabled)
            {
                if (comboBoxPlaybackDevice.CheckedItems != null && comboBoxPlaybackDevice.CheckedItems.Count == 1)
                {
                    PELDEBEX.Client.Config.Telephony.PlaybackDevice = comboBoxPlaybackDevice.CheckedItems[0].ToString();
                }
                else
                    PELDEBEX.Client.Config.Telephony.PlaybackDevice = string.Empty;
            }
            
			// Writes the values assigned above to persistent storage before anyone is notified.
			Telephony.InstanceOf().SaveConfig();

            // The PreferenceChanged action is raised only when the Main module's entry reports a
            // nonzero item count.
            if (Framework.ModuleInfoCollection.InstanceOf()["Main"].NumItems != 0)
            {
 
                Actions.PerformAction("Main", Constants.PreferenceChanged, this, null);
             
            }
            // Always reports success; failures in the calls above are not caught here.
            return true;
		}
        
		#endregion

		#region
        private void spkTrackBarControl_EditValueChanged(object sender, EventArgs e)
        {
            // Shows the raw slider value with a percent sign, such as "125%" for a gain of 1.25.
            this.labelSpkPercent.Text = string.Format(@"{0}%", this.spkTrackBarControl.Value);
        }
        private void micTrackBarControl_EditValueChanged(object sender, EventArgs e)
        {
            this.labelMicPercent.Text = string.Format(@"{0}%", this.micTrackBarControl.Value);
        }
		#endregion

        private void LoadSpeakers()
        {
            // An empty or null result disables the list, which also stops SaveChanges from
            // touching PlaybackDevice.
            IList<string> speakers = AudioPlayback.getPlaybackDevices();
            if (speakers == null || speakers.Count == 0)
            {
                this.comboBoxPlaybackDevice.Enabled = false;
                return;
            }

            string currentSpeaker;
            if (!string.IsNullOrEmpty(PELDEBEX.Client.Config.Telephony.PlaybackDevice))
                currentSpeaker = PELDEBEX.Client.Config.Telephony.PlaybackDevice;
            else
                currentSpeaker = "";
            foreach (string item in speakers)
            {
                // An exact, case-sensitive match against the stored name. If the stored device is
                // no longer present, no row starts checked.
                bool isChecked = currentSpeaker.Equals(item);
                this.comboBoxPlaybackDevice.Items.Add(item, isChecked);
            }
            // This only moves the selection to the first row, which is the alphabetically first
            // because the list sorts ascending. It does not check that row.
            this.comboBoxPlaybackDevice.SelectedIndex = 0;
        }

        private void LoadMicrophones()
        {
            // Same flow as LoadSpeakers, applied to capture devices and RecordingDevice.
            IList<string> microphones = PELDEBEX.Library.DirectSound.AudioCapture.GetCaptureDevices();
            if (microphones == null || microphones.Count == 0)
            {
                this.comboBoxRecordDevice.Enabled = false;
                return;
            }

            string currentMicrophone;
            if (!string.IsNullOrEmpty(PELDEBEX.Client.Config.Telephony.RecordingDevice))
                currentMicrophone = PELDEBEX.Client.Config.Telephony.RecordingDevice;
            else
                currentMicrophone = "";
            foreach (string item in microphones)
            {
                bool isChecked = currentMicrophone.Equals(item);
                this.comboBoxRecordDevice.Items.Add(item, isChecked);
            }
            this.comboBoxRecordDevice.SelectedIndex = 0;
        }

        private void comboBoxRecordDevice_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Only a row becoming checked triggers the sweep. The unchecking calls it makes arrive
            // with a non-Checked state and do nothing, so the handler does not recurse.
            if (e.State == CheckState.Checked)
            {
                for (int index = 0; index < this.comboBoxRecordDevice.Items.Count; ++index)
                {
                    // Skips the row being checked, so every other row ends unchecked and
                    // SaveChanges sees at most one checked item.
                    if (e.Index != index)
                        this.comboBoxRecordDevice.SetItemChecked(index, false);
                }
            }
        }

        private void comboBoxSpeaker_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Same single-choice rule as comboBoxRecordDevice_ItemCheck, applied to the playback
            // list.
            if (e.State == CheckState.Checked)
            {
                for (int index = 0; index < this.comboBoxPlaybackDevice.Items.Count; ++index)
                {
                    if (e.Index != index)
                        this.comboBoxPlaybackDevice.SetItemChecked(index, false);
                }
            }
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.checkMonitorInCom = new DevExpress.XtraEditors.CheckEdit();
            this.labelMicPercent = new DevExpress.XtraEditors.LabelControl();
            this.labelRecordingDevice = new DevExpress.XtraEditors.LabelControl();
            this.labelSpkPercent = new DevExpress.XtraEditors.LabelControl();
            this.labelPlaybackDevice = new DevExpress.XtraEditors.LabelControl();
            this.micTrackBarControl = new DevExpress.XtraEditors.TrackBarControl();
            this.spkTrackBarControl = new DevExpress.XtraEditors.TrackBarControl();
            this.comboBoxRecordDevice = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.comboBoxPlaybackDevice = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.gbMicrophone = new System.Windows.Forms.GroupBox();
            this.gbSpeaker = new System.Windows.Forms.GroupBox();
            this.checkIncomCallNotify = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.checkMonitorInCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.micTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.micTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spkTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spkTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRecordDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPlaybackDevice)).BeginInit();
            this.gbMicrophone.SuspendLayout();
            this.gbSpeaker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkIncomCallNotify.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkMonitorInCom
            // 
            this.checkMonitorInCom.Location = new System.Drawing.Point(24, 25);
            this.checkMonitorInCom.Name = "chkPlayBack";
            this.checkMonitorInCom.Properties.Caption = "Play a \"WAV\" file when other party don\'t linked";
            this.checkMonitorInCom.Size = new System.Drawing.Size(429, 19);
            this.checkMonitorInCom.TabIndex = 2;
            // 
            // labelMicPercent
            // 
            this.labelMicPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelMicPercent.Location = new System.Drawing.Point(168, 103);
            this.labelMicPercent.Name = "labelMicSensitivity";
            this.labelMicPercent.Size = new System.Drawing.Size(29, 13);
            this.labelMicPercent.TabIndex = 20;
            this.labelMicPercent.Text = "0%";
            // 
            // labelRecordingDevice
            // 
            this.labelRecordingDevice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelRecordingDevice.Location = new System.Drawing.Point(24, 103);
            this.labelRecordingDevice.Name = "labelRecordingDevice";
            this.labelRecordingDevice.Size = new System.Drawing.Size(138, 13);
            this.labelRecordingDevice.TabIndex = 18;
            this.labelRecordingDevice.Text = "labelMicrophoneSelect";
            // 
            // labelSpkPercent
            // 
            this.labelSpkPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelSpkPercent.Location = new System.Drawing.Point(168, 97);
            this.labelSpkPercent.Name = "labelSpeakerSensitivity";
            this.labelSpkPercent.Size = new System.Drawing.Size(29, 13);
            this.labelSpkPercent.TabIndex = 23;
            this.labelSpkPercent.Text = "0%";
            // 
            // labelPlaybackDevice
            // 
            this.labelPlaybackDevice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelPlaybackDevice.Location = new System.Drawing.Point(24, 97);
            this.labelPlaybackDevice.Name = "labelPlaybackDevice";
            this.labelPlaybackDevice.Size = new System.Drawing.Size(138, 13);
            this.labelPlaybackDevice.TabIndex = 21;
            this.labelPlaybackDevice.Text = "labelSpeakerSelect";
            // 
            // micTrackBarControl
            // 
            this.micTrackBarControl.EditValue = null;
            this.micTrackBarControl.Location = new System.Drawing.Point(24, 122);
            this.micTrackBarControl.Name = "micTrackBarControl";
            this.micTrackBarControl.Properties.AutoSize = false;
            this.micTrackBarControl.Properties.LargeChange = 100;
            this.micTrackBarControl.Properties.Maximum = 300;
            this.micTrackBarControl.Properties.SmallChange = 20;
            this.micTrackBarControl.Properties.TickFrequency = 20;
            this.micTrackBarControl.Size = new System.Drawing.Size(429, 27);
            this.micTrackBarControl.TabIndex = 8;
            // 
            // spkTrackBarControl
            // 
            this.spkTrackBarControl.EditValue = null;
            this.spkTrackBarControl.Location = new System.Drawing.Point(18, 116);
            this.spkTrackBarControl.Name = "spkTrackBarControl";
            this.spkTrackBarControl.Properties.AutoSize = false;
            this.spkTrackBarControl.Properties.LargeChange = 100;
            this.spkTrackBarControl.Properties.Maximum = 300;
            this.spkTrackBarControl.Properties.SmallChange = 20;
            this.spkTrackBarControl.Properties.TickFrequency = 20;
            this.spkTrackBarControl.Size = new System.Drawing.Size(435, 32);
            this.spkTrackBarControl.TabIndex = 26;
            // 
            // comboBoxRecordDevice
            // 
            this.comboBoxRecordDevice.CheckOnClick = true;
            this.comboBoxRecordDevice.Location = new System.Drawing.Point(24, 36);
            this.comboBoxRecordDevice.Name = "comboBoxRecordDevice";
            this.comboBoxRecordDevice.Size = new System.Drawing.Size(429, 57);
            this.comboBoxRecordDevice.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.comboBoxRecordDevice.TabIndex = 30;
            this.comboBoxRecordDevice.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.comboBoxRecordDevice_ItemCheck);
            // 
            // comboBoxPlaybackDevice
            // 
            this.comboBoxPlaybackDevice.CheckOnClick = true;
            this.comboBoxPlaybackDevice.Location = new System.Drawing.Point(24, 29);
            this.comboBoxPlaybackDevice.Name = "comboBoxPlaybackDevice";
            this.comboBoxPlaybackDevice.Size = new System.Drawing.Size(429, 57);
            this.comboBoxPlaybackDevice.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.comboBoxPlaybackDevice.TabIndex = 31;
            this.comboBoxPlaybackDevice.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.comboBoxSpeaker_ItemCheck);
            // 
            // gbMicrophone
            // 
            this.gbMicrophone.Controls.Add(this.micTrackBarControl);
            this.gbMicrophone.Controls.Add(this.labelMicPercent);
            this.gbMicrophone.Controls.Add(this.comboBoxRecordDevice);
            this.gbMicrophone.Controls.Add(this.labelRecordingDevice);
            this.gbMicrophone.Location = new System.Drawing.Point(16, 37);
            this.gbMicrophone.Name = "gbMicrophone";
            this.gbMicrophone.Size = new System.Drawing.Size(485, 169);
            this.gbMicrophone.TabIndex = 32;
            this.gbMicrophone.TabStop = false;
            this.gbMicrophone.Text = "Microphone";
            // 
            // gbSpeaker
            // 
            this.gbSpeaker.Controls.Add(this.spkTrackBarControl);
            this.gbSpeaker.Controls.Add(this.labelSpkPercent);
            this.gbSpeaker.Controls.Add(this.comboBoxPlaybackDevice);
            this.gbSpeaker.Controls.Add(this.labelPlaybackDevice);
            this.gbSpeaker.Location = new System.Drawing.Point(16, 222);
            this.gbSpeaker.Name = "gbSpeaker";
            this.gbSpeaker.Size = new System.Drawing.Size(485, 169);
            this.gbSpeaker.TabIndex = 33;
            this.gbSpeaker.TabStop = false;
            this.gbSpeaker.Text = "Speaker";
            // 
            // checkIncomCallNotify
            // 
            this.checkIncomCallNotify.Location = new System.Drawing.Point(22, 50);
            this.checkIncomCallNotify.Name = "checkChangeWait";
            this.checkIncomCallNotify.Properties.Caption = "Display prompt screen when link outgoing call";
            this.checkIncomCallNotify.Size = new System.Drawing.Size(431, 19);
            this.checkIncomCallNotify.TabIndex = 35;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkMonitorInCom);
            this.groupBox1.Controls.Add(this.checkIncomCallNotify);
            this.groupBox1.Location = new System.Drawing.Point(16, 408);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 82);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Other Option";
            // 
            // CtrlTelephony
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbSpeaker);
            this.Controls.Add(this.gbMicrophone);
            this.Name = "CtrlTelephony";
            this.Controls.SetChildIndex(this.gbMicrophone, 0);
            this.Controls.SetChildIndex(this.gbSpeaker, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkMonitorInCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.micTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.micTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spkTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spkTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRecordDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPlaybackDevice)).EndInit();
            this.gbMicrophone.ResumeLayout(false);
            this.gbMicrophone.PerformLayout();
            this.gbSpeaker.ResumeLayout(false);
            this.gbSpeaker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkIncomCallNotify.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
