using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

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

		/// <summary>The older pages' name of LanguageChanged.</summary>
		public static event LanguageChangedDlg OnLanguageChanged
		{
			add { LanguageChanged += value; }
			remove { LanguageChanged -= value; }
		}

		/// <summary>The folder that holds the language files.</summary>
		public static string LanguageFolder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"); }
		}

		/// <summary>The names of the languages there are files for.</summary>
		public static string[] Languages
		{
			get
			{
				if (!Directory.Exists(LanguageFolder))
				{
					return new string[0];
				}
				return Directory.GetFiles(LanguageFolder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
			}
		}

		/// <summary>Whether the current language has a file of texts.</summary>
		public static bool Enabled
		{
			get { return File.Exists(Path.Combine(LanguageFolder, s_language)); }
		}

		/// <summary>
		/// Shows the program in another language; an empty name means the default one. Raises
		/// LanguageChanged when the language is another one.
		/// </summary>
		public static void ChangeUILanguage(string language)
		{
			if (string.IsNullOrEmpty(language))
			{
				language = DefaultLanguage;
			}
			if (language == s_language)
			{
				return;
			}
			s_language = language;
			s_texts = ReadLanguage(language);
			LanguageChanged?.Invoke(null, language);
		}

		/// <summary>Reads the current language's texts again and tells every open screen.</summary>
		public static void RefreshLanguage()
		{
			s_texts = ReadLanguage(s_language);
			LanguageChanged?.Invoke(null, s_language);
		}

		/// <summary>The text of a key with the arguments put in its {0}, {1} … places.</summary>
		public static string GetString(string key, params object[] args)
		{
			return string.Format(GetString(key), args);
		}

		/// <summary>The text of a numbered string.</summary>
		public static string GetString(int id)
		{
			return GetString(id.ToString(System.Globalization.CultureInfo.InvariantCulture));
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
