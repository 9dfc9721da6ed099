// Stand-in for the DevExpress radio group (DevExpress.XtraEditors.RadioGroup) and its repository item,
// on WinForms RadioButtons: one button per item, EditValue is the chosen item's value.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class RadioGroup : BaseEdit
	{
		private readonly TableLayoutPanel m_panel = new TableLayoutPanel();
		private readonly RepositoryItemRadioGroup m_properties = new RepositoryItemRadioGroup();
		private int m_selectedIndex = -1;

		public RadioGroup()
		{
			m_properties.Changed += (s, e) => ShowItems();
			m_properties.Items.Changed += (s, e) => ShowItems();
			Host(m_panel);
		}

		public event EventHandler SelectedIndexChanged;

		public RepositoryItemRadioGroup Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		/// <summary>
		/// The chosen item. Choosing another item is a change even when both items carry the same
		/// value.
		/// </summary>
		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set
			{
				if (value < -1 || value >= m_properties.Items.Count || value == m_selectedIndex)
				{
					return;
				}
				object oldValue = EditValue;
				int oldIndex = m_selectedIndex;
				m_selectedIndex = value;
				object newValue = value < 0 ? null : m_properties.Items[value].Value;
				if (!Equals(oldValue, newValue))
				{
					if (!ChangeValue(newValue))
					{
						m_selectedIndex = oldIndex;
						ShowValue();
						return;
					}
				}
				else
				{
					ShowValue();
					OnEditValueChanged();
				}
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public override object EditValue
		{
			get { return base.EditValue; }
			set
			{
				for (int i = 0; i < m_properties.Items.Count; i++)
				{
					if (Equals(m_properties.Items[i].Value, value))
					{
						SelectedIndex = i;
						return;
					}
				}
				SelectedIndex = -1;
			}
		}

		private void ShowItems()
		{
			m_panel.SuspendLayout();
			m_panel.Controls.Clear();
			int columns = m_properties.Columns > 0 ? m_properties.Columns : Math.Max(1, m_properties.Items.Count);
			m_panel.ColumnCount = columns;
			m_panel.ColumnStyles.Clear();
			for (int i = 0; i < columns; i++)
			{
				m_panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
			}
			for (int i = 0; i < m_properties.Items.Count; i++)
			{
				int index = i;
				// In this stub the buttons stay enabled whatever Properties.ReadOnly says, so a
				// click still changes the value, unlike DevExpress, where a read-only radio group
				// keeps its value.
				var button = new RadioButton { Text = m_properties.Items[i].Description, AutoSize = true };
				button.CheckedChanged += (s, e) => { if (!Syncing && button.Checked) SelectedIndex = index; };
				m_panel.Controls.Add(button);
			}
			m_panel.ResumeLayout();
			ShowValue();
		}

		protected override void ShowValue()
		{
			for (int i = 0; i < m_panel.Controls.Count; i++)
			{
				((RadioButton)m_panel.Controls[i]).Checked = i == m_selectedIndex;
			}
		}

		protected override void OnEditValueChanged()
		{
			ShowValue();
			base.OnEditValueChanged();
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemRadioGroup : RepositoryItem
	{
		private int m_columns;

		public RepositoryItemRadioGroup()
		{
			Items.Changed += (s, e) => OnChanged();
		}

		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

		/// <summary>
		/// In this stub Appearance is stored but never applied to the buttons, unlike DevExpress,
		/// which draws the items with it.
		/// </summary>
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		/// <summary>Buttons per row; 0 puts them all in one row.</summary>
		public int Columns
		{
			get { return m_columns; }
			set { m_columns = value; OnChanged(); }
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public class RadioGroupItem
	{
		private string m_description;

		public RadioGroupItem(object value, string description)
		{
			Value = value;
			m_description = description;
		}

		internal event EventHandler Changed;

		public object Value { get; set; }

		public string Description
		{
			get { return m_description; }
			set { m_description = value; Changed?.Invoke(this, EventArgs.Empty); }
		}
	}

	/// <summary>The items of a radio group; Changed tells the editor to show them again.</summary>
	public class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		public event EventHandler Changed;

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem item in items)
			{
				Add(item);
			}
		}

		protected override void InsertItem(int index, RadioGroupItem item)
		{
			base.InsertItem(index, item);
			item.Changed += OnItemChanged;
			OnItemChanged(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			this[index].Changed -= OnItemChanged;
			base.RemoveItem(index);
			OnItemChanged(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			foreach (RadioGroupItem item in this)
			{
				item.Changed -= OnItemChanged;
			}
			base.ClearItems();
			OnItemChanged(this, EventArgs.Empty);
		}

		private void OnItemChanged(object sender, EventArgs e)
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
