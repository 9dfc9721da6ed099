/*
 * Covers the parts of the general page: editor font, entity and item names, look and feel, and
 * language. Edits go into nested controls found by field name, Apply saves them, and each part's
 * config is reloaded to check what was stored. A throwaway language file and a counter on
 * LanguageChanged show when a language change is raised. The finally block removes both whatever
 * the outcome.
 */
using System.Drawing;
using System.IO;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Main.Preference;
using Xunit;

namespace Preference.Tests
{
	public class GeneralPageTests : PageTest
	{
		[Fact]
		public void GeneralSavesEachPartAndChangesTheLanguageOnlyWhenChosen()
		{
			string languageFile = Path.Combine(LanguageService.LanguageFolder, "Testish");
			Directory.CreateDirectory(LanguageService.LanguageFolder);
			// The file holds a single key, so the translation check later has a known value.
			File.WriteAllText(languageFile, "STR_LANGUAGE_SETTINGS=Sprache\n");
			var changes = 0;
			LanguageChangedDlg count = (s, language) => changes++;
			LanguageService.LanguageChanged += count;
			try
			{
				CtrlGeneral page = Open(new CtrlGeneral());
				var editor = Field<CtrlEditor>(page, "m_ctrlEditor");
				Field<ComboBoxEdit>(editor, "m_cmbSize").SelectedItem = "14";
				var font = Field<FontEdit>(editor, "m_cmbFontName");
				font.SelectedIndex = 0;
				// The padded " Client " is expected to be stored trimmed, as "Client".
				Field<TextEdit>(Field<CtrlEntityName>(page, "m_ctrlEntityName"), "txtCO").Text = " Client ";
				Field<TextEdit>(Field<CtrlItemName>(page, "m_ctrlItemName"), "m_txtTask").Text = "Job";
				var look = Field<CtrlLookAndFeel>(page, "m_ctrlLookAndFeel");
				// Index 0 is the flat style, and with it selected the skin box is disabled.
				Field<ComboBoxEdit>(look, "m_cmbMainStyle").SelectedIndex = 0;
				Assert.False(Field<ComboBoxEdit>(look, "m_cmbSkinName").Enabled);
				Field<ColorEdit>(look, "m_sceClientColor").Color = Color.Red;
				Assert.True(page.Apply());
				// The first Apply raises one LanguageChanged even though no language was picked.
				Assert.Equal(1, changes);

				EditorConfig.InstanceOf().LoadConfig();
				EntityName.InstanceOf().LoadConfig();
				ItemName.InstanceOf().LoadConfig();
				LookAndFeel.InstanceOf().LoadConfig();
				Assert.Equal(14f, EditorConfig.DefaultFontSize);
				Assert.Equal(font.Properties.Items[0], EditorConfig.DefaultFont);
				Assert.Equal("Client", EntityName.Company);
				Assert.Equal("Job", ItemName.Task);
				Assert.Equal(LookAndFeel.MainStyles.Flat, LookAndFeel.MainStyle);
				// Colours are compared by ARGB because Color equality also compares names, and a
				// reloaded colour need not be the named Color.Red.
				Assert.Equal(Color.Red.ToArgb(), LookAndFeel.SharedEntityColor.ToArgb());

				changes = 0;
				CtrlGeneral reloaded = Open(new CtrlGeneral());
				Assert.Equal("Client", Field<TextEdit>(Field<CtrlEntityName>(reloaded, "m_ctrlEntityName"), "txtCO").Text);
				var language = Field<CtrlLanguage>(reloaded, "m_ctrlLanguage");
				var combo = Field<ComboBoxEdit>(language, "cboLanguage");
				// The language box stays disabled until cbUseDefault is checked.
				Assert.False(combo.Enabled);
				Field<CheckEdit>(language, "cbUseDefault").Checked = true;
				Assert.True(combo.Enabled);
				combo.SelectedItem = "Testish";
				Assert.True(reloaded.Apply());
				// Choosing the language raises two more events, and the string now comes from the
				// test's file.
				Assert.Equal(2, changes);
				Assert.Equal("Sprache", LanguageService.GetString("STR_LANGUAGE_SETTINGS"));
				ClientRegistry.LoadGlobalization();
				// The choice is also written to ClientRegistry's globalization settings and
				// appears in a newly opened page.
				Assert.True(ClientRegistry.IfOverwriteLanguageSettings);
				Assert.Equal("Testish", ClientRegistry.LanguageName);
				Assert.Equal("Testish", Field<ComboBoxEdit>(Field<CtrlLanguage>(Open(new CtrlGeneral()), "m_ctrlLanguage"), "cboLanguage").SelectedItem);
			}
			finally
			{
				// Removing the handler and the file keeps later tests from seeing this language.
				LanguageService.LanguageChanged -= count;
				LanguageService.ChangeUILanguage(string.Empty);
				File.Delete(languageFile);
			}
		}

		[Fact]
		public void EditorKeepsTheFontWhenItsBoxIsCleared()
		{
			string font = EditorConfig.DefaultFont;
			CtrlGeneral page = Open(new CtrlGeneral());
			var editor = Field<CtrlEditor>(page, "m_ctrlEditor");
			// A null font value must not overwrite the stored font, while the size is still saved.
			Field<FontEdit>(editor, "m_cmbFontName").EditValue = null;
			Field<ComboBoxEdit>(editor, "m_cmbSize").SelectedItem = "14";
			Assert.True(page.Apply());
			EditorConfig.InstanceOf().LoadConfig();
			Assert.Equal(14f, EditorConfig.DefaultFontSize);
			Assert.Equal(font, EditorConfig.DefaultFont);
		}

		[Fact]
		public void EntityAndItemNamesShowOnlyWithTheSystemConfigurationRight()
		{
			CtrlGeneral page = Open(new CtrlGeneral());
			Assert.True(Field<CtrlEntityName>(page, "m_ctrlEntityName").Visible);
			// Signed in as "user", the entity and item name parts are hidden.
			ServerProvider.SignIn("user");
			page = Open(new CtrlGeneral());
			Assert.False(Field<CtrlEntityName>(page, "m_ctrlEntityName").Visible);
			Assert.False(Field<CtrlItemName>(page, "m_ctrlItemName").Visible);
		}
	}
}
