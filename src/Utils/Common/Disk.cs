using System;
using System.IO;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// File system helpers.
	/// </summary>
	public static class Disk
	{
		/// <summary>A path in a folder for a new file, unique, ending with the name given.</summary>
		public static string GetTempFileNameWithFullPath(string folder, string name)
		{
			Directory.CreateDirectory(folder);
			return Path.Combine(folder, Guid.NewGuid().ToString("N") + "_" + name);
		}
	}
}
