/*
 * Keeps the birthday reminder's settings as an object, which is filled from the stored strings
 * after each load and turned back into them before each save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the contact-birthday reminder. The per-user times and zones are kept as
	/// "user id=value" lists.
	/// </summary>
	public class ContactBirthdayConfig : ConfigBase<ContactBirthdayConfig>
	{
		private const char Separator = '|';

		public BirthdaySetting BirthdaySetting { get; private set; } = new BirthdaySetting();

		/// <summary>
		/// Builds a fresh setting and swaps it in only at the end, so a reload drops any unsaved
		/// changes made to the previous object's dictionaries.
		/// </summary>
		protected override void OnLoaded()
		{
			var setting = new BirthdaySetting();
			foreach (KeyValuePair<Guid, string> pair in ReadList(nameof(BirthdaySetting.ReminderTimes)))
			{
				setting.ReminderTimes[pair.Key] = TimeSpan.Parse(pair.Value, CultureInfo.InvariantCulture);
			}
			foreach (KeyValuePair<Guid, string> pair in ReadList(nameof(BirthdaySetting.TimeZoneInfos)))
			{
				setting.TimeZoneInfos[pair.Key] = TimeZoneInfo.FromSerializedString(pair.Value);
			}
			setting.NotificationType = Get(nameof(BirthdaySetting.NotificationType), BirthdaySetting.NotificationUserType.First);
			BirthdaySetting = setting;
		}

		protected override void OnSaving()
		{
			var times = new List<string>();
			foreach (KeyValuePair<Guid, TimeSpan> pair in BirthdaySetting.ReminderTimes)
			{
				// The "c" format writes eight and a half hours as 08:30:00, so a pair saves as
				// "<user id>=08:30:00" with pairs joined by '|', and TimeSpan.Parse reads it back
				// with the invariant culture.
				times.Add(pair.Key + "=" + pair.Value.ToString("c", CultureInfo.InvariantCulture));
			}
			Set(nameof(BirthdaySetting.ReminderTimes), string.Join(Separator.ToString(), times));
			var zones = new List<string>();
			foreach (KeyValuePair<Guid, TimeZoneInfo> pair in BirthdaySetting.TimeZoneInfos)
			{
				zones.Add(pair.Key + "=" + pair.Value.ToSerializedString());
			}
			Set(nameof(BirthdaySetting.TimeZoneInfos), string.Join(Separator.ToString(), zones));
			Set(nameof(BirthdaySetting.NotificationType), BirthdaySetting.NotificationType);
		}

		private IEnumerable<KeyValuePair<Guid, string>> ReadList(string name)
		{
			foreach (string item in Get(name, string.Empty).Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Only the first '=' splits an entry, so the rest of the value stays whole; an
				// entry without '=' gives -1 here and Substring throws, just as Guid.Parse throws
				// on a bad id.
				int split = item.IndexOf('=');
				yield return new KeyValuePair<Guid, string>(Guid.Parse(item.Substring(0, split)), item.Substring(split + 1));
			}
		}
	}
}
