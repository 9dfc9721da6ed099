using System.Drawing;

namespace PELDEBEX.Client.Main.Preference.Properties
{
	/// <summary>
	/// The program's images. The pictures are not in the first commit: each is a blank placeholder
	/// of its size.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap add_16x16
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap remove_16x16
		{
			get { return new Bitmap(16, 16); }
		}
	}
}
