using System.Text.RegularExpressions;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// Reads Word field codes.
	/// </summary>
	public static class MSWordDocument
	{
		private static readonly Regex MergeField = new Regex(@"^\s*MERGEFIELD\s+(""(?<name>[^""]+)""|(?<name>[^\s\\]+))", RegexOptions.IgnoreCase);

		/// <summary>The name of a merge field from its code (" MERGEFIELD Name \* MERGEFORMAT "), else null.</summary>
		public static string GetFieldName(string code)
		{
			Match match = MergeField.Match(code ?? string.Empty);
			return match.Success ? match.Groups["name"].Value : null;
		}
	}
}
