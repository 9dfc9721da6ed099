// Stand-in for the server's category records: a tree under one root category (ParentId empty).
using System;

namespace PELDEBEX.ServerCluster.Object
{
	public class Category
	{
		public Guid Id { get; set; }

		public Guid ParentId { get; set; }

		public string Name { get; set; }
	}
}
