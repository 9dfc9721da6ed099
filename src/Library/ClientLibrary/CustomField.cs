namespace PELDEBEX.Library.ClientLibrary
{
	/// <summary>
	/// Rules of custom field names.
	/// </summary>
	public static class CustomField
	{
		/// <summary>The name a typed text gives: the text without surrounding blanks.</summary>
		public static string GetName(string text)
		{
			return (text ?? string.Empty).Trim();
		}
	}
}
