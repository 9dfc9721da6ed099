namespace PELDEBEX.Client.MetaData.Item
{
	/// <summary>
	/// The property names of a meta type (the record type an item applies to), for bindings.
	/// </summary>
	public static class MetaType
	{
		public const string IdPropertyName = "Id";

		public const string ItemNamePropertyName = "Name";
	}
}
