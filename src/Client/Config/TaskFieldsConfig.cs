using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings: the labels of the task fields.
	/// </summary>
	public class TaskFieldsConfig : FieldLabelsConfig<TaskFieldsConfig>
	{
		protected override string[] FieldIds
		{
			get { return new[] { "Name", "Type", "Status", "Priority", "StartDate", "EndDate", "Complete", "EmailReminder", "PopupReminder", "Task_RelatedTasks" }; }
		}

		public List<FieldLabelConfig> GetTaskFieldsList()
		{
			return GetFields();
		}
	}
}
