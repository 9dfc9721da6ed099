namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// Marker texts the pages write into their hidden "changed" editors.
	/// </summary>
	public static class LocalFlags
	{
		public const string STATUS_UPDATED = "STATUS_UPDATED";
	}
}
