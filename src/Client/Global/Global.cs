using System;
using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.Client.Global
{
	/// <summary>
	/// The state the whole client shares.
	/// </summary>
	public static class Global
	{
		/// <summary>The id of the signed-in user.</summary>
		public static Guid LoginUserId { get; set; }

		/// <summary>The main window, which dialogs open over.</summary>
		public static System.Windows.Forms.Form FrmMain { get; set; }

		/// <summary>The folder for the client's temporary files.</summary>
		public static string TempPath
		{
			get { return System.IO.Path.GetTempPath(); }
		}

		/// <summary>Whether the licence allows a feature; the licence server decides.</summary>
		public static bool IsEnabled(ClientFeatureType feature)
		{
			return LicenseServer.IsFeatureEnabled(feature);
		}
	}
}
