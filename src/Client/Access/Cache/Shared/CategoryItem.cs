using System;
using PELDEBEX.Client.Framework.Business;

namespace PELDEBEX.Client.Access.Cache.Shared
{
	/// <summary>
	/// A category as the client shows it: its id and its path from the root category.
	/// </summary>
	public class CategoryItem : IEntityItem
	{
		public CategoryItem(Guid id, string fullPathWithoutAllCategories)
		{
			Id = id;
			FullPathWithoutAllCategories = fullPathWithoutAllCategories;
		}

		public Guid Id { get; }

		public string Name
		{
			get { return FullPathWithoutAllCategories; }
		}

		public PELDEBEX.ServerCluster.Object.EntityType EntityType
		{
			get { return PELDEBEX.ServerCluster.Object.EntityType.Category; }
		}

		/// <summary>The names from below the root category down to this one, joined with a backslash.</summary>
		public string FullPathWithoutAllCategories { get; }

		public override string ToString()
		{
			return FullPathWithoutAllCategories;
		}
	}
}
