namespace PELDEBEX.Client.Framework.Preference.Types
{
	/// <summary>
	/// Message string ids of the task status page.
	/// </summary>
	public static class msg
	{
		public const string Preference_3092 = "Preference_3092";
		public const string Preference_7270 = "Preference_7270";
		public const string Preference_Msg_Default28 = "Preference_Msg_Default28";
		public const string TaskStatus_Auto_Process = "TaskStatus_Auto_Process";
	}
}
