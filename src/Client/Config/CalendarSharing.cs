/*
 * Both settings are instance properties reached through InstanceOf() and are false until set; Set
 * changes only the loaded values, so SaveConfig must follow to write them.
 */
namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of calendar sharing and meetings.
	/// </summary>
	public class CalendarSharing : ConfigBase<CalendarSharing>
	{
		public bool AppointmentsPrivateByDefault
		{
			get { return Get(nameof(AppointmentsPrivateByDefault), false); }
			set { Set(nameof(AppointmentsPrivateByDefault), value); }
		}

		public bool AlwaysSendMeetingResponsesToUser
		{
			get { return Get(nameof(AlwaysSendMeetingResponsesToUser), false); }
			set { Set(nameof(AlwaysSendMeetingResponsesToUser), value); }
		}
	}
}
