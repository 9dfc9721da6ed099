namespace PELDEBEX.Client.Framework.Preference.Types
{
	/// <summary>
	/// Common string ids of the task status page.
	/// </summary>
	public static class core
	{
		public const string CommonMessage = "CommonMessage";
		public const string CommonMessageAlert1 = "CommonMessageAlert1";
		public const string MSG_FORAPPLY_ONPROGRESS = "MSG_FORAPPLY_ONPROGRESS";
	}
}
