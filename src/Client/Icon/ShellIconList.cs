using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Icon
{
	/// <summary>
	/// The shell's icons: the folder icons that document folders may have, and one icon for each file
	/// extension asked for. The images are not part of the sources: each is a blank 16x16 placeholder.
	/// </summary>
	public class ShellIconList
	{
		private const int FolderIcons = 8;

		private static ShellIconList s_instance;

		private readonly Dictionary<string, int> m_extensions = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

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

		/// <summary>The place in ImageList of the icon of files with the extension, added the first time.</summary>
		public int AddIcon(string extension)
		{
			int index;
			if (!m_extensions.TryGetValue(extension ?? string.Empty, out index))
			{
				ImageList.Images.Add(new Bitmap(16, 16));
				index = ImageList.Images.Count - 1;
				m_extensions[extension ?? string.Empty] = index;
			}
			return index;
		}
	}
}
