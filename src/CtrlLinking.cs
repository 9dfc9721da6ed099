/*
 * A company-level preference page in which each of six two-option radio groups stands for one
 * linking setting. Option 0 means allowed and option 1 means not allowed. The constructor
 * subscribes to language changes, selects option 0 in every group and fills in the localized text.
 * LoadControls copies the stored settings into the groups. SaveChanges clears the stored values,
 * writes all six back from the groups and saves the configuration. Dispose removes the language
 * subscription.
 */
using System;

using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using PELDEBEX.Client.Framework.Preference.Types;
using DevExpress.XtraEditors.Controls;
namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlLinking : BasePreference
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the radio groups and their two
        /// items each. SetDefaultValues and SetLanguage index Items[0] and Items[1] directly.
        /// </summary>
        public CtrlLinking()
        {
            InitializeComponent();

            this.InitLanguage();

            this.SetDefaultValues();

            this.SetLanguage();
        }

        /// <summary>
        /// Option 0 is what SaveChanges reads as allowed, so a fresh page allows everything until
        /// LoadControls overwrites the selections.
        /// </summary>
        void SetDefaultValues()
        {
            this.m_radContactToCompany.SelectedIndex = 0;
            this.m_radCompanyToContact.SelectedIndex = 0;

            this.m_radProjectContactToCompany.SelectedIndex = 0;
            this.m_radProjectCompanyToContact.SelectedIndex = 0;

            this.m_radContactProjectToCompany.SelectedIndex = 0;
            this.m_radCompanyProjectToContact.SelectedIndex = 0;

            this.SetLanguage();
        }

        void InitLanguage()
        {
            // The matching removal is in Dispose. A new delegate built from the same method and
            // target compares equal to this one, so it removes this subscription.
            Language.LanguageService.LanguageChanged += new Language.LanguageChangedDlg(this.LanguageChanged);
        }

        /// <summary>
        /// Marks this page as a Company preference rather than another PreferenceType.
        /// </summary>
        public override PreferenceType PreferenceType
        {
            get
            {
                return PreferenceType.Company;
            }
        }

        /// <summary>
        /// Each setting maps IsAllowed true to index 0 and false to index 1. For example,
        /// AllowShareProjectContacts false selects the second option of
        /// m_radProjectCompanyToContact, so group names and setting names do not follow the same
        /// word order.
        /// </summary>
        protected override void LoadControls()
        {
            var linking = Config.Administration.LinkingSettings;
            bool allow = linking[Config.Linking.AllowShareCompanysContacts].IsAllowed;
            this.m_radCompanyToContact.SelectedIndex = allow ? 0 : 1;

            allow = linking[Config.Linking.AllowShareContactsCompanies].IsAllowed;
            this.m_radContactToCompany.SelectedIndex = allow ? 0 : 1;

            allow = linking[Config.Linking.AllowShareCompanysContactsProject].IsAllowed;
            this.m_radCompanyProjectToContact.SelectedIndex = allow ? 0 : 1;

            allow = linking[Config.Linking.AllowShareContactsCompaniesProject].IsAllowed;
            this.m_radContactProjectToCompany.SelectedIndex = allow ? 0 : 1;

            allow = linking[Config.Linking.AllowShareProjectContacts].IsAllowed;
            this.m_radProjectCompanyToContact.SelectedIndex = allow ? 0 : 1;

            allow = linking[Config.Linking.AllowShareProjectCompanies].IsAllowed;
            this.m_radProjectContactToCompany.SelectedIndex = allow ? 0 : 1;
        }

        protected override bool SaveChanges()
        {
            var linking = Config.Administration.LinkingSettings;
            // The stored values are cleared before the six settings are written back through the
            // indexer. This uses the same setting-to-group pairing as LoadControls.
            linking.Values.Clear();

            // Only index 0 gives true. Index 1, or any other index, stores false.
            linking[Config.Linking.AllowShareContactsCompanies].IsAllowed = m_radContactToCompany.SelectedIndex == 0;
            linking[Config.Linking.AllowShareCompanysContacts].IsAllowed = m_radCompanyToContact.SelectedIndex == 0;

            linking[Config.Linking.AllowShareContactsCompaniesProject].IsAllowed = m_radContactProjectToCompany.SelectedIndex == 0;
            linking[Config.Linking.AllowShareCompanysContactsProject].IsAllowed = m_radCompanyProjectToContact.SelectedIndex == 0;

            linking[Config.Linking.AllowShareProjectContacts].IsAllowed = m_radProjectCompanyToContact.SelectedIndex == 0;
            linking[Config.Linking.AllowShareProjectCompanies].IsAllowed = m_radProjectContactToCompany.SelectedIndex == 0;

            // Persists through the configuration instance. The method always reports success, so
            // an exception from SaveConfig is the only way a failure reaches the caller.
            Config.Administration.InstanceOf().SaveConfig();

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removed here so the language service stops calling into a disposed control.
                Language.LanguageService.LanguageChanged -= new Language.LanguageChangedDlg(this.LanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        void LanguageChanged(object sender, string language)
        {
            // The event may arrive on a thread other than the control's. BeginInvoke queues
            // SetLanguage onto the control's thread without blocking the sender. The language
            // argument is ignored because SetLanguage reads its strings from LanguageService.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(SetLanguage));
            }
            else
            {
                SetLanguage();
            }
        }

        /// <summary>
        /// Rebuilds every label, the group caption and each radio item description from localized
        /// format strings. Entity names are lowercased before formatting. For each group, item 0 is
        /// formatted with an entity name plus a category or project name, while item 1 gets only
        /// the entity name.
        /// </summary>
        void SetLanguage()
        {
            this.m_grpLinking.Text = Language.LanguageService.GetString("Total");

            // Labels 1 and 2 pair contact and company with category. Labels 3 and 4 pair them with
            // project, and labels 5 and 6 pair project with category, all reusing the same two
            // format keys.
            this.labelControl1.Text = string.Format(Language.LanguageService.GetString("AllowContactGoToCategory"), Config.EntityName.Contact.ToLower(), Config.EntityName.Category.ToLower());
            this.labelControl2.Text = string.Format(Language.LanguageService.GetString("AllowCompanyGoToCategory"), Config.EntityName.Company.ToLower(), Config.EntityName.Category.ToLower());

            this.m_radContactToCompany.Properties.Items[0].Description = string.Format(Language.LanguageService.GetString("AllowCompanyGoToContact"), Config.EntityName.CompanyPlural.ToLower(), Config.EntityName.Category.ToLower());
            this.m_radContactToCompany.Properties.Items[1].Description = string.Format(Language.LanguageService.GetString("AllowCompanyGoToContact"), Config.EntityName.CompanyPlural.ToLower());

            this.m_radCompanyToContact.Properties.Items[0].Description = string.Format(Language.LanguageService.GetString("AllowContactGoToCompanyCategory"), Config.EntityName.ContactPlural.ToLower(), Config.EntityName.Category.ToLower());
            this.m_radCompanyToContact.Properties.Items[1].Description = string.Format(Language.LanguageService.GetString("AllowContactGoToCompany"), Config.EntityName.ContactPlural.ToLower());

            this.labelControl3.Text = string.Format(Language.LanguageService.GetString("AllowContactGoToCategory"), Config.EntityName.Contact.ToLower(), Config.EntityName.Project.ToLower());
            this.labelControl4.Text = string.Format(Language.LanguageService.GetString("AllowCompanyGoToCategory"), Config.EntityName.Company.ToLower(), Config.EntityName.Project.ToLower());

            // Same format key as the category version above, but the second argument is the
            // project name instead of the category name.
            this.m_radContactProjectToCompany.Properties.Items[0].Description = string.Format(Language.LanguageService.GetString("AllowCompanyGoToContact"), Config.EntityName.CompanyPlural.ToLower(), Config.EntityName.Project.ToLower());
            this.m_radContactProjectToCompany.Properties.Items[1].Description = string.Format(Language.LanguageService.GetString("AllowCompanyGoToContact"), Config.EntityName.CompanyPlural.ToLower());

            this.m_radCompanyProjectToContact.Properties.Items[0].Description = string.Format(Language.LanguageService.GetString("AllowContactGoToCompanyCategory"), Config.EntityName.ContactPlural.ToLower(), Config.EntityName.Project.ToLower());
            this.m_radCompanyProjectToContact.Properties.Items[1].Description = string.Format(Language.LanguageService.GetString("AllowContactGoToCompany"), Config.EntityName.ContactPlural.ToLower());

            this.labelControl5.Text = string.Format(Language.LanguageService.GetString("AllowContactGoToCategory"), Config.EntityName.Project.ToLower(), Config.EntityName.Category.ToLower());
            this.labelControl6.Text = string.Format(Language.LanguageService.GetString("AllowCompanyGoToCategory"), Config.EntityName.Project.ToLower(), Config.EntityName.Category.ToLower());

            // Uses the same keys as m_radCompanyToContact but passes the company plural, so the
            // project section swaps the entity names that those keys receive.
            this.m_radProjectContactToCompany.Properties.Items[0].Description = string.Format(Language.LanguageService.GetString("AllowContactGoToCompanyCategory"), Config.EntityName.CompanyPlural.ToLower(), Config.EntityName.Category.ToLower());
            this.m_radProjectContactToCompany.Properties.Items[1].Description = string.Format(Language.LanguageService.GetString("AllowContactGoToCompany"), Config.EntityName.CompanyPlural.ToLower());

            this.m_radProjectCompanyToContact.Properties.Items[0].Description = string.Format(Language.LanguageService.GetString("AllowCompanyGoToContact"), Config.EntityName.ContactPlural.ToLower(), Config.EntityName.Category.ToLower());
            this.m_radProjectCompanyToContact.Properties.Items[1].Description = string.Format(Language.LanguageService.GetString("AllowCompanyGoToContact"), Config.EntityName.ContactPlural.ToLower());
        }
    }
}
