namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// The sections of the language texts.
	/// </summary>
	public enum LanguageSection
	{
		Common,
		PreferenceUserGroup,
	}
}
