/*
 * Keys of the company setting page's texts, looked up by GetString. The numbered names are the
 * keys themselves, so a missing line shows, for example, CTRLPREF_0001.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the company setting page.
	/// </summary>
	public static class ResConst
	{
		public const string CTRLPREF_0001 = "CTRLPREF_0001";
		public const string CTRLPREF_0002 = "CTRLPREF_0002";
		public const string CTRLPREF_0003 = "CTRLPREF_0003";
		public const string FRMMAIN_0018 = "FRMMAIN_0018";
		public const string GLOBAL_0006 = "GLOBAL_0006";
		public const string GLOBAL_0008 = "GLOBAL_0008";
		public const string PARTYPREF_0004 = "PARTYPREF_0004";
	}
}
