/*
 * Keeps the telephone settings as static properties on the shared instance from InstanceOf, so
 * callers need no instance of their own. Each property reads or writes one key, named after the
 * property.
 */
namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the telephone: sound devices, their gain and the call prompts.
	/// </summary>
	public class Telephony : ConfigBase<Telephony>
	{
		public static string RecordingDevice
		{
			get { return InstanceOf().Get(nameof(RecordingDevice), string.Empty); }
			set { InstanceOf().Set(nameof(RecordingDevice), value); }
		}

		public static string PlaybackDevice
		{
			get { return InstanceOf().Get(nameof(PlaybackDevice), string.Empty); }
			set { InstanceOf().Set(nameof(PlaybackDevice), value); }
		}

		public static float MicGainLevel
		{
			// With nothing stored, each gain is 1 and the device names above are empty strings.
			get { return InstanceOf().Get(nameof(MicGainLevel), 1f); }
			set { InstanceOf().Set(nameof(MicGainLevel), value); }
		}

		public static float SpeakerGainLevel
		{
			get { return InstanceOf().Get(nameof(SpeakerGainLevel), 1f); }
			set { InstanceOf().Set(nameof(SpeakerGainLevel), value); }
		}

		public static bool MonitorIncomingCall
		{
			// Both call flags are off until set.
			get { return InstanceOf().Get(nameof(MonitorIncomingCall), false); }
			set { InstanceOf().Set(nameof(MonitorIncomingCall), value); }
		}

		public static bool IncomingCallNotification
		{
			get { return InstanceOf().Get(nameof(IncomingCallNotification), false); }
			set { InstanceOf().Set(nameof(IncomingCallNotification), value); }
		}
	}
}
