namespace PELDEBEX.Client.Data
{
	/// <summary>
	/// Texts of the invoice status page's log entries; each holds its own name.
	/// </summary>
	public static class ResourceStrings
	{
		public const string StatusCon_SaveInvoice = "StatusCon_SaveInvoice";
	}
}
