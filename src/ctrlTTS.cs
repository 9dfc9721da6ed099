/*
 * Preference page that edits two text-to-speech hot keys, Play/Pause and Stop, each as Ctrl, Shift
 * and Alt check boxes plus a key chosen from a drop-down whose text cannot be typed. LoadControls
 * fills both drop-downs from the Client.Config.TTS key codes, then decodes the stored PlayKeys and
 * StopKeys arrays into the check boxes and drop-downs. SaveChanges encodes the controls back into
 * those arrays and calls SaveConfig. In each array the literal strings Ctrl, Shift and Alt mark
 * modifiers and any other entry names the key. Captions are translated at construction and again
 * on each language change.
 */
namespace PELDEBEX.Client.Main.Preference
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Collections;
    using System.Drawing;

    public class ctrlTTS : BasePreference
    {
        private ComboBoxEdit m_cboPlay;
        private ComboBoxEdit m_cboStop;
        private CheckEdit m_chkAltPlay;
        private CheckEdit m_chkAltStop;
        private CheckEdit m_chkCtrlPlay;
        private CheckEdit m_chkCtrlStop;
        private CheckEdit m_chkShiftPlay;
        private CheckEdit m_chkShiftStop;
        private System.ComponentModel.Container components = null;
        private LabelControl lblPlus1;
        private LabelControl lblPlus2;
        private LabelControl lblPlus3;
        private LabelControl lblPlus4;
        private LabelControl lblPlus5;
        private LabelControl lblPlus6;
        private LabelControl m_lblAlt;
        private LabelControl m_lblCtrl;
        private LabelControl m_lblInfo;
        private LabelControl m_lblPlay;
        private LabelControl m_lblShift;
        private LabelControl m_lblStop;

        /// <summary>
        /// Controls must exist before changeUILanguage sets their text, so InitializeComponent
        /// comes first.
        /// </summary>
        public ctrlTTS()
        {
            this.InitializeComponent();
            this.initControls();
            this.initEvents();
        }

        /// <summary>
        /// Only the info, Play and Stop labels are translated; the Ctrl, Shift and Alt captions
        /// stay as set in InitializeComponent.
        /// </summary>
        private void changeUILanguage()
        {
            if (Language.LanguageService.Enabled)
            {
                this.m_lblInfo.Text = Language.LanguageService.GetString("Form.Main.Preference.ctrlTTS.label1");
                this.m_lblPlay.Text = Language.LanguageService.GetString("Form.Main.Preference.ctrlTTS.lblPlay");
                this.m_lblStop.Text = Language.LanguageService.GetString("Form.Main.Preference.ctrlTTS.lblStop");
            }
        }
                        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing from the type-level event stops it from keeping this disposed page
                // reachable and from calling changeUILanguage on it.
                Language.LanguageService.OnLanguageChanged -= new Language.LanguageChangedDlg(this.LanguageService_OnLanguageChanged);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void initControls()
        {
            this.changeUILanguage();
        }

        private void initEvents()
        {
            Client.Language.LanguageService.OnLanguageChanged += new Client.Language.LanguageChangedDlg(this.LanguageService_OnLanguageChanged);
        }

        private void InitializeComponent()
        {
            this.m_cboStop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cboPlay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPlus6 = new DevExpress.XtraEditors.LabelControl();
            this.lblPlus5 = new DevExpress.XtraEditors.LabelControl();
            this.lblPlus4 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkAltStop = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkShiftStop = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkCtrlStop = new DevExpress.XtraEditors.CheckEdit();
            this.lblPlus3 = new DevExpress.XtraEditors.LabelControl();
            this.lblPlus2 = new DevExpress.XtraEditors.LabelControl();
            this.lblPlus1 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkAltPlay = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkShiftPlay = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkCtrlPlay = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblAlt = new DevExpress.XtraEditors.LabelControl();
            this.m_lblShift = new DevExpress.XtraEditors.LabelControl();
            this.m_lblCtrl = new DevExpress.XtraEditors.LabelControl();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_lblPlay = new DevExpress.XtraEditors.LabelControl();
            this.m_lblStop = new DevExpress.XtraEditors.LabelControl();
            this.m_cboStop.Properties.BeginInit();
            this.m_cboPlay.Properties.BeginInit();
            this.m_chkAltStop.Properties.BeginInit();
            this.m_chkShiftStop.Properties.BeginInit();
            this.m_chkCtrlStop.Properties.BeginInit();
            this.m_chkAltPlay.Properties.BeginInit();
            this.m_chkShiftPlay.Properties.BeginInit();
            this.m_chkCtrlPlay.Properties.BeginInit();
            base.SuspendLayout();
            this.m_cboStop.EditValue = "";
            this.m_cboStop.Location = new Point(0x13b, 0xa3);
            this.m_cboStop.Name = "m_cboStop";
            this.m_cboStop.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.m_cboStop.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.m_cboStop.Size = new Size(0x5e, 20);
            this.m_cboStop.TabIndex = 0x14;
            this.m_cboPlay.EditValue = "";
            this.m_cboPlay.Location = new Point(0x13b, 0x7b);
            this.m_cboPlay.Name = "m_cboPlay";
            this.m_cboPlay.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.m_cboPlay.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.m_cboPlay.Size = new Size(0x5e, 20);
            this.m_cboPlay.TabIndex = 0x13;
            this.lblPlus6.Location = new Point(0x126, 0xa6);
            this.lblPlus6.Name = "lblPlus6";
            this.lblPlus6.Size = new Size(8, 13);
            this.lblPlus6.TabIndex = 0x11;
            this.lblPlus6.Text = "+";
            this.lblPlus5.Location = new Point(0xf3, 0xa6);
            this.lblPlus5.Name = "lblPlus5";
            this.lblPlus5.Size = new Size(8, 13);
            this.lblPlus5.TabIndex = 0x10;
            this.lblPlus5.Text = "+";
            this.lblPlus4.Location = new Point(0xc7, 0xa6);
            this.lblPlus4.Name = "lblPlus4";
            this.lblPlus4.Size = new Size(8, 13);
            this.lblPlus4.TabIndex = 15;
            this.lblPlus4.Text = "+";
            this.m_chkAltStop.Location = new Point(0x10b, 0xa3);
            this.m_chkAltStop.Name = "m_chkAltStop";
            this.m_chkAltStop.Properties.Caption = "";
            this.m_chkAltStop.Size = new Size(0x10, 0x13);
            this.m_chkAltStop.TabIndex = 14;
            this.m_chkShiftStop.Location = new Point(0xdb, 0xa3);
            this.m_chkShiftStop.Name = "m_chkShiftStop";
            this.m_chkShiftStop.Properties.Caption = "";
            this.m_chkShiftStop.Size = new Size(0x10, 0x13);
            this.m_chkShiftStop.TabIndex = 13;
            this.m_chkCtrlStop.Location = new Point(0xaf, 0xa3);
            this.m_chkCtrlStop.Name = "m_chkCtrlStop";
            this.m_chkCtrlStop.Properties.Caption = "";
            this.m_chkCtrlStop.Size = new Size(0x10, 0x13);
            this.m_chkCtrlStop.TabIndex = 12;
            this.lblPlus3.Location = new Point(0x126, 0x7f);
            this.lblPlus3.Name = "lblPlus3";
            this.lblPlus3.Size = new Size(8, 13);
            this.lblPlus3.TabIndex = 9;
            this.lblPlus3.Text = "+";
            this.lblPlus2.Location = new Point(0xf6, 0x7f);
            this.lblPlus2.Name = "lblPlus2";
            this.lblPlus2.Size = new Size(8, 13);
            this.lblPlus2.TabIndex = 8;
            this.lblPlus2.Text = "+";
            this.lblPlus1.Location = new Point(0xc7, 0x7e);
            this.lblPlus1.Name = "lblPlus1";
            this.lblPlus1.Size = new Size(8, 13);
            this.lblPlus1.TabIndex = 7;
            this.lblPlus1.Text = "+";
            this.m_chkAltPlay.Location = new Point(0x10b, 0x7b);
            this.m_chkAltPlay.Name = "m_chkAltPlay";
            this.m_chkAltPlay.Properties.Caption = "";
            this.m_chkAltPlay.Size = new Size(0x10, 0x13);
            this.m_chkAltPlay.TabIndex = 6;
            this.m_chkShiftPlay.Location = new Point(0xdb, 0x7b);
            this.m_chkShiftPlay.Name = "m_chkShiftPlay";
            this.m_chkShiftPlay.Properties.Caption = "";
            this.m_chkShiftPlay.Size = new Size(0x12, 0x13);
            this.m_chkShiftPlay.TabIndex = 5;
            this.m_chkCtrlPlay.Location = new Point(0xaf, 0x7b);
            this.m_chkCtrlPlay.Name = "m_chkCtrlPlay";
            this.m_chkCtrlPlay.Properties.Caption = "";
            this.m_chkCtrlPlay.Size = new Size(0x10, 0x13);
            this.m_chkCtrlPlay.TabIndex = 4;
            this.m_lblAlt.Location = new Point(270, 0x5e);
            this.m_lblAlt.Name = "m_lblAlt";
            this.m_lblAlt.Size = new Size(13, 13);
            this.m_lblAlt.TabIndex = 3;
            this.m_lblAlt.Text = "Alt";
            this.m_lblShift.Location = new Point(0xd9, 0x5e);
            this.m_lblShift.Name = "m_lblShift";
            this.m_lblShift.Size = new Size(0x16, 13);
            this.m_lblShift.TabIndex = 2;
            this.m_lblShift.Text = "Shift";
            this.m_lblCtrl.Location = new Point(0xb0, 0x5e);
            this.m_lblCtrl.Name = "m_lblCtrl";
            this.m_lblCtrl.Size = new Size(0x11, 13);
            this.m_lblCtrl.TabIndex = 1;
            this.m_lblCtrl.Text = "Ctrl";
            this.m_lblInfo.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new Point(0x10, 0x10);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new Size(0x1c6, 13);
            this.m_lblInfo.TabIndex = 0x16;
            this.m_lblInfo.Text = "Hot key settings:";
            this.m_lblPlay.Appearance.Options.UseTextOptions = true;
            this.m_lblPlay.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.m_lblPlay.AutoSizeMode = LabelAutoSizeMode.None;
            this.m_lblPlay.Location = new Point(0x10, 0x7f);
            this.m_lblPlay.Name = "m_lblPlay";
            this.m_lblPlay.Size = new Size(0x87, 13);
            this.m_lblPlay.TabIndex = 0x17;
            this.m_lblPlay.Text = "Play / Pause:";
            this.m_lblStop.Appearance.Options.UseTextOptions = true;
            this.m_lblStop.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.m_lblStop.AutoSizeMode = LabelAutoSizeMode.None;
            this.m_lblStop.Location = new Point(0x10, 0xa6);
            this.m_lblStop.Name = "m_lblStop";
            this.m_lblStop.Size = new Size(0x87, 13);
            this.m_lblStop.TabIndex = 0x18;
            this.m_lblStop.Text = "Stop:";
            base.Controls.Add(this.m_lblStop);
            base.Controls.Add(this.m_lblPlay);
            base.Controls.Add(this.m_lblInfo);
            base.Controls.Add(this.m_chkShiftPlay);
            base.Controls.Add(this.m_chkShiftStop);
            base.Controls.Add(this.m_cboStop);
            base.Controls.Add(this.m_cboPlay);
            base.Controls.Add(this.m_lblCtrl);
            base.Controls.Add(this.lblPlus6);
            base.Controls.Add(this.lblPlus5);
            base.Controls.Add(this.m_lblShift);
            base.Controls.Add(this.lblPlus4);
            base.Controls.Add(this.m_lblAlt);
            base.Controls.Add(this.m_chkAltStop);
            base.Controls.Add(this.m_chkCtrlPlay);
            base.Controls.Add(this.m_chkCtrlStop);
            base.Controls.Add(this.m_chkAltPlay);
            base.Controls.Add(this.lblPlus1);
            base.Controls.Add(this.lblPlus3);
            base.Controls.Add(this.lblPlus2);
            base.Name = "ctrlTTS";
            this.m_cboStop.Properties.EndInit();
            this.m_cboPlay.Properties.EndInit();
            this.m_chkAltStop.Properties.EndInit();
            this.m_chkShiftStop.Properties.EndInit();
            this.m_chkCtrlStop.Properties.EndInit();
            this.m_chkAltPlay.Properties.EndInit();
            this.m_chkShiftPlay.Properties.EndInit();
            this.m_chkCtrlPlay.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
                        
        /// <summary>
        /// BeginInvoke posts the caption update to the control's own thread when the event arrives
        /// from another thread, and returns without waiting.
        /// </summary>
        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new changeUILanguageDlg(this.changeUILanguage));
            }
            else
            {
                this.changeUILanguage();
            }
        }

        /// <summary>
        /// Builds each array in a fixed order, with the modifiers Ctrl, Shift and Alt first and the
        /// key last, which LoadControls reads back. For example, Ctrl and Alt checked with F5
        /// selected for Play gives PlayKeys of Ctrl, Alt, F5.
        /// </summary>
        protected override bool SaveChanges()
        {
            ArrayList list = new ArrayList();
            if (this.m_chkCtrlPlay.Checked)
            {
                list.Add("Ctrl");
            }
            if (this.m_chkShiftPlay.Checked)
            {
                list.Add("Shift");
            }
            if (this.m_chkAltPlay.Checked)
            {
                list.Add("Alt");
            }
            // Text is tested only against null, so whatever the drop-down shows is appended as the
            // key entry.
            if (this.m_cboPlay.Text != null)
            {
                list.Add(this.m_cboPlay.Text);
            }
            ArrayList list2 = new ArrayList();
            if (this.m_chkCtrlStop.Checked)
            {
                list2.Add("Ctrl");
            }
            if (this.m_chkShiftStop.Checked)
            {
                list2.Add("Shift");
            }
            if (this.m_chkAltStop.Checked)
            {
                list2.Add("Alt");
            }
            if (this.m_cboStop.Text != null)
            {
                list2.Add(this.m_cboStop.Text);
            }
            // Both arrays are assigned before SaveConfig, so one save persists both hot keys; the
            // method always returns true.
            Client.Config.TTS.InstanceOf().PlayKeys = (string[])list.ToArray(typeof(string));
            Client.Config.TTS.InstanceOf().StopKeys = (string[])list2.ToArray(typeof(string));
            Client.Config.TTS.InstanceOf().SaveConfig();
            return true;
        }

        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get
            {
                return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.TTS;
            }
        }

        private delegate void changeUILanguageDlg();

        protected override void LoadControls()
        {
            // The drop-downs must be filled before the stored values are matched, since the key
            // entry is restored only if the list contains it.
            this.m_cboPlay.Properties.Items.AddRange(Client.Config.TTS.InstanceOf().KeyCodes);
            this.m_cboStop.Properties.Items.AddRange(Client.Config.TTS.InstanceOf().KeyCodes);
            string[] strArray = Client.Config.TTS.InstanceOf().PlayKeys;
            string[] strArray2 = Client.Config.TTS.InstanceOf().StopKeys;
            // A null or empty array leaves every Play control unchanged. Modifiers are only ever
            // checked, never cleared, and a key not in KeyCodes is skipped; if several
            // non-modifier entries match, the last one is selected.
            if ((strArray != null) && (strArray.Length > 0))
            {
                foreach (string str in strArray)
                {
                    if (str == "Ctrl")
                    {
                        this.m_chkCtrlPlay.Checked = true;
                    }
                    else if (str == "Shift")
                    {
                        this.m_chkShiftPlay.Checked = true;
                    }
                    else if (str == "Alt")
                    {
                        this.m_chkAltPlay.Checked = true;
                    }
                    else if (this.m_cboPlay.Properties.Items.Contains(str))
                    {
                        this.m_cboPlay.Text = str;
                    }
                }
            }
            // The Stop array is decoded by the same rules as the Play array.
            if ((strArray2 != null) && (strArray2.Length > 0))
            {
                foreach (string str2 in strArray2)
                {
                    if (str2 == "Ctrl")
                    {
                        this.m_chkCtrlStop.Checked = true;
                    }
                    else if (str2 == "Shift")
                    {
                        this.m_chkShiftStop.Checked = true;
                    }
                    else if (str2 == "Alt")
                    {
                        this.m_chkAltStop.Checked = true;
                    }
                    else if (this.m_cboStop.Properties.Items.Contains(str2))
                    {
                        this.m_cboStop.Text = str2;
                    }
                }
            }
        }
    }
}
