namespace PELDEBEX.Client.Resources
{
	/// <summary>
	/// String ids of the contact custom-field page.
	/// </summary>
	public static class StringResource
	{
		public const string String_Contact_Property_SingularName = "String_Contact_Property_SingularName";
		public const string String_MaintenanceCustomFieldAlreadyExists = "String_MaintenanceCustomFieldAlreadyExists";
	}
}
