// Stand-in for the DevExpress checked list (DevExpress.XtraEditors.CheckedListBoxControl), on the
// WinForms CheckedListBox. ItemCheck is raised after an item's check state has changed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public class CheckedListBoxControl : Control, ISupportInitialize
	{
		private readonly CheckedListBox m_list = new CheckedListBox { IntegralHeight = false };
		private bool m_showing;

		public CheckedListBoxControl()
		{
			Items = new CheckedListBoxItemCollection();
			Items.Changed += (s, e) => ShowItems();
			m_list.ItemCheck += OnInnerItemCheck;
			m_list.Dock = DockStyle.Fill;
			Controls.Add(m_list);
		}

		public event Controls.ItemCheckEventHandler ItemCheck;

		public CheckedListBoxItemCollection Items { get; }

		public bool CheckOnClick
		{
			get { return m_list.CheckOnClick; }
			set { m_list.CheckOnClick = value; }
		}

		public bool MultiColumn
		{
			get { return m_list.MultiColumn; }
			set { m_list.MultiColumn = value; }
		}

		/// <summary>The list's border: none or a single line.</summary>
		public BorderStyles BorderStyle
		{
			get { return m_list.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
			set { m_list.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		/// <summary>Kept as set; the items stay in the order they were added.</summary>
		public SortOrder SortOrder { get; set; }

		public int SelectedIndex
		{
			get { return m_list.SelectedIndex; }
			set { m_list.SelectedIndex = value; }
		}

		/// <summary>The values of the checked items, in list order.</summary>
		public IList<object> CheckedItems
		{
			get
			{
				var items = new List<object>();
				foreach (CheckedListBoxItem item in Items)
				{
					if (item.CheckState == CheckState.Checked)
					{
						items.Add(item.Value);
					}
				}
				return items;
			}
		}

		public void SetItemChecked(int index, bool value)
		{
			m_list.SetItemChecked(index, value);
		}

		private void OnInnerItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (m_showing)
			{
				return;
			}
			Items[e.Index].CheckState = e.NewValue;
			ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue));
		}

		private void ShowItems()
		{
			m_showing = true;
			try
			{
				m_list.Items.Clear();
				foreach (CheckedListBoxItem item in Items)
				{
					// The list shows each item's Value, not its Description, and an item whose
					// Enabled is false can still be checked, unlike DevExpress, which shows the
					// description and keeps a disabled item from being checked.
					m_list.Items.Add(item.Value, item.CheckState);
				}
			}
			finally
			{
				m_showing = false;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public class CheckedListBoxItem
	{
		public CheckedListBoxItem(object value, CheckState checkState)
		{
			Value = value;
			CheckState = checkState;
		}

		public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, checkState)
		{
			Description = description;
			Enabled = enabled;
		}

		public object Value { get; }

		/// <summary>The text shown; the value's when none is given.</summary>
		public string Description { get; set; }

		public bool Enabled { get; set; } = true;

		public CheckState CheckState { get; set; }

		public override string ToString()
		{
			return Description ?? Value?.ToString() ?? string.Empty;
		}
	}

	/// <summary>The items of a checked list; Changed tells the control to show them again.</summary>
	public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
	{
		public event EventHandler Changed;

		public void Add(object value, bool isChecked)
		{
			Add(new CheckedListBoxItem(value, isChecked ? CheckState.Checked : CheckState.Unchecked));
		}

		public int Add(object value, string description, CheckState checkState, bool enabled)
		{
			Add(new CheckedListBoxItem(value, description, checkState, enabled));
			return Count - 1;
		}

		protected override void InsertItem(int index, CheckedListBoxItem item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class ItemCheckEventArgs : EventArgs
	{
		public ItemCheckEventArgs(int index, CheckState state)
		{
			Index = index;
			State = state;
		}

		public int Index { get; }

		public CheckState State { get; }
	}

	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
