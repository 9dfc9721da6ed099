// Stand-in for the server's task templates (PELDEBEX.ServerCluster.Module): a task described ahead
// of time (subject, dates given by rules, status, priority, type, reminders, assignees, related
// items and attachments), and the lists of them that a task workflow creates one after another.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Module
{
	/// <summary>How a template's start or end date is found.</summary>
	public enum TaskTemplateDateType
	{
		/// <summary>The date of the first task of the workflow.</summary>
		FIRST_TASK,
		/// <summary>A number of days after the previous task.</summary>
		PREVIOUS_TASK,
		/// <summary>A date given in the template.</summary>
		SPEIFIED_DATE,
	}

	public enum ReminderType
	{
		EMAIL,
		POPUP,
	}

	/// <summary>A reminder sent some minutes before a task starts.</summary>
	public class TaskReminder
	{
		public ReminderType Type { get; set; }

		/// <summary>Minutes before the start.</summary>
		public int TimeBeforeStart { get; set; }
	}

	/// <summary>A user, by id and name.</summary>
	public class UserView
	{
		public Guid Id { get; set; }

		public string Name { get; set; }
	}

	/// <summary>A contact, company, category, project or user, by id, name and kind.</summary>
	public class EntityView
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		public EntityType Type { get; set; }
	}

	public class TaskAssignee
	{
		public UserView User { get; set; }
	}

	/// <summary>A file attached to the task; TempLoc is where the file is on this computer.</summary>
	public class TaskAttachment
	{
		public string AttachmentName { get; set; }

		public string TempLoc { get; set; }
	}

	public class TaskTemplate : IObjectBase
	{
		public Guid Id { get; set; } = Guid.NewGuid();

		public string Subject { get; set; }

		public string Description { get; set; }

		/// <summary>Percent complete.</summary>
		public int Complete { get; set; }

		public TaskTemplateDateType StartDateType { get; set; }

		/// <summary>Days after the previous task.</summary>
		public int StartDateGap { get; set; }

		/// <summary>UTC.</summary>
		public DateTime? StartDate { get; set; }

		public TaskTemplateDateType EndDateType { get; set; }

		public int EndDateGap { get; set; }

		public DateTime? EndDate { get; set; }

		public TaskStatus Status { get; set; }

		public TaskPriority Priority { get; set; }

		public TaskType Type { get; set; }

		public TaskReminder EmailReminder { get; set; }

		public TaskReminder PopupReminder { get; set; }

		public List<TaskAssignee> Assignees { get; set; } = new List<TaskAssignee>();

		public List<EntityView> RelatedEntities { get; set; } = new List<EntityView>();

		public List<TaskAttachment> Attachments { get; set; } = new List<TaskAttachment>();

		public bool IsSameObject(object other)
		{
			return other is IObjectBase record && record.Id == Id;
		}

		/// <summary>A copy with its own id: a new template with the same content.</summary>
		public TaskTemplate Clone()
		{
			TaskTemplate copy = RecordCopies.Copy(this);
			copy.Id = Guid.NewGuid();
			return copy;
		}
	}

	/// <summary>A named list of task templates (a task workflow).</summary>
	public class TaskTemplateList : ObjectBase
	{
		public List<TaskTemplate> TaskTemplates { get; set; } = new List<TaskTemplate>();
	}
}
