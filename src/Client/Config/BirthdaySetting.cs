using System;
using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The contact-birthday reminder: each user's reminder time and time zone, and how users are
	/// notified.
	/// </summary>
	public class BirthdaySetting
	{
		/// <summary>The two ways of notifying; their captions are hidden strings.</summary>
		public enum NotificationUserType
		{
			First,
			Second,
		}

		public Dictionary<Guid, TimeSpan> ReminderTimes { get; } = new Dictionary<Guid, TimeSpan>();

		public Dictionary<Guid, TimeZoneInfo> TimeZoneInfos { get; } = new Dictionary<Guid, TimeZoneInfo>();

		public NotificationUserType NotificationType { get; set; }
	}
}
