/*
 * Keys of the payment term page's texts. Warning has the same value as KeyWords.Warning, so both
 * read one line of the language file.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the payment term page.
	/// </summary>
	public static class LanguageTerm
	{
		public const string DefaultDays = "DefaultDays";
		public const string FollowingInvoiceTermsAreUsedIn = "FollowingInvoiceTermsAreUsedIn";
		public const string InvoiceTerm = "InvoiceTerm";
		public const string PleaseSelectOneDefaultActive = "PleaseSelectOneDefaultActive";
		public const string QuoteAndInvoice = "QuoteAndInvoice";
		public const string Warning = "Warning";
	}
}
