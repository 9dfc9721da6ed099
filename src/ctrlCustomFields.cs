/*
 * Provides a preference page for editing the custom field definitions of companies, contacts and
 * projects, and the name of the tab that shows them. InitControls puts one generic field-editing
 * unit per entity type into the designer's tab pages, and InitEvents then subscribes to each
 * unit's Modified event and to language changes. LoadControls reads the stored tab name and every
 * field definition from the server and gives each list to its unit. SaveChanges writes the tab
 * name, then checks and writes each entity's pending removals, updates and additions in turn, and
 * reloads the page only if all three succeed. Language changes relabel the page, on the UI thread
 * when needed.
 */
using PELDEBEX.ServerCluster.MetaData;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Server;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference {
    using System.Windows.Forms;
    using PELDEBEX.Library.FormLibrary;

    public partial class ctrlCustomFields : BasePreference {
        /// <summary>
        /// Used only by LanguageService_OnLanguageChanged to queue ChangeUILanguage through
        /// BeginInvoke.
        /// </summary>
        private delegate void ChangeUILanguageDlg();
        /// <summary>
        /// Fetched once when the control is built; every load and save in this class goes through
        /// this proxy.
        /// </summary>
        private readonly IClientImpl m_server = ServerProvider.Server;
        private ctrlCustomFieldsUnit<CompanyMeta> m_ctrlCompanyFields;
        private ctrlCustomFieldsUnit<ContactMeta> m_ctrlContactFields;
        private ctrlCustomFieldsUnit<ProjectMeta> m_ctrlProjectFields;
        /// <summary>
        /// Localized default last written into the tab name box, or null until ChangeUILanguage has
        /// run with the language service enabled; comparing it with the box text tells an untouched
        /// default from a name that was stored or typed.
        /// </summary>
        private string m_lastDefaultTabName;

        /// <summary>
        /// InitControls must run before InitEvents, because InitEvents subscribes to the three
        /// units that InitControls creates and would find null fields otherwise.
        /// </summary>
        public ctrlCustomFields() {
            this.InitializeComponent();
            InitControls();
            InitEvents();
        }

        public override PreferenceType PreferenceType {
            get { return PreferenceType.CustomFields; }
        }

        /// <summary>
        /// Each unit fills its tab page, and each tab image from ControlIconList replaces the
        /// designer's image index; ChangeUILanguage runs here so the labels and
        /// m_lastDefaultTabName are set before the first load.
        /// </summary>
        private void InitControls() {
            this.SuspendLayout();
            m_ctrlContactFields = new ctrlCustomFieldsUnit<ContactMeta>() { Dock = DockStyle.Fill };
            m_tpgContact.Controls.Add(m_ctrlContactFields);
            m_tpgContact.Image = ControlIconList.ImageList.Images[ControlIconList.Contact];

            m_ctrlCompanyFields = new ctrlCustomFieldsUnit<CompanyMeta>() { Dock = DockStyle.Fill };
            m_tpgCompany.Controls.Add(m_ctrlCompanyFields);
            m_tpgCompany.Image = ControlIconList.ImageList.Images[ControlIconList.Company];

            m_ctrlProjectFields = new ctrlCustomFieldsUnit<ProjectMeta>() { Dock = DockStyle.Fill };
            m_tpgProject.Controls.Add(m_ctrlProjectFields);
            m_tpgProject.Image = ControlIconList.ImageList.Images[ControlIconList.Project];

            ChangeUILanguage();
            this.ResumeLayout();
        }

        private void InitEvents() {
            m_ctrlCompanyFields.Modified += fields_Modified;
            m_ctrlContactFields.Modified += fields_Modified;
            m_ctrlProjectFields.Modified += fields_Modified;
            // Dispose in the designer part removes this handler.
            LanguageService.OnLanguageChanged += LanguageService_OnLanguageChanged;
        }

        /// <summary>
        /// Clearing and then setting a space makes the hidden box's text change on every call, even
        /// when it already held a space from an earlier edit.
        /// </summary>
        void fields_Modified(object sender, EventArgs e) {
            m_txtForApply.Text = "";
            m_txtForApply.Text = " ";
        }

        protected override void LoadControls() {
            //Tab's name
            ServerSetting serverSetting = m_server.ServerSettingDB.Get("CustomFieldTabName");
            // A missing setting or empty value falls back to the localized default, which then
            // equals m_lastDefaultTabName, so a later language change still replaces it; a stored
            // name differs and is kept.
            if (serverSetting == null || string.IsNullOrEmpty(serverSetting.Value)) {
                m_txtTabName.Text = LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.txtTabName");
            }
            else {
                m_txtTabName.Text = serverSetting.Value;
            }

            //Company
            IList<CompanyMeta> companyMetas = m_server.CompanyMetaDB.LoadAll();
            // Each unit receives the full list for its entity and tracks what the user adds,
            // updates and removes from there.
            m_ctrlCompanyFields.LoadControls(companyMetas);

            //Contact
            IList<ContactMeta> contactMetas = m_server.ContactMetaDB.LoadAll();
            m_ctrlContactFields.LoadControls(contactMetas);

            //Project
            IList<ProjectMeta> projectMetas = m_server.ProjectMetaDB.LoadAll();
            m_ctrlProjectFields.LoadControls(projectMetas);
        }

        /// <summary>
        /// The tab name is written first and whatever happens next; entities are then saved
        /// company, contact, project, and a failure returns false after earlier entities have
        /// already been written and reset.
        /// </summary>
        protected override bool SaveChanges() {
            //Tab's name
            m_server.ServerSettingDB.SaveOrUpdate(new ServerSetting { Key = "CustomFieldTabName", Value = m_txtTabName.Text});

            if (!SaveCompanyMeta())
                return false;

            if (!SaveContactMeta())
                return false;

            if (!SaveProjectMeta())
                return false;

            //Must reload again after save add,update,remove here.
            LoadControls();
            return true;
        }

        /// <summary>
        /// Names from Added and then Updated go into one list, so a repeat within or across the two
        /// sets stops the save before any server write. Example: adding "Region" while renaming
        /// another field to "Region" fails. Only pending entries are compared, and List.Contains
        /// uses ordinal, case-sensitive string equality.
        /// </summary>
        private bool SaveCompanyMeta() {
            //Verify names
            List<string> fieldNames = new List<string>();
            foreach (CompanyMeta meta in m_ctrlCompanyFields.Added) {
                if (fieldNames.Contains(meta.Name)) {
                    PELDEBEXMessageBox.Show(this, LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Message"),
                        LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                fieldNames.Add(meta.Name);
            }
            foreach (CompanyMeta meta in m_ctrlCompanyFields.Updated) {
                if (fieldNames.Contains(meta.Name)) {
                    PELDEBEXMessageBox.Show(this, LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Message"),
                        LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                fieldNames.Add(meta.Name);
            }

            //Remove
            foreach (var meta in m_ctrlCompanyFields.Removed) {
                m_server.CompanyMetaDB.Delete(meta.Id);
            }

            //Update
            foreach (var meta in m_ctrlCompanyFields.Updated) {
                m_server.CompanyMetaDB.Update(meta);
            }

            //Save
            foreach (var meta in m_ctrlCompanyFields.Added) {
                m_server.CompanyMetaDB.Save(meta);
            }

            // Reached only after all writes for this entity; a failed name check returns earlier,
            // so the unit keeps its pending entries for another attempt.
            m_ctrlCompanyFields.Reset();

            return true;
        }

        /// <summary>
        /// Same check-then-write sequence as SaveCompanyMeta, for contact fields.
        /// </summary>
        private bool SaveContactMeta() {
            //Verify names
            List<string> fieldNames = new List<string>();
            foreach (ContactMeta meta in m_ctrlContactFields.Added) {
                if (fieldNames.Contains(meta.Name)) {
                    PELDEBEXMessageBox.Show(this, LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Message"),
                        LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                fieldNames.Add(meta.Name);
            }
            foreach (ContactMeta meta in m_ctrlContactFields.Updated) {
                if (fieldNames.Contains(meta.Name)) {
                    PELDEBEXMessageBox.Show(this, LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Message"),
                        LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                fieldNames.Add(meta.Name);
            }

            //Remove
            foreach (var meta in m_ctrlContactFields.Removed) {
                m_server.ContactMetaDB.Delete(meta.Id);
            }

            //Update
            foreach (var meta in m_ctrlContactFields.Updated) {
                m_server.ContactMetaDB.Update(meta);
            }

            //Save
            foreach (var meta in m_ctrlContactFields.Added) {
                m_server.ContactMetaDB.Save(meta);
            }

            m_ctrlContactFields.Reset();
            
            return true;
        }

        /// <summary>
        /// Same check-then-write sequence as SaveCompanyMeta, for project fields.
        /// </summary>
        private bool SaveProjectMeta() {
            //Verify names
            List<string> fieldNames = new List<string>();
            foreach (ProjectMeta meta in m_ctrlProjectFields.Added) {
                if (fieldNames.Contains(meta.Name)) {
                    PELDEBEXMessageBox.Show(this, LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Message"),
                        LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                fieldNames.Add(meta.Name);

            }
            foreach (ProjectMeta meta in m_ctrlProjectFields.Updated) {
                if (fieldNames.Contains(meta.Name)) {
                    PELDEBEXMessageBox.Show(this, LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Message"),
                        LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.FieldNames.Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                fieldNames.Add(meta.Name);
            }

            //Remove
            foreach (var meta in m_ctrlProjectFields.Removed) {
                m_server.ProjectMetaDB.Delete(meta.Id);
            }

            //Update
            foreach (var meta in m_ctrlProjectFields.Updated) {
                m_server.ProjectMetaDB.Update(meta);
            }

            //Save
            foreach (var meta in m_ctrlProjectFields.Added) {
                m_server.ProjectMetaDB.Save(meta);
            }

            m_ctrlProjectFields.Reset();
            return true;
        }

        #region Language Support

        private void LanguageService_OnLanguageChanged(object sender, string newLanguage) {
            // The event may be raised off the UI thread; BeginInvoke queues the relabel there
            // without blocking the raiser.
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        private void ChangeUILanguage() {
            // With the language service disabled nothing changes: the designer texts stay and
            // m_lastDefaultTabName remains null.
            if (!LanguageService.Enabled)
                return;
            // The tab name takes the localized default only on the first run or while it still
            // shows the previous default, so a stored or typed name is kept. In InitControls it
            // runs before LoadControls, so the stored name still wins at load.
            string defaultTabName = LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.txtTabName");
            // Example: with "Custom" as the last default, a box still showing "Custom" takes the
            // new default, while a box showing "Extras" is left alone.
            if (m_lastDefaultTabName == null || m_txtTabName.Text == m_lastDefaultTabName)
                m_txtTabName.Text = defaultTabName;
            m_lastDefaultTabName = defaultTabName;
            m_lblCustomFields.Text = LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.lblCustomFields");
            // The tpgName string is a format with {0} filled by each entity's singular name, so
            // all three tabs share one localized pattern.
            m_tpgCompany.Text = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.tpgName"), EntityName.BusinessEntityCompanyNameSingle);
            m_tpgContact.Text = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.tpgName"), EntityName.BusinessEntityContactNameSingle);
            m_tpgProject.Text = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.tpgName"), EntityName.BusinessEntityProjectNameSingle);
            m_lblTabName.Text = LanguageService.GetString("Form.Main.Preference.ctrlCustomFields.m_lblTabName");
        }

        #endregion
    }
}
