// Stand-in for the DevExpress tree list nodes (DevExpress.XtraTreeList.Nodes): a node holds one value
// per column (or reads and writes the properties of its bound row), a tag, a state image and its
// child nodes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		private readonly List<object> m_values = new List<object>();
		private bool m_expanded;
		private int m_stateImageIndex = -1;

		internal TreeListNode(TreeList owner, TreeListNode parent, int id, object data)
		{
			TreeList = owner;
			ParentNode = parent;
			Id = id;
			Nodes = new TreeListNodes(owner, this);
			var values = data as object[];
			var row = data as System.Data.DataRow;
			if (row != null)
			{
				values = row.ItemArray;
			}
			if (values != null)
			{
				m_values.AddRange(values);
			}
			else
			{
				BoundItem = data;
			}
		}

		public TreeList TreeList { get; }

		public TreeListNode ParentNode { get; internal set; }

		public TreeListNodes Nodes { get; }

		/// <summary>A number given in the order the nodes were made (the row index in bound mode).</summary>
		public int Id { get; }

		public object Tag { get; set; }

		/// <summary>The row of the data source that a bound node shows.</summary>
		internal object BoundItem { get; }

		public int Level
		{
			get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
		}

		public bool HasChildren
		{
			get { return Nodes.Count > 0; }
		}

		public bool Selected
		{
			get { return TreeList.Selection.Contains(this); }
		}

		public bool Focused
		{
			get { return TreeList.FocusedNode == this; }
		}

		public int StateImageIndex
		{
			get { return m_stateImageIndex; }
			set { m_stateImageIndex = value; TreeList.RefreshNode(this); }
		}

		/// <summary>Expanding asks BeforeExpand first, which may refuse it; a node without children does not expand.</summary>
		public bool Expanded
		{
			get { return m_expanded; }
			set
			{
				if (value == m_expanded || value && !HasChildren)
				{
					return;
				}
				if (value && !TreeList.CanExpand(this))
				{
					return;
				}
				m_expanded = value;
				TreeList.RefreshLayout();
			}
		}

		private TreeListNodes Siblings
		{
			get { return ParentNode == null ? TreeList.Nodes : ParentNode.Nodes; }
		}

		public TreeListNode NextNode
		{
			get
			{
				int index = Siblings.IndexOf(this);
				return index + 1 < Siblings.Count ? Siblings[index + 1] : null;
			}
		}

		public TreeListNode PrevNode
		{
			get
			{
				int index = Siblings.IndexOf(this);
				return index > 0 ? Siblings[index - 1] : null;
			}
		}

		/// <summary>The value of a column, given as the column, its index or its field name.</summary>
		public object this[object column]
		{
			get { return GetValue(column); }
			set { SetValue(column, value); }
		}

		public object GetValue(object column)
		{
			TreeListColumn col = TreeList.FindColumn(column);
			if (BoundItem != null)
			{
				PropertyInfo property = col == null ? null : BoundItem.GetType().GetProperty(col.FieldName);
				return property?.GetValue(BoundItem);
			}
			int index = col != null ? col.AbsoluteIndex : column is int ? (int)column : -1;
			return index >= 0 && index < m_values.Count ? m_values[index] : null;
		}

		/// <summary>Writes a value (to the bound row's property in bound mode) and shows it.</summary>
		public void SetValue(object column, object value)
		{
			TreeListColumn col = TreeList.FindColumn(column);
			if (BoundItem != null)
			{
				PropertyInfo property = col == null ? null : BoundItem.GetType().GetProperty(col.FieldName);
				if (property != null && property.CanWrite)
				{
					property.SetValue(BoundItem, value);
				}
			}
			else
			{
				int index = col != null ? col.AbsoluteIndex : column is int ? (int)column : -1;
				if (index < 0)
				{
					return;
				}
				while (m_values.Count <= index)
				{
					m_values.Add(null);
				}
				m_values[index] = value;
			}
			TreeList.RefreshNode(this);
		}

		public void ExpandAll()
		{
			Expanded = true;
			foreach (TreeListNode node in Nodes)
			{
				node.ExpandAll();
			}
		}
	}

	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		private readonly List<TreeListNode> m_nodes = new List<TreeListNode>();
		private readonly TreeList m_owner;

		internal TreeListNodes(TreeList owner, TreeListNode parent)
		{
			m_owner = owner;
			ParentNode = parent;
		}

		public TreeListNode ParentNode { get; }

		public int Count
		{
			get { return m_nodes.Count; }
		}

		public TreeListNode this[int index]
		{
			get { return m_nodes[index]; }
		}

		public TreeListNode FirstNode
		{
			get { return m_nodes.Count > 0 ? m_nodes[0] : null; }
		}

		public TreeListNode LastNode
		{
			get { return m_nodes.Count > 0 ? m_nodes[m_nodes.Count - 1] : null; }
		}

		public int IndexOf(TreeListNode node)
		{
			return m_nodes.IndexOf(node);
		}

		internal void Add(TreeListNode node)
		{
			m_nodes.Add(node);
		}

		internal void Insert(int index, TreeListNode node)
		{
			m_nodes.Insert(Math.Max(0, Math.Min(index, m_nodes.Count)), node);
		}

		internal void Remove(TreeListNode node)
		{
			m_nodes.Remove(node);
		}

		internal void Clear()
		{
			m_nodes.Clear();
		}

		internal void Sort(Comparison<TreeListNode> comparison)
		{
			// A stable sort, so equal values keep the order they were added in.
			var ordered = new List<TreeListNode>(m_nodes);
			m_nodes.Clear();
			foreach (TreeListNode node in ordered)
			{
				int index = m_nodes.FindLastIndex(n => comparison(n, node) <= 0) + 1;
				m_nodes.Insert(index, node);
			}
		}

		public IEnumerator<TreeListNode> GetEnumerator()
		{
			return m_nodes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
