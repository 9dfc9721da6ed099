namespace PELDEBEX.Resource
{
	/// <summary>
	/// Hidden string ids, known by number. They stay hidden: each reads as its own name.
	/// </summary>
	public static class ResourceKeys
	{
		public const string _424 = "_424";
		public const string _770 = "_770";
		public const string _986 = "_986";
		public const string _13784 = "_13784";
		public const string _13814 = "_13814";
		public const string _13850 = "_13850";
	}
}
