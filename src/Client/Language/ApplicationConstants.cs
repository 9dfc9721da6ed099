namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// Caption string ids of the program.
	/// </summary>
	public static class ApplicationConstants
	{
		public const string CATEGORY_MAIN = "CATEGORY_MAIN";
	}
}
