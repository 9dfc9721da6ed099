using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of text to speech: the hot keys that play/pause and stop reading. Each hot
	/// key is a list of key names: its modifiers and one key.
	/// </summary>
	public class TTS : ConfigBase<TTS>
	{
		private const char Separator = '+';

		/// <summary>The keys a hot key may end in: letters, digits and function keys.</summary>
		public object[] KeyCodes
		{
			get
			{
				var keys = new List<object>();
				for (Keys key = Keys.A; key <= Keys.Z; key++)
				{
					keys.Add(key.ToString());
				}
				for (Keys key = Keys.D0; key <= Keys.D9; key++)
				{
					keys.Add(key.ToString());
				}
				for (Keys key = Keys.F1; key <= Keys.F12; key++)
				{
					keys.Add(key.ToString());
				}
				return keys.ToArray();
			}
		}

		public string[] PlayKeys
		{
			get { return Split(Get(nameof(PlayKeys), string.Empty)); }
			set { Set(nameof(PlayKeys), string.Join(Separator.ToString(), value)); }
		}

		public string[] StopKeys
		{
			get { return Split(Get(nameof(StopKeys), string.Empty)); }
			set { Set(nameof(StopKeys), string.Join(Separator.ToString(), value)); }
		}

		private static string[] Split(string keys)
		{
			return keys.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
