// Stand-in for the server's project category service of the older project page. The categories are
// the project types (the ProjectType table the type page edits), seen by name and icon.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Server
{
	public class ProjectCategoryDB
	{
		private readonly DataStore m_store;

		public ProjectCategoryDB(DataStore store)
		{
			m_store = store;
		}

		private List<ProjectType> Table
		{
			get { return m_store.Table<ProjectType>(); }
		}

		public IList<ProjectCategory> LoadAll()
		{
			return Table.OrderBy(t => t.OrderIndex).Select(t => new ProjectCategory { Id = t.Id, CategoryName = t.Name, IconIndex = t.Icon }).ToList();
		}

		/// <summary>Stores a new category at the end of the types and returns its id.</summary>
		public Guid Save(ProjectCategory category)
		{
			var type = new ProjectType { Name = category.CategoryName, Icon = category.IconIndex, OrderIndex = Table.Count == 0 ? 0 : Table.Max(t => t.OrderIndex) + 1 };
			Table.Add(type);
			m_store.Save();
			return type.Id;
		}

		public void Update(ProjectCategory category)
		{
			ProjectType type = Table.FirstOrDefault(t => t.Id == category.Id);
			if (type != null)
			{
				type.Name = category.CategoryName;
				type.Icon = category.IconIndex;
				m_store.Save();
			}
		}

		public void Delete(Guid id)
		{
			Table.RemoveAll(t => t.Id == id);
			m_store.Save();
		}
	}
}
