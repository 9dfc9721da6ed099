/*
 * String ids that LanguageService.GetString looks up in the current language file. Each value
 * equals its field's name, so a key missing from the file shows that name itself.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the note and ticket list pages.
	/// </summary>
	public static class Key
	{
		public const string Common_Closed = "Common_Closed";
		public const string Label_Default = "Label_Default";
		public const string Label_NoteTypeDescription = "Label_NoteTypeDescription";
		public const string Label_TicketCategoryDescription = "Label_TicketCategoryDescription";
		public const string Label_TicketStatusDescription = "Label_TicketStatusDescription";
		public const string Message_OneMust = "Message_OneMust";
		public const string UIComponent_ConfirmActionCaption = "UIComponent_ConfirmActionCaption";
	}
}
