/*
 * A preference page that lets the user choose or clear one default category. The pending choice
 * lives in newCompanyID and reaches the shared CompanySettingConfig only when SaveChanges runs.
 * LoadControls reloads the config and shows the stored category's path. The select button opens
 * the category module as a dialog and takes the first chosen item, refusing the root category.
 * Captions come from LanguageService and are reapplied on every language change.
 */
using System;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.Client.Main.Account;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Library.FormLibrary.Components;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Main.Company;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Framework.Business;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlCompanySetting : BasePreference
    {
        #region " Fields "
        /// <summary>
        /// Pending default category id; Guid.Empty means none. The select and clear buttons change
        /// only this field until SaveChanges writes it.
        /// </summary>
        private Guid newCompanyID;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblActionsMsg;
        private DevExpress.XtraEditors.GroupControl m_grpCategoryOption;
        private DevExpress.XtraEditors.TextEdit NotificationCategory;
        private DevExpress.XtraEditors.SimpleButton btnSelectCompany;
        private DevExpress.XtraEditors.SimpleButton btnClearCompany;
        private TableLayoutPanel tlpCompany;
        private DevExpress.XtraEditors.LabelControl lblCompany;
        private DevExpress.XtraEditors.LabelControl txtCompanyName;
        #endregion " Fields "

        #region " Constructors "
        public CtrlCompanySetting()
        {
            // Must run before SetLanguage, because ApplyResources sets Text on the controls
            // created here.
            InitializeComponent();
            SetLanguage();
            RegisterEvents();
        }
        #endregion " Constructors "

        #region " Properties "
        public override PreferenceType PreferenceType => PreferenceType.CompanySetting;
        #endregion " Properties "

        #region " Methods "
        private void SetLanguage()
        {
            ApplyResources();
        }

        private void RegisterEvents()
        {
            // Unsubscribed in Dispose, so the handler does not outlive the control.
            LanguageService.LanguageChanged += OnLanguageChanged;
        }

        protected override void LoadControls()
        {
            CompanySettingConfig.InstanceOf().LoadConfig();
            // When the stored id is empty, the label keeps the "none" text that ApplyResources
            // set.
            newCompanyID = CompanySettingConfig.InstanceOf().DefaultCategoryId;

            if (newCompanyID != Guid.Empty)
            {
                CategoryItem newCompItem = CategoryDB.CategoryFromCategoryId(newCompanyID);
                // A stored id whose category is no longer found is reset to empty and saved at
                // once, before the user confirms anything.
                if (newCompItem is null)
                {
                    CompanySettingConfig.InstanceOf().DefaultCategoryId = Guid.Empty;
                    this.newCompanyID = Guid.Empty;
                    ((Control)txtCompanyName).Text = LanguageService.GetString(ResConst.GLOBAL_0008);
                    CompanySettingConfig.InstanceOf().SaveConfig();
                }
                else
                    ((Control)txtCompanyName).Text = newCompItem.FullPathWithoutAllCategories;
            }

            // The group is hidden when the Category feature is off, but the stored id is still
            // loaded and saved.
            m_grpCategoryOption.Visible = Global.Global.IsEnabled(ClientFeatureType.Category);
        }

        /// <summary>
        /// Returns true on every call and rewrites the config even when newCompanyID is unchanged.
        /// </summary>
        protected override bool SaveChanges()
        {
            CompanySettingConfig.InstanceOf().DefaultCategoryId = newCompanyID;
            CompanySettingConfig.InstanceOf().SaveConfig();
            return true;
        }

        /// <summary>
        /// Sets the hidden NotificationCategory box to an empty string, then to a single space.
        /// </summary>
        private void ClearError()
        {
            ((Control)NotificationCategory).Text = "";
            ((Control)NotificationCategory).Text = SharedConst.SpaceString;
        }

        private void OnLanguageChanged(object sender, string e)
        {
            // The event may be raised off the UI thread. BeginInvoke queues ApplyResources on the
            // control's thread and returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ApplyResources));
                return;
            }

            ApplyResources();
        }

        private void ApplyResources()
        {
            lblActionsMsg.Text = LanguageService.GetString(ResConst.CTRLPREF_0001, [EntityName.Company]);
            m_grpCategoryOption.Text = LanguageService.GetString(ResConst.CTRLPREF_0003);
            btnSelectCompany.Text = EntityName.Category;
            btnClearCompany.Text = LanguageService.GetString(ResConst.GLOBAL_0006);
            lblCompany.Text = LanguageService.GetString(ResConst.PARTYPREF_0004) + SharedConst.SpaceString + EntityName.Category + SharedConst.ColonString;
            // This resets the name label to the uppercase "none" text, so a language change
            // replaces a shown category path while newCompanyID keeps its value.
            txtCompanyName.Text = LanguageService.GetString(ResConst.GLOBAL_0008)?.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture);
        }

        private void BtnSelectCompany_Click(object sender, EventArgs e)
        {
            // A fresh category module is created on each click and disposed on every path out of
            // this method.
            IModule companyForm = ModuleInfoCollection.InstanceOf()[ModuleName.CATEGORY].CreateModule(new PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs.LoadOptionsArgs(true, false, false, false, false), false);

            // Centers the dialog over the application's main form before it is shown.
            PELDEBEX.Library.FormLibrary.Common.CenterFormStartPosition((Form)companyForm, Global.Global.FrmMain);

            // Any result other than OK leaves newCompanyID and the label untouched.
            if (companyForm.ShowUI(true, null, false) != DialogResult.OK)
            {
                ((IDisposable)companyForm).Dispose();
                return;
            }

            // The selection is read back through the selected-entity action after the dialog
            // returns OK. Only the first selected item is used; an empty list leaves the current
            // choice unchanged.
            var retEvent = (PELDEBEX.Client.Framework.Default.EventArgs.ParameterEventArgs<System.Collections.Generic.IList<IEntityItem>>)Actions.PerformAction(companyForm, ActionName.GetSelectedEntity_List, this, null);
            ((IDisposable)companyForm).Dispose();

            if (retEvent.Value.Count > 0)
            {
                IEntityItem entityItem = retEvent.Value[0];

                // The selected id is compared with the root category's id, fetched again on each
                // click.
                Guid parGuid = CategoryDB.GetRootCategoryId();

                // Choosing the root shows an error box and returns, so the previous choice stays
                // in place.
                if (entityItem.Id == parGuid)
                {
                    string companyValidationMessage = LanguageService.GetString(ResConst.CTRLPREF_0002);
                    string titleMessage = LanguageService.GetString(ResConst.FRMMAIN_0018);
                    //validation : can not assign root category as default category.
                    _ = PELDEBEXMessageBox.Show(companyValidationMessage, titleMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    newCompanyID = entityItem.Id;
                    // The category is looked up again by id to get its full display path for the
                    // label.
                    CategoryItem companyItem = CategoryDB.CategoryFromCategoryId(newCompanyID);
                    txtCompanyName.Text = companyItem.FullPathWithoutAllCategories;

                    ClearError();
                }
            }
        }

        private void BtnClearCompany_Click(object sender, EventArgs e)
        {
            // Clearing changes only the pending value; the config keeps the old id until
            // SaveChanges.
            newCompanyID = Guid.Empty;
            txtCompanyName.Text = LanguageService.GetString(ResConst.GLOBAL_0008)?.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture);
            ClearError();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                LanguageService.LanguageChanged -= OnLanguageChanged;

                components?.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion " Methods "

        #region " Component Designer generated code "
        /// <summary>
        /// Builds and lays out the child controls. It also adjusts m_lblTitle, m_pnlTitleLine and
        /// m_picTitle, fields that belong to BasePreference.
        /// </summary>
        private void InitializeComponent()
        {
            lblActionsMsg = new DevExpress.XtraEditors.LabelControl();
            m_grpCategoryOption = new DevExpress.XtraEditors.GroupControl();
            tlpCompany = new TableLayoutPanel();
            lblCompany = new DevExpress.XtraEditors.LabelControl();
            txtCompanyName = new DevExpress.XtraEditors.LabelControl();
            btnClearCompany = new DevExpress.XtraEditors.SimpleButton();
            btnSelectCompany = new DevExpress.XtraEditors.SimpleButton();
            NotificationCategory = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)m_picTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_grpCategoryOption).BeginInit();
            m_grpCategoryOption.SuspendLayout();
            tlpCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NotificationCategory.Properties).BeginInit();
            SuspendLayout();
            // 
            // m_lblTitle
            // 
            m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // lblActionsMsg
            // 
            lblActionsMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblActionsMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblActionsMsg.Location = new System.Drawing.Point(16, 37);
            lblActionsMsg.Name = "lblActionsMsg";
            lblActionsMsg.Size = new System.Drawing.Size(496, 13);
            lblActionsMsg.TabIndex = 10;
            lblActionsMsg.Text = "Default category settings";
            // 
            // m_grpCategoryOption
            // 
            m_grpCategoryOption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_grpCategoryOption.Controls.Add(tlpCompany);
            m_grpCategoryOption.Controls.Add(btnClearCompany);
            m_grpCategoryOption.Controls.Add(btnSelectCompany);
            m_grpCategoryOption.Location = new System.Drawing.Point(16, 66);
            m_grpCategoryOption.Name = "m_grpCategoryOption";
            m_grpCategoryOption.Size = new System.Drawing.Size(502, 149);
            m_grpCategoryOption.TabIndex = 14;
            m_grpCategoryOption.Text = "Category";
            // 
            // tlpCompany
            // 
            tlpCompany.ColumnCount = 2;
            tlpCompany.ColumnStyles.Add(new ColumnStyle());
            tlpCompany.ColumnStyles.Add(new ColumnStyle());
            tlpCompany.Controls.Add(lblCompany, 0, 0);
            tlpCompany.Controls.Add(txtCompanyName, 1, 0);
            tlpCompany.Location = new System.Drawing.Point(21, 62);
            tlpCompany.Name = "tlpCompany";
            tlpCompany.RowCount = 1;
            tlpCompany.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpCompany.Size = new System.Drawing.Size(200, 31);
            tlpCompany.TabIndex = 27;
            // 
            // lblCompany
            // 
            lblCompany.Location = new System.Drawing.Point(3, 3);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(87, 13);
            lblCompany.TabIndex = 17;
            lblCompany.Text = "Default category:";
            // 
            // txtCompanyName
            // 
            txtCompanyName.Location = new System.Drawing.Point(96, 3);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.Size = new System.Drawing.Size(28, 13);
            txtCompanyName.TabIndex = 24;
            txtCompanyName.Text = "NONE";
            // 
            // btnClearCompany
            // 
            btnClearCompany.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnClearCompany.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnClearCompany.Location = new System.Drawing.Point(118, 34);
            btnClearCompany.Name = "btnClearCompany";
            btnClearCompany.Size = new System.Drawing.Size(90, 20);
            btnClearCompany.TabIndex = 25;
            btnClearCompany.Text = "Clear";
            btnClearCompany.Click += new EventHandler(BtnClearCompany_Click);
            // 
            // btnSelectCompany
            // 
            btnSelectCompany.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnSelectCompany.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnSelectCompany.Location = new System.Drawing.Point(22, 34);
            btnSelectCompany.Name = "btnSelectCompany";
            btnSelectCompany.Size = new System.Drawing.Size(90, 20);
            btnSelectCompany.TabIndex = 23;
            btnSelectCompany.Text = "Category";
            btnSelectCompany.Click += new EventHandler(BtnSelectCompany_Click);
            // 
            // NotificationCategory
            // 
            NotificationCategory.Location = new System.Drawing.Point(520, 553);
            NotificationCategory.Name = "NotificationCategory";
            NotificationCategory.Size = new System.Drawing.Size(13, 20);
            NotificationCategory.TabIndex = 25;
            NotificationCategory.Visible = false;
            // 
            // CtrlCompanySetting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(NotificationCategory);
            Controls.Add(m_grpCategoryOption);
            Controls.Add(lblActionsMsg);
            Name = "CtrlCompanySetting";
            Size = new System.Drawing.Size(534, 573);
            Controls.SetChildIndex(m_lblTitle, 0);
            Controls.SetChildIndex(m_pnlTitleLine, 0);
            Controls.SetChildIndex(m_picTitle, 0);
            Controls.SetChildIndex(lblActionsMsg, 0);
            Controls.SetChildIndex(m_grpCategoryOption, 0);
            Controls.SetChildIndex(NotificationCategory, 0);
            ((System.ComponentModel.ISupportInitialize)m_picTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_grpCategoryOption).EndInit();
            m_grpCategoryOption.ResumeLayout(false);
            tlpCompany.ResumeLayout(false);
            tlpCompany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NotificationCategory.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion " Component Designer generated code "
    }
}
