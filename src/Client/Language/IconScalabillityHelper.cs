namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the icon column.
	/// </summary>
	public static class IconScalabillityHelper
	{
		public const string LANGUAGE_COLUMN_CAPTION = "LANGUAGE_COLUMN_CAPTION";
	}
}
