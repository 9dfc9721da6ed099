/*
 * Builds the document-folder tree from one flat read of every folder on the server, and passes
 * inserts, updates and deletes straight to the server's folder service reached through
 * ServerProvider.Server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.Client.Access.Cache.Shared
{
	/// <summary>
	/// The document folders, read from the server as a tree and changed through it.
	/// </summary>
	public static class DocumentCategoryDB
	{
		/// <summary>The folder tree under the top folder (the one without a parent).</summary>
		public static IItemTree ReadTree()
		{
			IList<DocumentCategory> all = ServerProvider.Server.DocumentCategoryDB.ReadAll();
			// First throws when no folder lacks a parent, and if several lack one, only the first
			// one read becomes the top and the others stay out of the tree.
			DocumentCategory top = all.First(c => c.ParentId == Guid.Empty);
			var root = new DocumentCategoryItem(top);
			AddChildren(root, all);
			return new ItemTree(root);
		}

		public static Guid Insert(UserControl owner, DocumentCategoryItem item)
		{
			return ServerProvider.Server.DocumentCategoryDB.Insert(ToCategory(item));
		}

		public static void Update(UserControl owner, DocumentCategoryItem item)
		{
			ServerProvider.Server.DocumentCategoryDB.Update(ToCategory(item));
		}

		public static void Delete(UserControl owner, Guid categoryId)
		{
			ServerProvider.Server.DocumentCategoryDB.Delete(categoryId);
		}

		private static void AddChildren(DocumentCategoryItem parent, IList<DocumentCategory> all)
		{
			// Each level scans the whole list for folders whose ParentId matches, orders them by
			// name with the default string comparer, and then recurses into each.
			foreach (DocumentCategory category in all.Where(c => c.ParentId == parent.CategoryId).OrderBy(c => c.CategoryName))
			{
				var child = new DocumentCategoryItem(category);
				parent.Nodes.Add(child);
				AddChildren(child, all);
			}
		}

		private static DocumentCategory ToCategory(DocumentCategoryItem item)
		{
			return new DocumentCategory { Id = item.CategoryId, ParentId = item.ParentId, CategoryName = item.CategoryName, IconIndex = item.IconIndex };
		}
	}
}
