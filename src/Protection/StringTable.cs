namespace Protection
{
	/// <summary>
	/// The program's hidden strings. They stay hidden: each reads as its own id.
	/// </summary>
	public static class StringTable
	{
		public static string Get(int id)
		{
			return id.ToString();
		}
	}
}
