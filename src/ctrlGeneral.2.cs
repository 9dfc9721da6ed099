/*
 * A preferences page that shows and edits four groups of settings: the main style and skin, the UI
 * language override, singular and plural names for the business entity types, and how many days
 * activity log items are kept. The constructor builds the controls, sets localized captions and
 * wires the control and language events. LoadControls copies the current values from LookAndFeel,
 * ClientRegistry, EntityName and Config.ActivityLog into the editors. SaveChanges writes each
 * group back and persists it through that group's SaveConfig or SaveGlobalization, then notifies
 * the shell and other modules. A subscription to the static LanguageService.OnLanguageChanged
 * event relabels the page and is removed in Dispose.
 */
using System;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Framework;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// General preferences: look and feel, language, entity names and activity logs.
    /// </summary>
    public class ctrlGeneral : BasePreference
    {
		/// <summary>
		/// Holds one DropDownItem per MainStyles value, and its selection decides whether
		/// m_cboSkinName is enabled.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit m_cboMainStyle;
		private DevExpress.XtraEditors.ComboBoxEdit m_cboSkinName;
		private DevExpress.XtraEditors.LabelControl m_lblInfo;
		private DevExpress.XtraEditors.LabelControl m_lblMainStyle;
		private DevExpress.XtraEditors.LabelControl m_lblSkinName;
        private DevExpress.XtraEditors.GroupControl m_grpLanguage;
		private DevExpress.XtraEditors.LabelControl m_lblLanguage;
		private DevExpress.XtraEditors.ComboBoxEdit m_cboLanguage;
		private DevExpress.XtraEditors.CheckEdit m_chkOverwriteRegionalSettings;
        private DevExpress.XtraEditors.GroupControl m_grpLookAndFeel;
        private DevExpress.XtraEditors.GroupControl m_grpEntityNames;
        private DevExpress.XtraEditors.LabelControl m_lblContact;
        private DevExpress.XtraEditors.LabelControl m_lblContactSingle;
        private DevExpress.XtraEditors.LabelControl m_lblCompany;
        private DevExpress.XtraEditors.LabelControl m_lblCategory;
        private DevExpress.XtraEditors.LabelControl m_lblCompanySingle;
        private DevExpress.XtraEditors.LabelControl m_lblCategorySingle;
        private DevExpress.XtraEditors.TextEdit m_txtContactName;
        private DevExpress.XtraEditors.TextEdit m_txtContactSingle;
        private DevExpress.XtraEditors.TextEdit m_txtCompanyName;
        private DevExpress.XtraEditors.TextEdit m_txtCompanySingle;
        private DevExpress.XtraEditors.TextEdit m_txtCategoryName;
        private DevExpress.XtraEditors.TextEdit m_txtCategorySingle;
		private DevExpress.XtraEditors.LabelControl m_lblProject;
        private DevExpress.XtraEditors.LabelControl m_lblProjectSingle;
        private DevExpress.XtraEditors.TextEdit m_txtProjectName;
        private DevExpress.XtraEditors.TextEdit m_txtProjectSingle;
        private DevExpress.XtraEditors.LabelControl m_lblEntityNames;
        private DevExpress.XtraEditors.GroupControl m_grpActivityLogs;
		private DevExpress.XtraEditors.LabelControl m_lblActivityLogs1;
		/// <summary>
		/// Integer-only editor for the activity log retention in days, read and written through
		/// Config.ActivityLog.DaysToKeep.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit m_spinEdit;
		private DevExpress.XtraEditors.LabelControl m_lblActivityLog3;
		private DevExpress.XtraEditors.LabelControl m_lblActivityLog2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run first, because initControls and initEvents dereference
        /// controls that are created there.
        /// </summary>
        public ctrlGeneral()
        {
            InitializeComponent();
            initControls();
            initEvents();          
        }

        /// <summary>
        /// Only applies localized captions; the editors are filled later by LoadControls.
        /// </summary>
        private void initControls()
        {
            changeUILanguage();
        }

        private void initEvents()
        {
            m_cboMainStyle.SelectedIndexChanged += new EventHandler(m_cboMainStyle_SelectedIndexChanged);
            m_chkOverwriteRegionalSettings.CheckedChanged += new EventHandler(m_chkOverwriteRegionalSettings_CheckedChanged);
            // The event is static, so it keeps a reference to this control until Dispose removes
            // the handler.
            LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
            
        }
        
		/// <summary>
		/// Identifies this page as the General preference.
		/// </summary>
		public override PreferenceType PreferenceType
		{
			get{return PreferenceType.General;}
		}  
      
        protected override void LoadControls()
        {
			m_spinEdit.EditValue = Config.ActivityLog.DaysToKeep;
            
            // Each enum value becomes a DropDownItem that shows its description, and the item
            // whose value equals the current LookAndFeel.MainStyle becomes the selection.
            Array mainStyles = Enum.GetValues(typeof (LookAndFeel.MainStyles));
			string mainStylesDescription;
			DropDownItem item;
			int i;

            foreach (LookAndFeel.MainStyles style in mainStyles)
            {
                mainStylesDescription = Format.GetDescription(style);
                item = new DropDownItem(mainStylesDescription, style);

				i = m_cboMainStyle.Properties.Items.Add(item);

                if (LookAndFeel.MainStyle.Equals(style)) m_cboMainStyle.SelectedIndex=i;
            }
			
            Array skinNames = Enum.GetValues(typeof (LookAndFeel.SkinNames));

            foreach (LookAndFeel.SkinNames skinName in skinNames)
            {
                mainStylesDescription = Format.GetDescription(skinName);
                item = new DropDownItem(mainStylesDescription, skinName);

				i = m_cboSkinName.Properties.Items.Add(item);

                if (LookAndFeel.SkinName.Equals(skinName)) m_cboSkinName.SelectedIndex=i;
            }

			// Runs the handler again once both lists are filled, so the skin combo's Enabled state
			// matches the loaded style even if no index change fired; it ignores its arguments, so
			// null is fine.
			m_cboMainStyle_SelectedIndexChanged(this, null);

            // Must come before ClientRegistry.LanguageName and IfOverwriteLanguageSettings are
            // read below.
            ClientRegistry.LoadGlobalization();

            string[] languages = LanguageService.Languages;

            m_cboLanguage.Properties.Items.AddRange(languages);

            m_cboLanguage.SelectedItem = ClientRegistry.LanguageName;

            m_chkOverwriteRegionalSettings.Checked = ClientRegistry.IfOverwriteLanguageSettings;

            // Done explicitly because assigning Checked raises CheckedChanged only when the value
            // actually changes.
            m_cboLanguage.Enabled = m_chkOverwriteRegionalSettings.Checked;

            m_txtCategoryName.Text = EntityName.BusinessEntityCategoryName;
            m_txtCategorySingle.Text = EntityName.BusinessEntityCategoryNameSingle;

            m_txtCompanyName.Text = EntityName.BusinessEntityCompanyName;
            m_txtCompanySingle.Text = EntityName.BusinessEntityCompanyNameSingle;

            m_txtContactName.Text = EntityName.BusinessEntityContactName;
            m_txtContactSingle.Text = EntityName.BusinessEntityContactNameSingle;

            m_txtProjectName.Text = EntityName.BusinessEntityProjectName;
            m_txtProjectSingle.Text = EntityName.BusinessEntityProjectNameSingle;
        }
        
     
        /// <summary>
        /// Saves in a fixed order: activity log retention, look and feel followed by the shell
        /// action, language, and entity names followed by the change event. It always returns true.
        /// </summary>
        protected override bool SaveChanges()
        {
			// EditValue holds a decimal, so a value of 30m is converted to 30.
			Config.ActivityLog.DaysToKeep = Convert.ToInt32(m_spinEdit.EditValue);
			ActivityLog.InstanceOf().SaveConfig();
          
            // Obj holds the enum value the item was built from in LoadControls, so casting it back
            // recovers the selected style.
            LookAndFeel.MainStyle = (LookAndFeel.MainStyles)((DropDownItem)m_cboMainStyle.SelectedItem).Obj;
            LookAndFeel.SkinName = (LookAndFeel.SkinNames)((DropDownItem)m_cboSkinName.SelectedItem).Obj;

            LookAndFeel.InstanceOf().SaveConfig();

            // Tells the main shell to apply the look and feel only after the new values have been
            // stored and saved.
            Framework.Actions.PerformAction("Main.Shell.Modules.frmMain",
                                "Main.Shell.SupportedKeys.SetLookAndFeel",
                                this,
                                null);

            string language;
            bool changed = false;
            
            language = (string)m_cboLanguage.SelectedItem;

            // The new values are compared with the stored ones before they are written back,
            // because after the write the comparison would always find them equal.
            if (language != ClientRegistry.LanguageName ||
                ClientRegistry.IfOverwriteLanguageSettings != m_chkOverwriteRegionalSettings.Checked)
            {
                changed = true;
            }

            ClientRegistry.IfOverwriteLanguageSettings = m_chkOverwriteRegionalSettings.Checked;
            ClientRegistry.LanguageName = language;

            ClientRegistry.SaveGlobalization();

            // Passes the chosen name only when the override is on; otherwise an empty string is
            // passed instead.
            if (ClientRegistry.IfOverwriteLanguageSettings)
                language = ClientRegistry.LanguageName;
            else
                language = string.Empty;
            
            // The UI language is switched only when the name or the checkbox changed; for example,
            // clearing the checkbox while keeping the same language still triggers it.
            if(changed)
                LanguageService.ChangeUILanguage(language);

            // Names are trimmed before saving, so "  Client " is stored as "Client".
            EntityName.BusinessEntityCategoryName = m_txtCategoryName.Text.Trim();
            EntityName.BusinessEntityCategoryNameSingle = m_txtCategorySingle.Text.Trim();

            EntityName.BusinessEntityCompanyName = m_txtCompanyName.Text.Trim();
            EntityName.BusinessEntityCompanyNameSingle = m_txtCompanySingle.Text.Trim();

            EntityName.BusinessEntityContactName = m_txtContactName.Text.Trim();
            EntityName.BusinessEntityContactNameSingle = m_txtContactSingle.Text.Trim();

            EntityName.BusinessEntityProjectName = m_txtProjectName.Text.Trim();
            EntityName.BusinessEntityProjectNameSingle = m_txtProjectSingle.Text.Trim();

            EntityName.InstanceOf().SaveConfig();

            // Raised after SaveConfig, so any listener that reads EntityName sees the saved
            // values.
            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent("Default.EventKeys.EntityNameChanged", this, null);
          
            return true;
        }

        /// <summary>
        /// Also called directly from LoadControls with null arguments, and it expects SelectedItem
        /// to be a DropDownItem.
        /// </summary>
        private void m_cboMainStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The skin list is only meaningful when the main style is SkinStyle; for any other
            // style it is disabled but its selection is still saved.
            LookAndFeel.MainStyles style = (LookAndFeel.MainStyles)((DropDownItem)m_cboMainStyle.SelectedItem).Obj;
            
            if (style.Equals(LookAndFeel.MainStyles.SkinStyle)) m_cboSkinName.Enabled = true; else m_cboSkinName.Enabled = false;
        }

        private void m_chkOverwriteRegionalSettings_CheckedChanged(object sender, EventArgs e)
        {
            m_cboLanguage.Enabled = m_chkOverwriteRegionalSettings.Checked;
        }

        /// <summary>
        /// Pairs the text shown in a combo with the enum value behind it; ToString returns
        /// Description, which is what the combo displays.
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

        /// <summary>
        /// Removing a new delegate with the same target and method detaches the handler added in
        /// initEvents, because delegate equality compares target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
        /// Designer-built layout; the texts set here stay visible only while changeUILanguage
        /// leaves them in place, which is the case when LanguageService is disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cboMainStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cboSkinName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_lblMainStyle = new DevExpress.XtraEditors.LabelControl();
            this.m_lblSkinName = new DevExpress.XtraEditors.LabelControl();
            this.m_grpLanguage = new DevExpress.XtraEditors.GroupControl();
            this.m_lblLanguage = new DevExpress.XtraEditors.LabelControl();
            this.m_cboLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_chkOverwriteRegionalSettings = new DevExpress.XtraEditors.CheckEdit();
            this.m_grpLookAndFeel = new DevExpress.XtraEditors.GroupControl();
            this.m_grpEntityNames = new DevExpress.XtraEditors.GroupControl();
            this.m_lblEntityNames = new DevExpress.XtraEditors.LabelControl();
            this.m_lblProject = new DevExpress.XtraEditors.LabelControl();
            this.m_lblProjectSingle = new DevExpress.XtraEditors.LabelControl();
            this.m_txtProjectName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtProjectSingle = new DevExpress.XtraEditors.TextEdit();
            this.m_lblContact = new DevExpress.XtraEditors.LabelControl();
            this.m_lblContactSingle = new DevExpress.XtraEditors.LabelControl();
            this.m_lblCompany = new DevExpress.XtraEditors.LabelControl();
            this.m_lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.m_lblCompanySingle = new DevExpress.XtraEditors.LabelControl();
            this.m_lblCategorySingle = new DevExpress.XtraEditors.LabelControl();
            this.m_txtContactName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtContactSingle = new DevExpress.XtraEditors.TextEdit();
            this.m_txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtCompanySingle = new DevExpress.XtraEditors.TextEdit();
            this.m_txtCategoryName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtCategorySingle = new DevExpress.XtraEditors.TextEdit();
            this.m_grpActivityLogs = new DevExpress.XtraEditors.GroupControl();
            this.m_lblActivityLog3 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblActivityLog2 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblActivityLogs1 = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboMainStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboSkinName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLanguage)).BeginInit();
            this.m_grpLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkOverwriteRegionalSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLookAndFeel)).BeginInit();
            this.m_grpLookAndFeel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEntityNames)).BeginInit();
            this.m_grpEntityNames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtProjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtProjectSingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtContactName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtContactSingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCompanySingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCategoryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCategorySingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpActivityLogs)).BeginInit();
            this.m_grpActivityLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cboMainStyle
            // 
            this.m_cboMainStyle.EditValue = "";
            this.m_cboMainStyle.Location = new System.Drawing.Point(73, 45);
            this.m_cboMainStyle.Name = "m_cboMainStyle";
            this.m_cboMainStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cboMainStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboMainStyle.Size = new System.Drawing.Size(152, 20);
            this.m_cboMainStyle.TabIndex = 2;
            // 
            // m_cboSkinName
            // 
            this.m_cboSkinName.EditValue = "";
            this.m_cboSkinName.Location = new System.Drawing.Point(73, 71);
            this.m_cboSkinName.Name = "m_cboSkinName";
            this.m_cboSkinName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cboSkinName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboSkinName.Size = new System.Drawing.Size(152, 20);
            this.m_cboSkinName.TabIndex = 4;
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblInfo.Location = new System.Drawing.Point(15, 29);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(349, 13);
            this.m_lblInfo.TabIndex = 5;
            this.m_lblInfo.Text = "Please select your favorite look-and-feel from the drop-down lists below.";
            // 
            // m_lblMainStyle
            // 
            this.m_lblMainStyle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblMainStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblMainStyle.Location = new System.Drawing.Point(15, 48);
            this.m_lblMainStyle.Name = "m_lblMainStyle";
            this.m_lblMainStyle.Size = new System.Drawing.Size(52, 13);
            this.m_lblMainStyle.TabIndex = 6;
            this.m_lblMainStyle.Text = "Main style:";
            // 
            // m_lblSkinName
            // 
            this.m_lblSkinName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblSkinName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblSkinName.Location = new System.Drawing.Point(15, 74);
            this.m_lblSkinName.Name = "m_lblSkinName";
            this.m_lblSkinName.Size = new System.Drawing.Size(52, 13);
            this.m_lblSkinName.TabIndex = 7;
            this.m_lblSkinName.Text = "Skin name:";
            // 
            // m_grpLanguage
            // 
            this.m_grpLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpLanguage.Controls.Add(this.m_lblLanguage);
            this.m_grpLanguage.Controls.Add(this.m_cboLanguage);
            this.m_grpLanguage.Controls.Add(this.m_chkOverwriteRegionalSettings);
            this.m_grpLanguage.Location = new System.Drawing.Point(12, 117);
            this.m_grpLanguage.Name = "m_grpLanguage";
            this.m_grpLanguage.Size = new System.Drawing.Size(466, 100);
            this.m_grpLanguage.TabIndex = 39;
            this.m_grpLanguage.Text = "Language";
            // 
            // m_lblLanguage
            // 
            this.m_lblLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblLanguage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblLanguage.Location = new System.Drawing.Point(15, 33);
            this.m_lblLanguage.Name = "m_lblLanguage";
            this.m_lblLanguage.Size = new System.Drawing.Size(448, 26);
            this.m_lblLanguage.TabIndex = 3;
            this.m_lblLanguage.Text = "The language is set using the Region and Language settings. To use a different la" +
                "nguage please check the checkbox and select a language from the drop-down list " +
                "below.";
            // 
            // m_cboLanguage
            // 
            this.m_cboLanguage.EditValue = "";
            this.m_cboLanguage.Location = new System.Drawing.Point(282, 65);
            this.m_cboLanguage.Name = "m_cboLanguage";
            this.m_cboLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cboLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboLanguage.Size = new System.Drawing.Size(128, 20);
            this.m_cboLanguage.TabIndex = 2;
            // 
            // m_chkOverwriteRegionalSettings
            // 
            this.m_chkOverwriteRegionalSettings.Location = new System.Drawing.Point(13, 65);
            this.m_chkOverwriteRegionalSettings.Name = "m_chkOverwriteRegionalSettings";
            this.m_chkOverwriteRegionalSettings.Properties.Caption = "&Overwrite language settings with this language:";
            this.m_chkOverwriteRegionalSettings.Size = new System.Drawing.Size(263, 19);
            this.m_chkOverwriteRegionalSettings.TabIndex = 4;
            // 
            // m_grpLookAndFeel
            // 
            this.m_grpLookAndFeel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpLookAndFeel.Controls.Add(this.m_lblMainStyle);
            this.m_grpLookAndFeel.Controls.Add(this.m_cboMainStyle);
            this.m_grpLookAndFeel.Controls.Add(this.m_lblSkinName);
            this.m_grpLookAndFeel.Controls.Add(this.m_lblInfo);
            this.m_grpLookAndFeel.Controls.Add(this.m_cboSkinName);
            this.m_grpLookAndFeel.Location = new System.Drawing.Point(12, 13);
            this.m_grpLookAndFeel.Name = "m_grpLookAndFeel";
            this.m_grpLookAndFeel.Size = new System.Drawing.Size(466, 98);
            this.m_grpLookAndFeel.TabIndex = 40;
            this.m_grpLookAndFeel.Text = "Look and Feel";
            // 
            // m_grpEntityNames
            // 
            this.m_grpEntityNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpEntityNames.Controls.Add(this.m_lblEntityNames);
            this.m_grpEntityNames.Controls.Add(this.m_lblProject);
            this.m_grpEntityNames.Controls.Add(this.m_lblProjectSingle);
            this.m_grpEntityNames.Controls.Add(this.m_txtProjectName);
            this.m_grpEntityNames.Controls.Add(this.m_txtProjectSingle);
            this.m_grpEntityNames.Controls.Add(this.m_lblContact);
            this.m_grpEntityNames.Controls.Add(this.m_lblContactSingle);
            this.m_grpEntityNames.Controls.Add(this.m_lblCompany);
            this.m_grpEntityNames.Controls.Add(this.m_lblCategory);
            this.m_grpEntityNames.Controls.Add(this.m_lblCompanySingle);
            this.m_grpEntityNames.Controls.Add(this.m_lblCategorySingle);
            this.m_grpEntityNames.Controls.Add(this.m_txtContactName);
            this.m_grpEntityNames.Controls.Add(this.m_txtContactSingle);
            this.m_grpEntityNames.Controls.Add(this.m_txtCompanyName);
            this.m_grpEntityNames.Controls.Add(this.m_txtCompanySingle);
            this.m_grpEntityNames.Controls.Add(this.m_txtCategoryName);
            this.m_grpEntityNames.Controls.Add(this.m_txtCategorySingle);
            this.m_grpEntityNames.Location = new System.Drawing.Point(12, 223);
            this.m_grpEntityNames.Name = "m_grpEntityNames";
            this.m_grpEntityNames.Size = new System.Drawing.Size(466, 164);
            this.m_grpEntityNames.TabIndex = 41;
            this.m_grpEntityNames.Text = "Entity Names";
            // 
            // m_lblEntityNames
            // 
            this.m_lblEntityNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblEntityNames.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEntityNames.Location = new System.Drawing.Point(15, 28);
            this.m_lblEntityNames.Name = "m_lblEntityNames";
            this.m_lblEntityNames.Size = new System.Drawing.Size(325, 13);
            this.m_lblEntityNames.TabIndex = 29;
            this.m_lblEntityNames.Text = "Enter your naming conventions for the business entity types below.";
            // 
            // m_lblProject
            // 
            this.m_lblProject.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblProject.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblProject.Location = new System.Drawing.Point(252, 135);
            this.m_lblProject.Name = "m_lblProject";
            this.m_lblProject.Size = new System.Drawing.Size(67, 13);
            this.m_lblProject.TabIndex = 27;
            this.m_lblProject.Text = "Project plural:";
            // 
            // m_lblProjectSingle
            // 
            this.m_lblProjectSingle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblProjectSingle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblProjectSingle.Location = new System.Drawing.Point(15, 135);
            this.m_lblProjectSingle.Name = "m_lblProjectSingle";
            this.m_lblProjectSingle.Size = new System.Drawing.Size(67, 13);
            this.m_lblProjectSingle.TabIndex = 25;
            this.m_lblProjectSingle.Text = "Project name:";
            // 
            // m_txtProjectName
            // 
            this.m_txtProjectName.EditValue = "";
            this.m_txtProjectName.Location = new System.Drawing.Point(336, 132);
            this.m_txtProjectName.Name = "m_txtProjectName";
            this.m_txtProjectName.Size = new System.Drawing.Size(115, 20);
            this.m_txtProjectName.TabIndex = 28;
            // 
            // m_txtProjectSingle
            // 
            this.m_txtProjectSingle.EditValue = "";
            this.m_txtProjectSingle.Location = new System.Drawing.Point(99, 132);
            this.m_txtProjectSingle.Name = "m_txtProjectSingle";
            this.m_txtProjectSingle.Size = new System.Drawing.Size(115, 20);
            this.m_txtProjectSingle.TabIndex = 26;
            // 
            // m_lblContact
            // 
            this.m_lblContact.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblContact.Location = new System.Drawing.Point(252, 109);
            this.m_lblContact.Name = "m_lblContact";
            this.m_lblContact.Size = new System.Drawing.Size(71, 13);
            this.m_lblContact.TabIndex = 23;
            this.m_lblContact.Text = "Contact plural:";
            // 
            // m_lblContactSingle
            // 
            this.m_lblContactSingle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblContactSingle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblContactSingle.Location = new System.Drawing.Point(15, 109);
            this.m_lblContactSingle.Name = "m_lblContactSingle";
            this.m_lblContactSingle.Size = new System.Drawing.Size(71, 13);
            this.m_lblContactSingle.TabIndex = 21;
            this.m_lblContactSingle.Text = "Contact name:";
            // 
            // m_lblCompany
            // 
            this.m_lblCompany.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblCompany.Location = new System.Drawing.Point(252, 83);
            this.m_lblCompany.Name = "m_lblCompany";
            this.m_lblCompany.Size = new System.Drawing.Size(78, 13);
            this.m_lblCompany.TabIndex = 19;
            this.m_lblCompany.Text = "Company plural:";
            // 
            // m_lblCategory
            // 
            this.m_lblCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblCategory.Location = new System.Drawing.Point(252, 57);
            this.m_lblCategory.Name = "m_lblCategory";
            this.m_lblCategory.Size = new System.Drawing.Size(78, 13);
            this.m_lblCategory.TabIndex = 15;
            this.m_lblCategory.Text = "Category plural:";
            // 
            // m_lblCompanySingle
            // 
            this.m_lblCompanySingle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblCompanySingle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblCompanySingle.Location = new System.Drawing.Point(15, 83);
            this.m_lblCompanySingle.Name = "m_lblCompanySingle";
            this.m_lblCompanySingle.Size = new System.Drawing.Size(78, 13);
            this.m_lblCompanySingle.TabIndex = 17;
            this.m_lblCompanySingle.Text = "Company name:";
            // 
            // m_lblCategorySingle
            // 
            this.m_lblCategorySingle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblCategorySingle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblCategorySingle.Location = new System.Drawing.Point(15, 57);
            this.m_lblCategorySingle.Name = "m_lblCategorySingle";
            this.m_lblCategorySingle.Size = new System.Drawing.Size(78, 13);
            this.m_lblCategorySingle.TabIndex = 13;
            this.m_lblCategorySingle.Text = "Category name:";
            // 
            // m_txtContactName
            // 
            this.m_txtContactName.EditValue = "";
            this.m_txtContactName.Location = new System.Drawing.Point(336, 106);
            this.m_txtContactName.Name = "m_txtContactName";
            this.m_txtContactName.Size = new System.Drawing.Size(115, 20);
            this.m_txtContactName.TabIndex = 24;
            // 
            // m_txtContactSingle
            // 
            this.m_txtContactSingle.EditValue = "";
            this.m_txtContactSingle.Location = new System.Drawing.Point(99, 106);
            this.m_txtContactSingle.Name = "m_txtContactSingle";
            this.m_txtContactSingle.Size = new System.Drawing.Size(115, 20);
            this.m_txtContactSingle.TabIndex = 22;
            // 
            // m_txtCompanyName
            // 
            this.m_txtCompanyName.EditValue = "";
            this.m_txtCompanyName.Location = new System.Drawing.Point(336, 80);
            this.m_txtCompanyName.Name = "m_txtCompanyName";
            this.m_txtCompanyName.Size = new System.Drawing.Size(115, 20);
            this.m_txtCompanyName.TabIndex = 20;
            // 
            // m_txtCompanySingle
            // 
            this.m_txtCompanySingle.EditValue = "";
            this.m_txtCompanySingle.Location = new System.Drawing.Point(99, 80);
            this.m_txtCompanySingle.Name = "m_txtCompanySingle";
            this.m_txtCompanySingle.Size = new System.Drawing.Size(115, 20);
            this.m_txtCompanySingle.TabIndex = 18;
            // 
            // m_txtCategoryName
            // 
            this.m_txtCategoryName.EditValue = "";
            this.m_txtCategoryName.Location = new System.Drawing.Point(336, 54);
            this.m_txtCategoryName.Name = "m_txtCategoryName";
            this.m_txtCategoryName.Size = new System.Drawing.Size(115, 20);
            this.m_txtCategoryName.TabIndex = 16;
            // 
            // m_txtCategorySingle
            // 
            this.m_txtCategorySingle.EditValue = "";
            this.m_txtCategorySingle.Location = new System.Drawing.Point(99, 54);
            this.m_txtCategorySingle.Name = "m_txtCategorySingle";
            this.m_txtCategorySingle.Size = new System.Drawing.Size(115, 20);
            this.m_txtCategorySingle.TabIndex = 14;
            // 
            // m_grpActivityLogs
            // 
            this.m_grpActivityLogs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpActivityLogs.Controls.Add(this.m_lblActivityLog3);
            this.m_grpActivityLogs.Controls.Add(this.m_lblActivityLog2);
            this.m_grpActivityLogs.Controls.Add(this.m_lblActivityLogs1);
            this.m_grpActivityLogs.Controls.Add(this.m_spinEdit);
            this.m_grpActivityLogs.Location = new System.Drawing.Point(12, 393);
            this.m_grpActivityLogs.Name = "m_grpActivityLogs";
            this.m_grpActivityLogs.Size = new System.Drawing.Size(466, 78);
            this.m_grpActivityLogs.TabIndex = 42;
            this.m_grpActivityLogs.Text = "Activity Logs";
            // 
            // m_lblActivityLog3
            // 
            this.m_lblActivityLog3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblActivityLog3.Location = new System.Drawing.Point(15, 51);
            this.m_lblActivityLog3.Name = "m_lblActivityLog3";
            this.m_lblActivityLog3.Size = new System.Drawing.Size(195, 13);
            this.m_lblActivityLog3.TabIndex = 10;
            this.m_lblActivityLog3.Text = "Older items will be deleted automatically.";
            // 
            // m_lblActivityLog2
            // 
            this.m_lblActivityLog2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblActivityLog2.Location = new System.Drawing.Point(266, 32);
            this.m_lblActivityLog2.Name = "m_lblActivityLog2";
            this.m_lblActivityLog2.Size = new System.Drawing.Size(27, 13);
            this.m_lblActivityLog2.TabIndex = 9;
            this.m_lblActivityLog2.Text = "days.";
            // 
            // m_lblActivityLogs1
            // 
            this.m_lblActivityLogs1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblActivityLogs1.Location = new System.Drawing.Point(15, 32);
            this.m_lblActivityLogs1.Name = "m_lblActivityLogs1";
            this.m_lblActivityLogs1.Size = new System.Drawing.Size(169, 13);
            this.m_lblActivityLogs1.TabIndex = 8;
            this.m_lblActivityLogs1.Text = "Keep items in your Activity Logs for";
            // 
            // m_spinEdit
            // 
            this.m_spinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit.Location = new System.Drawing.Point(190, 29);
            this.m_spinEdit.Name = "m_spinEdit";
            this.m_spinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit.Properties.IsFloatValue = false;
            this.m_spinEdit.Properties.Mask.EditMask = "N00";
            this.m_spinEdit.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit.TabIndex = 7;
            // 
            // ctrlGeneral
            // 
            this.Controls.Add(this.m_grpActivityLogs);
            this.Controls.Add(this.m_grpEntityNames);
            this.Controls.Add(this.m_grpLookAndFeel);
            this.Controls.Add(this.m_grpLanguage);
            this.Name = "ctrlLookAndFeel";
            ((System.ComponentModel.ISupportInitialize)(this.m_cboMainStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboSkinName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLanguage)).EndInit();
            this.m_grpLanguage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cboLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkOverwriteRegionalSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLookAndFeel)).EndInit();
            this.m_grpLookAndFeel.ResumeLayout(false);
            this.m_grpLookAndFeel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEntityNames)).EndInit();
            this.m_grpEntityNames.ResumeLayout(false);
            this.m_grpEntityNames.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtProjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtProjectSingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtContactName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtContactSingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCompanySingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCategoryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtCategorySingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpActivityLogs)).EndInit();
            this.m_grpActivityLogs.ResumeLayout(false);
            this.m_grpActivityLogs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region language stuff

        /// <summary>
        /// The event may be raised off the UI thread, so BeginInvoke queues the relabeling onto the
        /// control's thread without waiting for it.
        /// </summary>
        void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            if (InvokeRequired)
                BeginInvoke(new changeUILanguageDlg(changeUILanguage));
            else
                changeUILanguage();
        }

        /// <summary>
        /// Parameterless signature that matches changeUILanguage, used for marshalling through
        /// BeginInvoke.
        /// </summary>
        private delegate void changeUILanguageDlg();

        /// <summary>
        /// Returns early when LanguageService is disabled, leaving the designer texts in place;
        /// otherwise every caption is replaced with the string for its resource key.
        /// </summary>
        private void changeUILanguage() 
        {
            if (!LanguageService.Enabled)
				return;

            this.m_grpLookAndFeel.Text = LanguageService.GetString("Form.Main.Preference.LookAndFeel.m_grpLookAndFeel");
            this.m_lblInfo.Text = LanguageService.GetString("Form.Main.Preference.ctrlLookAndFeel.m_lblInfo");
            this.m_lblMainStyle.Text = LanguageService.GetString("Form.Main.Preference.ctrlLookAndFeel.m_lblMainStyle");
            this.m_lblSkinName.Text = LanguageService.GetString("Form.Main.Preference.ctrlLookAndFeel.m_lblSkinName");
			this.m_grpActivityLogs.Text = LanguageService.GetString("Form.Main.Preference.LookAndFeel.m_grpActivityLogs");
            this.m_lblActivityLogs1.Text = LanguageService.GetString("Form.Main.Preference.m_lblActivityLog1");
            this.m_lblActivityLog2.Text = LanguageService.GetString("Form.Main.Preference.m_lblActivityLog2");
            this.m_lblActivityLog3.Text = LanguageService.GetString("Form.Main.Preference.m_lblActivityLog3");
            this.m_lblLanguage.Text = LanguageService.GetString("Form.Main.Preference.ctrlLookAndFeel.m_lblLanguage");
            this.m_chkOverwriteRegionalSettings.Text = LanguageService.GetString("Form.Main.Preference.ctrlGlobalization.m_chkOverwriteRegionalSettings");
            this.m_grpLanguage.Text = LanguageService.GetString("Form.Main.Preference.Globalization.Language");
            this.m_grpEntityNames.Text = LanguageService.GetString("Form.Main.Preference.LookAndFeel.m_grpEntityNames");
            this.m_lblCategorySingle.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblCategorySingle");
            this.m_lblCategory.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblCategory");
            this.m_lblCompany.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblCompany");
            this.m_lblCompanySingle.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblCompanySingle");
            this.m_lblContact.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblContact");
            this.m_lblContactSingle.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblContactSingle");
            this.m_lblProject.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblProject");
            this.m_lblProjectSingle.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblProjectSingle");
            this.m_lblEntityNames.Text = LanguageService.GetString("Form.Main.Preference.ctrlEntityName.m_lblInfo");
        }

        #endregion
    }
}
