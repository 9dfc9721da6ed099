/*
 * Lets the user choose which keys start and stop text-to-speech playback, reading from and writing
 * to the TTS singleton. Each of the play and stop rows has three check boxes and a combo box. The
 * check boxes stand for three fixed key strings, which are also the captions of m_lblKey1 to
 * m_lblKey3. The combo box adds one more key taken from the TTS key-code list. LoadControls maps
 * stored keys onto these controls, and SaveChanges rebuilds both arrays from them. Label text
 * follows the language service: it is set at construction and again on each LanguageChanged event.
 */
namespace PELDEBEX.Client.Main.Preference
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using PELDEBEX.Client.Config;

    public class CtrlTextToSpeech : BasePreference
    {
        private LabelControl m_lblKey1;
        private LabelControl m_lblKey2;
        private LabelControl m_lblKey3;
        private CheckEdit m_chkPlayKey1;
        private CheckEdit m_chkPlayKey2;
        private CheckEdit m_chkPlayKey3;
        private LabelControl m_lblPlaySeparator1;
        private CheckEdit m_chkStopKey2;
        private CheckEdit m_chkStopKey1;
        private LabelControl m_lblPlaySeparator2;
        private LabelControl m_lblPlaySeparator3;
        private LabelControl m_lblStopSeparator3;
        private LabelControl m_lblStopSeparator2;
        private LabelControl m_lblStopSeparator1;
        private CheckEdit m_chkStopKey3;
        private ComboBoxEdit m_cboPlayKey;
        private ComboBoxEdit m_cboStopKey;
        private LabelControl m_lblDescription;
        private LabelControl m_lblPlay;
        private LabelControl m_lblStop;
        private GroupControl m_grpContent;
        private readonly System.ComponentModel.Container components;

        public CtrlTextToSpeech()
        {
            S0yGcDhwB171ffaVPk.AtmC8RC4YiZarrWgky.TpugsbyzQCyYw();
            // InitializeComponent has to come first, because ApplyLanguage writes to labels that
            // only exist once it has run.
            InitializeComponent();
            InitializeLanguage();
            SubscribeEvents();
        }

        private void InitializeLanguage()
        {
            ApplyLanguage();
        }

        private void SubscribeEvents()
        {
            // The static event keeps a reference to this control until Dispose removes the
            // handler.
            PELDEBEX.Client.Language.LanguageService.LanguageChanged += new PELDEBEX.Client.Language.LanguageChangedDlg(OnLanguageChanged);
        }

        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get
            {
                return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.Information;
            }
        }

        protected override void LoadControls()
        {
            // Both combo lists are filled before the stored keys are read, because the last branch
            // of each loop uses Items.Contains to accept a combo key.
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = this.m_cboPlayKey.Properties.Items;
            object[] keyCodes = TTS.InstanceOf().KeyCodes;
            items.AddRange(keyCodes);
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items2 = this.m_cboStopKey.Properties.Items;
            object[] objArray2 = TTS.InstanceOf().KeyCodes;
            items2.AddRange(objArray2);
            string[] playKeys = TTS.InstanceOf().PlayKeys;
            string[] stopKeys = TTS.InstanceOf().StopKeys;
            // A null or empty array leaves every box unchecked and the combo at its empty
            // design-time value.
            if ((playKeys != null) && (playKeys.Length > 0))
            {
                foreach (string str in playKeys)
                {
                    // Each stored key is compared with the three fixed strings in order. Any other
                    // key goes to the combo only if it appears in KeyCodes, so unknown keys are
                    // dropped. If several such keys match, the last one ends up in the combo.
                    if (str == R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76720))
                    {
                        this.m_chkPlayKey1.Checked = true;
                    }
                    else if (str == R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76732))
                    {
                        this.m_chkPlayKey2.Checked = true;
                    }
                    else if (str == R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76746))
                    {
                        this.m_chkPlayKey3.Checked = true;
                    }
                    else if (this.m_cboPlayKey.Properties.Items.Contains(str))
                    {
                        this.m_cboPlayKey.Text = str;
                    }
                }
            }
            // Stop keys use the same three fixed strings and the same order of checks as play
            // keys.
            if ((stopKeys != null) && (stopKeys.Length > 0))
            {
                foreach (string str2 in stopKeys)
                {
                    if (str2 == R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76720))
                    {
                        this.m_chkStopKey1.Checked = true;
                    }
                    else if (str2 == R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76732))
                    {
                        this.m_chkStopKey2.Checked = true;
                    }
                    else if (str2 == R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76746))
                    {
                        this.m_chkStopKey3.Checked = true;
                    }
                    else if (this.m_cboStopKey.Properties.Items.Contains(str2))
                    {
                        this.m_cboStopKey.Text = str2;
                    }
                }
            }
        }

        protected override bool SaveChanges()
        {
            ArrayList list = new ArrayList();
            if (this.m_chkPlayKey1.Checked)
            {
                list.Add(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76720));
            }
            if (this.m_chkPlayKey2.Checked)
            {
                list.Add(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76732));
            }
            if (this.m_chkPlayKey3.Checked)
            {
                list.Add(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76746));
            }
            // Only null is skipped, so an empty combo text is still added to the list.
            if (this.m_cboPlayKey.Text != null)
            {
                list.Add(this.m_cboPlayKey.Text);
            }
            ArrayList list2 = new ArrayList();
            if (this.m_chkStopKey1.Checked)
            {
                list2.Add(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76720));
            }
            if (this.m_chkStopKey2.Checked)
            {
                list2.Add(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76732));
            }
            if (this.m_chkStopKey3.Checked)
            {
                list2.Add(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76746));
            }
            if (this.m_cboStopKey.Text != null)
            {
                list2.Add(this.m_cboStopKey.Text);
            }
            // Each array lists the checked fixed keys in box order, then the combo text. For
            // example, boxes 1 and 3 checked with combo key X gives [key1, key3, X]. Both arrays
            // are assigned before SaveConfig so that one save persists both, and the method
            // reports success in every case.
            TTS.InstanceOf().PlayKeys = (string[]) list.ToArray(typeof(string));
            TTS.InstanceOf().StopKeys = (string[]) list2.ToArray(typeof(string));
            TTS.InstanceOf().SaveConfig();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a new delegate works because delegate removal matches by target and
                // method, so it detaches the handler added in SubscribeEvents.
                PELDEBEX.Client.Language.LanguageService.LanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(OnLanguageChanged);
                this.components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout hold back updates until all properties are set.
        /// DisableTextEditor means the combos accept only picks from their list. The two
        /// SetChildIndex calls leave the group box at the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cboStopKey = new ComboBoxEdit();
            this.m_cboPlayKey = new ComboBoxEdit();
            this.m_lblStopSeparator3 = new LabelControl();
            this.m_lblStopSeparator2 = new LabelControl();
            this.m_lblStopSeparator1 = new LabelControl();
            this.m_chkStopKey3 = new CheckEdit();
            this.m_chkStopKey2 = new CheckEdit();
            this.m_chkStopKey1 = new CheckEdit();
            this.m_lblPlaySeparator3 = new LabelControl();
            this.m_lblPlaySeparator2 = new LabelControl();
            this.m_lblPlaySeparator1 = new LabelControl();
            this.m_chkPlayKey3 = new CheckEdit();
            this.m_chkPlayKey2 = new CheckEdit();
            this.m_chkPlayKey1 = new CheckEdit();
            this.m_lblKey3 = new LabelControl();
            this.m_lblKey2 = new LabelControl();
            this.m_lblKey1 = new LabelControl();
            this.m_lblDescription = new LabelControl();
            this.m_lblPlay = new LabelControl();
            this.m_lblStop = new LabelControl();
            this.m_grpContent = new GroupControl();
            this.m_cboStopKey.Properties.BeginInit();
            this.m_cboPlayKey.Properties.BeginInit();
            this.m_chkStopKey3.Properties.BeginInit();
            this.m_chkStopKey2.Properties.BeginInit();
            this.m_chkStopKey1.Properties.BeginInit();
            this.m_chkPlayKey3.Properties.BeginInit();
            this.m_chkPlayKey2.Properties.BeginInit();
            this.m_chkPlayKey1.Properties.BeginInit();
            this.m_grpContent.BeginInit();
            this.m_grpContent.SuspendLayout();
            base.SuspendLayout();
            this.m_cboStopKey.EditValue = "";
            this.m_cboStopKey.Location = new System.Drawing.Point(0x115, 0x6c);
            this.m_cboStopKey.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76756);
            this.m_cboStopKey.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.m_cboStopKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboStopKey.Size = new System.Drawing.Size(0x9b, 20);
            this.m_cboStopKey.TabIndex = 20;
            this.m_cboPlayKey.EditValue = "";
            this.m_cboPlayKey.Location = new System.Drawing.Point(0x115, 0x44);
            this.m_cboPlayKey.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76778);
            this.m_cboPlayKey.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.m_cboPlayKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboPlayKey.Size = new System.Drawing.Size(0x9b, 20);
            this.m_cboPlayKey.TabIndex = 0x13;
            this.m_lblStopSeparator3.Location = new System.Drawing.Point(0x100, 0x6f);
            this.m_lblStopSeparator3.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76800);
            this.m_lblStopSeparator3.Size = new System.Drawing.Size(8, 13);
            this.m_lblStopSeparator3.TabIndex = 0x11;
            this.m_lblStopSeparator3.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76824);
            this.m_lblStopSeparator2.Location = new System.Drawing.Point(0xcd, 0x6f);
            this.m_lblStopSeparator2.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76830);
            this.m_lblStopSeparator2.Size = new System.Drawing.Size(8, 13);
            this.m_lblStopSeparator2.TabIndex = 0x10;
            this.m_lblStopSeparator2.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76824);
            this.m_lblStopSeparator1.Location = new System.Drawing.Point(0xa1, 0x6f);
            this.m_lblStopSeparator1.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76854);
            this.m_lblStopSeparator1.Size = new System.Drawing.Size(8, 13);
            this.m_lblStopSeparator1.TabIndex = 15;
            this.m_lblStopSeparator1.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76824);
            this.m_chkStopKey3.Location = new System.Drawing.Point(0xe5, 0x6c);
            this.m_chkStopKey3.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76878);
            this.m_chkStopKey3.Properties.Caption = "";
            this.m_chkStopKey3.Size = new System.Drawing.Size(0x10, 0x13);
            this.m_chkStopKey3.TabIndex = 14;
            this.m_chkStopKey2.Location = new System.Drawing.Point(0xb5, 0x6c);
            this.m_chkStopKey2.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76906);
            this.m_chkStopKey2.Properties.Caption = "";
            this.m_chkStopKey2.Size = new System.Drawing.Size(0x10, 0x13);
            this.m_chkStopKey2.TabIndex = 13;
            this.m_chkStopKey1.Location = new System.Drawing.Point(0x89, 0x6c);
            this.m_chkStopKey1.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76938);
            this.m_chkStopKey1.Properties.Caption = "";
            this.m_chkStopKey1.Size = new System.Drawing.Size(0x10, 0x13);
            this.m_chkStopKey1.TabIndex = 12;
            this.m_lblPlaySeparator3.Location = new System.Drawing.Point(0x100, 0x48);
            this.m_lblPlaySeparator3.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76968);
            this.m_lblPlaySeparator3.Size = new System.Drawing.Size(8, 13);
            this.m_lblPlaySeparator3.TabIndex = 9;
            this.m_lblPlaySeparator3.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76824);
            this.m_lblPlaySeparator2.Location = new System.Drawing.Point(0xd0, 0x48);
            this.m_lblPlaySeparator2.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76992);
            this.m_lblPlaySeparator2.Size = new System.Drawing.Size(8, 13);
            this.m_lblPlaySeparator2.TabIndex = 8;
            this.m_lblPlaySeparator2.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76824);
            this.m_lblPlaySeparator1.Location = new System.Drawing.Point(0xa1, 0x47);
            this.m_lblPlaySeparator1.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77016);
            this.m_lblPlaySeparator1.Size = new System.Drawing.Size(8, 13);
            this.m_lblPlaySeparator1.TabIndex = 7;
            this.m_lblPlaySeparator1.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76824);
            this.m_chkPlayKey3.Location = new System.Drawing.Point(0xe5, 0x44);
            this.m_chkPlayKey3.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77040);
            this.m_chkPlayKey3.Properties.Caption = "";
            this.m_chkPlayKey3.Size = new System.Drawing.Size(0x10, 0x13);
            this.m_chkPlayKey3.TabIndex = 6;
            this.m_chkPlayKey2.Location = new System.Drawing.Point(0xb5, 0x44);
            this.m_chkPlayKey2.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77068);
            this.m_chkPlayKey2.Properties.Caption = "";
            this.m_chkPlayKey2.Size = new System.Drawing.Size(0x12, 0x13);
            this.m_chkPlayKey2.TabIndex = 5;
            this.m_chkPlayKey1.Location = new System.Drawing.Point(0x89, 0x44);
            this.m_chkPlayKey1.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77100);
            this.m_chkPlayKey1.Properties.Caption = "";
            this.m_chkPlayKey1.Size = new System.Drawing.Size(0x10, 0x13);
            this.m_chkPlayKey1.TabIndex = 4;
            this.m_lblKey3.Location = new System.Drawing.Point(0xe8, 0x27);
            this.m_lblKey3.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77130);
            this.m_lblKey3.Size = new System.Drawing.Size(13, 13);
            this.m_lblKey3.TabIndex = 3;
            this.m_lblKey3.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76746);
            this.m_lblKey2.Location = new System.Drawing.Point(0xb3, 0x27);
            this.m_lblKey2.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77150);
            this.m_lblKey2.Size = new System.Drawing.Size(0x16, 13);
            this.m_lblKey2.TabIndex = 2;
            this.m_lblKey2.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76732);
            this.m_lblKey1.Location = new System.Drawing.Point(0x8a, 0x27);
            this.m_lblKey1.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77174);
            this.m_lblKey1.Size = new System.Drawing.Size(0x11, 13);
            this.m_lblKey1.TabIndex = 1;
            this.m_lblKey1.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(76720);
            this.m_lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblDescription.Location = new System.Drawing.Point(0x10, 0x25);
            this.m_lblDescription.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(11908);
            this.m_lblDescription.Size = new System.Drawing.Size(0x1c6, 13);
            this.m_lblDescription.TabIndex = 0x16;
            this.m_lblDescription.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77196);
            this.m_lblPlay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblPlay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblPlay.Location = new System.Drawing.Point(0x17, 0x48);
            this.m_lblPlay.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77234);
            this.m_lblPlay.Size = new System.Drawing.Size(90, 13);
            this.m_lblPlay.TabIndex = 0x17;
            this.m_lblPlay.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77256);
            this.m_lblStop.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblStop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_lblStop.Location = new System.Drawing.Point(0x17, 0x6f);
            this.m_lblStop.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77286);
            this.m_lblStop.Size = new System.Drawing.Size(90, 13);
            this.m_lblStop.TabIndex = 0x18;
            this.m_lblStop.Text = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77308);
            this.m_grpContent.Controls.Add(this.m_lblKey1);
            this.m_grpContent.Controls.Add(this.m_lblStop);
            this.m_grpContent.Controls.Add(this.m_lblPlaySeparator2);
            this.m_grpContent.Controls.Add(this.m_lblPlay);
            this.m_grpContent.Controls.Add(this.m_lblPlaySeparator3);
            this.m_grpContent.Controls.Add(this.m_lblPlaySeparator1);
            this.m_grpContent.Controls.Add(this.m_chkPlayKey2);
            this.m_grpContent.Controls.Add(this.m_chkPlayKey3);
            this.m_grpContent.Controls.Add(this.m_chkStopKey2);
            this.m_grpContent.Controls.Add(this.m_chkStopKey1);
            this.m_grpContent.Controls.Add(this.m_cboStopKey);
            this.m_grpContent.Controls.Add(this.m_chkPlayKey1);
            this.m_grpContent.Controls.Add(this.m_cboPlayKey);
            this.m_grpContent.Controls.Add(this.m_chkStopKey3);
            this.m_grpContent.Controls.Add(this.m_lblKey3);
            this.m_grpContent.Controls.Add(this.m_lblStopSeparator3);
            this.m_grpContent.Controls.Add(this.m_lblStopSeparator1);
            this.m_grpContent.Controls.Add(this.m_lblStopSeparator2);
            this.m_grpContent.Controls.Add(this.m_lblKey2);
            this.m_grpContent.Location = new System.Drawing.Point(0x10, 0x44);
            this.m_grpContent.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77322);
            this.m_grpContent.Size = new System.Drawing.Size(0x1e8, 150);
            this.m_grpContent.TabIndex = 0x19;
            base.Controls.Add(this.m_grpContent);
            base.Controls.Add(this.m_lblDescription);
            base.Name = R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77350);
            base.Controls.SetChildIndex(this.m_lblDescription, 0);
            base.Controls.SetChildIndex(this.m_grpContent, 0);
            this.m_cboStopKey.Properties.EndInit();
            this.m_cboPlayKey.Properties.EndInit();
            this.m_chkStopKey3.Properties.EndInit();
            this.m_chkStopKey2.Properties.EndInit();
            this.m_chkStopKey1.Properties.EndInit();
            this.m_chkPlayKey3.Properties.EndInit();
            this.m_chkPlayKey2.Properties.EndInit();
            this.m_chkPlayKey1.Properties.EndInit();
            this.m_grpContent.EndInit();
            this.m_grpContent.ResumeLayout(false);
            this.m_grpContent.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The event may be raised off the UI thread, so BeginInvoke queues ApplyLanguage onto the
        /// control's own thread without waiting for it.
        /// </summary>
        private void OnLanguageChanged(object sender, string language)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new MethodInvoker(ApplyLanguage));
            }
            else
            {
                ApplyLanguage();
            }
        }

        /// <summary>
        /// Only these three labels are translated; the key captions and separator labels keep their
        /// design-time text.
        /// </summary>
        private void ApplyLanguage()
        {
            this.m_lblDescription.Text = PELDEBEX.Client.Language.LanguageService.GetString(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77386));
            this.m_lblPlay.Text = PELDEBEX.Client.Language.LanguageService.GetString(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77460));
            this.m_lblStop.Text = PELDEBEX.Client.Language.LanguageService.GetString(R1ru2MaZBBGOsOMwaC.pfGnMe2yg4qxffwtIP.vAdD1HNQHc(77536));
        }
    }
}
