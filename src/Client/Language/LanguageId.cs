/*
 * Holds keys that LanguageService.GetString looks up in the current language file, and since each
 * value equals its name, a key missing from that file shows on screen as the name itself.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the calendar category page; each holds its own name.
	/// </summary>
	public static class LanguageId
	{
		/// <summary>
		/// Changing a value here without changing the same key in every language file makes
		/// GetString return the raw key instead of the text.
		/// </summary>
		public const string CalendarType_Instruction = "CalendarType_Instruction";
		public const string CalendarType_NewType = "CalendarType_NewType";
		public const string Common_Add = "Common_Add";
		public const string Common_Colour = "Common_Colour";
		public const string Common_Icon = "Common_Icon";
		public const string Common_Name = "Common_Name";
		public const string Common_Remove = "Common_Remove";
		public const string Confirmation_Delete = "Confirmation_Delete";
		public const string Entity_CalendarType = "Entity_CalendarType";
		public const string Task_NameRequired = "Task_NameRequired";
	}
}
