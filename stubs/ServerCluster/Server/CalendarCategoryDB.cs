// Stand-in for the server's calendar category service.
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Calendar;

namespace PELDEBEX.ServerCluster.Server
{
	public class CalendarCategoryDB
	{
		private readonly DataStore m_store;

		public CalendarCategoryDB(DataStore store)
		{
			m_store = store;
		}

		private List<CalendarCategory> Table
		{
			get { return m_store.Table<CalendarCategory>(); }
		}

		public IList<CalendarCategory> ReadAll()
		{
			return Table.Select(RecordCopies.Copy).ToList();
		}

		public void Insert(CalendarCategory category)
		{
			Table.Add(RecordCopies.Copy(category));
			m_store.Save();
		}

		public void Update(CalendarCategory category)
		{
			int index = Table.FindIndex(c => c.Id == category.Id);
			if (index >= 0)
			{
				Table[index] = RecordCopies.Copy(category);
				m_store.Save();
			}
		}

		public void Delete(CalendarCategory category)
		{
			Table.RemoveAll(c => c.Id == category.Id);
			m_store.Save();
		}
	}
}
