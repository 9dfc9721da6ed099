/*
 * Shows a preference panel with a checkbox that turns on a language override and a combo box of
 * the available language names. LoadControls refreshes the stored globalization settings, fills
 * the combo and selects the stored name. The combo is enabled only while the checkbox is checked,
 * kept in sync by the CheckedChanged handler. SaveChanges always writes both values, but it calls
 * ChangeUILanguage only when either value differs from what was stored. It passes the chosen name
 * when the override is on and an empty string when it is off. The panel's own labels reload on
 * LanguageChanged.
 */
namespace PELDEBEX.Client.Main.Preference
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using PELDEBEX.Client.Global;
    using PELDEBEX.Client.Language;
    using DevExpress.XtraEditors;

    /// <summary>
    /// The language preference control.
    /// </summary>
    public class CtrlLanguage : System.Windows.Forms.UserControl, IPreferenceControl
    {  
        private DevExpress.XtraEditors.GroupControl m_grpLanguage;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Its items are plain language-name strings, which is why SaveChanges casts SelectedItem
        /// to string.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboLanguage;
        private DevExpress.XtraEditors.CheckEdit cbUseDefault;
        private IContainer components;

 
        /// <summary>
        /// Initializes a new instance of the CtrlLanguage class.
        /// </summary>
        public CtrlLanguage()
        {
            // The controls must exist before LoadLanguage sets their text, and before AddHandlers
            // attaches to cbUseDefault.
            this.InitializeComponent();
            this.LoadLanguage();
            this.AddHandlers();
        }

        /// <summary>
        /// Loads the texts of the controls from the language service.
        /// </summary>
        private void LoadLanguage()
        {
            this.labelControl6.Text = LanguageService.GetString("STR_LANGUAGE_OVERWRITE_DESCRIPTION");
            this.cbUseDefault.Text = LanguageService.GetString("STR_LANGUAGE_OVERWRITE_SETTINGS");
            this.m_grpLanguage.Text = LanguageService.GetString("STR_LANGUAGE_SETTINGS");
        }

        /// <summary>
        /// Adds the event handlers
        /// </summary>
        private void AddHandlers()
        {
            cbUseDefault.CheckedChanged += new EventHandler(cbUseDefault_CheckedChanged);
            // A static event subscription, removed again in Dispose.
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_LanguageChanged);
        }

        /// <summary>
        /// Loads the language settings into the controls
        /// </summary>
        public void LoadControls()
        {
            // Refreshes ClientRegistry before its language name and override flag are read below.
            ClientRegistry.LoadGlobalization();
            foreach(string language in LanguageService.Languages)
            {
                cboLanguage.Properties.Items.Add(language);
            }
            cboLanguage.SelectedItem = ClientRegistry.LanguageName;
            cbUseDefault.Checked = ClientRegistry.IfOverwriteLanguageSettings;
            // Set directly as well, because CheckedChanged fires only when Checked actually
            // changes value.
            cboLanguage.Enabled = cbUseDefault.Checked;
        }

        /// <summary>
        /// Called when the save button is clicked
        /// </summary>
        /// <returns>true if the save was successful, false if it failed</returns>
        public bool SaveChanges()
        {
            bool changes = false;
            string lang = (string)cboLanguage.SelectedItem;
            // The comparison must happen before the registry is overwritten below, or both sides
            // would always be equal. For example, if "English" is stored with the override on and
            // the user picks another language, changes becomes true.
            if ((lang != ClientRegistry.LanguageName) || 
                (ClientRegistry.IfOverwriteLanguageSettings != cbUseDefault.Checked))
            {
                changes = true;
            }

            // Both values are persisted even when nothing changed.
            ClientRegistry.IfOverwriteLanguageSettings = cbUseDefault.Checked;
            ClientRegistry.LanguageName = lang;
            ClientRegistry.SaveGlobalization();

            // Reads back the value just stored: with the override on, the chosen name is passed
            // on; with it off, an empty string is passed instead.
            if (ClientRegistry.IfOverwriteLanguageSettings)
            {
                lang = ClientRegistry.LanguageName;
            }
            else
            {
                lang = string.Empty;
            }

            if (changes)
            {
                // Skipped when nothing changed, so an unchanged save does not switch the UI
                // language.
                LanguageService.ChangeUILanguage(lang);
            }

            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// Called when the "Use default" checkbox is checked/unchecked
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The arguments about the event</param>
        private void cbUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the combo enabled only while the override checkbox is checked.
            cboLanguage.Enabled = cbUseDefault.Checked;
        }

        /// <summary>
        /// Called when the language has changed
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="language">The new language</param>
        private void LanguageService_LanguageChanged(object sender, string language)
        {
            // LanguageChanged may be raised on another thread, so LoadLanguage is queued onto the
            // UI thread in that case.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(LoadLanguage));
            }
            else
            {
                LoadLanguage();
            }
        }

        /// <summary>
        /// Disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the static subscription so the service no longer references the disposed
                // control.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_LanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>       
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_grpLanguage = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cboLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbUseDefault = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLanguage)).BeginInit();
            this.m_grpLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseDefault.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grpLanguage
            // 
            this.m_grpLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpLanguage.Controls.Add(this.labelControl6);
            this.m_grpLanguage.Controls.Add(this.cboLanguage);
            this.m_grpLanguage.Controls.Add(this.cbUseDefault);
            this.m_grpLanguage.Location = new System.Drawing.Point(0, 0);
            this.m_grpLanguage.Margin = new System.Windows.Forms.Padding(0);
            this.m_grpLanguage.Name = "m_grpLanguage";
            this.m_grpLanguage.Size = new System.Drawing.Size(480, 105);
            this.m_grpLanguage.TabIndex = 40;
            this.m_grpLanguage.Text = "Language Settings";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(24, 36);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(434, 26);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "When you check this box, your language settings will be overwritten and a list of" +
    " language choices will be made available to you. Depending on your case, this can " +
    "be very useful!";
            // 
            // cboLanguage
            // 
            this.cboLanguage.EditValue = "";
            this.cboLanguage.Location = new System.Drawing.Point(291, 73);
            this.cboLanguage.Margin = new System.Windows.Forms.Padding(0);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboLanguage.Size = new System.Drawing.Size(167, 20);
            this.cboLanguage.TabIndex = 2;
            // 
            // cbUseDefault
            // 
            this.cbUseDefault.Location = new System.Drawing.Point(22, 73);
            this.cbUseDefault.Margin = new System.Windows.Forms.Padding(0);
            this.cbUseDefault.Name = "cbUseDefault";
            this.cbUseDefault.Properties.Caption = "I wish to change my default language settings";
            this.cbUseDefault.Size = new System.Drawing.Size(263, 19);
            this.cbUseDefault.TabIndex = 4;
            // 
            // CtrlLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grpLanguage);
            this.Name = "CtrlLanguage";
            this.Size = new System.Drawing.Size(480, 105);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLanguage)).EndInit();
            this.m_grpLanguage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseDefault.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
