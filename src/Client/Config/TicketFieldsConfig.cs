using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings: the labels of the ticket fields.
	/// </summary>
	public class TicketFieldsConfig : FieldLabelsConfig<TicketFieldsConfig>
	{
		protected override string[] FieldIds
		{
			get { return new[] { "Name", "Category", "Status" }; }
		}

		public List<FieldLabelConfig> GetTicketFieldsList()
		{
			return GetFields();
		}
	}
}
