using Crownwood.DotNetMagic.Controls;

namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>
	/// A node of an item tree. Items are told apart by Equals, so a key made from an item's id finds
	/// the node that shows it.
	/// </summary>
	public abstract class ItemTreeNode : Node
	{
	}
}
