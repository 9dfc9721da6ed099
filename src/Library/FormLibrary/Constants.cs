namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// String ids of the forms' common texts; each holds its own name.
	/// </summary>
	public static class Constants
	{
		public const string ADD_NEW = "ADD_NEW";
		public const string DELETE = "DELETE";
		public const string DELETE_RECORD = "DELETE_RECORD";
		public const string ERROR = "ERROR";
		public const string ICON = "ICON";
		public const string NAME = "NAME";
		public const string NAME_CANNOT_BE_NULL = "NAME_CANNOT_BE_NULL";
		public const string PROJECT_PRIORITY_DESCRIPTION = "PROJECT_PRIORITY_DESCRIPTION";
		public const string PROJECT_PROPERTY_IN_USE = "PROJECT_PROPERTY_IN_USE";
		public const string SAME_NAME = "SAME_NAME";
		public const string WARNING = "WARNING";
	}
}
