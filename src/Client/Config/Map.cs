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
