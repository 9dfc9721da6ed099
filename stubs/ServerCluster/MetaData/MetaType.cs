// Stand-in for the server's record types a custom field applies to.
using System;

namespace PELDEBEX.ServerCluster.MetaData
{
	public class MetaType
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
