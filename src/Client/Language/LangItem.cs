/*
 * Keys of the opportunity and ticket list pages' texts, looked up by LanguageService.GetString.
 * Each value is its field's name, so a missing entry shows that name.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the opportunity and ticket list pages.
	/// </summary>
	public static class LangItem
	{
		public const string CompletedLost = "CompletedLost";
		public const string CompletedWon = "CompletedWon";
		/// <summary>
		/// Default is a different key from Label_Default, WORD_DEFAULT and StatusCon_Default, so
		/// each needs its own line in a language file.
		/// </summary>
		public const string Default = "Default";
		public const string Probability = "Probability";
		public const string Stage = "Stage";
		public const string msgCaption = "msgCaption";
		public const string msgCompletedItemMustBeOnly = "msgCompletedItemMustBeOnly";
		public const string msgDefaultEntityMustBeOnly = "msgDefaultEntityMustBeOnly";
		public const string msgInvalidValueAssigned = "msgInvalidValueAssigned";
		public const string msgPreferenceOpportunityStageDescription = "msgPreferenceOpportunityStageDescription";
		public const string msgPreferenceTicketTypeDescription = "msgPreferenceTicketTypeDescription";
	}
}
