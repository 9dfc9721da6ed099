// Stand-in for the server's order of custom-field definitions, as the older custom-field pages sort them.
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.MetaData
{
	/// <summary>Orders fields by their place in the list.</summary>
	public class EntityMetaComparer : IComparer<IEntityMeta>
	{
		public int Compare(IEntityMeta x, IEntityMeta y)
		{
			return x.OrderIndex.CompareTo(y.OrderIndex);
		}
	}
}
