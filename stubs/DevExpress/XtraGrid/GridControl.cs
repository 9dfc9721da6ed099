// Stand-in for the DevExpress grid control (DevExpress.XtraGrid.GridControl), drawn with a
// DataGridView in virtual mode: it shows the rows of its MainView in the view's visible columns,
// hands clicks and keys to the view (focus, sorting, in-place editors) and puts the view's editor
// over the edited cell.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class GridControl : EditorContainer, ISupportInitialize
	{
		public const int InvalidRowHandle = ColumnView.InvalidRowHandle;

		private readonly DataGridView m_table = new DataGridView();
		private readonly List<GridColumn> m_shown = new List<GridColumn>();
		private object m_dataSource;
		private BaseView m_mainView;
		private bool m_syncing;

		public GridControl()
		{
			m_table.Dock = DockStyle.Fill;
			m_table.VirtualMode = true;
			m_table.ReadOnly = true;
			m_table.AllowUserToAddRows = false;
			m_table.AllowUserToDeleteRows = false;
			m_table.AllowUserToOrderColumns = false;
			m_table.RowHeadersWidth = 24;
			m_table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_table.MultiSelect = false;
			m_table.CellValueNeeded += OnCellValueNeeded;
			m_table.CellFormatting += OnCellFormatting;
			m_table.CellMouseDown += OnCellMouseDown;
			m_table.MouseDown += OnTableMouseDown;
			m_table.CellMouseClick += OnCellMouseClick;
			m_table.CellDoubleClick += (s, e) => OpenEditor(e.RowIndex, e.ColumnIndex);
			m_table.CellContentClick += OnCellContentClick;
			m_table.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
			m_table.KeyDown += OnTableKeyDown;
			m_table.DataError += (s, e) => e.ThrowException = false;
			Controls.Add(m_table);
		}

		/// <summary>A list, a BindingSource or anything with a list (IListSource).</summary>
		public object DataSource
		{
			get { return m_dataSource; }
			set
			{
				if (BoundList is IBindingList oldList)
				{
					oldList.ListChanged -= OnListChanged;
				}
				m_dataSource = value;
				if (BoundList is IBindingList newList)
				{
					newList.ListChanged += OnListChanged;
				}
				BuildColumns();
				m_mainView?.RefreshData();
			}
		}

		/// <summary>
		/// Only stored in this stub, because BoundList never reads it; DevExpress uses it to pick
		/// the list inside the DataSource.
		/// </summary>
		public string DataMember { get; set; }

		public BaseView MainView
		{
			get { return m_mainView; }
			set
			{
				m_mainView = value;
				if (value != null)
				{
					value.GridControl = this;
					if (!ViewCollection.Contains(value))
					{
						ViewCollection.Add(value);
					}
					BuildColumns();
					value.RefreshData();
				}
			}
		}

		public BaseView DefaultView
		{
			get { return m_mainView; }
		}

		public BaseViewCollection ViewCollection { get; } = new BaseViewCollection();

				/// <summary>The holder of the repository items (the control itself here).</summary>
		public GridControl EditorContainer
		{
			get { return this; }
		}

		/// <summary>
		/// Only stored here, and no navigator is drawn; in DevExpress, true shows a data navigator
		/// under the grid.
		/// </summary>
		public bool UseEmbeddedNavigator { get; set; }

		/// <summary>
		/// Empty in this stub, so properties set before EndInit rebuild the table as soon as they
		/// are set; DevExpress holds such updates until EndInit.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
			BuildColumns();
			m_mainView?.RefreshData();
		}

		public void RefreshDataSource()
		{
			m_mainView?.RefreshData();
		}

		public void ForceInitialize()
		{
			BuildColumns();
		}

		private ColumnView View
		{
			get { return m_mainView as ColumnView; }
		}

		/// <summary>The list the rows come from: the DataSource, or the list it has (a DataTable's view).</summary>
		private object BoundList
		{
			get { return (m_dataSource as IListSource)?.GetList() ?? m_dataSource; }
		}

		/// <summary>A change to the rows, a changed row too, shows them again in the view's order.</summary>
		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
			{
				BuildColumns();
			}
			m_mainView?.RefreshData();
		}

		/// <summary>Leaving the grid for another control posts the open editor.</summary>
		protected override void OnLeave(EventArgs e)
		{
			View?.CloseEditor();
			base.OnLeave(e);
		}

		#region Drawing the view

		/// <summary>Makes the table's columns from the view's visible columns.</summary>
		internal void BuildColumns()
		{
			ColumnView view = View;
			if (view == null)
			{
				return;
			}
			List<GridColumn> shown = view.VisibleColumns.ToList();
			// A column's kind of cells can follow the type of its field (RealColumnEdit), which a new list can change.
			if (shown.SequenceEqual(m_shown) && m_table.Columns.Count == shown.Count
				&& shown.Select((column, i) => m_table.Columns[i] is DataGridViewCheckBoxColumn == column.RealColumnEdit is RepositoryItemCheckEdit).All(same => same))
			{
				for (int i = 0; i < shown.Count; i++)
				{
					m_table.Columns[i].HeaderText = shown[i].OptionsColumn.ShowCaption ? shown[i].Caption : string.Empty;
					m_table.Columns[i].Width = Math.Max(shown[i].Width, 2);
				}
				return;
			}
			m_syncing = true;
			try
			{
				m_table.Columns.Clear();
				m_shown.Clear();
				m_shown.AddRange(shown);
				foreach (GridColumn column in shown)
				{
					DataGridViewColumn tableColumn;
					if (column.RealColumnEdit is RepositoryItemCheckEdit)
					{
						tableColumn = new DataGridViewCheckBoxColumn();
					}
					else if (column.ColumnEdit is RepositoryItemButtonEdit button && !(button is RepositoryItemComboBox) && !(button is RepositoryItemSpinEdit) && !(button is RepositoryItemImageComboBox) && button.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
					{
						tableColumn = new DataGridViewButtonColumn();
					}
					else
					{
						tableColumn = new DataGridViewTextBoxColumn();
					}
					tableColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.Caption : string.Empty;
					tableColumn.Name = column.Name;
					tableColumn.Width = Math.Max(column.Width, 2);
					tableColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
					m_table.Columns.Add(tableColumn);
				}
			}
			finally
			{
				m_syncing = false;
			}
			ShowRows();
		}

		/// <summary>Shows the view's rows and focus.</summary>
		internal void ShowRows()
		{
			ColumnView view = View;
			if (view == null)
			{
				return;
			}
			m_syncing = true;
			try
			{
				if (m_table.RowCount != view.RowCount)
				{
					m_table.Rows.Clear();
					if (m_table.Columns.Count > 0)
					{
						m_table.RowCount = view.RowCount;
					}
				}
				m_table.Invalidate();
			}
			finally
			{
				m_syncing = false;
			}
			ShowFocus();
		}

		internal void ShowFocus()
		{
			ColumnView view = View;
			if (view == null || m_table.Columns.Count == 0)
			{
				return;
			}
			m_syncing = true;
			try
			{
				int row = view.FocusedRowHandle;
				int column = Math.Max(0, m_shown.IndexOf(view.FocusedColumn));
				if (row >= 0 && row < m_table.RowCount)
				{
					m_table.CurrentCell = m_table[column, row];
				}
				foreach (GridColumnSortInfo info in view.SortInfo)
				{
					int index = m_shown.IndexOf(info.Column);
					if (index >= 0)
					{
						m_table.Columns[index].HeaderCell.SortGlyphDirection = info.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
					}
				}
			}
			finally
			{
				m_syncing = false;
			}
		}

		internal void ShowEditor(BaseEdit editor, GridColumn column)
		{
			int index = m_shown.IndexOf(column);
			int row = View.FocusedRowHandle;
			if (index < 0 || row < 0 || row >= m_table.RowCount)
			{
				return;
			}
			editor.Bounds = m_table.GetCellDisplayRectangle(index, row, false);
			m_table.Controls.Add(editor);
			ListenToKeys(editor);
			(editor.Controls.Count > 0 ? editor.Controls[0] : editor).Focus();
		}

		/// <summary>Return and Escape in the controls of an editor go to the editor, not to the table (which would move to the next row).</summary>
		private void ListenToKeys(Control editor)
		{
			foreach (Control inner in editor.Controls)
			{
				inner.PreviewKeyDown += (s, e) => e.IsInputKey |= e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape;
				inner.KeyDown += OnEditorKeyDown;
				ListenToKeys(inner);
			}
		}

		internal void HideEditor(BaseEdit editor)
		{
			m_table.Controls.Remove(editor);
			m_table.Invalidate();
		}

		internal void ShowError(string errorText)
		{
			ColumnView view = View;
			int column = m_shown.IndexOf(view.FocusedColumn);
			int row = view.FocusedRowHandle;
			if (column >= 0 && row >= 0 && row < m_table.RowCount)
			{
				m_table[column, row].ErrorText = errorText ?? string.Empty;
			}
		}

		#endregion

		#region Table events

		private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			ColumnView view = View;
			if (view == null || e.ColumnIndex < 0 || e.ColumnIndex >= m_shown.Count)
			{
				return;
			}
			GridColumn column = m_shown[e.ColumnIndex];
			e.Value = column.RealColumnEdit is RepositoryItemCheckEdit
				? view.GetRowCellValue(e.RowIndex, column) is bool check && check
				: (object)view.GetRowCellDisplayText(e.RowIndex, column);
		}

		private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (View is GridView view && e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex < m_shown.Count)
			{
				DevExpress.Utils.AppearanceObject style = view.GetCellStyle(e.RowIndex, m_shown[e.ColumnIndex]);
				if (!style.BackColor.IsEmpty)
				{
					e.CellStyle.BackColor = style.BackColor;
				}
				if (!style.ForeColor.IsEmpty)
				{
					e.CellStyle.ForeColor = style.ForeColor;
				}
			}
		}

		private void OnCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			Focus(e.RowIndex, e.ColumnIndex);
		}

		/// <summary>A press on a row's header (which raises no cell event) focuses that row, in the focused column.</summary>
		private void OnTableMouseDown(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = m_table.HitTest(e.X, e.Y);
			if (hit.Type == DataGridViewHitTestType.RowHeader)
			{
				Focus(hit.RowIndex, Math.Max(m_shown.IndexOf(View?.FocusedColumn), 0));
			}
		}

		private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && View is GridView grid)
			{
				grid.RaiseRowClick(e.RowIndex, e);
			}
		}

		private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= m_shown.Count || !Focus(e.RowIndex, e.ColumnIndex))
			{
				return;
			}
			GridColumn column = m_shown[e.ColumnIndex];
			if (column.RealColumnEdit is RepositoryItemCheckEdit)
			{
				View.ShowEditor();
				if (View.IsEditing)
				{
					View.EditingValue = !(View.EditingValue is bool check && check);
					View.CloseEditor();
				}
			}
			else if (m_table.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
			{
				column.ColumnEdit.RaiseClick();
			}
		}

		/// <summary>
		/// Each header click here drops all other sorting and sorts by this one column, going
		/// ascending first and then flipping; DevExpress also lets Shift-click add a column to the
		/// existing sort.
		/// </summary>
		private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (View is GridView view && e.ColumnIndex >= 0 && e.ColumnIndex < m_shown.Count && view.CanSortBy(m_shown[e.ColumnIndex]))
			{
				GridColumn column = m_shown[e.ColumnIndex];
				view.CloseEditor();
				view.SortInfo.Clear();
				view.SortInfo.Set(column, column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending);
			}
		}

		private void OnTableKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter)
			{
				OpenEditor(m_table.CurrentCell?.RowIndex ?? -1, m_table.CurrentCell?.ColumnIndex ?? -1);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				int row = (m_table.CurrentCell?.RowIndex ?? 0) + (e.KeyCode == Keys.Up ? -1 : 1);
				Focus(row, m_table.CurrentCell?.ColumnIndex ?? 0);
				e.Handled = true;
			}
		}

		private void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				View.CloseEditor();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				View.HideEditor();
				e.Handled = true;
			}
		}

		/// <summary>Moves the view's focus to a cell; false when the open editor refuses to close.</summary>
		private bool Focus(int row, int column)
		{
			ColumnView view = View;
			if (m_syncing || view == null || row < 0 || row >= view.RowCount || column < 0 || column >= m_shown.Count)
			{
				return false;
			}
			view.FocusedRowHandle = row;
			view.FocusedColumn = m_shown[column];
			return !view.IsEditing && view.FocusedRowHandle == row;
		}

		private void OpenEditor(int row, int column)
		{
			if (Focus(row, column) && !(m_table.Columns[column] is DataGridViewCheckBoxColumn))
			{
				View.ShowEditor();
			}
		}

		#endregion
	}

	public class BaseViewCollection : Collection<BaseView>
	{
		public void AddRange(BaseView[] views)
		{
			foreach (BaseView view in views)
			{
				Add(view);
			}
		}
	}
}
