namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the activity-log page.
	/// </summary>
	public class Metadata
	{
		public static class Strings
		{
			public const string LblDays = "LblDays";
			public const string LblSettings = "LblSettings";
			public const string LblThisTypeActivityLog = "LblThisTypeActivityLog";
		}
	}
}
