// Stand-in for the DevExpress image list box (DevExpress.XtraEditors.ImageListBoxControl), on a
// WinForms ListBox: each item has a value, the text it shows and the number of its image in the
// box's ImageList. The items are sorted by their text when SortOrder asks for it.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnHotTrackEx, SelectItemOnClick }

	public class ImageListBoxItem
	{
		public ImageListBoxItem(object value, string description, int imageIndex)
		{
			Value = value;
			Description = description;
			ImageIndex = imageIndex;
		}

		public object Value { get; set; }

		public string Description { get; set; }

		public int ImageIndex { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}

	public class ImageListBoxControl : ListBox, ISupportInitialize
	{
		private SortOrder m_sortOrder;

		public ImageList ImageList { get; set; }

		public HotTrackSelectMode HotTrackSelectMode { get; set; }

		public int ItemCount
		{
			get { return Items.Count; }
		}

		public SortOrder SortOrder
		{
			get { return m_sortOrder; }
			set { m_sortOrder = value; Sorted = value != SortOrder.None; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
