/*
 * Preference page for depot settings: a text box for the local depot path and a drive drop-down
 * for the remote depot, each in its own group box. The constructor builds the controls, applies
 * translated captions, then wires the Browse click and the language-change event, which Dispose
 * removes again. LoadControls fills the drive list and the current values from
 * Client.Config.Depot.
 */
namespace PELDEBEX.Client.Main.Preference
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ctrlDepot : BasePreference
    {
        private ComboBoxEdit m_cboDrive;
        private GroupControl m_grpLocalDepot;
        private GroupControl m_grpRemoteDepot;
        private SimpleButton m_cmdBrowse;
        private TextEdit m_txtLocalDepot;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run first, because changeUILanguage and initEvents both
        /// dereference the controls it creates.
        /// </summary>
        public ctrlDepot()
        {
            this.InitializeComponent();
            this.initControls();
            this.initEvents();
        }

        /// <summary>
        /// Only the two group captions and the Browse text are translated; when the service is
        /// disabled the English captions set in InitializeComponent stay.
        /// </summary>
        private void changeUILanguage()
        {
            if (Language.LanguageService.Enabled)
            {
                // Change the Label's caption on Local Depot group control
                this.m_grpLocalDepot.Text = Language.LanguageService.GetString("Form.Main.Preference.ctrlDepot.m_grpLocalDepot");
                // Change the Label's caption on Remote Depot group control
                this.m_grpRemoteDepot.Text = Language.LanguageService.GetString("Form.Main.Preference.ctrlDepot.m_grpRemoteDepot");
                // Change the Browse button's text
                this.m_cmdBrowse.Text = Language.LanguageService.GetString("Common.Button.Browse");
            }
        }
                        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The event is reached through the type, so without this removal the subscription
                // would keep the disposed control reachable and still call changeUILanguage on it;
                // a new delegate with the same target and method compares equal, so this removes
                // the one added in initEvents.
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
            this.m_cmdBrowse.Click += new EventHandler(this.m_cmdBrowse_Click);
            Client.Language.LanguageService.OnLanguageChanged += new Client.Language.LanguageChangedDlg(this.LanguageService_OnLanguageChanged);
        }

        private void InitializeComponent()
        {
            this.m_txtLocalDepot = new DevExpress.XtraEditors.TextEdit();
            this.m_cmdBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.m_cboDrive = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_grpLocalDepot = new DevExpress.XtraEditors.GroupControl();
            this.m_grpRemoteDepot = new DevExpress.XtraEditors.GroupControl();
            this.m_txtLocalDepot.Properties.BeginInit();
            this.m_cboDrive.Properties.BeginInit();
            this.m_grpLocalDepot.BeginInit();
            this.m_grpLocalDepot.SuspendLayout();
            this.m_grpRemoteDepot.BeginInit();
            this.m_grpRemoteDepot.SuspendLayout();
            base.SuspendLayout();
            this.m_txtLocalDepot.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_txtLocalDepot.EditValue = "";
            this.m_txtLocalDepot.Location = new Point(0x1b, 50);
            this.m_txtLocalDepot.Name = "m_txtLocalDepot";
            this.m_txtLocalDepot.Size = new Size(0x13d, 20);
            this.m_txtLocalDepot.TabIndex = 2;
            this.m_cmdBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdBrowse.Location = new Point(0x16d, 0x2f);
            this.m_cmdBrowse.Name = "m_cmdBrowse";
            this.m_cmdBrowse.Size = new Size(70, 0x17);
            this.m_cmdBrowse.TabIndex = 3;
            this.m_cmdBrowse.Text = "&Browse...";
            this.m_cboDrive.EditValue = "";
            this.m_cboDrive.Location = new Point(0x1b, 50);
            this.m_cboDrive.Name = "m_cboDrive";
            this.m_cboDrive.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.m_cboDrive.Size = new Size(0x13d, 20);
            this.m_cboDrive.TabIndex = 4;
            this.m_grpLocalDepot.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_grpLocalDepot.Controls.Add(this.m_txtLocalDepot);
            this.m_grpLocalDepot.Controls.Add(this.m_cmdBrowse);
            this.m_grpLocalDepot.Location = new Point(0x10, 0x10);
            this.m_grpLocalDepot.Name = "m_grpLocalDepot";
            this.m_grpLocalDepot.Size = new Size(0x1c3, 0x6f);
            this.m_grpLocalDepot.TabIndex = 5;
            this.m_grpLocalDepot.Text = "Local Depot";
            this.m_grpRemoteDepot.Controls.Add(this.m_cboDrive);
            this.m_grpRemoteDepot.Location = new Point(0x10, 0xa7);
            this.m_grpRemoteDepot.Name = "m_grpRemoteDepot";
            this.m_grpRemoteDepot.Size = new Size(0x1c3, 0x6f);
            this.m_grpRemoteDepot.TabIndex = 6;
            this.m_grpRemoteDepot.Text = "Remote Depot";
            base.Controls.Add(this.m_grpRemoteDepot);
            base.Controls.Add(this.m_grpLocalDepot);
            base.Name = "ctrlDepot";
            this.m_txtLocalDepot.Properties.EndInit();
            this.m_cboDrive.Properties.EndInit();
            this.m_grpLocalDepot.EndInit();
            this.m_grpLocalDepot.ResumeLayout(false);
            this.m_grpRemoteDepot.EndInit();
            this.m_grpRemoteDepot.ResumeLayout(false);
            base.ResumeLayout(false);
        }
                        
        /// <summary>
        /// The event can arrive on a thread other than the one that owns this control; BeginInvoke
        /// queues changeUILanguage onto the owning thread, since Windows Forms controls must only
        /// be touched there, and returns without waiting.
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

        private void m_cmdBrowse_Click(object sender, EventArgs e)
        {
        }

        protected override bool SaveChanges()
        {
            return true;
        }

        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get
            {
                return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.Depot;
            }
        }

        private delegate void changeUILanguageDlg();

        protected override void LoadControls()
        {
            string[] availableDrives = Client.Config.Depot.AvailableDrives;
            this.m_cboDrive.Properties.Items.AddRange(availableDrives);
            this.m_txtLocalDepot.Text = Client.Config.Depot.MyLocalDepot;
            // MyRemoteDepot is shown with a colon and backslash appended, so a value of E displays
            // as E:\.
            this.m_cboDrive.EditValue = Client.Config.Depot.MyRemoteDepot + @":\";
        }
    }
}
