// Stand-in for the server's calendar service: who a user's calendar is shared with.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Server
{
	public class CalendarDB
	{
		private readonly DataStore m_store;

		public CalendarDB(DataStore store)
		{
			m_store = store;
		}

		public IList<Guid> GetSubscriberIDs(Guid ownerId)
		{
			return m_store.Table<CalendarSubscriber>().Where(s => s.OwnerId == ownerId).Select(s => s.SubscriberId).ToList();
		}

		public void ShareCalendar(Guid ownerId, Guid subscriberId)
		{
			if (!GetSubscriberIDs(ownerId).Contains(subscriberId))
			{
				m_store.Table<CalendarSubscriber>().Add(new CalendarSubscriber { OwnerId = ownerId, SubscriberId = subscriberId });
				m_store.Save();
			}
		}

		public void UnshareCalendar(Guid ownerId, Guid subscriberId)
		{
			m_store.Table<CalendarSubscriber>().RemoveAll(s => s.OwnerId == ownerId && s.SubscriberId == subscriberId);
			m_store.Save();
		}
	}
}
