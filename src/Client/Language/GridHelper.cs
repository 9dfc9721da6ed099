namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the grid columns.
	/// </summary>
	public static class GridHelper
	{
		public const string COLUMN_CAPTION_DEFAULT = "COLUMN_CAPTION_DEFAULT";
	}
}
