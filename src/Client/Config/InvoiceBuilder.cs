namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Ids of the invoice fields an invoice is built from.
	/// </summary>
	public static class InvoiceBuilder
	{
		public const string IA_BUILDER_TYPE_BANKACCOUNT = "IA_BUILDER_TYPE_BANKACCOUNT";
		public const string IA_BUILDER_TYPE_CLIENT = "IA_BUILDER_TYPE_CLIENT";
		public const string IA_BUILDER_TYPE_CLIENTADDR = "IA_BUILDER_TYPE_CLIENTADDR";
	}
}
