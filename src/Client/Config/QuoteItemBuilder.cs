namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Ids of the invoice item lines that are not products.
	/// </summary>
	public static class QuoteItemBuilder
	{
		public const string IA_BUILDER_TYPE_BLANK = "IA_BUILDER_TYPE_BLANK";
		public const string IA_BUILDER_TYPE_HEADING = "IA_BUILDER_TYPE_HEADING";
		public const string IA_BUILDER_TYPE_PARAGRAPH = "IA_BUILDER_TYPE_PARAGRAPH";
	}
}
