using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Icon
{
	/// <summary>
	/// The program's icons. The images are not part of the sources: every icon is a blank 16x16 placeholder.
	/// </summary>
	public static class ControlIconList
	{
		public const int Edit = 0;
		public const int SMS = 1;
		public const int Calendar = 2;
		public const int Company = 3;
		public const int Contact = 4;
		public const int Currency = 5;
		public const int DesktopNotifications = 6;
		public const int Document = 7;
		public const int Dot = 8;
		public const int Email = 9;
		public const int Filter = 10;
		public const int Invoice = 11;
		public const int Link = 12;
		public const int LookAndFeel = 13;
		public const int Map = 14;
		public const int Note = 15;
		public const int Opportunity = 16;
		public const int PhoneCall = 17;
		public const int PostureDoc = 18;
		public const int Project = 19;
		public const int SearchConfig = 20;
		public const int Task = 21;
		public const int Tax = 22;
		public const int Ticket = 23;
		public const int User = 24;
		public const int CalendarShare = 25;
		public const int Save = 26;
		public const int Delete = 27;
		public const int Attachment = 28;
		public const int RemoveBlack = 29;
		public const int CategoryNode = 30;
		public const int Remove = 31;
		public const int FolderNew = 32;
		public const int Copy = 33;
		public const int Paste = 34;

		/// <summary>The number of project type icons (numbered from 1).</summary>
		public const int ProjectTypeIconCount = 8;

		/// <summary>The number of project status and project priority icons (numbered from 1).</summary>
		public const int ProjectStatusIconCount = 6;
		public const int ProjectPriorityIconCount = 5;

		private const int NamedIconCount = 35;
		private const int TaskStatusIconCount = 6;
		private const int TaskPriorityIconCount = 5;
		private const int CalendarCategoryIconCount = 8;

		private static ImageList m_imageList;
		private static ImageList m_taskStatusIcons;
		private static ImageList m_calendarCategoryIcons;
		private static ImageList m_taskPriorityIcons;

		/// <summary>The named icons, then the project type, project status and project priority icons.</summary>
		public static ImageList ImageList
		{
			get { return m_imageList ?? (m_imageList = Blank(NamedIconCount + ProjectTypeIconCount + ProjectStatusIconCount + ProjectPriorityIconCount)); }
		}

		/// <summary>The calendar category icons.</summary>
		public static ImageList CalendarCategoryIcons
		{
			get { return m_calendarCategoryIcons ?? (m_calendarCategoryIcons = Blank(CalendarCategoryIconCount)); }
		}

		public static ImageList TaskStatusIcons
		{
			get { return m_taskStatusIcons ?? (m_taskStatusIcons = Blank(TaskStatusIconCount)); }
		}

		public static ImageList TaskPriorityIcons
		{
			get { return m_taskPriorityIcons ?? (m_taskPriorityIcons = Blank(TaskPriorityIconCount)); }
		}

		/// <summary>The place in ImageList of project type icon number (1-based), large or small.</summary>
		public static int GetProjectTypeIconIndex(int number, bool large)
		{
			return NamedIconCount + number - 1;
		}

		/// <summary>The place in ImageList of project status icon number (1-based).</summary>
		public static int GetStatusIconIndex(int number)
		{
			return NamedIconCount + ProjectTypeIconCount + number - 1;
		}

		/// <summary>The place in ImageList of project priority icon number (1-based).</summary>
		public static int GetPriorityIconIndex(int number)
		{
			return NamedIconCount + ProjectTypeIconCount + ProjectStatusIconCount + number - 1;
		}

		public static System.Drawing.Icon ToIcon(Image image)
		{
			return System.Drawing.Icon.FromHandle(((Bitmap)image).GetHicon());
		}

		private static ImageList Blank(int count)
		{
			var list = new ImageList { ImageSize = new Size(16, 16) };
			for (int i = 0; i < count; i++)
			{
				list.Images.Add(new Bitmap(16, 16));
			}
			return list;
		}
	}
}
