using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Cache.Shared
{
	/// <summary>
	/// The categories the server stores, read by the client.
	/// </summary>
	public static class CategoryDB
	{
		private static List<Category> Categories
		{
			get { return ServerProvider.Host.Store.Table<Category>(); }
		}

		/// <summary>The id of the category every other one descends from.</summary>
		public static Guid GetRootCategoryId()
		{
			return Categories.First(c => c.ParentId == Guid.Empty).Id;
		}

		/// <summary>The category with this id, or null when the server has none.</summary>
		public static CategoryItem CategoryFromCategoryId(Guid id)
		{
			Category category = Categories.FirstOrDefault(c => c.Id == id);
			return category == null ? null : new CategoryItem(id, FullPath(category));
		}

		/// <summary>Every stored category, the root first.</summary>
		public static IList<CategoryItem> ReadAll()
		{
			Guid root = GetRootCategoryId();
			return Categories.Select(c => CategoryFromCategoryId(c.Id)).OrderBy(c => c.Id != root).ThenBy(c => c.FullPathWithoutAllCategories, StringComparer.CurrentCultureIgnoreCase).ToList();
		}

		private static string FullPath(Category category)
		{
			if (category.ParentId == Guid.Empty)
			{
				return category.Name;
			}
			var names = new List<string>();
			for (Category c = category; c != null && c.ParentId != Guid.Empty; c = Categories.FirstOrDefault(p => p.Id == c.ParentId))
			{
				names.Insert(0, c.Name);
			}
			return string.Join("\\", names);
		}
	}
}
