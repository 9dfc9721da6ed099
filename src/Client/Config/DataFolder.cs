using System;
using System.IO;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The folder that holds the program's data: $PELDEBEX_DATA if set, else ApplicationData/PELDEBEX.
	/// </summary>
	public static class DataFolder
	{
		public static string Path
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("PELDEBEX_DATA");
				return string.IsNullOrEmpty(folder) ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PELDEBEX") : folder;
			}
		}
	}
}
