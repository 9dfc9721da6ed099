// Stand-in for the server's task template services: single templates (TaskTemplateDB), the lists of
// templates of the task workflows (TaskTemplateListDB) and the project automatic items
// (ProjectAutoItemDB), each one table of the DataStore, saved after each change.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Server
{
	public class TaskTemplateDB
	{
		private readonly DataStore m_store;

		public TaskTemplateDB(DataStore store)
		{
			m_store = store;
		}

		private List<TaskTemplate> Table
		{
			get { return m_store.Table<TaskTemplate>(); }
		}

		/// <summary>The stored template; an unknown id throws.</summary>
		public TaskTemplate Load(Guid id)
		{
			TaskTemplate template = Table.FirstOrDefault(t => t.Id == id);
			if (template == null)
			{
				throw new KeyNotFoundException("No task template " + id);
			}
			return RecordCopies.Copy(template);
		}

		/// <summary>Stores a new template and returns it as stored.</summary>
		public TaskTemplate Save(TaskTemplate template)
		{
			Table.Add(RecordCopies.Copy(template));
			m_store.Save();
			return Load(template.Id);
		}

		public TaskTemplate Update(TaskTemplate template)
		{
			int index = Table.FindIndex(t => t.Id == template.Id);
			Table[index] = RecordCopies.Copy(template);
			m_store.Save();
			return Load(template.Id);
		}
	}

	public class TaskTemplateListDB
	{
		private readonly DataStore m_store;

		public TaskTemplateListDB(DataStore store)
		{
			m_store = store;
		}

		private List<TaskTemplateList> Table
		{
			get { return m_store.Table<TaskTemplateList>(); }
		}

		/// <summary>Copies of the stored lists, in their order.</summary>
		public List<TaskTemplateList> LoadAll()
		{
			return Table.OrderBy(l => l.OrderIndex).Select(RecordCopies.Copy).ToList();
		}

		/// <summary>Stores a new list and returns it as stored.</summary>
		public TaskTemplateList Save(TaskTemplateList list)
		{
			Table.Add(RecordCopies.Copy(list));
			m_store.Save();
			return RecordCopies.Copy(list);
		}

		public TaskTemplateList Update(TaskTemplateList list)
		{
			int index = Table.FindIndex(l => l.Id == list.Id);
			Table[index] = RecordCopies.Copy(list);
			m_store.Save();
			return RecordCopies.Copy(list);
		}

		public void Delete(Guid id)
		{
			Table.RemoveAll(l => l.Id == id);
			m_store.Save();
		}
	}

	public class ProjectAutoItemDB
	{
		private readonly DataStore m_store;

		public ProjectAutoItemDB(DataStore store)
		{
			m_store = store;
		}

		private List<ProjectAutoItem> Table
		{
			get { return m_store.Table<ProjectAutoItem>(); }
		}

		public IList<ProjectAutoItem> LoadAll()
		{
			return Table.Select(RecordCopies.Copy).ToList();
		}

		public void Save(ProjectAutoItem item)
		{
			Table.Add(RecordCopies.Copy(item));
			m_store.Save();
		}

		public void Update(ProjectAutoItem item)
		{
			int index = Table.FindIndex(i => i.Id == item.Id);
			Table[index] = RecordCopies.Copy(item);
			m_store.Save();
		}

		public void Delete(ProjectAutoItem item)
		{
			Table.RemoveAll(i => i.Id == item.Id);
			m_store.Save();
		}
	}
}
