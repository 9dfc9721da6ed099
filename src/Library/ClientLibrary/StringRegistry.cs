namespace PELDEBEX.Library.ClientLibrary
{
	/// <summary>
	/// String ids of the item pages' texts.
	/// </summary>
	public static class StringRegistry
	{
		public const string AddCaption = "AddCaption";
		public const string CreateNew = "CreateNew";
		public const string DeleteCaption = "DeleteCaption";
		public const string DeleteConfirmMessage = "DeleteConfirmMessage";
		public const string Id = "Id";
		public const string IsEmptyError = "IsEmptyError";
		public const string IsExistedCustomFieldNameError = "IsExistedCustomFieldNameError";
		public const string Link = "Link";
		public const string MetaTypes = "MetaTypes";
		public const string Name = "Name";
		public const string RemoveCaption = "RemoveCaption";
		public const string Type = "Type";
		public const string View = "View";
	}

	/// <summary>
	/// Ids of the texts written to the log.
	/// </summary>
	public static class SR
	{
		public const string ErrCannotInvokeMethod = "ErrCannotInvokeMethod";
	}
}
