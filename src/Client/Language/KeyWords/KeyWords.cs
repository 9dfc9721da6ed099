/*
 * Keys of the contact setting page's texts. Each value is the field's own name, which GetString
 * returns unchanged when the file lacks it.
 */
namespace PELDEBEX.Client.Language.KeyWords
{
	/// <summary>
	/// String ids of the contact setting page.
	/// </summary>
	public static class KeyWords
	{
		public const string ALLCATEGORIES = "ALLCATEGORIES";
		public const string CM_CON_CHOOSE_DEFAULT_CATEGORY = "CM_CON_CHOOSE_DEFAULT_CATEGORY";
		public const string CM_CON_SETTING = "CM_CON_SETTING";
		public const string DEFAULT_CATEGORY_OPTION = "DEFAULT_CATEGORY_OPTION";
		public const string ShowAllCategories = "ShowAllCategories";
		public const string Warning = "Warning";
		/// <summary>
		/// Keys are looked up case-sensitively, because ReadLanguage builds its dictionary with the
		/// default comparer, so the file must spell this key in lowercase too.
		/// </summary>
		public const string rootCategorySelectWarning = "rootCategorySelectWarning";
	}
}
