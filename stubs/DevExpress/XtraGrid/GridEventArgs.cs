// Stand-in for the event arguments of the DevExpress grid (DevExpress.XtraGrid.Views.Base,
// DevExpress.XtraGrid.Views.Grid).
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
		{
			PrevFocusedRowHandle = prevFocusedRowHandle;
			FocusedRowHandle = focusedRowHandle;
		}

		public int PrevFocusedRowHandle { get; }

		public int FocusedRowHandle { get; }
	}

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
		{
			RowHandle = rowHandle;
			Column = column;
			Value = value;
		}

		public int RowHandle { get; }

		public GridColumn Column { get; }

		public object Value { get; }
	}

	/// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound cell.</summary>
	public class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
		{
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			Row = row;
			Value = value;
			IsGetData = isGetData;
		}

		public GridColumn Column { get; }

		public int ListSourceRowIndex { get; }

		public object Row { get; }

		public object Value { get; set; }

		public bool IsGetData { get; }

		public bool IsSetData
		{
			get { return !IsGetData; }
		}
	}

	/// <summary>
	/// Has no group-row members in this stub, unlike DevExpress, whose arguments also carry
	/// IsForGroupRow and GroupRowHandle.
	/// </summary>
	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
		{
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			Value = value;
			DisplayText = displayText;
		}

		public GridColumn Column { get; }

		public int ListSourceRowIndex { get; }

		public object Value { get; }

		public string DisplayText { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

	public class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
		{
			RowHandle = rowHandle;
			Column = column;
			Appearance = appearance;
		}

		public int RowHandle { get; }

		public GridColumn Column { get; }

		public AppearanceObject Appearance { get; }
	}

	public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

	/// <summary>A click on a row: the mouse and the row's handle.</summary>
	public class RowClickEventArgs : System.Windows.Forms.MouseEventArgs
	{
		public RowClickEventArgs(System.Windows.Forms.MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			RowHandle = rowHandle;
		}

		public int RowHandle { get; }
	}
}
