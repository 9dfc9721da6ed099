// Stand-in for the server's naming of custom fields, which the older custom-field pages derive from
// the text the user types.
using System.Linq;

namespace PELDEBEX.ServerCluster.MetaData
{
	public static class CustomField
	{
		/// <summary>The field name of a description: its letters, digits and underscores.</summary>
		public static string GetName(string description)
		{
			return new string((description ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
		}

		/// <summary>The storage column of a description: its field name after the custom-value prefix.</summary>
		public static string GetColumnName(string description)
		{
			return "CV" + GetName(description);
		}
	}
}
