using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings: the labels of the project fields.
	/// </summary>
	public class ProjectFieldsConfig : FieldLabelsConfig<ProjectFieldsConfig>
	{
		protected override string[] FieldIds
		{
			get { return new[] { "Name", "Category", "Type", "Status", "Priority" }; }
		}

		public List<FieldLabelConfig> GetProjectFieldsList()
		{
			return GetFields();
		}
	}
}
