namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the task type page and the SMS template dialog.
	/// </summary>
	public static class LanguageStrings
	{
		public const string BTN_CANCEL = "BTN_CANCEL";
		public const string BTN_SAVE = "BTN_SAVE";
		public const string CATEGORY_ERROR = "CATEGORY_ERROR";
		public const string CATEGORY_TASKTYPE = "CATEGORY_TASKTYPE";
		public const string DESCRIPTION_COMPLETEDONLY = "DESCRIPTION_COMPLETEDONLY";
		public const string DLG_SMSTEMPLATE = "DLG_SMSTEMPLATE";
		public const string MESSAGE = "MESSAGE";
		public const string MSG_ATLEASTONEMUSTBEDEFAULT = "MSG_ATLEASTONEMUSTBEDEFAULT";
		public const string MSG_ENTERVALIDMSGTEXT = "MSG_ENTERVALIDMSGTEXT";
		public const string MSG_ENTERVALIDNAME = "MSG_ENTERVALIDNAME";
		public const string TEMPLATE_NAME = "TEMPLATE_NAME";
	}
}
