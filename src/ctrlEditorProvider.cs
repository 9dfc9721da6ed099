/*
 * Editor preference page for the spell-check dictionary, default font and default font size. The
 * constructor builds the controls, fills the dictionary list from the DictionaryLanguage values,
 * localizes the info label and subscribes to language changes, which Dispose unsubscribes.
 * LoadControls selects the entries that match the current EditorConfig values. SaveChanges writes
 * the chosen values back to EditorConfig and then saves the config.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Config;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlEditorProvider : BasePreference
    {
		/// <summary>
		/// Class Constructor
		/// </summary>
		public ctrlEditorProvider()
		{
			InitializeComponent();

            // Must follow InitializeComponent, since it fills m_cboDictionary and sets m_lblInfo,
            // which are created there.
            InitControls();
            InitEvents();
		}

        public override PreferenceType PreferenceType  { get { return PreferenceType.Editor; } }

        private delegate void ChangeUILanguageDlg();

        private void InitControls()
        {            
            this.InitDictionariesList();
            this.ChangeUILanguage ();
        }

        private void InitEvents()
        {
            // The event is static, so it holds this control until Dispose removes the handler.
            LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
        }

        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may be raised on another thread; BeginInvoke queues the relabel on the UI
            // thread without blocking the sender.
            if (this.InvokeRequired)
                this.BeginInvoke(new ChangeUILanguageDlg(this.ChangeUILanguage));
            else
                this.ChangeUILanguage();
        }

        protected override void LoadControls()
        {
            // Set Default Font Size
            for (int i = 0; i < this.m_cboFontSize.Properties.Items.Count; i++)
            {
                // Selects the first size not below the configured one, so the items must stay in
                // ascending order: a configured 17 selects "18", and anything above 48 leaves the
                // selection unchanged.
                if (Convert.ToInt32 (this.m_cboFontSize.Properties.Items[i].ToString()) >= Convert.ToInt32(EditorConfig.DefaultFontSize))
                {
                    this.m_cboFontSize.SelectedIndex  = i;
                    break;
                }
            }

            // Set Default Font name
            for (int i = 0; i < this.m_edtFont.Properties.Items.Count; i ++)
            {
                    // Needs an exact name match; with no match, no font is selected.
                    if (this.m_edtFont.Properties.Items[i].ToString () == EditorConfig.DefaultFont)
                    {
                        this.m_edtFont.SelectedIndex  = i;
                        break;
                    }
            }

            // Set Default Dictionary
            string selectedDictionary = EditorConfig.DefaultSpellingLanguage;
            for (int i = 0; i < this.m_cboDictionary.Properties.Items.Count; i++)
            {
                // Matches the descriptions added in InitDictionariesList, so the stored language
                // must be that description text, not the enum name.
                if (this.m_cboDictionary.Properties.Items[i].ToString() == selectedDictionary)
                {
                    this.m_cboDictionary.SelectedIndex  = i;
                    break;
                }

            }
        }

        protected override bool SaveChanges()
        {
            // Saving Font name; a null EditValue (AllowNullInput) keeps the current font setting
            if (this.m_edtFont.EditValue != null)
                EditorConfig.DefaultFont = this.m_edtFont.EditValue.ToString();

            // Saving Font size
            EditorConfig.DefaultFontSize = Convert.ToSingle(this.m_cboFontSize.EditValue);

            // Saving selected dictionary
            EditorConfig.DefaultSpellingLanguage = this.m_cboDictionary.EditValue.ToString();

            EditorConfig.InstanceOf().SaveConfig();

            return true;
        }

        private void InitDictionariesList()
        {
            // Enum.GetValues orders the values by their underlying number, which fixes the list
            // order.
            Array dictionaryNames = Enum.GetValues(typeof(DictionaryLanguage));
            foreach (DictionaryLanguage language in dictionaryNames)
                this.m_cboDictionary.Properties.Items.Add(EditorConfig.GetEnumDescription(language));
        }

        private void m_edtFont_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing first means Text really changes, even when it already held a space.
            this.m_txtForApply.Text = "";
            this.m_txtForApply.Text = " ";
        }

        private void ChangeUILanguage()
        {
            // With localization off, the label keeps its designer text.
            if (!LanguageService.Enabled)
                return;

            this.m_lblInfo.Text   = LanguageService.GetString("Form.Main.Preference.ctrlEditorProvider.m_lblInfo"  );
        }
    }
}
