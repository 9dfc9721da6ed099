namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>
	/// A tree of items under one root. Each method finds the tree's own node of an item by Equals.
	/// </summary>
	public interface IItemTree
	{
		ItemTreeNode RootItem { get; }

		ItemTreeNode AddItem(ItemTreeNode item, ItemTreeNode parent);

		ItemTreeNode UpdateItem(ItemTreeNode item);

		bool RemoveItem(ItemTreeNode item);

		ItemTreeNode GetItem(ItemTreeNode item);

		ItemTreeNode[] GetChildItems(ItemTreeNode item);

		ItemTreeNode[] GetAllItems();
	}
}
