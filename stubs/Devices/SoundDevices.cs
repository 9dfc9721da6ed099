// Stand-in for the sound device library (PELDEBEX.Library.DirectSound): lists the machine's sound
// capture and playback devices from the ALSA device list (/proc/asound/pcm), none when it has none.
using System.Collections.Generic;
using System.IO;

namespace PELDEBEX.Library.DirectSound
{
	public static class AudioCapture
	{
		public static IList<string> GetCaptureDevices()
		{
			return SoundDevices.List("capture");
		}
	}

	public static class AudioPlayback
	{
		public static IList<string> getPlaybackDevices()
		{
			return SoundDevices.List("playback");
		}
	}

	internal static class SoundDevices
	{
		private const string DeviceList = "/proc/asound/pcm";

		/// <summary>
		/// The names of the devices that can do the given direction; each line of the list reads
		/// "card-device: id : name : playback n : capture n".
		/// </summary>
		internal static IList<string> List(string direction)
		{
			var devices = new List<string>();
			if (!File.Exists(DeviceList))
			{
				return devices;
			}
			foreach (string line in File.ReadAllLines(DeviceList))
			{
				string[] parts = line.Split(':');
				if (parts.Length < 3)
				{
					continue;
				}
				for (int i = 3; i < parts.Length; i++)
				{
					if (parts[i].Trim().StartsWith(direction))
					{
						devices.Add(parts[2].Trim());
						break;
					}
				}
			}
			return devices;
		}
	}
}
