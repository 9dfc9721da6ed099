// Stand-in for the DevExpress image combo box (DevExpress.XtraEditors.ImageComboBoxEdit), on the
// WinForms ComboBox: it lists its items (each a value, a text and an image index) and its EditValue is
// the chosen item's value.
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
			m_comboBox.DropDown += (s, e) => ShowValue();
			m_comboBox.SelectedIndexChanged += (s, e) =>
			{
				if (!Syncing && m_comboBox.SelectedIndex >= 0 && m_comboBox.SelectedIndex < m_properties.Items.Count)
				{
					ChangeValue(m_properties.Items[m_comboBox.SelectedIndex].Value);
				}
			};
			Host(m_comboBox);
		}

		public RepositoryItemImageComboBox Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		/// <summary>The place of the item whose value is the EditValue, or -1.</summary>
		public int SelectedIndex
		{
			get
			{
				ImageComboBoxItem item = m_properties.Items.FirstOrDefault(i => Equals(i.Value, EditValue));
				return item == null ? -1 : m_properties.Items.IndexOf(item);
			}
			set { EditValue = value >= 0 && value < m_properties.Items.Count ? m_properties.Items[value].Value : null; }
		}

		/// <summary>Lists the items again and shows the chosen one.</summary>
		protected override void ShowValue()
		{
			m_comboBox.Items.Clear();
			foreach (ImageComboBoxItem item in m_properties.Items)
			{
				m_comboBox.Items.Add(item.Description ?? item.Value?.ToString() ?? string.Empty);
			}
			m_comboBox.SelectedIndex = SelectedIndex;
		}
	}
}
