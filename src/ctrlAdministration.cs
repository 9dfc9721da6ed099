/*
 * A preferences page edits administration settings held by the static Administration store across
 * three tabs: mandatory contact fields, permission flags and connector values. LoadControls
 * reloads the stored config and copies it into checkboxes and text boxes. SaveChanges writes the
 * control state back into the same collections, persists it, and reports failure as false.
 * Captions are set from LanguageService at construction and again on each language change, and
 * Dispose removes that subscription. The connector tab is built with PageVisible false, yet its
 * two values are still loaded and saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using PELDEBEX.Client.Language;
using PELDEBEX.Client.Config;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// This is the user control for the Administration tab.
    /// </summary>
    public class ctrlAdministration : BasePreference
    {        
        #region Variable Declarations

        /// <summary>
        /// Logger named after the declaring type; only SaveChanges writes to it, when saving
        /// throws.
        /// </summary>
        private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Control Variables

        private DevExpress.XtraTab.XtraTabControl m_xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage m_tabMandatoryFields;
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraEditors.CheckEdit m_chkFirstName;
        private DevExpress.XtraEditors.CheckEdit m_chkCompany;
        private DevExpress.XtraEditors.CheckEdit m_chkLastName;
        private DevExpress.XtraEditors.CheckEdit m_chkCategory;
        private DevExpress.XtraTab.XtraTabPage m_tabPermissions;
        private DevExpress.XtraEditors.CheckEdit m_chkAllowDeleteEntity;
        private DevExpress.XtraEditors.LabelControl m_lblPermissionsInfo;
        /// <summary>
        /// Hidden at design time by PageVisible false; its text boxes still take part in load and
        /// save.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage m_tabConnector;
        private DevExpress.XtraEditors.LabelControl m_lblConnectorInfo;
        private System.Windows.Forms.Label m_lblOrganizationID;
        private DevExpress.XtraEditors.TextEdit m_txtOrganizationID;
        private System.Windows.Forms.Label m_lblConnectorURL;
        private DevExpress.XtraEditors.TextEdit m_txtConnectorURL;
        private DevExpress.XtraEditors.CheckEdit m_chkAllowDeleteItems;
        private DevExpress.XtraEditors.CheckEdit m_chkAllowSharing;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #endregion
                
        #endregion

        #region Init

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ctrlAdministration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must follow InitializeComponent, because ChangeUILanguage writes to controls created
            // there and would hit null fields if run first.
            InitControls();
            // Subscribes to a static event; Dispose removes the same handler, otherwise the event
            // would keep this control reachable.
            InitEvents();
        }

        #endregion 

        #region Public Methods

        /// <summary>
        /// Returns preference row type
        /// </summary>
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            // Fixed value; this page always reports the Administration type.
            get { return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.Administration; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Reloads the config before reading so the controls show stored values rather than
        /// whatever is already in memory.
        /// </summary>
        protected override void LoadControls()
        {
            Administration.InstanceOf().LoadConfig();
            AdministrationSettings<MandatoryField> mandatoryFields = Administration.MandatoryFields;
            // Checkboxes are only ever set to true here; a field absent from the collection leaves
            // its box in its current state.
            foreach (MandatoryField currentField in mandatoryFields.Values) {
                // Entries for entity types other than Contact, and Contact entries with other
                // field names, are skipped.
                if (currentField.EntityType == PELDEBEX.ServerCluster.Object.EntityType.Contact) {
                    if (currentField.FieldName == MandatoryField.Fields.ContactFirstName) {
                        m_chkFirstName.Checked = true;
                    }
                    else if (currentField.FieldName == MandatoryField.Fields.ContactLastName) {
                        m_chkLastName.Checked = true;
                    }
                    else if (currentField.FieldName == MandatoryField.Fields.ContactCompany) {
                        m_chkCompany.Checked = true;
                    }
                    else if (currentField.FieldName == MandatoryField.Fields.ContactCategory) {
                        m_chkCategory.Checked = true;
                    }
                }
            }

            AdministrationSettings<Permission> permissions = Administration.Permissions;
            // Each permission is read by its key from the Permissions collection and mapped one to
            // one onto a checkbox.
            m_chkAllowDeleteEntity.Checked = permissions[Permission.AllowDeleteEntity].IsAllowed;
            m_chkAllowDeleteItems.Checked = permissions[Permission.AllowDeleteItems].IsAllowed;
            m_chkAllowSharing.Checked = permissions[Permission.AllowShareCategory].IsAllowed;

            AdministrationSettings<Connector> connector = Administration.Connector;
            // Connector values are copied as plain strings into the text boxes, with no parsing.
            m_txtOrganizationID.Text = connector[Connector.OrganizationID].Value;
            m_txtConnectorURL.Text = connector[Connector.URL].Value;
        }

        /// <summary>
        /// Mirrors the controls into the shared collections, then persists them; returns true only
        /// when every step including SaveConfig succeeds.
        /// </summary>
        protected override bool SaveChanges()
        {
            try {
                AdministrationSettings<MandatoryField> mandatoryFields = Administration.MandatoryFields;
                
                // Each checkbox drives an Add when checked and a Remove when not, so after these
                // four blocks the collection's contents for these four fields match the boxes.
                if (m_chkFirstName.Checked) {
                    mandatoryFields.Add(MandatoryField.FirstNameField);
                } else {
                    mandatoryFields.Remove(MandatoryField.FirstNameField);
                }

                if (m_chkLastName.Checked) {
                    mandatoryFields.Add(MandatoryField.LastNameField);
                } else {
                    mandatoryFields.Remove(MandatoryField.LastNameField);
                }

                if (m_chkCompany.Checked) {
                    mandatoryFields.Add(MandatoryField.CompanyField);
                } else {
                    mandatoryFields.Remove(MandatoryField.CompanyField);
                }

                if (m_chkCategory.Checked) {
                    mandatoryFields.Add(MandatoryField.CategoryField);
                } else {
                    mandatoryFields.Remove(MandatoryField.CategoryField);
                }

                // Permission flags are overwritten in place on the stored entries rather than
                // added or removed.
                AdministrationSettings<Permission> permissions = Administration.Permissions;
                permissions[Permission.AllowDeleteEntity].IsAllowed = m_chkAllowDeleteEntity.Checked;
                permissions[Permission.AllowDeleteItems].IsAllowed = m_chkAllowDeleteItems.Checked;
                permissions[Permission.AllowShareCategory].IsAllowed = m_chkAllowSharing.Checked;

                AdministrationSettings<Connector> connector = Administration.Connector;
                connector[Connector.OrganizationID].Value = m_txtOrganizationID.Text;
                connector[Connector.URL].Value = m_txtConnectorURL.Text;

                // Runs last, after all three groups are updated in memory, so one save covers them
                // all; if it throws, the in-memory collections keep the new values anyway.
                Administration.InstanceOf().SaveConfig();

                return true;
            } catch (Exception ex) {
                // The exception is logged at Debug level with message and stack trace and is not
                // rethrown; the caller only sees false.
                m_logger.Debug("ctrlAdministration - failed to save changes. ex:" + ex.Message + " stack:" + ex.StackTrace);
                return false;
            }
        }

        #endregion
                
        #region Private Methods

        /// <summary>
        /// Method to init the different controls on the administration preferences page.
        /// </summary>
        private void InitControls()
        {
            // Init Language
            this.ChangeUILanguage();
        }

        /// <summary>
        /// Method to register eventhandlers.
        /// </summary>
        private void InitEvents()
        {
            // Handler is created from this instance's method, so the static event holds a
            // reference to the control.
            LanguageService.OnLanguageChanged += new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
        }

        /// <summary>
        /// Events handler for language changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newLanguage"></param>
        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may be raised off the UI thread; BeginInvoke posts the update to the
            // control's thread and returns before the captions change.
            if (this.InvokeRequired)
                this.BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        /// <summary>
        /// Parameterless delegate matching ChangeUILanguage, needed to pass it to BeginInvoke.
        /// </summary>
        private delegate void ChangeUILanguageDlg();

        /// <summary>
        /// Change all explicit texts according to the current language setting.
        /// </summary>
        private void ChangeUILanguage()
        {
            // When the language service is disabled, the captions set in InitializeComponent stay
            // as they are.
            if (!LanguageService.Enabled)
                return;

            this.m_tabMandatoryFields.Text = LanguageService.GetString("Form.Preferences.ctrlAdministration.m_tabMandatoryFields");
            this.m_tabPermissions.Text = LanguageService.GetString("Form.Preferences.ctrlAdministration.m_tabPermissions");

            m_lblInfo.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.ctrlAdministration.m_lblInfo");
            // Company and category captions come from EntityName, not from a language key.
            string companyName = EntityName.BusinessEntityCompanyNameSingle;
            string categroryName = EntityName.BusinessEntityCategoryNameSingle;
            this.m_chkCategory.Text = categroryName;
            this.m_chkCompany.Text = companyName;
            this.m_chkFirstName.Text = LanguageService.GetString("Form.Entity.ContactDetail.MandatoryFields.FirstName");
            this.m_chkLastName.Text = LanguageService.GetString("Form.Entity.ContactDetail.MandatoryFields.LastName");

            m_lblPermissionsInfo.Text = LanguageService.GetString("Form.Preferences.ctrlAdministration.MandatoryFields.m_lblPermissionsInfo");
            // The localized text is a format string that receives four lowercase entity names as
            // {0} to {3}; a placeholder index above 3 makes string.Format throw a FormatException.
            m_chkAllowDeleteEntity.Text = string.Format(
                LanguageService.GetString("Form.Preferences.ctrlAdministration.MandatoryFields.m_chkAllowDeleteEntity"),
                EntityName.BusinessEntityContactName.ToLower(),
                EntityName.BusinessEntityCompanyName.ToLower(),
                EntityName.BusinessEntityProjectName.ToLower(),
                EntityName.BusinessEntityCategoryName.ToLower()
            );

            // Connector captions are set even though that tab is hidden.
            this.m_lblConnectorInfo.Text = LanguageService.GetString("Form.Preferences.ctrlAdministration.m_lblConnectorInfo");
            this.m_lblConnectorURL.Text = LanguageService.GetString("Form.Preferences.ctrlAdministration.m_lblConnectorURL");
            this.m_lblOrganizationID.Text = LanguageService.GetString("Form.Preferences.ctrlAdministration.m_lblOrganizationID");
            this.m_tabConnector.Text = LanguageService.GetString("Form.Preferences.ctrlAdministration.m_tabConnector");
        }        

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabMandatoryFields = new DevExpress.XtraTab.XtraTabPage();
            this.m_chkCategory = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkCompany = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkLastName = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkFirstName = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_tabPermissions = new DevExpress.XtraTab.XtraTabPage();
            this.m_chkAllowDeleteEntity = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblPermissionsInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_tabConnector = new DevExpress.XtraTab.XtraTabPage();
            this.m_lblConnectorURL = new System.Windows.Forms.Label();
            this.m_txtConnectorURL = new DevExpress.XtraEditors.TextEdit();
            this.m_lblOrganizationID = new System.Windows.Forms.Label();
            this.m_txtOrganizationID = new DevExpress.XtraEditors.TextEdit();
            this.m_lblConnectorInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_chkAllowSharing = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkAllowDeleteItems = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_xtraTabControl)).BeginInit();
            this.m_xtraTabControl.SuspendLayout();
            this.m_tabMandatoryFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkFirstName.Properties)).BeginInit();
            this.m_tabPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAllowDeleteEntity.Properties)).BeginInit();
            this.m_tabConnector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtConnectorURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtOrganizationID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAllowSharing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAllowDeleteItems.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_xtraTabControl
            // 
            this.m_xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_xtraTabControl.Location = new System.Drawing.Point(19, 19);
            this.m_xtraTabControl.Margin = new System.Windows.Forms.Padding(19);
            this.m_xtraTabControl.Name = "m_xtraTabControl";
            this.m_xtraTabControl.SelectedTabPage = this.m_tabMandatoryFields;
            this.m_xtraTabControl.Size = new System.Drawing.Size(452, 452);
            this.m_xtraTabControl.TabIndex = 28;
            this.m_xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabMandatoryFields,
            this.m_tabPermissions,
            this.m_tabConnector});
            // 
            // m_tabMandatoryFields
            // 
            this.m_tabMandatoryFields.Controls.Add(this.m_chkCategory);
            this.m_tabMandatoryFields.Controls.Add(this.m_chkCompany);
            this.m_tabMandatoryFields.Controls.Add(this.m_chkLastName);
            this.m_tabMandatoryFields.Controls.Add(this.m_chkFirstName);
            this.m_tabMandatoryFields.Controls.Add(this.m_lblInfo);
            this.m_tabMandatoryFields.Name = "m_tabMandatoryFields";
            this.m_tabMandatoryFields.Size = new System.Drawing.Size(446, 424);
            this.m_tabMandatoryFields.Text = "Mandatory Fields";
            // 
            // m_chkCategory
            // 
            this.m_chkCategory.Location = new System.Drawing.Point(8, 136);
            this.m_chkCategory.Name = "m_chkCategory";
            this.m_chkCategory.Properties.Caption = "Category Name";
            this.m_chkCategory.Size = new System.Drawing.Size(147, 19);
            this.m_chkCategory.TabIndex = 29;
            // 
            // m_chkCompany
            // 
            this.m_chkCompany.Location = new System.Drawing.Point(8, 111);
            this.m_chkCompany.Name = "m_chkCompany";
            this.m_chkCompany.Properties.Caption = "Company Name";
            this.m_chkCompany.Size = new System.Drawing.Size(147, 19);
            this.m_chkCompany.TabIndex = 28;
            // 
            // m_chkLastName
            // 
            this.m_chkLastName.Location = new System.Drawing.Point(8, 86);
            this.m_chkLastName.Name = "m_chkLastName";
            this.m_chkLastName.Properties.Caption = "Last Name";
            this.m_chkLastName.Size = new System.Drawing.Size(147, 19);
            this.m_chkLastName.TabIndex = 27;
            // 
            // m_chkFirstName
            // 
            this.m_chkFirstName.Location = new System.Drawing.Point(8, 61);
            this.m_chkFirstName.Name = "m_chkFirstName";
            this.m_chkFirstName.Properties.Caption = "First Name";
            this.m_chkFirstName.Size = new System.Drawing.Size(147, 19);
            this.m_chkFirstName.TabIndex = 26;
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfo.Location = new System.Drawing.Point(10, 20);
            this.m_lblInfo.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(406, 13);
            this.m_lblInfo.TabIndex = 25;
            this.m_lblInfo.Text = "You can select which fields will be mandatory when other users create a new contact";
            // 
            // m_tabPermissions
            // 
            this.m_tabPermissions.Controls.Add(this.m_chkAllowDeleteItems);
            this.m_tabPermissions.Controls.Add(this.m_chkAllowSharing);
            this.m_tabPermissions.Controls.Add(this.m_chkAllowDeleteEntity);
            this.m_tabPermissions.Controls.Add(this.m_lblPermissionsInfo);
            this.m_tabPermissions.Name = "m_tabPermissions";
            this.m_tabPermissions.Size = new System.Drawing.Size(446, 424);
            this.m_tabPermissions.Text = "Permissions";
            // 
            // m_chkAllowDeleteEntity
            // 
            this.m_chkAllowDeleteEntity.Location = new System.Drawing.Point(9, 42);
            this.m_chkAllowDeleteEntity.Name = "m_chkAllowDeleteEntity";
            this.m_chkAllowDeleteEntity.Properties.Caption = "Allow deleting entities (contacts, companies, projects and categories)";
            this.m_chkAllowDeleteEntity.Size = new System.Drawing.Size(423, 19);
            this.m_chkAllowDeleteEntity.TabIndex = 28;
            // 
            // m_lblPermissionsInfo
            // 
            this.m_lblPermissionsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblPermissionsInfo.Location = new System.Drawing.Point(10, 20);
            this.m_lblPermissionsInfo.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_lblPermissionsInfo.Name = "m_lblPermissionsInfo";
            this.m_lblPermissionsInfo.Size = new System.Drawing.Size(193, 13);
            this.m_lblPermissionsInfo.TabIndex = 27;
            this.m_lblPermissionsInfo.Text = "You can set permissions for other users:";
            // 
            // m_tabConnector
            // 
            this.m_tabConnector.Controls.Add(this.m_lblConnectorURL);
            this.m_tabConnector.Controls.Add(this.m_txtConnectorURL);
            this.m_tabConnector.Controls.Add(this.m_lblOrganizationID);
            this.m_tabConnector.Controls.Add(this.m_txtOrganizationID);
            this.m_tabConnector.Controls.Add(this.m_lblConnectorInfo);
            this.m_tabConnector.Name = "m_tabConnector";
            this.m_tabConnector.PageVisible = false;
            this.m_tabConnector.Size = new System.Drawing.Size(446, 424);
            this.m_tabConnector.Text = "Connector";
            // 
            // m_lblConnectorURL
            // 
            this.m_lblConnectorURL.AutoSize = true;
            this.m_lblConnectorURL.Location = new System.Drawing.Point(7, 87);
            this.m_lblConnectorURL.Margin = new System.Windows.Forms.Padding(20);
            this.m_lblConnectorURL.Name = "m_lblConnectorURL";
            this.m_lblConnectorURL.Size = new System.Drawing.Size(30, 13);
            this.m_lblConnectorURL.TabIndex = 30;
            this.m_lblConnectorURL.Text = "URL:";
            // 
            // m_txtConnectorURL
            // 
            this.m_txtConnectorURL.Location = new System.Drawing.Point(116, 84);
            this.m_txtConnectorURL.Name = "m_txtConnectorURL";
            this.m_txtConnectorURL.Size = new System.Drawing.Size(226, 20);
            this.m_txtConnectorURL.TabIndex = 29;
            // 
            // m_lblOrganizationID
            // 
            this.m_lblOrganizationID.AutoSize = true;
            this.m_lblOrganizationID.Location = new System.Drawing.Point(7, 61);
            this.m_lblOrganizationID.Margin = new System.Windows.Forms.Padding(20);
            this.m_lblOrganizationID.Name = "m_lblOrganizationID";
            this.m_lblOrganizationID.Size = new System.Drawing.Size(86, 13);
            this.m_lblOrganizationID.TabIndex = 28;
            this.m_lblOrganizationID.Text = "Organization ID:";
            // 
            // m_txtOrganizationID
            // 
            this.m_txtOrganizationID.Location = new System.Drawing.Point(116, 58);
            this.m_txtOrganizationID.Name = "m_txtOrganizationID";
            this.m_txtOrganizationID.Size = new System.Drawing.Size(226, 20);
            this.m_txtOrganizationID.TabIndex = 27;
            // 
            // m_lblConnectorInfo
            // 
            this.m_lblConnectorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblConnectorInfo.Location = new System.Drawing.Point(10, 20);
            this.m_lblConnectorInfo.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_lblConnectorInfo.Name = "m_lblConnectorInfo";
            this.m_lblConnectorInfo.Size = new System.Drawing.Size(332, 13);
            this.m_lblConnectorInfo.TabIndex = 26;
            this.m_lblConnectorInfo.Text = "Use the fields below to set up a connection to the InfoFlo 3.0 server.";
            // 
            // m_chkAllowSharing
            // 
            this.m_chkAllowSharing.Location = new System.Drawing.Point(9, 92);
            this.m_chkAllowSharing.Name = "m_chkAllowSharing";
            this.m_chkAllowSharing.Properties.Caption = "Allow sharing categories";
            this.m_chkAllowSharing.Size = new System.Drawing.Size(423, 19);
            this.m_chkAllowSharing.TabIndex = 29;
            // 
            // m_chkAllowDeleteItems
            // 
            this.m_chkAllowDeleteItems.Location = new System.Drawing.Point(9, 67);
            this.m_chkAllowDeleteItems.Name = "m_chkAllowDeleteItems";
            this.m_chkAllowDeleteItems.Properties.Caption = "Allow deleting items";
            this.m_chkAllowDeleteItems.Size = new System.Drawing.Size(423, 19);
            this.m_chkAllowDeleteItems.TabIndex = 30;
            // 
            // ctrlAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_xtraTabControl);
            this.Name = "ctrlAdministration";
            ((System.ComponentModel.ISupportInitialize)(this.m_xtraTabControl)).EndInit();
            this.m_xtraTabControl.ResumeLayout(false);
            this.m_tabMandatoryFields.ResumeLayout(false);
            this.m_tabMandatoryFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkFirstName.Properties)).EndInit();
            this.m_tabPermissions.ResumeLayout(false);
            this.m_tabPermissions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAllowDeleteEntity.Properties)).EndInit();
            this.m_tabConnector.ResumeLayout(false);
            this.m_tabConnector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtConnectorURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtOrganizationID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAllowSharing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAllowDeleteItems.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Cleaning Up
        /// <summary>
        /// Standard dispose pattern: managed cleanup only when disposing is true.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                // A new delegate instance still removes the earlier one, because delegate equality
                // compares target and method.
                LanguageService.OnLanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, whether or not disposing is true, so the base class completes its own
            // cleanup.
            base.Dispose( disposing );
        }
        #endregion	
    }
}
