using System;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.Client.Global
{
	/// <summary>
	/// The state the whole client shares.
	/// </summary>
	public static class Global
	{
		/// <summary>The program's main window.</summary>
		public static Form FrmMain { get; set; }

		/// <summary>The id of the signed-in user.</summary>
		public static Guid LoginUserId { get; set; }

		/// <summary>Whether the licence allows a feature; the licence server decides.</summary>
		public static bool IsEnabled(ClientFeatureType feature)
		{
			return LicenseServer.IsFeatureEnabled(feature);
		}
	}
}
