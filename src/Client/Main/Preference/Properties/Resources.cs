/*
 * Each property builds a new blank bitmap on every read, 48x48 for preferences and 16x16 for the
 * rest, so two reads never return the same object and each caller owns, and may dispose, the image
 * it gets.
 */
using System.Drawing;

namespace PELDEBEX.Client.Main.Preference.Properties
{
	/// <summary>
	/// The program's images. They are not part of the sources: each is a blank 16x16 placeholder.
	/// </summary>
	internal static class Resources
	{
		/// <summary>The dialog's 48x48 picture.</summary>
		internal static Bitmap preferences
		{
			get { return new Bitmap(48, 48); }
		}

		internal static Bitmap add_16x16
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap remove_16x16
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap up2_16x16
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap down_16x16
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap up
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap down
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap add
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap remove_black
		{
			get { return new Bitmap(16, 16); }
		}

		/// <summary>
		/// C# names are case-sensitive, so Add and add, Up and up, and Down and down are separate
		/// properties, each returning its own new bitmap.
		/// </summary>
		internal static Bitmap Add
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap Delete
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap Up
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap Down
		{
			get { return new Bitmap(16, 16); }
		}
	}
}
