using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings: the labels of the opportunity fields.
	/// </summary>
	public class OpportunityFieldsConfig : FieldLabelsConfig<OpportunityFieldsConfig>
	{
		protected override string[] FieldIds
		{
			get { return new[] { "Name", "Property", "Type", "Stage" }; }
		}

		public List<FieldLabelConfig> GetOpportunityFieldsList()
		{
			return GetFields();
		}
	}
}
