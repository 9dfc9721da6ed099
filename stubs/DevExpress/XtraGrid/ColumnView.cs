// Stand-in for the DevExpress grid views (DevExpress.XtraGrid.Views.Base): the rows of the grid's
// DataSource in view order (sorted by SortInfo), the focused row and column, the in-place editor and
// the events the pages handle. Row handles are positions in the view; the GridControl draws them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }

		public GridControl GridControl { get; set; }

		public abstract int RowCount { get; }

		public abstract void RefreshData();

		public abstract void CloseEditor();

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			RefreshData();
		}
	}

	public class ColumnView : BaseView
	{
		public const int InvalidRowHandle = int.MinValue;

		private readonly List<object> m_rows = new List<object>();
		private readonly HashSet<object> m_selected = new HashSet<object>();
		private int m_focusedRowHandle = InvalidRowHandle;
		private GridColumn m_focusedColumn;
		private BaseEdit m_activeEditor;

		public ColumnView()
		{
			Columns = new GridColumnCollection(this);
			SortInfo = new GridColumnSortInfoCollection(this);
		}

		public event FocusedRowChangedEventHandler FocusedRowChanged;

		public event CellValueChangedEventHandler CellValueChanged;

		public event CellValueChangedEventHandler CellValueChanging;

		public event BaseContainerValidateEditorEventHandler ValidatingEditor;

		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

		public event CustomColumnDataEventHandler CustomUnboundColumnData;

		public event CancelEventHandler ShowingEditor;

		public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;

		public GridColumnCollection Columns { get; }

		public GridColumnSortInfoCollection SortInfo { get; }

		public override int RowCount
		{
			get { return m_rows.Count; }
		}

		/// <summary>The shown columns, in their order.</summary>
		public IEnumerable<GridColumn> VisibleColumns
		{
			get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); }
		}

		/// <summary>Whether the view lets cells be edited at all.</summary>
		protected virtual bool Editable
		{
			get { return true; }
		}

		protected virtual bool MultiSelect
		{
			get { return false; }
		}

		/// <summary>The columns changed: the grid shows them again.</summary>
		public void LayoutChanged()
		{
			GridControl?.BuildColumns();
		}

		#region Rows

		/// <summary>The rows of the grid's DataSource, as a list.</summary>
		private IList SourceList
		{
			get
			{
				object source = GridControl?.DataSource;
				if (source is IListSource listSource)
				{
					return listSource.GetList();
				}
				return source as IList;
			}
		}

		/// <summary>The type of the rows' property that a column shows; null when unknown.</summary>
		internal Type FieldType(GridColumn column)
		{
			IList source = SourceList;
			return source == null ? null : System.Windows.Forms.ListBindingHelper.GetListItemProperties(source).Find(column.FieldName, false)?.PropertyType;
		}

		/// <summary>Reads the rows again from the DataSource, sorts them and keeps the focused row.</summary>
		public override void RefreshData()
		{
			object focused = GetRow(m_focusedRowHandle);
			m_rows.Clear();
			IList source = SourceList;
			if (source != null)
			{
				IEnumerable<object> rows = source.Cast<object>();
				IOrderedEnumerable<object> sorted = null;
				foreach (GridColumnSortInfo info in SortInfo)
				{
					GridColumn column = info.Column;
					Func<object, object> key = row => GetValue(row, column);
					bool descending = info.SortOrder == ColumnSortOrder.Descending;
					sorted = sorted == null
						? (descending ? rows.OrderByDescending(key, Comparer<object>.Default) : rows.OrderBy(key, Comparer<object>.Default))
						: (descending ? sorted.ThenByDescending(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default));
				}
				m_rows.AddRange(sorted ?? rows);
			}
			m_selected.IntersectWith(m_rows);
			int handle = m_rows.IndexOf(focused);
			if (handle < 0 && m_rows.Count > 0)
			{
				handle = m_focusedRowHandle == InvalidRowHandle ? 0 : Math.Max(0, Math.Min(m_focusedRowHandle, m_rows.Count - 1));
			}
			else if (handle < 0)
			{
				handle = InvalidRowHandle;
			}
			GridControl?.ShowRows();
			if (handle != m_focusedRowHandle || !ReferenceEquals(GetRow(handle), focused))
			{
				ChangeFocus(handle);
			}
		}

		public void RefreshRow(int rowHandle)
		{
			GridControl?.ShowRows();
		}

		public bool IsValidRowHandle(int rowHandle)
		{
			return rowHandle >= 0 && rowHandle < m_rows.Count;
		}

		public object GetRow(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) ? m_rows[rowHandle] : null;
		}

		public object GetFocusedRow()
		{
			return GetRow(m_focusedRowHandle);
		}

		public DataRow GetDataRow(int rowHandle)
		{
			return (GetRow(rowHandle) as DataRowView)?.Row;
		}

		public int GetDataSourceRowIndex(int rowHandle)
		{
			object row = GetRow(rowHandle);
			return row == null ? -1 : SourceList.IndexOf(row);
		}

		public int GetRowHandle(int dataSourceIndex)
		{
			IList source = SourceList;
			return source == null || dataSourceIndex < 0 || dataSourceIndex >= source.Count ? InvalidRowHandle : m_rows.IndexOf(source[dataSourceIndex]);
		}

		/// <summary>Removes the row from the DataSource.</summary>
		public void DeleteRow(int rowHandle)
		{
			object row = GetRow(rowHandle);
			if (row != null)
			{
				SourceList.Remove(row);
				RefreshData();
			}
		}

		public void DeleteSelectedRows()
		{
			foreach (object row in GetSelectedRows().Select(GetRow).ToList())
			{
				SourceList.Remove(row);
			}
			RefreshData();
		}

		#endregion

		#region Cells

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			return GetValue(GetRow(rowHandle), column);
		}

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			return GetRowCellValue(rowHandle, Columns[fieldName]);
		}

		public object GetFocusedRowCellValue(GridColumn column)
		{
			return GetRowCellValue(m_focusedRowHandle, column);
		}

		/// <summary>Writes a value to the row (or hands it to CustomUnboundColumnData) and raises CellValueChanged.</summary>
		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			object row = GetRow(rowHandle);
			if (row == null || column == null)
			{
				return;
			}
			PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
			if (column.UnboundType != UnboundColumnType.Bound)
			{
				// An unbound column whose field the row also has writes that field too, when the value fits it.
				if (property != null && !property.IsReadOnly && (value == null || property.PropertyType.IsInstanceOfType(value)))
				{
					property.SetValue(row, value);
				}
				CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, SourceList.IndexOf(row), row, value, false));
			}
			else
			{
				if (property == null || property.IsReadOnly)
				{
					return;
				}
				property.SetValue(row, ConvertTo(value, property.PropertyType));
			}
			if (m_activeEditor != null && rowHandle == m_focusedRowHandle && column == FocusedColumn)
			{
				// The open editor of the cell shows the value set, so closing it later keeps that value.
				m_activeEditor.EditValue = GetValue(row, column);
			}
			GridControl?.ShowRows();
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, GetValue(row, column)));
		}

		public void SetRowCellValue(int rowHandle, string fieldName, object value)
		{
			SetRowCellValue(rowHandle, Columns[fieldName], value);
		}

		public void SetFocusedRowCellValue(GridColumn column, object value)
		{
			SetRowCellValue(m_focusedRowHandle, column, value);
		}

		/// <summary>The text a cell shows, after CustomColumnDisplayText.</summary>
		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			object row = GetRow(rowHandle);
			object value = GetValue(row, column);
			var args = new CustomColumnDisplayTextEventArgs(column, row == null ? -1 : SourceList.IndexOf(row), value, DisplayText(column, value));
			CustomColumnDisplayText?.Invoke(this, args);
			return args.DisplayText;
		}

		private object GetValue(object row, GridColumn column)
		{
			if (row == null || column == null)
			{
				return null;
			}
			object bound = TypeDescriptor.GetProperties(row).Find(column.FieldName, false)?.GetValue(row);
			if (column.UnboundType != UnboundColumnType.Bound)
			{
				// CustomUnboundColumnData starts from the row's own field of that name, if it has one.
				var args = new CustomColumnDataEventArgs(column, SourceList.IndexOf(row), row, bound, true);
				CustomUnboundColumnData?.Invoke(this, args);
				return args.Value;
			}
			return bound;
		}

		private static string DisplayText(GridColumn column, object value)
		{
			if (column.ColumnEdit is RepositoryItemImageComboBox combo && combo.Items.FirstOrDefault(i => Equals(i.Value, value)) is ImageComboBoxItem item)
			{
				return item.Description;
			}
			return value == null || value == DBNull.Value ? (column.ColumnEdit as RepositoryItemTextEdit)?.NullText ?? string.Empty : value.ToString();
		}

		private static object ConvertTo(object value, Type type)
		{
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (value == null || value == DBNull.Value || target.IsInstanceOfType(value))
			{
				return value == DBNull.Value ? null : value;
			}
			if (target.IsEnum)
			{
				return value is string text ? Enum.Parse(target, text) : Enum.ToObject(target, value);
			}
			if (value as string == string.Empty && target.IsValueType)
			{
				return Activator.CreateInstance(target);
			}
			return Convert.ChangeType(value, target);
		}

		#endregion

		#region Focus and selection

		public int FocusedRowHandle
		{
			get { return m_focusedRowHandle; }
			set
			{
				if (value == m_focusedRowHandle)
				{
					return;
				}
				if (!IsValidRowHandle(value))
				{
					return;
				}
				CloseEditor();
				if (m_activeEditor == null)
				{
					ChangeFocus(value);
				}
			}
		}

		public GridColumn FocusedColumn
		{
			get { return m_focusedColumn ?? VisibleColumns.FirstOrDefault(); }
			set
			{
				if (value != m_focusedColumn)
				{
					CloseEditor();
					if (m_activeEditor == null)
					{
						m_focusedColumn = value;
					}
					GridControl?.ShowFocus();
				}
			}
		}

		public int SelectedRowsCount
		{
			get { return GetSelectedRows().Length; }
		}

		/// <summary>The selected rows; the focused row when no other is selected.</summary>
		public int[] GetSelectedRows()
		{
			return m_rows.Select((row, handle) => m_selected.Contains(row) ? handle : -1).Where(h => h >= 0).ToArray();
		}

		public void SelectRow(int rowHandle)
		{
			object row = GetRow(rowHandle);
			if (row != null && m_selected.Add(row))
			{
				SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
			}
		}

		public void UnselectRow(int rowHandle)
		{
			object row = GetRow(rowHandle);
			if (row != null && m_selected.Remove(row))
			{
				SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
			}
		}

		public void ClearSelection()
		{
			m_selected.Clear();
			SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
		}

		private void ChangeFocus(int handle)
		{
			int previous = m_focusedRowHandle;
			m_focusedRowHandle = handle;
			m_selected.Clear();
			if (IsValidRowHandle(handle))
			{
				m_selected.Add(m_rows[handle]);
			}
			GridControl?.ShowFocus();
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
			SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
		}

		#endregion

		#region In-place editor

		/// <summary>The editor open in the focused cell, made from the column's repository item.</summary>
		public BaseEdit ActiveEditor
		{
			get { return m_activeEditor; }
		}

		/// <summary>The value in the open editor.</summary>
		public object EditingValue
		{
			get { return m_activeEditor?.EditValue; }
			set
			{
				if (m_activeEditor != null)
				{
					m_activeEditor.EditValue = value;
				}
			}
		}

		public bool IsEditing
		{
			get { return m_activeEditor != null; }
		}

		/// <summary>Opens the editor of the focused cell, unless the cell is read-only or ShowingEditor cancels.</summary>
		public void ShowEditor()
		{
			GridColumn column = FocusedColumn;
			if (m_activeEditor != null || column == null || !IsValidRowHandle(m_focusedRowHandle) || !CanEdit(column))
			{
				return;
			}
			var showing = new CancelEventArgs();
			ShowingEditor?.Invoke(this, showing);
			if (showing.Cancel)
			{
				return;
			}
			BaseEdit editor = EditorContainer.CreateEditor(column.RealColumnEdit);
			editor.EditValue = GetRowCellValue(m_focusedRowHandle, column);
			int handle = m_focusedRowHandle;
			editor.EditValueChanging += (s, e) => column.ColumnEdit?.RaiseEditValueChanging(s, e);
			EditorContainer.ForwardChanges(editor, column.ColumnEdit);
			editor.EditValueChanged += (s, e) => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(handle, column, editor.EditValue));
			m_activeEditor = editor;
			GridControl?.ShowEditor(editor, column);
		}

		/// <summary>Posts the editor's value; a value that does not convert to the cell's type or that ValidatingEditor refuses is not taken. Returns whether it was.</summary>
		public bool PostEditor()
		{
			if (m_activeEditor == null)
			{
				return true;
			}
			GridColumn column = FocusedColumn;
			object current = GetRowCellValue(m_focusedRowHandle, column);
			object value = m_activeEditor.EditValue;
			if (Equals(value, current) || (current == null && value as string == string.Empty))
			{
				return true;
			}
			string error = ConversionError(column, value);
			var args = new BaseContainerValidateEditorEventArgs(value) { Valid = error == null, ErrorText = error };
			if (args.Valid)
			{
				ValidatingEditor?.Invoke(this, args);
			}
			if (!args.Valid)
			{
				GridControl?.ShowError(args.ErrorText);
				return false;
			}
			SetRowCellValue(m_focusedRowHandle, column, args.Value);
			return true;
		}

		/// <summary>Posts the value and closes the editor; a refused value keeps it open.</summary>
		public override void CloseEditor()
		{
			if (m_activeEditor != null && PostEditor())
			{
				HideEditor();
			}
		}

		/// <summary>Closes the editor without posting, and clears the cell's error mark.</summary>
		public void HideEditor()
		{
			BaseEdit editor = m_activeEditor;
			if (editor != null)
			{
				GridControl?.ShowError(null);
				m_activeEditor = null;
				GridControl?.HideEditor(editor);
				editor.Dispose();
			}
		}

		/// <summary>Why a value does not convert to the type of the focused row's bound field; null when it does.</summary>
		private string ConversionError(GridColumn column, object value)
		{
			PropertyDescriptor property = column.UnboundType == UnboundColumnType.Bound ? TypeDescriptor.GetProperties(GetFocusedRow()).Find(column.FieldName, false) : null;
			try
			{
				ConvertTo(value, property?.PropertyType ?? typeof(object));
				return null;
			}
			catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidCastException)
			{
				return e.Message;
			}
		}

		private bool CanEdit(GridColumn column)
		{
			return Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly && (column.ColumnEdit == null || !column.ColumnEdit.ReadOnly);
		}

		#endregion
	}
}
