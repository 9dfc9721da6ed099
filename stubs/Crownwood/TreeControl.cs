// Stand-in for the DotNetMagic tree (Crownwood.DotNetMagic.Controls): TreeControl and Node, written on
// the WinForms TreeView and TreeNode. A right click selects the node under the mouse, and with
// SelectMode.Multiple a Ctrl+click adds a node to SelectedNodes.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public enum SelectMode { None, Single, Multiple }

	public enum TreeBorderStyle { None, Single, Solid }

	public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(Node node)
		{
			Node = node;
		}

		public Node Node { get; }
	}

	public class Node : TreeNode
	{
		public Node()
		{
		}

		public Node(string text) : base(text)
		{
		}

		public bool Expanded
		{
			get { return IsExpanded; }
			set
			{
				if (value)
				{
					Expand();
				}
				else
				{
					Collapse();
				}
			}
		}

		/// <summary>Makes this the selected node of its tree.</summary>
		public void Select()
		{
			var tree = TreeView as TreeControl;
			if (tree != null)
			{
				tree.SelectedNode = this;
			}
		}
	}

	public class NodeCollection : Collection<Node>
	{
	}

	public class TreeControl : TreeView
	{
		public TreeControl()
		{
			HideSelection = false;
		}

		public event NodeEventHandler AfterSelect;

		public NodeCollection SelectedNodes { get; } = new NodeCollection();

		public SelectMode SelectMode { get; set; } = SelectMode.Single;

		public Node FocusNode { get; set; }

		public bool AutoEdit { get; set; }

		public Color HotBackColor { get; set; }

		public Color HotForeColor { get; set; }

		public Color SelectedNoFocusBackColor { get; set; }

		public new TreeBorderStyle BorderStyle
		{
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? TreeBorderStyle.None : TreeBorderStyle.Solid; }
			set { base.BorderStyle = value == TreeBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		/// <summary>The selected node; setting it makes it the only one in SelectedNodes.</summary>
		public new Node SelectedNode
		{
			get { return base.SelectedNode as Node; }
			set
			{
				base.SelectedNode = value;
				SelectOnly(value);
			}
		}

		public void EnsureDisplayed(Node node)
		{
			node?.EnsureVisible();
		}

		/// <summary>Raises AfterSelect for a node.</summary>
		public void OnAfterSelect(Node node)
		{
			AfterSelect?.Invoke(this, new NodeEventArgs(node));
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			var node = e.Node as Node;
			if (SelectMode == SelectMode.Multiple && (ModifierKeys & Keys.Control) != 0)
			{
				if (node != null && !SelectedNodes.Contains(node))
				{
					SelectedNodes.Add(node);
				}
			}
			else
			{
				SelectOnly(node);
			}
			OnAfterSelect(node);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			if (e.Button == MouseButtons.Right && e.Node is Node && !SelectedNodes.Contains((Node)e.Node))
			{
				SelectedNode = (Node)e.Node;
			}
		}

		private void SelectOnly(Node node)
		{
			SelectedNodes.Clear();
			if (node != null)
			{
				SelectedNodes.Add(node);
			}
		}
	}
}
