using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Icon
{
	/// <summary>
	/// The folder icons that document folders may have. The images are not part of the sources: each
	/// is a blank 16x16 placeholder.
	/// </summary>
	public class ShellIconList
	{
		private const int FolderIcons = 8;

		private static ShellIconList s_instance;

		private ShellIconList()
		{
			ImageList = new ImageList { ImageSize = new Size(16, 16) };
			for (int i = 0; i < FolderIcons; i++)
			{
				ImageList.Images.Add(new Bitmap(16, 16));
			}
		}

		public static ShellIconList InstanceOf()
		{
			return s_instance ?? (s_instance = new ShellIconList());
		}

		public ImageList ImageList { get; }

		public int FolderIconCount
		{
			get { return FolderIcons; }
		}

		/// <summary>The place in ImageList of folder icon number i.</summary>
		public int GetFolderIconIndex(int i)
		{
			return i;
		}
	}
}
