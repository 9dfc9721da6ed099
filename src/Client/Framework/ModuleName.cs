namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Names of the client's modules.
	/// </summary>
	public static class ModuleName
	{
		public const string CATEGORY = "Category";
	}
}
