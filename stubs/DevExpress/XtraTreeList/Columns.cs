// Stand-in for the DevExpress tree list columns (DevExpress.XtraTreeList.Columns): a column names the
// node value it shows (by its index in the collection, or FieldName in bound mode) and its editor.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool ShowCaption { get; set; } = true;
	}

	public class TreeListColumn : Component
	{
		private string m_caption = string.Empty;
		private int m_visibleIndex = -1;
		private int m_width = 75;
		private SortOrder m_sortOrder;

		internal TreeList Owner { get; set; }

		public string Name { get; set; }

		public string FieldName { get; set; } = string.Empty;

		public RepositoryItem ColumnEdit { get; set; }

		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

		public int MinWidth { get; set; }

		public int RowCount { get; set; } = 1;

		/// <summary>The index in the tree's column collection: the place of its value in a node.</summary>
		public int AbsoluteIndex
		{
			get { return Owner == null ? -1 : Owner.Columns.IndexOf(this); }
		}

		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? string.Empty; Owner?.RefreshLayout(); }
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = value; Owner?.RefreshLayout(); }
		}

		/// <summary>Shown columns have a VisibleIndex of 0 or more; -1 hides the column.</summary>
		public int VisibleIndex
		{
			get { return m_visibleIndex; }
			set { m_visibleIndex = value; Owner?.RefreshLayout(); }
		}

		public bool Visible
		{
			get { return m_visibleIndex >= 0; }
			set
			{
				if (value != Visible)
				{
					VisibleIndex = value ? (Owner == null ? 0 : Owner.VisibleColumnCount) : -1;
				}
			}
		}

		/// <summary>A column with a sort order orders the nodes by its values.</summary>
		public SortOrder SortOrder
		{
			get { return m_sortOrder; }
			set { m_sortOrder = value; Owner?.RefreshLayout(); }
		}
	}

	public class TreeListColumnCollection : Collection<TreeListColumn>
	{
		private readonly TreeList m_owner;

		internal TreeListColumnCollection(TreeList owner)
		{
			m_owner = owner;
		}

		public TreeListColumn this[string fieldName]
		{
			get
			{
				foreach (TreeListColumn column in this)
				{
					if (column.FieldName == fieldName || column.Name == fieldName)
					{
						return column;
					}
				}
				return null;
			}
		}

		public TreeListColumn Add()
		{
			var column = new TreeListColumn();
			Add(column);
			return column;
		}

		public void AddRange(TreeListColumn[] columns)
		{
			foreach (TreeListColumn column in columns)
			{
				Add(column);
			}
		}

		protected override void InsertItem(int index, TreeListColumn item)
		{
			item.Owner = m_owner;
			base.InsertItem(index, item);
			m_owner.RefreshLayout();
		}

		protected override void RemoveItem(int index)
		{
			this[index].Owner = null;
			base.RemoveItem(index);
			m_owner.RefreshLayout();
		}
	}
}
