using Crownwood.DotNetMagic.Controls;

namespace PELDEBEX.Client.Framework.DragDrop
{
	/// <summary>
	/// Where in a tree a drag is: over a node, or over no node.
	/// </summary>
	public class TreeViewParam : IDragParam
	{
		public TreeViewParam()
		{
		}

		public TreeViewParam(Node node)
		{
			Node = node;
		}

		public Node Node { get; }
	}
}
