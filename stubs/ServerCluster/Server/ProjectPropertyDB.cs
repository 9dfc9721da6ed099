// Stand-in for the server's project property service: statuses and priorities in one table; one is
// in use while a stored project refers to it.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Server
{
	public class ProjectPropertyDB
	{
		private readonly DataStore m_store;

		public ProjectPropertyDB(DataStore store)
		{
			m_store = store;
		}

		private List<ProjectProperty> Table
		{
			get { return m_store.Table<ProjectProperty>(); }
		}

		/// <summary>Copies of every stored property, by id.</summary>
		public IDictionary<Guid, ProjectProperty> LoadAll()
		{
			return Table.Select(RecordCopies.Copy).ToDictionary(p => p.Id);
		}

		/// <summary>Stores a new property and returns its id.</summary>
		public Guid Save(ProjectProperty property)
		{
			if (property.Id == Guid.Empty)
			{
				property.Id = Guid.NewGuid();
			}
			Table.Add(RecordCopies.Copy(property));
			m_store.Save();
			return property.Id;
		}

		public void Update(ProjectProperty property)
		{
			int index = Table.FindIndex(p => p.Id == property.Id);
			if (index >= 0)
			{
				Table[index] = RecordCopies.Copy(property);
				m_store.Save();
			}
		}

		public void Delete(Guid id)
		{
			Table.RemoveAll(p => p.Id == id);
			m_store.Save();
		}

		public bool IsInUse(Guid id)
		{
			return m_store.Table<ProjectRecord>().Any(r => r.StatusId == id || r.PriorityId == id);
		}
	}
}
