// Stand-in for the server's automatic items (PELDEBEX.ServerCluster.Module): items of a kind (for
// example a dynamic task template) that are created with each new record of some record types.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
	public interface IEntityAutoItem
	{
		Guid Id { get; set; }

		string ItemName { get; set; }

		ItemType ItemType { get; set; }

		/// <summary>The stored item it stands for (a task template for DynamicTemplate), or empty.</summary>
		Guid ItemId { get; set; }

		/// <summary>The record types it is created with.</summary>
		IList<MetaType> MetaTypes { get; }
	}

	/// <summary>Orders automatic items by name, ignoring case.</summary>
	public class EntityAutoItemComparer : IComparer<IEntityAutoItem>
	{
		public int Compare(IEntityAutoItem x, IEntityAutoItem y)
		{
			return string.Compare(x.ItemName, y.ItemName, StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>An item created with each new project of the given project types.</summary>
	public class ProjectAutoItem : IEntityAutoItem
	{
		public Guid Id { get; set; } = Guid.NewGuid();

		public string ItemName { get; set; }

		public ItemType ItemType { get; set; }

		public Guid ItemId { get; set; }

		public List<MetaType> MetaTypes { get; set; } = new List<MetaType>();

		IList<MetaType> IEntityAutoItem.MetaTypes
		{
			get { return MetaTypes; }
		}
	}
}
