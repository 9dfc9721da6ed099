using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings: the labels of the invoice item fields.
	/// </summary>
	public class InvoiceItemFieldsConfig : FieldLabelsConfig<InvoiceItemFieldsConfig>
	{
		protected override string[] FieldIds
		{
			get { return new[] { "Product", QuoteItemBuilder.IA_BUILDER_TYPE_HEADING, QuoteItemBuilder.IA_BUILDER_TYPE_BLANK, QuoteItemBuilder.IA_BUILDER_TYPE_PARAGRAPH }; }
		}

		public IList<FieldLabelConfig> GetInvoiceItemFieldsList()
		{
			return GetFields();
		}
	}
}
