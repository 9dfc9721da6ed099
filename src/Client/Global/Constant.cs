namespace PELDEBEX.Client.Global
{
	/// <summary>
	/// Fixed names the pages share.
	/// </summary>
	public static class Constant
	{
		/// <summary>Names of the columns of a field-label table.</summary>
		public static class FieldName
		{
			public const string Id = "Id";
			public const string Name = "Name";
			public const string DisplayName = "DisplayName";
			public const string IsVisible = "IsVisible";
		}
	}
}
