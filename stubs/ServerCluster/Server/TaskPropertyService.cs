// Stand-in for the server's task-property service (TaskPropertyDB) of the older task pages.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Task;

namespace PELDEBEX.ServerCluster.Server
{
	public class TaskPropertyService : ListService<TaskProperty>
	{
		public TaskPropertyService(DataStore store) : base(store) { }

		public IList<TaskProperty> ReadAll()
		{
			return LoadAll();
		}

		public void Insert(TaskProperty property)
		{
			Save(property);
		}

		public void Delete(TaskProperty property)
		{
			Delete(property.Id);
		}

		/// <summary>A property is used while a stored task has it as its type, status or priority.</summary>
		public override bool IsUsed(Guid id) =>
			Store.Table<TaskRecord>().Any(r => r.TypeId == id || r.StatusId == id || r.PriorityId == id);
	}
}
