namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the map.
	/// </summary>
	public class Map : ConfigBase<Map>
	{
		public enum DistanceUnits
		{
			miles,
			kilpmeters,
		}

		/// <summary>The map providers the older map page offers.</summary>
		public enum ProviderType
		{
			MapPoint,
			GoogleMapFull,
		}

		/// <summary>The map provider (older map page).</summary>
		public static ProviderType Provider
		{
			get { return InstanceOf().Get(nameof(Provider), ProviderType.MapPoint); }
			set { InstanceOf().Set(nameof(Provider), value); }
		}

		/// <summary>The older pages' name of ShowMyAddress.</summary>
		public static bool IfShowMyAddress
		{
			get { return ShowMyAddress; }
			set { ShowMyAddress = value; }
		}

		/// <summary>The older pages' name of ShowRoute.</summary>
		public static bool IfShowRoute
		{
			get { return ShowRoute; }
			set { ShowRoute = value; }
		}

		public static bool ShowTraffic
		{
			get { return InstanceOf().Get(nameof(ShowTraffic), false); }
			set { InstanceOf().Set(nameof(ShowTraffic), value); }
		}

		public static bool ShowMyAddress
		{
			get { return InstanceOf().Get(nameof(ShowMyAddress), false); }
			set { InstanceOf().Set(nameof(ShowMyAddress), value); }
		}

		public static bool ShowRoute
		{
			get { return InstanceOf().Get(nameof(ShowRoute), false); }
			set { InstanceOf().Set(nameof(ShowRoute), value); }
		}

		public static DistanceUnits DistanceUnit
		{
			get { return InstanceOf().Get(nameof(DistanceUnit), DistanceUnits.miles); }
			set { InstanceOf().Set(nameof(DistanceUnit), value); }
		}
	}
}
