namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the text editor: its default font and size.
	/// </summary>
	public class EditorConfig : ConfigBase<EditorConfig>
	{
		public static string DefaultFont
		{
			get { return InstanceOf().Get(nameof(DefaultFont), System.Drawing.FontFamily.GenericSansSerif.Name); }
			set { InstanceOf().Set(nameof(DefaultFont), value); }
		}

		public static float DefaultFontSize
		{
			get { return InstanceOf().Get(nameof(DefaultFontSize), 10f); }
			set { InstanceOf().Set(nameof(DefaultFontSize), value); }
		}

		/// <summary>The description of the spelling dictionary in use (older editor page).</summary>
		public static string DefaultSpellingLanguage
		{
			get { return InstanceOf().Get(nameof(DefaultSpellingLanguage), GetEnumDescription(DictionaryLanguage.English)); }
			set { InstanceOf().Set(nameof(DefaultSpellingLanguage), value); }
		}

		/// <summary>The text a dictionary is listed under.</summary>
		public static string GetEnumDescription(DictionaryLanguage language)
		{
			return PELDEBEX.Utils.Common.Format.GetDescription(language);
		}
	}
}
