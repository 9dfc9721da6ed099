// Stand-in for the DevExpress image combo box (DevExpress.XtraEditors.ImageComboBoxEdit), on a
// drop-down list: each item shows its Description, and the editor's EditValue is the chosen item's
// Value.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class ImageComboBoxEdit : BaseEdit
	{
		private readonly ComboBox m_comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly RepositoryItemImageComboBox m_properties = new RepositoryItemImageComboBox();

		public ImageComboBoxEdit()
		{
			m_properties.Changed += (s, e) => m_comboBox.Enabled = !m_properties.ReadOnly;
			m_properties.Items.Changed += (s, e) => ShowItems();
			m_comboBox.SelectedIndexChanged += (s, e) => { if (!Syncing) SelectedItem = m_comboBox.SelectedItem; };
			Host(m_comboBox);
		}

		public event EventHandler SelectedIndexChanged;

		public RepositoryItemImageComboBox Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		/// <summary>The item whose Value is the EditValue, or null.</summary>
		public object SelectedItem
		{
			get { return m_properties.Items.FirstOrDefault(i => Equals(i.Value, EditValue)); }
			set { EditValue = (value as ImageComboBoxItem)?.Value; }
		}

		public int SelectedIndex
		{
			get { return m_properties.Items.IndexOf((ImageComboBoxItem)SelectedItem); }
			set { SelectedItem = value >= 0 && value < m_properties.Items.Count ? m_properties.Items[value] : null; }
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		private void ShowItems()
		{
			m_comboBox.BeginUpdate();
			m_comboBox.Items.Clear();
			m_comboBox.Items.AddRange(m_properties.Items.ToArray<object>());
			m_comboBox.EndUpdate();
			ShowValue();
		}

		protected override void ShowValue()
		{
			m_comboBox.SelectedIndex = SelectedIndex;
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
	{
		public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public class ImageComboBoxItem
	{
		public ImageComboBoxItem()
		{
		}

		public ImageComboBoxItem(string description, object value)
		{
			Description = description;
			Value = value;
		}

		public string Description { get; set; }

		public object Value { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}

	/// <summary>The items of an image combo box; Changed tells the editor to show them again.</summary>
	public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
	{
		public event EventHandler Changed;

		protected override void InsertItem(int index, ImageComboBoxItem item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void SetItem(int index, ImageComboBoxItem item)
		{
			base.SetItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
