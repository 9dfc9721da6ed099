namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the project custom-field page.
	/// </summary>
	public static class LanguageString
	{
		public const string ErrMetaName = "ErrMetaName";
		public const string Project = "Project";
		public const string ProjectCustomFieldTabName = "ProjectCustomFieldTabName";
	}
}
