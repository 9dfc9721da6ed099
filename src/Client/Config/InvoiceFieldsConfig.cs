using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings: the labels of the invoice fields.
	/// </summary>
	public class InvoiceFieldsConfig : FieldLabelsConfig<InvoiceFieldsConfig>
	{
		protected override string[] FieldIds
		{
			get { return new[] { "InvoiceNumber", InvoiceBuilder.IA_BUILDER_TYPE_CLIENT, InvoiceBuilder.IA_BUILDER_TYPE_CLIENTADDR, InvoiceBuilder.IA_BUILDER_TYPE_BANKACCOUNT }; }
		}

		public IList<FieldLabelConfig> GetInvoiceFieldsList()
		{
			return GetFields();
		}
	}
}
