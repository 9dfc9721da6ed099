/// <summary>
/// Values the whole program shares (global namespace).
/// </summary>
public static class Global
{
	/// <summary>
	/// Fixed values.
	/// </summary>
	public static class Constant
	{
		/// <summary>A blank: a page sets a hidden editor to "" and then to this to mark itself changed.</summary>
		public const string BlankString = " ";

		/// <summary>The name of the n-th new item of a list.</summary>
		public const string UntitledNameFormat = "Untitled {0}";
	}
}
