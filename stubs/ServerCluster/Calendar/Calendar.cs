// Stand-in for the server's calendar record (PELDEBEX.ServerCluster.Calendar): a user's calendar.
using System;

namespace PELDEBEX.ServerCluster.Calendar
{
	public class Calendar
	{
		public Guid OwnerId { get; set; }
	}
}
