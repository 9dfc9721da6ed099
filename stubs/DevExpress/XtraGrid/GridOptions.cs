// Stand-in for the option groups of the DevExpress grid view (DevExpress.XtraGrid.Views.Grid): the
// settings the pages give. The view reads the ones that change behaviour (editing, multi-select,
// column headers); the rest only keep their value, as the grid here has no such feature.
namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
	}

	public class GridOptionsCustomization
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowSort { get; set; } = true;
	}

	public class GridOptionsDetail
	{
		public bool AllowZoomDetail { get; set; }
		public bool EnableMasterViewMode { get; set; }
		public bool ShowDetailTabs { get; set; }
		public bool SmartDetailExpand { get; set; }
	}

	public class GridOptionsFilter
	{
		public bool AllowColumnMRUFilterList { get; set; }
		public bool AllowFilterEditor { get; set; }
		public bool AllowFilterIncrementalSearch { get; set; }
		public bool AllowMRUFilterList { get; set; }
		public bool AllowMultiSelectInCheckedFilterPopup { get; set; }
	}

	public class GridOptionsFind
	{
		public bool AllowFindPanel { get; set; }
	}

	public class GridOptionsLayout
	{
		public bool StoreDataSettings { get; set; }
	}

	public class GridOptionsMenu
	{
		public bool EnableColumnMenu { get; set; }
		public bool EnableFooterMenu { get; set; }
		public bool EnableGroupPanelMenu { get; set; }
	}

	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool MultiSelect { get; set; }
	}

	public class GridOptionsView
	{
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowDetailButtons { get; set; }
		public bool ShowGroupExpandCollapseButtons { get; set; }
		public bool ShowGroupPanel { get; set; }
		public bool ShowIndicator { get; set; } = true;
	}
}
