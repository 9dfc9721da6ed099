namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the desktop pop-ups: for each kind of item whether it pops up and how
	/// many pop-ups show at most.
	/// </summary>
	public class NotificationsConfig : ConfigBase<NotificationsConfig>
	{
		public bool EmailNotificationOn
		{
			get { return Get(nameof(EmailNotificationOn), true); }
			set { Set(nameof(EmailNotificationOn), value); }
		}

		public int EmailsMaxNumber
		{
			get { return Get(nameof(EmailsMaxNumber), 3); }
			set { Set(nameof(EmailsMaxNumber), value); }
		}

		public bool ScanNotificationOn
		{
			get { return Get(nameof(ScanNotificationOn), true); }
			set { Set(nameof(ScanNotificationOn), value); }
		}

		public int ScansMaxNumber
		{
			get { return Get(nameof(ScansMaxNumber), 3); }
			set { Set(nameof(ScansMaxNumber), value); }
		}

		public bool TaskNotificationOn
		{
			get { return Get(nameof(TaskNotificationOn), true); }
			set { Set(nameof(TaskNotificationOn), value); }
		}

		public int TaskMaxNumber
		{
			get { return Get(nameof(TaskMaxNumber), 3); }
			set { Set(nameof(TaskMaxNumber), value); }
		}

		public bool OppNotificationOn
		{
			get { return Get(nameof(OppNotificationOn), true); }
			set { Set(nameof(OppNotificationOn), value); }
		}

		public int OppMaxNumber
		{
			get { return Get(nameof(OppMaxNumber), 3); }
			set { Set(nameof(OppMaxNumber), value); }
		}

		public bool SMSNotificationOn
		{
			get { return Get(nameof(SMSNotificationOn), true); }
			set { Set(nameof(SMSNotificationOn), value); }
		}

		public int SMSMaxNumber
		{
			get { return Get(nameof(SMSMaxNumber), 3); }
			set { Set(nameof(SMSMaxNumber), value); }
		}

		/// <summary>Whether calendar events pop up (older notifications page).</summary>
		public bool EventNotificationOn
		{
			get { return Get(nameof(EventNotificationOn), true); }
			set { Set(nameof(EventNotificationOn), value); }
		}

		/// <summary>How many event pop-ups show at most (older notifications page).</summary>
		public int EventMaxNumber
		{
			get { return Get(nameof(EventMaxNumber), 3); }
			set { Set(nameof(EventMaxNumber), value); }
		}
	}
}
