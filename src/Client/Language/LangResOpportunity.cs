namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the opportunity custom-field page.
	/// </summary>
	public static class LangResOpportunity
	{
		public const string ControlledbySmtAdmin = "ControlledbySmtAdmin";
		public const string Opportunity = "Opportunity";
	}
}
