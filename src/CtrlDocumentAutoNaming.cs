/*
 * Builds the document auto-naming preference page. It has one tab per entity type (contact,
 * company and project), and each tab hosts an entity-specific naming unit that is also kept in a
 * list. Loading refreshes the shared DocumentAutoNaming configuration first and then lets each
 * unit read from it. Saving asks each unit to write back in tab order, and the configuration is
 * persisted only if every unit succeeds. When the language changes, the page title, tab titles and
 * info text are refreshed on the UI thread, and the subscription is removed on dispose.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Library.ClientLibrary;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlDocumentAutoNaming : BasePreference
    {
        private static readonly ILogger m_Logger = PELDEBEX.Utils.Common.AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Holds the units in the order Contact, Company, Project. Both LoadControls and
        /// SaveChanges walk this list, so a new entity tab must be added here as well as to the tab
        /// control.
        /// </summary>
        private IList<CtrlDocumentAutoNamingUnit> m_Setters;

        public CtrlDocumentAutoNaming()
        {
            InitializeComponent();

            // InitControls must run after InitializeComponent, because it fills the tab pages that
            // the designer code creates.
            InitControls();

            RegisterEvents();
        }

        private void InitControls()
        {
            m_Setters = new List<CtrlDocumentAutoNamingUnit>();

            // Contact
            var ctrlContact = new CtrlDocumentAutoNamingContact { Dock = DockStyle.Fill };
            xtaContact.Controls.Add(ctrlContact);
            xtaContact.Text = Entity.GetEntityName(EntityType.ContactEntityType);
            // The Tag holds the entity type so that HandleLanguageChanged can retitle this page.
            // Every page in tabControl needs one, because a missing Tag would make the cast there
            // fail.
            xtaContact.Tag = EntityType.ContactEntityType;
            m_Setters.Add(ctrlContact);

            // Company
            var ctrlCompany = new CtrlDocumentAutoNamingCompany { Dock = DockStyle.Fill };
            xtaCompany.Controls.Add(ctrlCompany);
            xtaCompany.Text = Entity.GetEntityName(EntityType.CompanyEntityType);
            xtaCompany.Tag = EntityType.CompanyEntityType;
            m_Setters.Add(ctrlCompany);

            // Project
            var ctrlProject = new CtrlDocumentAutoNamingProject { Dock = DockStyle.Fill };
            xtaProject.Controls.Add(ctrlProject);
            xtaProject.Text = Entity.GetEntityName(EntityType.ProjectEntityType);
            xtaProject.Tag = EntityType.ProjectEntityType;
            m_Setters.Add(ctrlProject);
        }

        private void RegisterEvents()
        {
            LanguageService.LanguageChanged += new LanguageChangedDlg(OnLanguageChanged);
        }

        protected override void LoadControls()
        {
            base.LoadControls();

            // Load document auto naming config.
            DocumentAutoNaming.InstanceOf().LoadConfig();

            // The configuration is reloaded just before this loop, so each unit reads the freshly
            // loaded rules.
            foreach (CtrlDocumentAutoNamingUnit ctrlSetter in m_Setters)
            {
                ctrlSetter.LoadSettings();
            }
        }

        protected override bool SaveChanges()
        {
            try
            {
                foreach (CtrlDocumentAutoNamingUnit ctrlSetter in m_Setters)
                {
                    // The first unit that returns false stops the save: later units are not asked
                    // to save, and SaveConfig is never reached.
                    if (!ctrlSetter.SaveSettings())
                    {
                        return false;
                    }
                }

                // Save auto naming config.
                DocumentAutoNaming.InstanceOf().SaveConfig();
            }
            catch (Exception ex)
            {
                // Any exception from a unit or from SaveConfig is logged and reported as a failed
                // save instead of propagating to the caller.
                m_Logger.LogError(ex, @"CtrlDocumentAutoNaming.SaveChanges(): Failed to save document auto naming rules.");
                return false;
            }

            return true;
        }

        private void OnLanguageChanged(object sender, string language)
        {
            // LanguageChanged may be raised on another thread. In that case the update is queued
            // on the control's UI thread, and this method returns without waiting for it.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(HandleLanguageChanged));
                return;
            }

            HandleLanguageChanged();
        }

        private void HandleLanguageChanged()
        {
            Text = LanguageService.GetString(@"STR_DocumentAutoNaming");

            foreach (XtraTabPage ctrlPage in tabControl.TabPages)
            {
                // Titles are rebuilt from the entity type stored in each page's Tag, so they
                // follow the current language.
                ctrlPage.Text = Entity.GetEntityName((EntityType)ctrlPage.Tag);
            }

            labelInfo.Text = LanguageService.GetString(@"STR_DocumentAutoNamingInfo");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate built from the same method and target compares equal to the
                // subscribed one, so this removes the handler. Without it, the static event would
                // keep this control reachable after disposal.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(OnLanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDocumentAutoNaming));
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtaContact = new DevExpress.XtraTab.XtraTabPage();
            this.xtaCompany = new DevExpress.XtraTab.XtraTabPage();
            this.xtaProject = new DevExpress.XtraTab.XtraTabPage();
            this.labelInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl.Location = new System.Drawing.Point(16, 102);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.xtaContact;
            this.tabControl.Size = new System.Drawing.Size(502, 468);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtaContact,
            this.xtaCompany,
            this.xtaProject});
            // 
            // xtaContact
            // 
            this.xtaContact.Name = "xtaContact";
            this.xtaContact.Size = new System.Drawing.Size(500, 443);
            this.xtaContact.Text = "Contact Auto Naming";
            // 
            // xtaCompany
            // 
            this.xtaCompany.Name = "xtaCompany";
            this.xtaCompany.Size = new System.Drawing.Size(500, 443);
            this.xtaCompany.Text = "Company Auto Naming";
            // 
            // xtaProject
            // 
            this.xtaProject.Name = "xtaProject";
            this.xtaProject.Size = new System.Drawing.Size(500, 443);
            this.xtaProject.Text = "Project Auto Naming";
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelInfo.Location = new System.Drawing.Point(16, 31);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(502, 47);
            this.labelInfo.TabIndex = 3;
            this.labelInfo.Text = resources.GetString("labelInfo.Text");
            // 
            // CtrlDocumentAutoNaming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.tabControl);
            this.Name = "CtrlDocumentAutoNaming";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControl;
        private System.Windows.Forms.Label labelInfo;
        private DevExpress.XtraTab.XtraTabPage xtaContact;
        private DevExpress.XtraTab.XtraTabPage xtaCompany;
        private DevExpress.XtraTab.XtraTabPage xtaProject;
    }
}
