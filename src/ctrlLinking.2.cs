/*
 * Preference page that shows two auto-linking choices as radio groups, loads them from
 * Config.Administration.LinkingSettings and writes them back. The constructor builds the controls,
 * sets both groups to index 0, applies translated text and then subscribes to language changes.
 * LoadControls replaces the defaults with the stored flags, and SaveChanges writes the selections
 * back and saves the configuration. In both groups index 0 means allowed and index 1 means not
 * allowed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Framework.Preference.Types;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// ctrlLinking derives from the BasePreference and shows the
	/// auto linking options for contacts and companies.
	/// </summary>
	public class ctrlLinking : BasePreference
	{
		/// <summary>
		/// Index 0 maps to AllowShareCompanysContacts being allowed; index 1 maps to it not being
		/// allowed.
		/// </summary>
		private DevExpress.XtraEditors.RadioGroup m_rdoCompany;
		private DevExpress.XtraEditors.LabelControl m_lblCompanyOptions;
		/// <summary>
		/// Index 0 maps to AllowShareContactsCompanies being allowed; index 1 maps to it not being
		/// allowed.
		/// </summary>
		private DevExpress.XtraEditors.RadioGroup m_rdoContact;
		private DevExpress.XtraEditors.LabelControl m_lblContctOptions;
		private DevExpress.XtraEditors.GroupControl m_grpLinking;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default constructor for the ctrlLinking class.
		/// </summary>
		public ctrlLinking()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, because initControls reads and writes the controls
			// that InitializeComponent creates.
			initControls();
            initEvents();
		}

		/// <summary>
		/// The index 0 defaults stay in place until LoadControls overwrites them. Calling
		/// changeUILanguage here sets the translated text once, without waiting for a language
		/// change event.
		/// </summary>
		private void initControls()
		{
			//Init values
			m_rdoContact.SelectedIndex = 0;
			m_rdoCompany.SelectedIndex = 0;
			
			changeUILanguage();
		}

        private void initEvents()
        {
            // The handler stays subscribed to this event until Dispose removes it.
            LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
        }

        #region class DropDownItem
        /// <summary>
        /// Pairs display text with an arbitrary object; ToString returns Description, so a list
        /// control that shows items shows that text.
        /// </summary>
        private class DropDownItem
		{
			public string Description;
			public object Obj;

			public DropDownItem(string desc, object obj)
			{
				Description = desc;
				Obj = obj;
			}

			public override string ToString()
			{
				return Description;
			}
		}
		#endregion

		/// <summary>
		/// Returns selected preference type.
		/// </summary>
		public override PreferenceType PreferenceType  
		{
			get{ return PreferenceType.Linking;}
		}

		/// <summary>
		/// Implemented to load in view any previously saved changes.
		/// </summary>
		protected override void LoadControls()
		{
			try
			{
                // Each flag maps to a radio index: allowed selects 0 and anything else selects 1.
                // For example, if AllowShareCompanysContacts is not allowed, the company group
                // shows its second option.
                Config.AdministrationSettings<Config.Linking> ls = Config.Administration.LinkingSettings;

                if(ls[Config.Linking.AllowShareCompanysContacts].IsAllowed)
                    m_rdoCompany.SelectedIndex = 0;
                else 
                    m_rdoCompany.SelectedIndex = 1;

                if(ls[Config.Linking.AllowShareContactsCompanies].IsAllowed)
                    m_rdoContact.SelectedIndex = 0;
                else
                    m_rdoContact.SelectedIndex = 1;

                
			}
			finally
			{
				
			}
		}

		/// <summary>
		/// Implemented to save user changes.
		/// </summary>
		/// <returns>True if successful, false if data has been validated and should not be changed.</returns>
		protected override bool SaveChanges()
		{
            Config.AdministrationSettings<Config.Linking> ls = Config.Administration.LinkingSettings;
            // The stored values are cleared before the two flags are written from the current
            // selections.
            ls.Values.Clear();

            // Only index 0 yields true. Picking the second contact option (index 1) stores false.
            ls[Config.Linking.AllowShareContactsCompanies].IsAllowed = m_rdoContact.SelectedIndex == 0;
            ls[Config.Linking.AllowShareCompanysContacts].IsAllowed = m_rdoCompany.SelectedIndex == 0;
            // Persists the whole administration configuration. The method then returns true in
            // every case, so this page never reports a validation failure.
            Config.Administration.InstanceOf().SaveConfig();
			
			
			return true;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing with a new delegate instance still works, because delegate equality
                // compares the target and the method.
                LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_rdoCompany = new DevExpress.XtraEditors.RadioGroup();
            this.m_lblCompanyOptions = new DevExpress.XtraEditors.LabelControl();
            this.m_rdoContact = new DevExpress.XtraEditors.RadioGroup();
            this.m_lblContctOptions = new DevExpress.XtraEditors.LabelControl();
            this.m_grpLinking = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_rdoCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rdoContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLinking)).BeginInit();
            this.m_grpLinking.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_rdoCompany
            // 
            this.m_rdoCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rdoCompany.Location = new System.Drawing.Point(18, 139);
            this.m_rdoCompany.Name = "m_rdoCompany";
            this.m_rdoCompany.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoCompany.Properties.Appearance.Options.UseBackColor = true;
            this.m_rdoCompany.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_rdoCompany.Properties.Columns = 1;
            this.m_rdoCompany.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "I want to link all related contacts to this category"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "I do not want to link any of the related contacts")});
            this.m_rdoCompany.Size = new System.Drawing.Size(393, 48);
            this.m_rdoCompany.TabIndex = 36;
            // 
            // m_lblCompanyOptions
            // 
            this.m_lblCompanyOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblCompanyOptions.Location = new System.Drawing.Point(18, 123);
            this.m_lblCompanyOptions.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_lblCompanyOptions.Name = "m_lblCompanyOptions";
            this.m_lblCompanyOptions.Size = new System.Drawing.Size(198, 13);
            this.m_lblCompanyOptions.TabIndex = 35;
            this.m_lblCompanyOptions.Text = "When I am linking a company to category";
            // 
            // m_rdoContact
            // 
            this.m_rdoContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rdoContact.Location = new System.Drawing.Point(18, 52);
            this.m_rdoContact.Name = "m_rdoContact";
            this.m_rdoContact.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoContact.Properties.Appearance.Options.UseBackColor = true;
            this.m_rdoContact.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_rdoContact.Properties.Columns = 1;
            this.m_rdoContact.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "I want to link all related companies to this category also"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "I do not want to link any of the related companies")});
            this.m_rdoContact.Size = new System.Drawing.Size(393, 48);
            this.m_rdoContact.TabIndex = 34;
            // 
            // m_lblContctOptions
            // 
            this.m_lblContctOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblContctOptions.Location = new System.Drawing.Point(18, 36);
            this.m_lblContctOptions.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_lblContctOptions.Name = "m_lblContctOptions";
            this.m_lblContctOptions.Size = new System.Drawing.Size(191, 13);
            this.m_lblContctOptions.TabIndex = 33;
            this.m_lblContctOptions.Text = "When I am linking a contact to category";
            // 
            // m_grpLinking
            // 
            this.m_grpLinking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpLinking.Controls.Add(this.m_rdoContact);
            this.m_grpLinking.Controls.Add(this.m_rdoCompany);
            this.m_grpLinking.Controls.Add(this.m_lblContctOptions);
            this.m_grpLinking.Controls.Add(this.m_lblCompanyOptions);
            this.m_grpLinking.Location = new System.Drawing.Point(12, 12);
            this.m_grpLinking.Name = "m_grpLinking";
            this.m_grpLinking.Size = new System.Drawing.Size(466, 210);
            this.m_grpLinking.TabIndex = 37;
            this.m_grpLinking.Text = "Auto Linking Entities";
            // 
            // ctrlLinking
            // 
            this.Controls.Add(this.m_grpLinking);
            this.Name = "ctrlLinking";
            ((System.ComponentModel.ISupportInitialize)(this.m_rdoCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rdoContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLinking)).EndInit();
            this.m_grpLinking.ResumeLayout(false);
            this.m_grpLinking.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

		private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
		{
			// The event may be raised on a non-UI thread. BeginInvoke queues the update onto the
			// control's thread without blocking the caller.
			if (InvokeRequired) 
				BeginInvoke(new changeUILanguageDlg(changeUILanguage));
			else
                changeUILanguage();
		}

		private delegate void changeUILanguageDlg();
		private void changeUILanguage()
		{
			// When the language service is disabled, the designer's English text is left
			// unchanged.
			if (!LanguageService.Enabled) return;
            this.m_grpLinking.Text = LanguageService.GetString("Form.Main.Preference.Globalization.AutoLinking");

            // Both labels format their resource string with the lowercased singular entity name as
            // {0} and the singular category name as {1}.
            this.m_lblContctOptions.Text = 
                    String.Format(LanguageService.GetString("Form.Main.Preference.Globalization.m_lblContactOptions"),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityContactNameSingle.ToLower(),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityCategoryNameSingle.ToLower());

            this.m_lblCompanyOptions.Text =
                    String.Format(LanguageService.GetString("Form.Main.Preference.Globalization.m_lblCompanyOptions"),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityCompanyNameSingle.ToLower(),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityCategoryNameSingle.ToLower());

            // The radio items take the name properties that lack the Single suffix. The contact
            // group's items use the company name, which matches the "related companies" wording.
            this.m_rdoContact.Properties.Items[0].Description =
                String.Format(LanguageService.GetString("Form.Main.Preference.Globalization.m_rdoContact0"),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityCompanyName.ToLower(),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityCategoryNameSingle.ToLower());

            // Only one argument is passed here, so the resource string may reference only {0}. A
            // {1} would make String.Format throw a FormatException.
            this.m_rdoContact.Properties.Items[1].Description =
                String.Format(LanguageService.GetString("Form.Main.Preference.Globalization.m_rdoContact1"),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityCompanyName.ToLower());


            // The company group's items are formatted with the contact name, mirroring the contact
            // group. The second item again takes a single argument.
            this.m_rdoCompany.Properties.Items[0].Description =
                String.Format(LanguageService.GetString("Form.Main.Preference.Globalization.m_rdoCompany0"),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityContactName.ToLower(),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityCategoryNameSingle.ToLower());

            this.m_rdoCompany.Properties.Items[1].Description =
                String.Format(LanguageService.GetString("Form.Main.Preference.Globalization.m_rdoCompany1"),
                                    PELDEBEX.Client.Config.EntityName.BusinessEntityContactName.ToLower());
		}
	}
}
