using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the document depots (older depot page): the local folder and the drive of the
	/// remote depot.
	/// </summary>
	public class Depot : ConfigBase<Depot>
	{
		/// <summary>The drives of this machine.</summary>
		public static string[] AvailableDrives
		{
			get { return Environment.GetLogicalDrives(); }
		}

		/// <summary>The folder of the local depot.</summary>
		public static string MyLocalDepot
		{
			get { return InstanceOf().Get(nameof(MyLocalDepot), string.Empty); }
		}

		/// <summary>The drive letter of the remote depot.</summary>
		public static string MyRemoteDepot
		{
			get { return InstanceOf().Get(nameof(MyRemoteDepot), string.Empty); }
		}
	}
}
