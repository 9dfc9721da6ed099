namespace PELDEBEX.Client.Main.Preference
{
	public partial class CtrlInvoiceFields
	{
		/// <summary>The text the hidden editor is set to, after "", to mark the page changed.</summary>
		private const string CodeEditContent = nameof(CodeEditContent);
	}
}
