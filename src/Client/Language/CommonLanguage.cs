namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// Common string ids.
	/// </summary>
	public static class CommonLanguage
	{
		public const string Currency = "Currency";
		public const string Name = "Name";
	}
}
