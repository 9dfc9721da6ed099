using System;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// String helpers.
	/// </summary>
	public static class StringUtils
	{
		/// <summary>Whether two strings are equal, ignoring case, in the invariant culture.</summary>
		public static bool EqualsInvariant(string first, string second)
		{
			return string.Equals(first, second, StringComparison.InvariantCultureIgnoreCase);
		}
	}
}
