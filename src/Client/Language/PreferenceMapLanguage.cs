/*
 * Keys of the map page's texts. GetString returns each key's own name when the current language
 * file lacks it.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the map page.
	/// </summary>
	public static class PreferenceMapLanguage
	{
		public const string IDS_DISPLAYONMAP = "IDS_DISPLAYONMAP";
		public const string IDS_DISPLAYTRAFFICLAYER = "IDS_DISPLAYTRAFFICLAYER";
		public const string IDS_DISTANCEUNIT = "IDS_DISTANCEUNIT";
		public const string IDS_GROUPTITLE = "IDS_GROUPTITLE";
		/// <summary>
		/// IDS_KILOMETERS and IDS_MILES are separate keys, and each falls back to its own name.
		/// </summary>
		public const string IDS_KILOMETERS = "IDS_KILOMETERS";
		public const string IDS_MEASUREMENTS = "IDS_MEASUREMENTS";
		public const string IDS_MILES = "IDS_MILES";
		public const string IDS_SHOWMYADDRESS = "IDS_SHOWMYADDRESS";
		public const string IDS_SHOWROUTEFROMMYADDRESS = "IDS_SHOWROUTEFROMMYADDRESS";
	}
}
