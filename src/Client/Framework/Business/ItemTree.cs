/*
 * Keeps no index of its own: every lookup walks the nodes from the root in pre-order and takes the
 * first node equal to the given item. This lets a key item made from an id find the node that
 * shows it. Adding, removing and listing children all go through this lookup.
 */
using System.Collections.Generic;
using System.Linq;
using Crownwood.DotNetMagic.Controls;

namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>
	/// An item tree kept in the nodes themselves: each item is a node under its parent's node.
	/// </summary>
	public class ItemTree : IItemTree
	{
		public ItemTree(ItemTreeNode root)
		{
			RootItem = root;
		}

		public ItemTreeNode RootItem { get; }

		public ItemTreeNode AddItem(ItemTreeNode item, ItemTreeNode parent)
		{
			ItemTreeNode parentNode = GetItem(parent);
			// An item whose parent is not in the tree is not added, and null tells the caller so.
			if (parentNode == null)
			{
				return null;
			}
			parentNode.Nodes.Add(item);
			return item;
		}

		/// <summary>The tree's node of the item, after the caller changed it.</summary>
		public ItemTreeNode UpdateItem(ItemTreeNode item)
		{
			return GetItem(item);
		}

		public bool RemoveItem(ItemTreeNode item)
		{
			ItemTreeNode node = GetItem(item);
			// The root is never removed.
			if (node == null || node == RootItem)
			{
				return false;
			}
			var tree = node.TreeView as TreeControl;
			// The node leaves the tree's selection before it is detached.
			tree?.SelectedNodes.Remove(node);
			node.Remove();
			return true;
		}

		public ItemTreeNode GetItem(ItemTreeNode item)
		{
			return item == null ? null : GetAllItems().FirstOrDefault(node => node.Equals(item));
		}

		public ItemTreeNode[] GetChildItems(ItemTreeNode item)
		{
			ItemTreeNode node = GetItem(item);
			return node == null ? new ItemTreeNode[0] : node.Nodes.OfType<ItemTreeNode>().ToArray();
		}

		public ItemTreeNode[] GetAllItems()
		{
			var items = new List<ItemTreeNode>();
			Collect(RootItem, items);
			return items.ToArray();
		}

		private static void Collect(ItemTreeNode node, List<ItemTreeNode> items)
		{
			items.Add(node);
			foreach (ItemTreeNode child in node.Nodes.OfType<ItemTreeNode>())
			{
				Collect(child, items);
			}
		}
	}
}
