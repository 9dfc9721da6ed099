// Stand-in for the server's task properties (PELDEBEX.ServerCluster.Task) of the older task pages:
// one list of the types, statuses, priorities and projects a task can have.
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Task
{
	/// <summary>What a task property is.</summary>
	public enum TaskPropertyType
	{
		Type,
		Status,
		Priority,
		Project,
	}

	public class TaskProperty : DefaultObjectBase
	{
		public TaskPropertyType PropertyType { get; set; }

		public int IconIndex { get; set; }

		/// <summary>Whether a task with this status counts as done.</summary>
		public bool IsCompleted { get; set; }
	}
}
