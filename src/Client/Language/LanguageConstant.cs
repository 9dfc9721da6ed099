namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the contact mandatory-field page.
	/// </summary>
	public static class LanguageConstant
	{
		public const string CONTACT_CONTACT_MANDATORY = "CONTACT_CONTACT_MANDATORY";
		public const string MISC_CONTACT = "MISC_CONTACT";
		public const string MISC_LAST_DATE = "MISC_LAST_DATE";
		public const string MISC_NAME = "MISC_NAME";
	}
}
