namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the project general page.
	/// </summary>
	public static class LanguageKey
	{
		public const string s_Project_Category = "s_Project_Category";
	}
}
