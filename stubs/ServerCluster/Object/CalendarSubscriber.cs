// Stand-in for the server's calendar share: the subscriber sees the owner's calendar.
using System;

namespace PELDEBEX.ServerCluster.Object
{
	public class CalendarSubscriber
	{
		public Guid OwnerId { get; set; }

		public Guid SubscriberId { get; set; }
	}
}
