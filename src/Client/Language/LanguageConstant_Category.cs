/*
 * Keys of the project category page's texts. Each value is the field's name, which GetString shows
 * as it stands when the current language file has no line for it.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the project category page.
	/// </summary>
	public static class LanguageConstant_Category
	{
		public const string STRING_ALL_CATEGORY = "STRING_ALL_CATEGORY";
		public const string STRING_CLEAR = "STRING_CLEAR";
		public const string STRING_DEFAULT_CATEGORY = "STRING_DEFAULT_CATEGORY";
		public const string STRING_SIMULTANEOUS_CATEGORY = "STRING_SIMULTANEOUS_CATEGORY";
		public const string STRING_WARNING_IN_APPLY_FILTER = "STRING_WARNING_IN_APPLY_FILTER";
	}
}
