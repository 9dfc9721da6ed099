namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// Hidden string ids: each holds its number as text, which is all the program shows for it.
	/// </summary>
	public static class ResourceKeys
	{
		public const string _424 = "424";
		public const string _770 = "770";
		public const string _986 = "986";
		public const string _13784 = "13784";
		public const string _13814 = "13814";
		public const string _13850 = "13850";
		public const string _16996 = "16996";
		public const string _17084 = "17084";
		public const string _17172 = "17172";
		public const string _18000 = "18000";
	}
}
