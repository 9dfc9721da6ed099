// Stand-in for the DevExpress image combo box (DevExpress.XtraEditors.ImageComboBoxEdit), on a
// drop-down list: each item shows its Description, and the editor's EditValue is the chosen item's
// Value.
using System;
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
			m_comboBox.DropDown += (s, e) => ShowValue();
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

		/// <summary>Shows the items as they are now, and the selected one.</summary>
		protected override void ShowValue()
		{
			if (!m_comboBox.Items.Cast<object>().SequenceEqual(m_properties.Items))
			{
				m_comboBox.BeginUpdate();
				m_comboBox.Items.Clear();
				m_comboBox.Items.AddRange(m_properties.Items.ToArray<object>());
				m_comboBox.EndUpdate();
			}
			m_comboBox.SelectedIndex = SelectedIndex;
		}
	}
}
