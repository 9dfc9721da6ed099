// Stand-in for the DevExpress checked list (DevExpress.XtraEditors.CheckedListBoxControl), on a
// WinForms CheckedListBox. Each item keeps a value, a description and a check state; a change of
// state, by the user or by code, raises ItemCheck.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public class CheckedListBoxControl : Control, ISupportInitialize
	{
		private readonly CheckedListBox m_list = new CheckedListBox { IntegralHeight = false };
		private bool m_syncing;

		public CheckedListBoxControl()
		{
			Items = new CheckedListBoxItemCollection(this);
			m_list.Dock = DockStyle.Fill;
			m_list.ItemCheck += (s, e) => { if (!m_syncing) Items[e.Index].CheckState = e.NewValue; };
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

		internal void ShowItems()
		{
			m_syncing = true;
			m_list.Items.Clear();
			foreach (CheckedListBoxItem item in Items)
			{
				m_list.Items.Add(item, item.CheckState);
			}
			m_syncing = false;
		}

		internal void OnItemCheck(CheckedListBoxItem item)
		{
			int index = Items.IndexOf(item);
			if (m_list.GetItemCheckState(index) != item.CheckState)
			{
				m_syncing = true;
				m_list.SetItemCheckState(index, item.CheckState);
				m_syncing = false;
			}
			ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, item.CheckState));
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class CheckedListBoxItem
	{
		private CheckState m_checkState;

		public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
		{
			Value = value;
			Description = description;
			m_checkState = checkState;
			Enabled = enabled;
		}

		internal CheckedListBoxControl Owner { get; set; }

		public object Value { get; set; }

		public string Description { get; set; }

		public bool Enabled { get; set; }

		public CheckState CheckState
		{
			get { return m_checkState; }
			set
			{
				if (m_checkState != value)
				{
					m_checkState = value;
					Owner?.OnItemCheck(this);
				}
			}
		}

		public override string ToString()
		{
			return Description;
		}
	}

	public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
	{
		private readonly CheckedListBoxControl m_owner;

		internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
		{
			m_owner = owner;
		}

		public int Add(object value, string description, CheckState checkState, bool enabled)
		{
			Add(new CheckedListBoxItem(value, description, checkState, enabled));
			return Count - 1;
		}

		protected override void InsertItem(int index, CheckedListBoxItem item)
		{
			item.Owner = m_owner;
			base.InsertItem(index, item);
			m_owner.ShowItems();
		}

		protected override void RemoveItem(int index)
		{
			this[index].Owner = null;
			base.RemoveItem(index);
			m_owner.ShowItems();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			m_owner.ShowItems();
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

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
}
