/*
 * Preference page that shows the editor's default font name and size, preselects both from
 * EditorConfig and writes them back on save. The constructor builds the controls, applies
 * localized captions and subscribes to the static LanguageService.LanguageChanged event, which
 * Dispose unsubscribes again. LoadControls maps the stored values onto the two combo boxes.
 * SaveChanges copies the chosen values into EditorConfig and then persists the whole config with
 * SaveConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using PELDEBEX.Client.Library;
using System.Windows.Forms;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Preference page for the default editor font.
    /// </summary>
    public class CtrlEditor : System.Windows.Forms.UserControl, IPreferenceControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl m_grpEmail;
        /// <summary>
        /// Holds the fixed size list from InitializeComponent as strings; LoadControls parses each
        /// one as an integer and text entry is disabled.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_cmbSize;
        private DevExpress.XtraEditors.FontEdit m_cmbFontName;
        private DevExpress.XtraEditors.LabelControl labelControl10;


        public CtrlEditor()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any constructor code after InitializeComponent call
            LoadLanguage();
            // Registers a handler on a static event, which keeps this control referenced until
            // Dispose removes it.
            LoadEvents();
        }

        #region LoadLanguage

        private void LoadLanguage()
        {
            ReloadLanguageValue();
        }


        #region LoadEvents

        private void LoadEvents()
        {
            LanguageService.LanguageChanged += new LanguageChangedDlg(this.LanguageService_LanguageChanged);
        }

        #endregion


        #endregion

        #region IPreferenceControl Members
        public void LoadControls()
        {
            #region Font Size
            // Picks the first listed size at or above the stored one, after the stored value is
            // rounded to a whole number. For example, a stored 15 skips 6 to 14 and selects "16".
            // A stored value above 72 matches nothing and leaves the selection as it was.
            for (int i = 0; i < m_cmbSize.Properties.Items.Count; i++)
            {
                if (Convert.ToInt32(m_cmbSize.Properties.Items[i].ToString())
                    >= Convert.ToInt32(EditorConfig.DefaultFontSize))
                {
                    m_cmbSize.SelectedIndex = i;
                    break;
                }
            }
            #endregion Font Size
            #region Font Name
            // Needs an exact, case-sensitive name match; if no font matches, the current selection
            // stays.
            for (int i = 0; i < m_cmbFontName.Properties.Items.Count; i++)
            {
                if (m_cmbFontName.Properties.Items[i].ToString() == EditorConfig.DefaultFont)
                {
                    m_cmbFontName.SelectedIndex = i;
                    break;
                }
            }
            #endregion Font Name
        }

        public bool SaveChanges()
        {
            // AllowNullInput lets the font box hold null; a null EditValue keeps the current font
            // setting.
            if (m_cmbFontName.EditValue != null)
                EditorConfig.DefaultFont = m_cmbFontName.EditValue.ToString();
            // Turns the selected size string into a float, so "12" is stored as 12.
            EditorConfig.DefaultFontSize = Convert.ToSingle(m_cmbSize.EditValue.ToString());
            // Writes the font and size assignments made above to storage in one call.
            EditorConfig.InstanceOf().SaveConfig();
            return true;

        }
      
        #endregion
        #region Language
        void LanguageService_LanguageChanged(object sender, string lang)
        {
            // The language event may be raised on another thread, so the caption update is queued
            // to the UI thread without blocking the caller.
            if (this.InvokeRequired)
                this.BeginInvoke(new PELDEBEX.Client.Library.Invoker.VoidDelegate(ReloadLanguageValue));
            else
                ReloadLanguageValue();
        }
        void ReloadLanguageValue()
        {
            m_grpEmail.Text = PELDEBEX.Client.Language.LanguageService.GetString("STR_EDITOR_DEFAULTFORMAT");
            labelControl10.Text = PELDEBEX.Client.Language.LanguageService.GetString("STR_EDITOR_DEFAULTFONT");
        }
        #endregion Language

        #region dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // A new delegate instance still removes the handler, because delegates compare equal
            // when their target and method match.
            if (disposing)
            {
                // unregister language event
                LanguageService.LanguageChanged -= new LanguageChangedDlg(this.LanguageService_LanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grpEmail = new DevExpress.XtraEditors.GroupControl();
            this.m_cmbSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cmbFontName = new DevExpress.XtraEditors.FontEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).BeginInit();
            this.m_grpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbFontName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grpEmail
            // 
            this.m_grpEmail.Controls.Add(this.m_cmbSize);
            this.m_grpEmail.Controls.Add(this.m_cmbFontName);
            this.m_grpEmail.Controls.Add(this.labelControl10);
            this.m_grpEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grpEmail.Location = new System.Drawing.Point(0, 0);
            this.m_grpEmail.Margin = new System.Windows.Forms.Padding(0);
            this.m_grpEmail.Name = "m_grpEmail";
            this.m_grpEmail.Size = new System.Drawing.Size(480, 67);
            this.m_grpEmail.TabIndex = 40;
            this.m_grpEmail.Text = "Editor";
            // 
            // m_cmbSize
            // 
            this.m_cmbSize.Location = new System.Drawing.Point(205, 33);
            this.m_cmbSize.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmbSize.Name = "m_cmbSize";
            this.m_cmbSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cmbSize.Properties.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.m_cmbSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cmbSize.Size = new System.Drawing.Size(44, 20);
            this.m_cmbSize.TabIndex = 2;
            // 
            // m_cmbFontName
            // 
            this.m_cmbFontName.Location = new System.Drawing.Point(95, 33);
            this.m_cmbFontName.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmbFontName.Name = "m_cmbFontName";
            this.m_cmbFontName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.m_cmbFontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cmbFontName.Size = new System.Drawing.Size(103, 20);
            this.m_cmbFontName.TabIndex = 1;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(24, 36);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(62, 13);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "Default font:";
            // 
            // CtrlEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grpEmail);
            this.Name = "CtrlEditor";
            this.Size = new System.Drawing.Size(480, 67);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).EndInit();
            this.m_grpEmail.ResumeLayout(false);
            this.m_grpEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbFontName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
