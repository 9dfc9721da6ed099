namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// Hidden strings, known by number. They stay hidden: each reads as its number.
	/// </summary>
	public static class ProtectedStrings
	{
		public static string Get(int id)
		{
			return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
