using System.ComponentModel;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The spelling dictionaries the editor can check with: the program's default language.
	/// </summary>
	public enum DictionaryLanguage
	{
		[Description("English")]
		English,
	}
}
