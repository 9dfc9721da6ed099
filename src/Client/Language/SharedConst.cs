namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// Punctuation put between texts.
	/// </summary>
	public static class SharedConst
	{
		public const string SpaceString = " ";
		public const string ColonString = ":";
	}
}
