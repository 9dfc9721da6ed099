// Stand-in for the DevExpress tree list (DevExpress.XtraTreeList.TreeList), written on the WinForms
// DataGridView: one row for each shown node (children of expanded nodes below their parent, indented,
// with a +/- mark), one grid column for each visible column, and a state image column when a state
// image list is set. Nodes come from AppendNode (unbound) or from the rows of a DataSource list.
// Cells are edited in place with an editor made from the column's repository item: ShowEditor,
// a click on the focused cell, F2 or a double click opens it and takes the keys; Enter, leaving it or
// CloseEditor checks the value (ValidatingEditor), writes it to the node and raises CellValueChanged.
// While the editor refuses its value, the focused node and column stay.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	/// <summary>
	/// Every change to columns, nodes or options goes through RefreshLayout, which clears the
	/// DataGridView and builds all its columns and rows again from the visible columns and the
	/// expanded nodes. m_lockCount, raised by BeginUpdate, BeginInit or BeginUnboundLoad, holds
	/// these rebuilds back until the matching EndUpdate. m_shown and m_gridColumns map each grid
	/// row and grid column back to a node and a column. With a state image list set, grid column 0
	/// holds the image, so every other column sits one place further on.
	/// </summary>
	public class TreeList : EditorContainer, ISupportInitialize
	{
		private const int IndentWidth = 16;

		private readonly DataGridView m_grid = new DataGridView();
		private readonly List<TreeListNode> m_shown = new List<TreeListNode>();
		private readonly List<TreeListColumn> m_gridColumns = new List<TreeListColumn>();
		private ImageList m_stateImageList;
		private object m_dataSource;
		private TreeListNode m_focusedNode;
		private TreeListColumn m_focusedColumn;
		private TreeListColumn m_editorColumn;
		private TreeListNode m_editorNode;
		private int m_lockCount;
		private int m_nextId;
		private bool m_syncing;
		private bool m_pressedExpanded;

		public TreeList()
		{
			Columns = new TreeListColumnCollection(this);
			Nodes = new TreeListNodes(this, null);
			m_grid.Dock = DockStyle.Fill;
			m_grid.ReadOnly = true;
			m_grid.AllowUserToAddRows = false;
			m_grid.AllowUserToDeleteRows = false;
			m_grid.AllowUserToResizeRows = false;
			m_grid.AllowUserToOrderColumns = false;
			m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_grid.MultiSelect = false;
			m_grid.BackgroundColor = SystemColors.Window;
			m_grid.RowHeadersWidth = 24;
			// Whether the pressed node was expanded before the press focused it (focusing may expand it).
			m_grid.CellMouseDown += (s, e) => m_pressedExpanded = e.RowIndex >= 0 && e.RowIndex < m_shown.Count && m_shown[e.RowIndex].Expanded;
			m_grid.CellClick += OnGridCellClick;
			m_grid.CellDoubleClick += OnGridCellDoubleClick;
			m_grid.CellContentClick += OnGridCellContentClick;
			m_grid.SelectionChanged += OnGridSelectionChanged;
			m_grid.KeyDown += OnGridKeyDown;
			m_grid.Scroll += (s, e) => CloseEditor();
			m_grid.ColumnHeaderMouseClick += OnGridHeaderClick;
			m_grid.DataError += (s, e) => e.ThrowException = false;
			OptionsView.Changed += (s, e) => ApplyOptionsView();
			Controls.Add(m_grid);
			ApplyOptionsView();
		}

		public event CellValueChangedEventHandler CellValueChanged;

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		public event BeforeExpandEventHandler BeforeExpand;

		public event CancelEventHandler ShowingEditor;

		public event BaseContainerValidateEditorEventHandler ValidatingEditor;

		public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

		public TreeListColumnCollection Columns { get; }

		public TreeListNodes Nodes { get; }

		/// <summary>The selected nodes; the focused node is selected with it.</summary>
		public List<TreeListNode> Selection { get; } = new List<TreeListNode>();

		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

		/// <summary>
		/// LookAndFeel, Appearance, ShowButtonMode and OptionsMenu are only held here and nothing
		/// reads them, while the library applies them.
		/// </summary>
		public TreeListLookAndFeel LookAndFeel { get; } = new TreeListLookAndFeel();

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public ShowButtonModeEnum ShowButtonMode { get; set; }

		/// <summary>The in-place editor while one is open, else null.</summary>
		public BaseEdit ActiveEditor { get; private set; }

		public object EditingValue
		{
			get { return ActiveEditor?.EditValue; }
		}

		public ImageList StateImageList
		{
			get { return m_stateImageList; }
			set { m_stateImageList = value; RefreshLayout(); }
		}

		/// <summary>Bound mode: a node for each row of the list, its cells read from the row's properties.</summary>
		public object DataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				BeginUnboundLoad();
				ClearNodes();
				// Each row becomes a top-level node, and the list is read only once, here. The
				// library can build a hierarchy from key and parent fields and follows changes to
				// a bound list; neither happens here.
				var rows = value as IEnumerable;
				if (rows != null)
				{
					foreach (object row in rows)
					{
						Nodes.Add(new TreeListNode(this, null, m_nextId++, row));
					}
				}
				EndUnboundLoad();
				if (Nodes.Count > 0)
				{
					FocusedNode = Nodes[0];
				}
			}
		}

		public int SortedColumnCount
		{
			get { return Columns.Count(c => c.SortOrder != SortOrder.None); }
		}

		public TreeListNode FocusedNode
		{
			get { return m_focusedNode; }
			set { SetFocusedNode(value); }
		}

		/// <summary>The focused column; moving it posts the open editor, and a refused value keeps it.</summary>
		public TreeListColumn FocusedColumn
		{
			get { return m_focusedColumn ?? VisibleColumns.FirstOrDefault(); }
			set
			{
				if (value != FocusedColumn)
				{
					CloseEditor();
				}
				if (ActiveEditor == null)
				{
					m_focusedColumn = value;
				}
			}
		}

		internal int VisibleColumnCount
		{
			get { return Columns.Count(c => c.Visible); }
		}

		private IEnumerable<TreeListColumn> VisibleColumns
		{
			get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); }
		}

		public void BeginInit()
		{
			BeginUpdate();
		}

		public void EndInit()
		{
			EndUpdate();
		}

		public void BeginUpdate()
		{
			m_lockCount++;
		}

		public void EndUpdate()
		{
			m_lockCount = Math.Max(0, m_lockCount - 1);
			RefreshLayout();
		}

		public void BeginUnboundLoad()
		{
			BeginUpdate();
		}

		public void EndUnboundLoad()
		{
			EndUpdate();
		}

		/// <summary>Adds a node with the given cell values (an object array or a DataRow) under a parent.</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			var node = new TreeListNode(this, parentNode, m_nextId++, nodeData);
			(parentNode == null ? Nodes : parentNode.Nodes).Add(node);
			RefreshLayout();
			return node;
		}

		/// <summary>Adds a node under the node with the given id (-1: at the top).</summary>
		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId));
		}

		public TreeListNode FindNodeByID(int id)
		{
			return AllNodes(Nodes).FirstOrDefault(n => n.Id == id);
		}

		public void ClearNodes()
		{
			CancelEditor();
			Nodes.Clear();
			Selection.Clear();
			m_nextId = 0;
			m_focusedNode = null;
			RefreshLayout();
		}

		public void DeleteNode(TreeListNode node)
		{
			if (node == null)
			{
				return;
			}
			if (IsInside(m_editorNode, node))
			{
				CancelEditor();
			}
			TreeListNodes siblings = node.ParentNode == null ? Nodes : node.ParentNode.Nodes;
			TreeListNode next = IsInside(m_focusedNode, node) ? (node.NextNode ?? node.PrevNode ?? node.ParentNode) : m_focusedNode;
			siblings.Remove(node);
			Selection.RemoveAll(n => IsInside(n, node));
			if (next != m_focusedNode)
			{
				m_focusedNode = null;
				SetFocusedNode(next);
			}
			RefreshLayout();
		}

		public void DeleteSelectedNodes()
		{
			foreach (TreeListNode node in Selection.ToArray())
			{
				DeleteNode(node);
			}
		}

		/// <summary>Focuses a node (showing its parents), which makes it the selection; an open editor that refuses its value keeps the focus.</summary>
		public void SetFocusedNode(TreeListNode node)
		{
			if (node == m_focusedNode)
			{
				return;
			}
			CloseEditor();
			if (ActiveEditor != null)
			{
				return;
			}
			TreeListNode old = m_focusedNode;
			m_focusedNode = node;
			Selection.Clear();
			if (node != null)
			{
				Selection.Add(node);
				for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
				{
					parent.Expanded = true;
				}
			}
			ShowSelection();
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
		}

		public void SelectNode(TreeListNode node)
		{
			if (node != null && !Selection.Contains(node))
			{
				Selection.Add(node);
				ShowSelection();
			}
		}

		public int GetNodeIndex(TreeListNode node)
		{
			return (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).IndexOf(node);
		}

		public void SetNodeIndex(TreeListNode node, int index)
		{
			TreeListNodes siblings = node.ParentNode == null ? Nodes : node.ParentNode.Nodes;
			siblings.Remove(node);
			siblings.Insert(index, node);
			RefreshLayout();
		}

		public void ExpandAll()
		{
			foreach (TreeListNode node in Nodes)
			{
				node.ExpandAll();
			}
		}

		/// <summary>Opens the in-place editor on the focused cell unless ShowingEditor refuses.</summary>
		public void ShowEditor()
		{
			TreeListNode node = m_focusedNode;
			TreeListColumn column = FocusedColumn;
			if (ActiveEditor != null || node == null || column == null || !OptionsBehavior.Editable
				|| !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
			{
				return;
			}
			var cancel = new CancelEventArgs();
			ShowingEditor?.Invoke(this, cancel);
			if (cancel.Cancel)
			{
				return;
			}
			var args = new GetCustomNodeCellEditEventArgs(column, node, column.ColumnEdit);
			CustomNodeCellEdit?.Invoke(this, args);
			BaseEdit editor = CreateEditor(args.RepositoryItem);
			editor.EditValue = node.GetValue(column);
			editor.IsModified = false;
			ForwardChanges(editor, args.RepositoryItem);
			m_editorNode = node;
			m_editorColumn = column;
			ActiveEditor = editor;
			int row = m_shown.IndexOf(node);
			int cell = m_gridColumns.IndexOf(column) + (StateImageList != null ? 1 : 0);
			if (row >= 0 && cell >= 0 && cell < m_grid.Columns.Count)
			{
				editor.Bounds = m_grid.GetCellDisplayRectangle(cell, row, false);
			}
			editor.KeyDown += OnEditorKeyDown;
			foreach (Control inner in editor.Controls)
			{
				// Return and Escape go to the editor, not to the dialog's buttons.
				inner.PreviewKeyDown += (s, e) => e.IsInputKey |= e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape;
				inner.KeyDown += OnEditorKeyDown;
			}
			editor.Leave += OnEditorLeave;
			// Adding a list editor makes Mono's table bind again, which moves its current cell to the first row.
			m_syncing = true;
			m_grid.Controls.Add(editor);
			m_syncing = false;
			ShowSelection();
			(editor.Controls.Count > 0 ? editor.Controls[0] : editor).Focus();
		}

		/// <summary>
		/// Checks the editor's value with ValidatingEditor; a valid one is written to the node
		/// (raising CellValueChanged when it differs) and the editor closes. A refused one keeps it open.
		/// </summary>
		public void CloseEditor()
		{
			BaseEdit editor = ActiveEditor;
			if (editor == null)
			{
				return;
			}
			var args = new BaseContainerValidateEditorEventArgs(editor.EditValue);
			ValidatingEditor?.Invoke(this, args);
			if (!args.Valid)
			{
				return;
			}
			TreeListNode node = m_editorNode;
			TreeListColumn column = m_editorColumn;
			RemoveEditor();
			if (!Equals(node.GetValue(column), args.Value))
			{
				node.SetValue(column, args.Value);
				CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column, node, args.Value));
			}
		}

		public void CancelEditor()
		{
			RemoveEditor();
		}

		private void RemoveEditor()
		{
			BaseEdit editor = ActiveEditor;
			if (editor == null)
			{
				return;
			}
			ActiveEditor = null;
			m_editorNode = null;
			m_editorColumn = null;
			editor.Leave -= OnEditorLeave;
			m_grid.Controls.Remove(editor);
			editor.Dispose();
		}

		internal TreeListColumn FindColumn(object column)
		{
			var col = column as TreeListColumn;
			if (col != null)
			{
				return col;
			}
			if (column is int)
			{
				int index = (int)column;
				return index >= 0 && index < Columns.Count ? Columns[index] : null;
			}
			var name = column as string;
			return name == null ? null : Columns[name];
		}

		internal bool CanExpand(TreeListNode node)
		{
			var args = new BeforeExpandEventArgs(node);
			BeforeExpand?.Invoke(this, args);
			return args.CanExpand;
		}

		/// <summary>Shows a node's cells again after its values or state image changed.</summary>
		internal void RefreshNode(TreeListNode node)
		{
			int row = m_shown.IndexOf(node);
			if (m_lockCount > 0 || row < 0 || m_grid.Columns.Count != m_gridColumns.Count + (StateImageList != null ? 1 : 0))
			{
				RefreshLayout();
				return;
			}
			FillRow(m_grid.Rows[row], node);
		}

		/// <summary>Builds the grid's columns and rows again from the columns and nodes.</summary>
		internal void RefreshLayout()
		{
			if (m_lockCount > 0 || m_syncing)
			{
				return;
			}
			m_syncing = true;
			try
			{
				CloseEditor();
				SortNodes(Nodes);
				m_gridColumns.Clear();
				m_gridColumns.AddRange(VisibleColumns);
				m_grid.Rows.Clear();
				m_grid.Columns.Clear();
				if (StateImageList != null)
				{
					m_grid.Columns.Add(new DataGridViewImageColumn { Width = StateImageList.ImageSize.Width + 6, ImageLayout = DataGridViewImageCellLayout.Normal, DefaultCellStyle = { NullValue = null } });
				}
				foreach (TreeListColumn column in m_gridColumns)
				{
					// Only a check edit changes how a cell is drawn here, and CustomNodeCellEdit
					// is asked only when an editor opens. The library also draws cells with the
					// column's editor or the one that event gives.
					DataGridViewColumn gridColumn = column.ColumnEdit is RepositoryItemCheckEdit
						? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
						: new DataGridViewTextBoxColumn();
					gridColumn.HeaderText = column.Caption;
					gridColumn.Width = Math.Max(column.Width, Math.Max(column.MinWidth, 20));
					gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
					m_grid.Columns.Add(gridColumn);
				}
				if (m_gridColumns.Count > 0)
				{
					m_grid.Columns[m_grid.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}
				m_shown.Clear();
				AddShown(Nodes);
				foreach (TreeListNode node in m_shown)
				{
					FillRow(m_grid.Rows[m_grid.Rows.Add()], node);
				}
			}
			finally
			{
				m_syncing = false;
			}
			ShowSelection();
		}

		private void SortNodes(TreeListNodes nodes)
		{
			// Only the first column with a sort order counts, and values are compared as text, so
			// 10 sorts before 9. The library can sort by several columns and compares values by
			// their own type.
			TreeListColumn sort = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
			if (sort == null)
			{
				return;
			}
			int sign = sort.SortOrder == SortOrder.Descending ? -1 : 1;
			nodes.Sort((a, b) => sign * Comparer.Default.Compare(a.GetValue(sort)?.ToString(), b.GetValue(sort)?.ToString()));
			foreach (TreeListNode node in nodes)
			{
				SortNodes(node.Nodes);
			}
		}

		private void AddShown(TreeListNodes nodes)
		{
			foreach (TreeListNode node in nodes)
			{
				m_shown.Add(node);
				if (node.Expanded)
				{
					AddShown(node.Nodes);
				}
			}
		}

		private void FillRow(DataGridViewRow row, TreeListNode node)
		{
			int offset = 0;
			if (StateImageList != null)
			{
				int image = node.StateImageIndex;
				row.Cells[0].Value = image >= 0 && image < StateImageList.Images.Count ? StateImageList.Images[image] : null;
				offset = 1;
			}
			for (int i = 0; i < m_gridColumns.Count; i++)
			{
				TreeListColumn column = m_gridColumns[i];
				DataGridViewCell cell = row.Cells[i + offset];
				object value = node.GetValue(column);
				if (cell is DataGridViewCheckBoxCell)
				{
					cell.Value = value is bool && (bool)value;
				}
				else
				{
					string text = value?.ToString() ?? string.Empty;
					if (i == 0 && (node.Level > 0 || node.HasChildren))
					{
						text = new string(' ', node.Level * 4) + (node.HasChildren ? (node.Expanded ? "- " : "+ ") : string.Empty) + text;
					}
					cell.Value = text;
				}
				// Only the back color of the appearance the handler fills reaches the cell; the
				// library also applies its font, fore color and other settings.
				var appearance = new AppearanceObject();
				NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(column, node, appearance));
				cell.Style.BackColor = appearance.BackColor;
			}
		}

		private void ShowSelection()
		{
			if (m_syncing || m_lockCount > 0)
			{
				return;
			}
			m_syncing = true;
			try
			{
				m_grid.MultiSelect = true;
				m_grid.ClearSelection();
				for (int i = 0; i < m_shown.Count; i++)
				{
					m_grid.Rows[i].Selected = Selection.Contains(m_shown[i]);
				}
				int focused = m_shown.IndexOf(m_focusedNode);
				if (focused >= 0 && m_grid.Columns.Count > 0 && m_grid.Rows[focused].Cells[0].Visible)
				{
					m_grid.CurrentCell = m_grid.Rows[focused].Cells[m_grid.Columns.Count - 1];
					m_grid.Rows[focused].Selected = true;
				}
				m_grid.MultiSelect = OptionsSelection.MultiSelect;
			}
			finally
			{
				m_syncing = false;
			}
		}

		private void ApplyOptionsView()
		{
			m_grid.ColumnHeadersVisible = OptionsView.ShowColumns;
			m_grid.RowHeadersVisible = OptionsView.ShowIndicator;
			m_grid.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
				: OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
				: OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical
				: DataGridViewCellBorderStyle.None;
		}

		private TreeListColumn ColumnAt(int gridColumn)
		{
			int index = gridColumn - (StateImageList != null ? 1 : 0);
			return index >= 0 && index < m_gridColumns.Count ? m_gridColumns[index] : null;
		}

		private static bool IsInside(TreeListNode node, TreeListNode ancestor)
		{
			for (; node != null; node = node.ParentNode)
			{
				if (node == ancestor)
				{
					return true;
				}
			}
			return false;
		}

		private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
		{
			foreach (TreeListNode node in nodes)
			{
				yield return node;
				foreach (TreeListNode child in AllNodes(node.Nodes))
				{
					yield return child;
				}
			}
		}

		private void OnGridSelectionChanged(object sender, EventArgs e)
		{
			if (m_syncing || m_grid.CurrentRow == null || m_grid.CurrentRow.Index >= m_shown.Count)
			{
				return;
			}
			TreeListNode node = m_shown[m_grid.CurrentRow.Index];
			if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0 && node != m_focusedNode)
			{
				m_focusedNode = null;
				List<TreeListNode> keep = Selection.ToList();
				SetFocusedNode(node);
				Selection.InsertRange(0, keep.Where(n => n != node));
				ShowSelection();
				return;
			}
			SetFocusedNode(node);
			if (m_grid.IsHandleCreated)
			{
				// The focus change may have laid the rows out again under the click; the grid ends
				// its click first, then the focused row is shown as selected.
				m_grid.BeginInvoke(new Action(ShowSelection));
			}
		}

		private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= m_shown.Count)
			{
				return;
			}
			TreeListNode node = m_shown[e.RowIndex];
			TreeListColumn column = ColumnAt(e.ColumnIndex);
			bool wasFocused = node == m_focusedNode && column == m_focusedColumn;
			SetFocusedNode(node);
			FocusedColumn = column;
			if (ActiveEditor != null)
			{
				return;
			}
			OnClick(EventArgs.Empty);
			if (node.HasChildren && column == m_gridColumns.FirstOrDefault())
			{
				Rectangle cell = m_grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
				if (m_grid.PointToClient(MousePosition).X - cell.X < (node.Level + 1) * IndentWidth)
				{
					node.Expanded = !m_pressedExpanded;
					return;
				}
			}
			if (wasFocused && !(column?.ColumnEdit is RepositoryItemCheckEdit))
			{
				ShowEditor();
			}
		}

		private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= m_shown.Count)
			{
				return;
			}
			TreeListNode node = m_shown[e.RowIndex];
			if (node.HasChildren)
			{
				node.Expanded = !node.Expanded;
				return;
			}
			ShowEditor();
		}

		/// <summary>A click on a check box cell flips its value, as an editor would.</summary>
		private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			TreeListColumn column = ColumnAt(e.ColumnIndex);
			if (e.RowIndex < 0 || e.RowIndex >= m_shown.Count || !(column?.ColumnEdit is RepositoryItemCheckEdit))
			{
				return;
			}
			FocusedColumn = column;
			ShowEditor();
			if (m_editorColumn == column)
			{
				ActiveEditor.EditValue = !(ActiveEditor.EditValue is bool && (bool)ActiveEditor.EditValue);
				CloseEditor();
			}
		}

		private void OnGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				ShowEditor();
				e.Handled = true;
			}
		}

		private void OnGridHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			TreeListColumn column = ColumnAt(e.ColumnIndex);
			if (column == null || !column.OptionsColumn.AllowSort)
			{
				return;
			}
			SortOrder order = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			foreach (TreeListColumn other in Columns)
			{
				other.SortOrder = SortOrder.None;
			}
			column.SortOrder = order;
		}

		private void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				CloseEditor();
				m_grid.Focus();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				CancelEditor();
				m_grid.Focus();
				e.Handled = true;
			}
		}

		private void OnEditorLeave(object sender, EventArgs e)
		{
			if (sender == ActiveEditor && IsHandleCreated)
			{
				// Closes the editor that was left only, if it is still open (not one opened since).
				BeginInvoke(new Action(() =>
				{
					if (sender == ActiveEditor)
					{
						CloseEditor();
					}
				}));
			}
		}
	}
}
