/*
 * Keys of the task type page, the SMS template dialog and the invoice status page. Each value is
 * its field's name, which GetString shows when the language file has no text for it.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the task type page, the SMS template dialog and the invoice status page.
	/// </summary>
	public static class LanguageStrings
	{
		/// <summary>
		/// These differ from the "OK" and "Cancel" keys that FrmSelectCategory uses, so editing one
		/// set's texts leaves the other's alone.
		/// </summary>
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
		/// <summary>
		/// From here on the keys mix case. Lookup is case-sensitive, so the file must match their
		/// exact spelling.
		/// </summary>
		public const string ClientSetAddressCon_Name = "ClientSetAddressCon_Name";
		public const string EstimateCon_Estimate = "EstimateCon_Estimate";
		public const string EstimateCon_EstimateStatus = "EstimateCon_EstimateStatus";
		public const string EstimateCon_InvoiceStatus = "EstimateCon_InvoiceStatus";
		public const string InvoiceCon_Invoice = "InvoiceCon_Invoice";
		public const string LiveChatCon_Others = "LiveChatCon_Others";
		public const string StatusCon_Default = "StatusCon_Default";
		public const string StatusCon_PreferenceSetting = "StatusCon_PreferenceSetting";
		public const string StatusCon_Type = "StatusCon_Type";
	}
}
