using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Global
{
	/// <summary>
	/// The client's own settings on this machine: the language the user chose and whether it
	/// overrides the default one.
	/// </summary>
	public static class ClientRegistry
	{
		public static string LanguageName { get; set; }

		public static bool IfOverwriteLanguageSettings { get; set; }

		/// <summary>Reads the language settings from the data folder.</summary>
		public static void LoadGlobalization()
		{
			Globalization globalization = Globalization.InstanceOf();
			globalization.LoadConfig();
			LanguageName = globalization.LanguageName;
			IfOverwriteLanguageSettings = globalization.IfOverwriteLanguageSettings;
		}

		public static void SaveGlobalization()
		{
			Globalization globalization = Globalization.InstanceOf();
			globalization.LanguageName = LanguageName;
			globalization.IfOverwriteLanguageSettings = IfOverwriteLanguageSettings;
			globalization.SaveConfig();
		}

		/// <summary>The file the language settings are kept in.</summary>
		private class Globalization : ConfigBase<Globalization>
		{
			public string LanguageName
			{
				get { return Get(nameof(LanguageName), LanguageService.DefaultLanguage); }
				set { Set(nameof(LanguageName), value); }
			}

			public bool IfOverwriteLanguageSettings
			{
				get { return Get(nameof(IfOverwriteLanguageSettings), false); }
				set { Set(nameof(IfOverwriteLanguageSettings), value); }
			}
		}
	}
}
