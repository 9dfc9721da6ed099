using System.Drawing;

namespace PELDEBEX.Client.Main.Preference.Properties
{
	/// <summary>
	/// The program's images. The originals are missing: each is a blank placeholder of its size.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap down_16x16
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap up2_16x16
		{
			get { return new Bitmap(16, 16); }
		}
	}
}
