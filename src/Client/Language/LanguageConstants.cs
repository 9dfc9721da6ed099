namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the project type and user group pages.
	/// </summary>
	public static class LanguageConstants
	{
		public const string DefaultItemCountWarning = "DefaultItemCountWarning";
		public const string Edit = "Edit";
		public const string ErrorInfoCaption = "ErrorInfoCaption";
		public const string PreferenceDescription = "PreferenceDescription";
		public const string ProjectType = "ProjectType";
		public const string ProjectTypeDescription = "ProjectTypeDescription";
	}
}
