/*
 * Keys of the accounting list pages' texts, looked up by GetString. Each value is the field's name
 * and is shown when no text exists.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the accounting list pages.
	/// </summary>
	public static class LanguagePhraseType
	{
		public const string ApplyToTax = "ApplyToTax";
		public const string CurrencyDefaults = "CurrencyDefaults";
		public const string DecimalSeparator = "DecimalSeparator";
		public const string Discounts = "Discounts";
		public const string ExchangeRate = "ExchangeRate";
		public const string File = "File";
		public const string MsgChoose1 = "MsgChoose1";
		public const string MsgListOfSelectionFeature = "MsgListOfSelectionFeature";
		/// <summary>
		/// This key has the same value as CommonLanguage.Name, so both read the same line of the
		/// language file.
		/// </summary>
		public const string Name = "Name";
		public const string NegativeAmountDeclaration = "NegativeAmountDeclaration";
		public const string PositiveAmountDeclaration = "PositiveAmountDeclaration";
		public const string Type = "Type";
	}
}
