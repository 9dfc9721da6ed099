// Stand-in for the DevExpress grid view (DevExpress.XtraGrid.Views.Grid.GridView): a ColumnView
// with the grid's option groups and cell styles.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView : ColumnView
	{
		public GridView()
		{
		}

		public GridView(GridControl grid) : this()
		{
			GridControl = grid;
		}

		public event RowCellStyleEventHandler RowCellStyle;

		/// <summary>Raised when the user clicks a row.</summary>
		public event RowClickEventHandler RowClick;

		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

		public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

		public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();

		public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();

		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

		public GridOptionsView OptionsView { get; } = new GridOptionsView();

		protected override bool Editable
		{
			get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; }
		}

		protected override bool MultiSelect
		{
			get { return OptionsSelection.MultiSelect; }
		}

		/// <summary>The colours of a cell, after RowCellStyle.</summary>
		internal AppearanceObject GetCellStyle(int rowHandle, GridColumn column)
		{
			// Starts from empty colours each time, so only RowCellStyle handlers colour a cell
			// here; DevExpress also applies the column's AppearanceCell.
			var appearance = new AppearanceObject();
			RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
			return appearance;
		}

		internal void RaiseRowClick(int rowHandle, System.Windows.Forms.MouseEventArgs e)
		{
			RowClick?.Invoke(this, new RowClickEventArgs(e, rowHandle));
		}

		internal bool CanSortBy(GridColumn column)
		{
			return column.OptionsColumn.AllowSort != DefaultBoolean.False && OptionsCustomization.AllowSort;
		}
	}
}
