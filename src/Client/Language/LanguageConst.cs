namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the tax page.
	/// </summary>
	public static class LanguageConst
	{
		public const string IsSystemCol = "IsSystemCol";
		public const string MustSelectADefaultXForPromt = "MustSelectADefaultXForPromt";
		public const string Prompt = "Prompt";
		public const string PromptContentSet = "PromptContentSet";
		public const string Tax = "Tax";
	}
}
