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
			get { return new[] { "FIELD_ID_1", "FIELD_ID_2", "FIELD_ID_3", "FIELD_ID_4", "FIELD_ID_5", "FIELD_ID_6", "FIELD_ID_7", "FIELD_ID_8" }; }
		}

		public List<FieldLabelConfig> GetTicketFieldsList()
		{
			return GetFields();
		}
	}
}
