/*
 * Preference page for choosing a default contact category, or clearing it back to all categories.
 * LoadControls reads the stored id from the shared ContactSettingConfig instance, checks it
 * against the category cache and shows its path. The two buttons change only
 * currentDefaultCategoryId and the label, and SaveChanges writes that id back and persists the
 * config. The category picker is a separately created module shown modally; its selection is
 * pulled out through an action call before it is disposed. All texts come from LanguageService and
 * are reloaded on its LanguageChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using PELDEBEX.Client.Access.Cache.Shared;

using PELDEBEX.Client.Global;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Default;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Framework.ModuleFramework;
using PELDEBEX.Client.Framework.Services.Core;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlContactSetting : BasePreference
    {
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType { get { return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.ContactSetting; } }

        /// <summary>
        /// Selection held until SaveChanges persists it; Guid.Empty means no default, shown as all
        /// categories.
        /// </summary>
        private Guid currentDefaultCategoryId = Guid.Empty;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl m_lblDescription;
        private DevExpress.XtraEditors.GroupControl m_grpCategoryOption;
        private DevExpress.XtraEditors.TextEdit m_txtPhoneCategory;
        private DevExpress.XtraEditors.SimpleButton m_btnCategory;
        private DevExpress.XtraEditors.SimpleButton m_btnClearCategory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblCategoryName;

        #region	Constructor / Destructor
        public CtrlContactSetting()
        {
            // Must run first, because LoadLanguage and the event wiring below touch the controls
            // it creates.
            InitializeComponent();

            // 5. Language Support
            LoadLanguageSupport();
            
            // 4. Managable Events Handle
            LoadManagableEvents();
        }
        #endregion

        #region	Events Handle

        // 4. Manageable Events Handle
        private void LoadManagableEvents()
        {		
            // LanguageChanged
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_LanguageChanged);
            
            // Control Events			
            this.m_btnCategory.Click += new EventHandler(m_btnCategory_Click);	
            this.m_btnClearCategory.Click += new EventHandler(m_btnClearCategory_Click);
        }

        protected override void LoadControls()
        {
            ContactSettingConfig.InstanceOf().LoadConfig();
            Guid id = ContactSettingConfig.InstanceOf().DefaultCategoryId;
            // With an empty stored id, the label keeps the upper-cased all-categories text set by
            // LoadLanguage in the constructor.
            if (id != Guid.Empty)
            {
                CategoryItem item = CategoryDB.CategoryFromCategoryId(id);
                // The stored id has no entry in the category cache, so it is reset and saved at
                // once rather than waiting for SaveChanges.
                if (item == null)
                {
                    // This category id is not exist in cache, clear it
                    ContactSettingConfig.InstanceOf().DefaultCategoryId = Guid.Empty;
                    currentDefaultCategoryId = Guid.Empty;
                    this.lblCategoryName.Text = Language.KeyWords.KeyWords.ALLCATEGORIES;
                    ContactSettingConfig.InstanceOf().SaveConfig();
                }
                else
                {
                    currentDefaultCategoryId = id;
                    this.lblCategoryName.Text = item.FullPathWithoutAllCategories;
                }
            }

            // The whole category group is shown only when the license feature is enabled.
            this.m_grpCategoryOption.Visible = Global.Global.IsEnabled(PELDEBEX.ServerCluster.License.ClientFeatureType.MLMContactCategoryeSetting);

        }

        /// <summary>
        /// Returns true unconditionally after persisting the pending id.
        /// </summary>
        protected override bool SaveChanges()
        {
            ContactSettingConfig.InstanceOf().DefaultCategoryId = currentDefaultCategoryId;
            ContactSettingConfig.InstanceOf().SaveConfig();
            return true;

        }

        /// <summary>
        /// Writing an empty string and then a space means the hidden text box's Text actually
        /// changes on every call, even when it already held a space.
        /// </summary>
        private void SetPhoneCategory()
        {
            this.m_txtPhoneCategory.Text = "";
            this.m_txtPhoneCategory.Text = " ";
        }
        #endregion

        #region Language Services

        private void LanguageService_LanguageChanged(object sender, string cultureName)
        {
            // LanguageChanged may be raised off the UI thread, so LoadLanguage is queued onto the
            // control's thread with BeginInvoke instead of touching controls directly.
            if (InvokeRequired)
            {
                BeginInvoke(new ThreadStart(LoadLanguage));
                return;
            }

            LoadLanguage();
        }
        #endregion

        #region	Language Support
        private void LoadLanguageSupport()
        {
            // Load language at first time
            LoadLanguage();
        }

        /// <summary>
        /// This also sets lblCategoryName to the all-categories text, whatever
        /// currentDefaultCategoryId holds.
        /// </summary>
        private void LoadLanguage()
        {
            // Title
            this.m_lblDescription.Text = LanguageService.GetString(Language.KeyWords.KeyWords.CM_CON_SETTING, new object[] { EntityName.Contact });
            this.m_grpCategoryOption.Text = LanguageService.GetString(Language.KeyWords.KeyWords.DEFAULT_CATEGORY_OPTION);
            // Button
            this.m_btnCategory.Text = EntityName.Category;
            this.m_btnClearCategory.Text = LanguageService.GetString(Language.KeyWords.KeyWords.ShowAllCategories);
            this.labelControl8.Text = LanguageService.GetString(Language.KeyWords.KeyWords.CM_CON_CHOOSE_DEFAULT_CATEGORY) + ' ' + EntityName.Category + ':';
            this.lblCategoryName.Text = LanguageService.GetString(Language.KeyWords.KeyWords.ALLCATEGORIES)?.ToUpper(Thread.CurrentThread.CurrentUICulture);
        }
        #endregion		

        #region Category Value
		private void m_btnCategory_Click(object sender, EventArgs e)
		{
			// The category module is created fresh on each click and disposed on both exit paths
			// below.
			IModule module = ModuleInfoCollection.InstanceOf()[ModuleName.CATEGORY].CreateModule(new LoadOptionsArgs(true, false, false, false, false, null, null, null, null, null), false);
			PELDEBEX.Library.FormLibrary.Common.CenterFormStartPosition((Form)module, Global.Global.FrmMain);
			// Any result other than OK leaves the current selection and label unchanged.
			if (module.ShowUI(true, null, false) != DialogResult.OK)
			{
				module.Dispose();
				return;
			}
			// The selected entities are read through the action before the module is disposed on
			// the next line.
			ParameterEventArgs<IList<IEntityItem>> parameterEventArgs = (ParameterEventArgs<IList<IEntityItem>>)Actions.PerformAction(module, ActionName.GetSelectedEntity_List, this, null);
			module.Dispose();
			// An empty list changes nothing; with several items only the first is used.
			if (parameterEventArgs.Value.Count > 0)
			{
				IEntityItem entityItem = parameterEventArgs.Value[0] as IEntityItem;
				// You are not allowed to select root category as your default
				Guid previousCategoryId = currentDefaultCategoryId;
				currentDefaultCategoryId = entityItem.Id;
				Guid rootCategory = CategoryDB.GetRootCategoryId();
				// Selecting the root is refused: a warning is shown and the id saved in
				// previousCategoryId is restored, so the label and pending value stay as they
				// were.
				if (this.currentDefaultCategoryId == rootCategory)
				{
					string msg = LanguageService.GetString(Language.KeyWords.KeyWords.rootCategorySelectWarning);
					string title = LanguageService.GetString(Language.KeyWords.KeyWords.Warning);
					PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					currentDefaultCategoryId = previousCategoryId;
					return;
				}
				else
				{
					CategoryItem item = CategoryDB.CategoryFromCategoryId(this.currentDefaultCategoryId);
					this.lblCategoryName.Text = item.FullPathWithoutAllCategories;
					SetPhoneCategory();
				}
			}
		}

        /// <summary>
        /// Setting Guid.Empty means no default category; the change is persisted only by
        /// SaveChanges.
        /// </summary>
        private void m_btnClearCategory_Click(object sender, EventArgs e)
        {
            currentDefaultCategoryId = Guid.Empty;
            this.lblCategoryName.Text = LanguageService.GetString(Language.KeyWords.KeyWords.ALLCATEGORIES)?.ToUpper(Thread.CurrentThread.CurrentUICulture);
            SetPhoneCategory();
        }
		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // LanguageService's event is static, so the handler must be removed here; a new
                // delegate for the same target and method matches the one added in
                // LoadManagableEvents.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_LanguageChanged);
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// m_txtPhoneCategory is created hidden and is only written to by SetPhoneCategory.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_grpCategoryOption = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblCategoryName = new DevExpress.XtraEditors.LabelControl();
            this.m_btnClearCategory = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCategory = new DevExpress.XtraEditors.SimpleButton();
            this.m_txtPhoneCategory = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpCategoryOption)).BeginInit();
            this.m_grpCategoryOption.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPhoneCategory.Properties)).BeginInit();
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
            // m_lblDescription
            // 
            this.m_lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblDescription.Location = new System.Drawing.Point(16, 37);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(496, 13);
            this.m_lblDescription.TabIndex = 10;
            this.m_lblDescription.Text = "Contact settings";
            // 
            // m_grpCategoryOption
            // 
            this.m_grpCategoryOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpCategoryOption.Controls.Add(this.tableLayoutPanel1);
            this.m_grpCategoryOption.Controls.Add(this.m_btnClearCategory);
            this.m_grpCategoryOption.Controls.Add(this.m_btnCategory);
            this.m_grpCategoryOption.Location = new System.Drawing.Point(16, 66);
            this.m_grpCategoryOption.Name = "m_grpCategoryOption";
            this.m_grpCategoryOption.Size = new System.Drawing.Size(502, 149);
            this.m_grpCategoryOption.TabIndex = 14;
            this.m_grpCategoryOption.Text = "Default category option";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCategoryName, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(21, 62);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 31);
            this.tableLayoutPanel1.TabIndex = 27;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(3, 3);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(87, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Default category:";
            // 
            // lblCategoryName
            // 
            this.lblCategoryName.Location = new System.Drawing.Point(96, 3);
            this.lblCategoryName.Name = "lblCategoryName";
            this.lblCategoryName.Size = new System.Drawing.Size(28, 13);
            this.lblCategoryName.TabIndex = 24;
            this.lblCategoryName.Text = "All Categories";
            // 
            // m_btnClearCategory
            // 
            this.m_btnClearCategory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_btnClearCategory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_btnClearCategory.Location = new System.Drawing.Point(118, 34);
            this.m_btnClearCategory.Name = "m_btnClearCategory";
            this.m_btnClearCategory.Size = new System.Drawing.Size(90, 20);
            this.m_btnClearCategory.TabIndex = 25;
            this.m_btnClearCategory.Text = "Show all";
            // 
            // m_btnCategory
            // 
            this.m_btnCategory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_btnCategory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_btnCategory.Location = new System.Drawing.Point(22, 34);
            this.m_btnCategory.Name = "m_btnCategory";
            this.m_btnCategory.Size = new System.Drawing.Size(90, 20);
            this.m_btnCategory.TabIndex = 23;
            this.m_btnCategory.Text = "Category";
            // 
            // m_txtPhoneCategory
            // 
            this.m_txtPhoneCategory.Location = new System.Drawing.Point(520, 553);
            this.m_txtPhoneCategory.Name = "m_txtPhoneCategory";
            this.m_txtPhoneCategory.Size = new System.Drawing.Size(13, 20);
            this.m_txtPhoneCategory.TabIndex = 25;
            this.m_txtPhoneCategory.Visible = false;
            // 
            // CtrlContactSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtPhoneCategory);
            this.Controls.Add(this.m_grpCategoryOption);
            this.Controls.Add(this.m_lblDescription);
            this.Name = "CtrlContactSetting";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblDescription, 0);
            this.Controls.SetChildIndex(this.m_grpCategoryOption, 0);
            this.Controls.SetChildIndex(this.m_txtPhoneCategory, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpCategoryOption)).EndInit();
            this.m_grpCategoryOption.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPhoneCategory.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
