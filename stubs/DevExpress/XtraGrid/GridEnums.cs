// Stand-in for the DevExpress enums that grid columns use (DevExpress.Data).
namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }

	/// <summary>Bound means the column shows a property of the row; the others ask the view.</summary>
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
