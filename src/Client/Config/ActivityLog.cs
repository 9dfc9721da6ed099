namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// How many days of each kind of activity log the client keeps.
	/// </summary>
	public class ActivityLog : ConfigBase<ActivityLog>
	{
		public static int CalendarDaysToKeep
		{
			get { return InstanceOf().Get(nameof(CalendarDaysToKeep), 0); }
			set { InstanceOf().Set(nameof(CalendarDaysToKeep), value); }
		}

		public static int EmailDaysToKeep
		{
			get { return InstanceOf().Get(nameof(EmailDaysToKeep), 0); }
			set { InstanceOf().Set(nameof(EmailDaysToKeep), value); }
		}

		public static int ScanDaysToKeep
		{
			get { return InstanceOf().Get(nameof(ScanDaysToKeep), 0); }
			set { InstanceOf().Set(nameof(ScanDaysToKeep), value); }
		}

		/// <summary>The days of activity log the older General page keeps, one value for every kind.</summary>
		public static int DaysToKeep
		{
			get { return InstanceOf().Get(nameof(DaysToKeep), 0); }
			set { InstanceOf().Set(nameof(DaysToKeep), value); }
		}
	}
}
