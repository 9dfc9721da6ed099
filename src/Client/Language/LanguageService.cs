using System;
using System.Collections.Generic;
using System.IO;

namespace PELDEBEX.Client.Language
{
	public delegate void LanguageChangedDlg(object sender, string newLanguage);

	/// <summary>
	/// Gives the texts of the current language. Each language is a file of key=text lines in the
	/// Languages folder beside the program; a key without a text reads as itself.
	/// </summary>
	public static class LanguageService
	{
		public const string DefaultLanguage = "English";

		private static string s_language = DefaultLanguage;

		private static Dictionary<string, string> s_texts;

		public static event LanguageChangedDlg LanguageChanged;

		/// <summary>The folder that holds the language files.</summary>
		public static string LanguageFolder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"); }
		}

		public static string GetString(string key)
		{
			if (key == null)
			{
				return string.Empty;
			}
			if (s_texts == null)
			{
				s_texts = ReadLanguage(s_language);
			}
			string text;
			return s_texts.TryGetValue(key, out text) ? text : key;
		}

		/// <summary>The text of a key, formatted with the arguments.</summary>
		public static string GetString(string key, params object[] args)
		{
			return string.Format(GetString(key), args);
		}

		/// <summary>The text of a key of a section.</summary>
		public static string GetString(LanguageSection section, string key)
		{
			return GetString(section + "." + key);
		}

		/// <summary>The name of the product, as the language gives it.</summary>
		public static string ProductName
		{
			get { return GetString(nameof(ProductName)); }
		}

		private static Dictionary<string, string> ReadLanguage(string language)
		{
			var texts = new Dictionary<string, string>();
			string file = Path.Combine(LanguageFolder, language);
			if (!File.Exists(file))
			{
				return texts;
			}
			foreach (string line in File.ReadAllLines(file))
			{
				int split = line.IndexOf('=');
				if (split > 0)
				{
					texts[line.Substring(0, split)] = line.Substring(split + 1).Replace("\\n", "\n");
				}
			}
			return texts;
		}
	}
}
