// Stand-in for the DevExpress image combo box settings (DevExpress.XtraEditors.Repository.
// RepositoryItemImageComboBox): a combo box whose items are values, each with a text and an image index.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

		/// <summary>Raised when an in-place editor made from this item takes another value.</summary>
		public event System.EventHandler SelectedValueChanged;

		public void RaiseSelectedValueChanged(object editor)
		{
			SelectedValueChanged?.Invoke(editor, System.EventArgs.Empty);
		}

		public object SmallImages { get; set; }

		public object LargeImages { get; set; }
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public class ImageComboBoxItem
	{
		public ImageComboBoxItem()
		{
		}

		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public ImageComboBoxItem(string description, object value) : this(description, value, -1)
		{
		}

		public ImageComboBoxItem(object value, int imageIndex) : this(value?.ToString(), value, imageIndex)
		{
		}

		public string Description { get; set; }

		public object Value { get; set; }

		public int ImageIndex { get; set; }

		/// <summary>The text shown for the item: its description, else its value (a list box cannot show null).</summary>
		public override string ToString()
		{
			return Description ?? Value?.ToString() ?? string.Empty;
		}
	}

	public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
	{
		public void AddRange(System.Collections.Generic.IEnumerable<ImageComboBoxItem> items)
		{
			foreach (ImageComboBoxItem item in items)
			{
				Add(item);
			}
		}
	}
}
