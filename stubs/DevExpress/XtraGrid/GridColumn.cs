// Stand-in for the DevExpress grid column (DevExpress.XtraGrid.Columns): which property of the rows
// a column shows (FieldName), its caption, place (VisibleIndex, -1 hides it), editor and sorting.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
		public bool AllowMove { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool FixedWidth { get; set; }
		public bool ShowCaption { get; set; } = true;
	}

	public class GridColumn : Component
	{
		private string m_caption = string.Empty;
		private string m_fieldName = string.Empty;
		private int m_visibleIndex = -1;
		private int m_width = 75;
		private RepositoryItem m_columnEdit;
		private RepositoryItemCheckEdit m_checkEdit;
		private ColumnSortOrder m_sortOrder;
		private UnboundColumnType m_unboundType;

		public ColumnView View { get; internal set; }

		public string Name { get; set; }

		public object Tag { get; set; }

		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

		public int MinWidth { get; set; }

		/// <summary>
		/// An empty caption stays empty here, so the table header shows nothing, whereas DevExpress
		/// then shows a header made from FieldName.
		/// </summary>
		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? string.Empty; Changed(); }
		}

		public string FieldName
		{
			get { return m_fieldName; }
			set { m_fieldName = value ?? string.Empty; Changed(); }
		}

		public RepositoryItem ColumnEdit
		{
			get { return m_columnEdit; }
			set { m_columnEdit = value; Changed(); }
		}

		/// <summary>The editor the column uses: ColumnEdit, else a check editor for a true/false field.</summary>
		public RepositoryItem RealColumnEdit
		{
			// For a field that is not bool, and for a column with no view, this stub gives null;
			// DevExpress gives a default editor that suits the field's type.
			get { return m_columnEdit ?? (View?.FieldType(this) == typeof(bool) ? m_checkEdit ?? (m_checkEdit = new RepositoryItemCheckEdit()) : null); }
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = value; Changed(); }
		}

		/// <summary>The place among the shown columns; -1 hides the column.</summary>
		public int VisibleIndex
		{
			get { return m_visibleIndex; }
			set { m_visibleIndex = value < 0 ? -1 : value; Changed(); }
		}

		public bool Visible
		{
			get { return m_visibleIndex >= 0; }
			set
			{
				if (value == Visible)
				{
					return;
				}
				VisibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1;
			}
		}

		public ColumnSortOrder SortOrder
		{
			get { return m_sortOrder; }
			set
			{
				m_sortOrder = value;
				if (View != null)
				{
					View.SortInfo.Set(this, value);
				}
			}
		}

		public UnboundColumnType UnboundType
		{
			get { return m_unboundType; }
			set { m_unboundType = value; Changed(); }
		}

		public int AbsoluteIndex
		{
			get { return View == null ? -1 : View.Columns.IndexOf(this); }
		}

		internal void SetSortOrder(ColumnSortOrder order)
		{
			m_sortOrder = order;
		}

		private void Changed()
		{
			View?.LayoutChanged();
		}
	}

	public class GridColumnCollection : Collection<GridColumn>
	{
		private readonly ColumnView m_view;

		public GridColumnCollection(ColumnView view)
		{
			m_view = view;
		}

		public GridColumn this[string fieldName]
		{
			get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
		}

		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn column in columns)
			{
				Add(column);
			}
		}

		public GridColumn AddField(string fieldName)
		{
			var column = new GridColumn { FieldName = fieldName };
			Add(column);
			return column;
		}

		public GridColumn ColumnByFieldName(string fieldName)
		{
			return this.FirstOrDefault(c => c.FieldName == fieldName);
		}

		protected override void InsertItem(int index, GridColumn item)
		{
			base.InsertItem(index, item);
			item.View = m_view;
			m_view.LayoutChanged();
		}

		protected override void RemoveItem(int index)
		{
			this[index].View = null;
			base.RemoveItem(index);
			m_view.LayoutChanged();
		}

		protected override void ClearItems()
		{
			foreach (GridColumn column in this)
			{
				column.View = null;
			}
			base.ClearItems();
			m_view.LayoutChanged();
		}
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
		{
			Column = column;
			SortOrder = sortOrder;
		}

		public GridColumn Column { get; }

		public ColumnSortOrder SortOrder { get; }
	}

	/// <summary>The columns the rows are sorted by, first one first.</summary>
	public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
	{
		private readonly ColumnView m_view;

		public GridColumnSortInfoCollection(ColumnView view)
		{
			m_view = view;
		}

		public void AddRange(GridColumnSortInfo[] sortInfos)
		{
			foreach (GridColumnSortInfo info in sortInfos)
			{
				Set(info.Column, info.SortOrder);
			}
		}

		/// <summary>Sorts by a column (appended last), or stops sorting by it.</summary>
		public void Set(GridColumn column, ColumnSortOrder order)
		{
			for (int i = Count - 1; i >= 0; i--)
			{
				if (this[i].Column == column)
				{
					Items.RemoveAt(i);
				}
			}
			column.SetSortOrder(order);
			if (order != ColumnSortOrder.None)
			{
				Items.Add(new GridColumnSortInfo(column, order));
			}
			m_view.RefreshData();
		}

		protected override void ClearItems()
		{
			foreach (GridColumnSortInfo info in this)
			{
				info.Column.SetSortOrder(ColumnSortOrder.None);
			}
			base.ClearItems();
			m_view.RefreshData();
		}
	}
}
