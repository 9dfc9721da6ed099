using System.IO;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// Checks and formats of text.
	/// </summary>
	public static class Format
	{
		/// <summary>Whether a name can be a file or folder name: not blank and without invalid characters.</summary>
		public static bool IsValidFileName(string name)
		{
			return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}
	}
}
