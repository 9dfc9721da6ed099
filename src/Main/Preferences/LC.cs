namespace PELDEBEX.Main.Preferences
{
	/// <summary>String ids of the currency page; each holds its own name.</summary>
	public static class LC
	{
		public const string CURRENCYHEADER = "CURRENCYHEADER";
		public const string DEFAULTPROPERTYERROR = "DEFAULTPROPERTYERROR";
		public const string DELETECONFIRMMESSAGE = "DELETECONFIRMMESSAGE";
		public const string DELETECONFIRMTITLE = "DELETECONFIRMTITLE";
		public const string INUSEMESSAGE = "INUSEMESSAGE";
		public const string INUSEMESSAGETITLE = "INUSEMESSAGETITLE";
		public const string VALIDATEERRORTITLE = "VALIDATEERRORTITLE";
	}
}
