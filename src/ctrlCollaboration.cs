/*
 * A preference page that shows and stores whether Skype integration is enabled. LoadControls reads
 * the flag from the Collaboration singleton into the checkbox, and SaveChanges writes the checkbox
 * back and persists the configuration. The constructor builds the controls, applies localized
 * captions, then subscribes to language changes, which Dispose removes again. The m_ifLoading flag
 * is raised only while settings are loaded, so change handlers can tell programmatic updates from
 * user clicks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.IM;

namespace PELDEBEX.Client.Main.Preference
{
	public class ctrlCollaboration : BasePreference
	{
		private DevExpress.XtraEditors.CheckEdit m_chkEnableSkype;
		private DevExpress.XtraEditors.GroupControl m_grpSkype;
		private PictureBox m_picSkype;
		private DevExpress.XtraEditors.LabelControl m_lblInfo;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True only while LoadControls assigns the stored value, since that assignment itself
		/// raises CheckedChanged.
		/// </summary>
		private bool                            m_ifLoading                   = false;

		public ctrlCollaboration()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Runs after InitializeComponent so the designer's default English texts already exist
			// and can be overwritten with localized ones.
			initControls();
			initEvents();
		}

		private void initControls()
		{
			changeUILanguage();
		}

		private void initEvents()
		{
			m_chkEnableSkype.CheckedChanged += new EventHandler(m_chkEnableSkype_CheckedChanged);
			Language.LanguageService.OnLanguageChanged += new Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removing a newly created delegate works because delegate equality compares
				// target and method; without it the language service would keep referencing and
				// calling this disposed control.
				Language.LanguageService.OnLanguageChanged -= new Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        public override PreferenceType PreferenceType
        {
            get
            {
                return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.Collaboration;
            }
        }

        protected override void LoadControls()
        {
            // Set before the assignment below so the CheckedChanged it triggers sees a load in
            // progress.
            m_ifLoading = true;

            try
            {
                m_chkEnableSkype.Checked = Collaboration.InstanceOf().getEnable(IMAccountType.IMAccount_Skype);
            }
            finally
            {
                // Reset in finally so a failing read does not leave later user clicks treated as
                // loading.
                m_ifLoading = false;
            }
        }

		protected override bool SaveChanges()
		{            
            // Only the Skype account type is written; SaveConfig then persists it, and the method
            // reports success unconditionally.
            Collaboration.InstanceOf().setEnalbe(IMAccountType.IMAccount_Skype, m_chkEnableSkype.Checked);
            Collaboration.InstanceOf().SaveConfig(); 
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCollaboration));
            this.m_grpSkype = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkEnableSkype = new DevExpress.XtraEditors.CheckEdit();
            this.m_picSkype = new System.Windows.Forms.PictureBox();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpSkype)).BeginInit();
            this.m_grpSkype.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEnableSkype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSkype)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grpSkype
            // 
            this.m_grpSkype.Controls.Add(this.labelControl3);
            this.m_grpSkype.Controls.Add(this.labelControl2);
            this.m_grpSkype.Controls.Add(this.labelControl1);
            this.m_grpSkype.Controls.Add(this.m_chkEnableSkype);
            this.m_grpSkype.Controls.Add(this.m_picSkype);
            this.m_grpSkype.Location = new System.Drawing.Point(16, 53);
            this.m_grpSkype.Name = "m_grpSkype";
            this.m_grpSkype.Size = new System.Drawing.Size(383, 250);
            this.m_grpSkype.TabIndex = 0;
            this.m_grpSkype.Text = "Skype";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(26, 217);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(265, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Please restart InfoFlo client to take effect.";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(26, 155);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(265, 39);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "If you see Skype flashing in your taskbar, please open Skype and click \"Grant Acc" +
    "ess\" to allow InfoFlo integrate with Skype.";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(26, 80);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(265, 52);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // m_chkEnableSkype
            // 
            this.m_chkEnableSkype.Location = new System.Drawing.Point(24, 43);
            this.m_chkEnableSkype.Name = "m_chkEnableSkype";
            this.m_chkEnableSkype.Properties.Caption = "Enable Skype integration";
            this.m_chkEnableSkype.Size = new System.Drawing.Size(267, 19);
            this.m_chkEnableSkype.TabIndex = 0;
            // 
            // m_picSkype
            // 
            this.m_picSkype.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picSkype.Image = ((System.Drawing.Image)(resources.GetObject("m_picSkype.Image")));
            this.m_picSkype.Location = new System.Drawing.Point(332, 202);
            this.m_picSkype.Name = "m_picSkype";
            this.m_picSkype.Size = new System.Drawing.Size(32, 32);
            this.m_picSkype.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_picSkype.TabIndex = 1;
            this.m_picSkype.TabStop = false;
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(16, 16);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(453, 13);
            this.m_lblInfo.TabIndex = 7;
            this.m_lblInfo.Text = "Please configure Skype connectivity setting below.";
            // 
            // ctrlCollaboration
            // 
            this.Controls.Add(this.m_lblInfo);
            this.Controls.Add(this.m_grpSkype);
            this.Name = "ctrlCollaboration";
            ((System.ComponentModel.ISupportInitialize)(this.m_grpSkype)).EndInit();
            this.m_grpSkype.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEnableSkype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSkype)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void m_chkEnableSkype_CheckedChanged(object sender, EventArgs e)
		{
			if (m_ifLoading)
			{
			}
		}

        private void m_chkEnableCommunicator_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ifLoading)
            {
            }
        }
		#region UI Language
		private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
		{
			// The language event may be raised off the UI thread, so the update is queued onto the
			// control's thread with BeginInvoke instead of touching controls directly.
			if(InvokeRequired)
				BeginInvoke(new changeUILanguageDlg(changeUILanguage));
			else
				changeUILanguage();
		}

		private delegate void changeUILanguageDlg();
        private void changeUILanguage()
        {
            // When localization is disabled, the designer's English texts set in
            // InitializeComponent stay in place.
            if (!Language.LanguageService.Enabled) return;
            m_lblInfo.Text = Language.LanguageService.GetString("Form.Main.Preference.ctrlCollaboration.m_lblInfo");
            m_grpSkype.Text = Language.LanguageService.GetString("Form.Main.Preference.ctrlCollaboration.m_grpSkype");
            m_chkEnableSkype.Properties.Caption = Language.LanguageService.GetString("Form.Main.Preference.ctrlCollaboration.Skype.m_chkEnableSkype");
        }
		#endregion
	}
}
