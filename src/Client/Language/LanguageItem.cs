/*
 * Keys of the project status page's texts. GetString returns each value unchanged, which is the
 * field's own name, when the language file has no matching line.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the project status page; each holds its own name.
	/// </summary>
	public static class LanguageItem
	{
		public const string BTN_NEW = "BTN_NEW";
		public const string BTN_REMOVE = "BTN_REMOVE";
		/// <summary>
		/// The four CAPTION_ keys are separate entries. A file that leaves one out shows the key,
		/// for example CAPTION_ERROR, in its place.
		/// </summary>
		public const string CAPTION_CONFIRM = "CAPTION_CONFIRM";
		public const string CAPTION_ERROR = "CAPTION_ERROR";
		public const string CAPTION_NOTICE = "CAPTION_NOTICE";
		public const string CAPTION_WARNING = "CAPTION_WARNING";
		public const string CLM_COMPLETE = "CLM_COMPLETE";
		public const string CLM_ICON = "CLM_ICON";
		public const string CLM_STATUS = "CLM_STATUS";
		public const string LBL_SELECT_PROJECTSTATUS = "LBL_SELECT_PROJECTSTATUS";
		public const string MSG_CONFIRM_DELETE = "MSG_CONFIRM_DELETE";
		public const string MSG_DUPLICATE = "MSG_DUPLICATE";
		public const string MSG_NOCONTENT = "MSG_NOCONTENT";
		public const string MSG_STATUS_INUSE = "MSG_STATUS_INUSE";
	}
}
