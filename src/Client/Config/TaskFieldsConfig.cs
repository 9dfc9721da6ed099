/*
 * Gives the task field labels as the whole list from GetFields, or one at a time through named
 * properties that each find their entry by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings: the labels of the task fields.
	/// </summary>
	public class TaskFieldsConfig : FieldLabelsConfig<TaskFieldsConfig>
	{
		protected override string[] FieldIds
		{
			// Task_RelatedTasks has no named property below, so it is reached only through the
			// list.
			get { return new[] { "Name", "Type", "Status", "Priority", "StartDate", "EndDate", "Complete", "EmailReminder", "PopupReminder", "Task_RelatedTasks" }; }
		}

		public List<FieldLabelConfig> GetTaskFieldsList()
		{
			return GetFields();
		}

		public FieldLabelConfig NameField => Field("Name");
		public FieldLabelConfig TypeField => Field("Type");
		public FieldLabelConfig StatusField => Field("Status");
		public FieldLabelConfig PriorityField => Field("Priority");
		public FieldLabelConfig StartDateField => Field("StartDate");
		public FieldLabelConfig EndDateField => Field("EndDate");
		public FieldLabelConfig CompleteField => Field("Complete");
		public FieldLabelConfig EmailReminderField => Field("EmailReminder");
		public FieldLabelConfig PopupReminderField => Field("PopupReminder");

		private FieldLabelConfig Field(string id)
		{
			// First throws when no field in the list has the id. GetFields is called again on
			// every property read.
			return GetFields().First(f => f.Id == id);
		}
	}
}
