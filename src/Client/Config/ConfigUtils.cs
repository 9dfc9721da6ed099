namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Helpers for the field-label settings.
	/// </summary>
	public static class ConfigUtils
	{
		/// <summary>The text a field's label shows: the name set for it.</summary>
		public static string GetLabelText(FieldLabelConfig field)
		{
			return field.DisplayName;
		}
	}
}
