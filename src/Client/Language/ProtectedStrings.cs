using System.Globalization;

namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// The holder of the program's hidden strings. They stay hidden: each reads as its number.
	/// </summary>
	public static class ProtectedStrings
	{
		public static string Get(int id)
		{
			return id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
