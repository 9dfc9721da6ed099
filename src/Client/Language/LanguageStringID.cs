namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the document naming page.
	/// </summary>
	public static class LanguageStringID
	{
		public const string IDS_INVALID_DOC_NAME_FORMAT = "IDS_INVALID_DOC_NAME_FORMAT";
		public const string IDS_MESSAGE_CAPTION_ERROR = "IDS_MESSAGE_CAPTION_ERROR";
	}
}
