namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the payment method page.
	/// </summary>
	public static class LanguageWord
	{
		public const string MESSAGE_H08_MUST_SELECT_ONLY_ONE_ITEM = "MESSAGE_H08_MUST_SELECT_ONLY_ONE_ITEM";
		public const string WORD_DEFAULT = "WORD_DEFAULT";
		public const string WORD_INVOICE_PAYMENT_METHOD = "WORD_INVOICE_PAYMENT_METHOD";
		public const string WORD_MESSAGE = "WORD_MESSAGE";
		public const string WORD_S_LIST = "WORD_S_LIST";
	}
}
