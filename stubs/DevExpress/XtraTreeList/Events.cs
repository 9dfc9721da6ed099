// Stand-in for the DevExpress tree list events and options (DevExpress.XtraTreeList).
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

	public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

	public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node)
		{
			Node = node;
		}

		public TreeListNode Node { get; }
	}

	public class CellValueChangedEventArgs : NodeEventArgs
	{
		public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node)
		{
			Column = column;
			Value = value;
		}

		public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value, bool isChanging) : this(column, node, value)
		{
		}

		public TreeListColumn Column { get; }

		public object Value { get; }
	}

	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
		{
			OldNode = oldNode;
		}

		public TreeListNode OldNode { get; }
	}

	public class BeforeExpandEventArgs : NodeEventArgs
	{
		public BeforeExpandEventArgs(TreeListNode node) : base(node)
		{
		}

		public bool CanExpand { get; set; } = true;
	}

	public class GetCustomNodeCellEditEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item) : base(node)
		{
			Column = column;
			RepositoryItem = item;
		}

		public TreeListColumn Column { get; }

		public RepositoryItem RepositoryItem { get; set; }
	}

	public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node)
		{
			Column = column;
			Appearance = appearance;
		}

		public TreeListColumn Column { get; }

		public AppearanceObject Appearance { get; }
	}

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool ShowAutoFilterRowItem { get; set; } = true;
	}

	public class TreeListOptionsSelection
	{
		public bool MultiSelect { get; set; }
		public bool EnableAppearanceFocusedCell { get; set; } = true;
	}

	public class TreeListOptionsView
	{
		internal event EventHandler Changed;

		private bool m_showColumns = true;
		private bool m_showIndicator = true;
		private bool m_showHorzLines = true;
		private bool m_showVertLines = true;

		/// <summary>
		/// Setting ShowButtons or ShowRoot raises no Changed here, unlike the other view flags
		/// below; in DevExpress, a change to any of these view options updates the tree list.
		/// </summary>
		public bool ShowButtons { get; set; } = true;
		public bool ShowRoot { get; set; } = true;

		public bool ShowColumns
		{
			get { return m_showColumns; }
			set { m_showColumns = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public bool ShowIndicator
		{
			get { return m_showIndicator; }
			set { m_showIndicator = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public bool ShowHorzLines
		{
			get { return m_showHorzLines; }
			set { m_showHorzLines = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public bool ShowVertLines
		{
			get { return m_showVertLines; }
			set { m_showVertLines = value; Changed?.Invoke(this, EventArgs.Empty); }
		}
	}

	public class TreeListLookAndFeel
	{
		public string SkinName { get; set; }
		public bool UseDefaultLookAndFeel { get; set; } = true;
	}
}
