// Stand-in for the server's project category records of the older project page: a name and an icon.
using System;

namespace PELDEBEX.ServerCluster.Entity
{
	public class ProjectCategory
	{
		public Guid Id { get; set; }

		public string CategoryName { get; set; }

		/// <summary>The number of the category's icon.</summary>
		public int IconIndex { get; set; }
	}
}
