/*
 * A tree control that shows a bound item tree of document categories and lets items be dropped
 * onto its nodes. While a drag passes over it, the node under the cursor is highlighted, and the
 * drop effect and the drop action are both passed to the drag-drop facade with a parameter built
 * from that node. The fields m_preNode, m_preBackColor and m_preForeColor hold the highlighted
 * node and its original colours, and drag-over, drag-leave and drop all restore them. The public
 * item methods pass their work to BindItemTree, so loadItems must run first. Add, update and
 * remove then raise OnModified.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PELDEBEX.Client.Icon;
using Crownwood.DotNetMagic.Controls;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.DragDrop;

namespace PELDEBEX.Client.Main.Preference
{
    public class ctrlTreeView : TreeControl
    {
        /// <summary>
        /// Raised with null event args after every addItem, updateItem and removeItem call, whether
        /// or not the change succeeded.
        /// </summary>
        public event EventHandler OnModified = null;
        private System.ComponentModel.Container components = null;
        public delegate IItemTree LoadItemsDlg();
        public LoadItemsDlg LoadItems;
        /// <summary>
        /// The node highlighted by the current drag, or null when none is, so its colours can be
        /// put back later.
        /// </summary>
        private Node m_preNode = null;
        private Color m_preBackColor;
        private Color m_preForeColor;
        private static readonly Color HighlightColor = Color.FromKnownColor(KnownColor.Highlight);
        private static readonly Color HighlightTextColor = Color.FromKnownColor(KnownColor.HighlightText);

        /// <summary>
        /// Set by loadItems; until then it is null and every item method throws a
        /// NullReferenceException.
        /// </summary>
        public IItemTree BindItemTree = null;

        #region Constructor

        public ctrlTreeView()
        {
            InitializeComponent();
            initControls();
            initControlEvents();
        }

        private void initControls()
        {
            SuspendLayout();
            BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.None;
            // Without AllowDrop, Windows Forms raises none of the drag events wired up below.
            AllowDrop = true;
            ImageList = ShellIconList.InstanceOf().ImageList;
            ResumeLayout(false);
        }

        private void initControlEvents()
        {
            DragOver += new DragEventHandler(ctrlTreeView_DragOver);
            DragLeave += new EventHandler(ctrlTreeView_DragLeave);
            DragDrop += new DragEventHandler(ctrlTreeView_DragDrop);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

        #region Control Event Handler

        private void ctrlTreeView_DragOver(object sender, DragEventArgs e)
        {
            // mouse position to block position
            Node node = PELDEBEX.Library.FormLibrary.Common.FindTreeNode(this, Cursor.Position.X, Cursor.Position.Y, true);
            
            // Restores the old node only when the cursor has moved off it. For example, moving
            // from A to B restores A, then saves and highlights B.
            if (m_preNode != null && node != m_preNode)
            {
                m_preNode.BackColor = m_preBackColor;
                m_preNode.ForeColor = m_preForeColor;
            }
            
            // The node != m_preNode test stops a repeated DragOver on the same node from saving
            // the highlight colours as its originals.
            if (node != null && node != m_preNode)
            {
                m_preBackColor = node.BackColor;
                m_preForeColor = node.ForeColor;
                node.BackColor = HighlightColor;
                node.ForeColor = HighlightTextColor;
            }

            m_preNode = node;
            // With no node under the cursor, an empty parameter lets the facade decide the effect
            // for blank space.
            TreeViewParam param = node == null ? new TreeViewParam() : new TreeViewParam(node);
            e.Effect = PELDEBEX.Client.DragDrop.Facade.GetDropEffect(this, e, param);
        }

        private void ctrlTreeView_DragLeave(object sender, EventArgs e)
        {
            if (m_preNode != null)
            {
                m_preNode.BackColor = m_preBackColor;
                m_preNode.ForeColor = m_preForeColor;
                m_preNode = null;
            }
        }

        private void ctrlTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // The target node is found before the highlight is cleared, and the colours are
            // restored before the drop action runs.
            Node node = PELDEBEX.Library.FormLibrary.Common.FindTreeNode(this, Cursor.Position.X, Cursor.Position.Y, true);

            if (m_preNode != null)
            {
                m_preNode.BackColor = m_preBackColor;
                m_preNode.ForeColor = m_preForeColor;
                m_preNode = null;
            }

            TreeViewParam param = node == null ? new TreeViewParam() : new TreeViewParam(node);
            PELDEBEX.Client.DragDrop.Facade.DoDropAction(this, e, param);
        }

        #endregion

        #region Property

        public DocumentCategoryItem[] SelectedCategories
        {
            get
            {
                // The array has one slot per selected node, so an empty selection gives an empty
                // array. A selected node that is not a DocumentCategoryItem makes the cast throw.
                DocumentCategoryItem[] categories = new DocumentCategoryItem[this.SelectedNodes.Count];
                
                for (int i = 0; i < this.SelectedNodes.Count; i++)
                {
                    DocumentCategoryItem category = (DocumentCategoryItem) this.SelectedNodes[i];
                    categories[i] = category;
                }
                return categories;
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Adds the root to Nodes without clearing the nodes already there. It then expands the
        /// root, makes it the only selected and focused node, scrolls it into view and raises the
        /// after-select notification.
        /// </summary>
        public void loadItems(IItemTree tree)
        {
            this.BindItemTree = tree;
            base.Nodes.Add(BindItemTree.RootItem);
            ((Node)BindItemTree.RootItem).Expanded = true;
            base.SelectedNodes.Clear();
            base.SelectedNode = BindItemTree.RootItem;
            base.FocusNode = BindItemTree.RootItem;
            base.EnsureDisplayed(BindItemTree.RootItem);
            OnAfterSelect(BindItemTree.RootItem);
        }

        public DocumentCategoryItem updateItem(DocumentCategoryItem item)
        {
            DocumentCategoryItem bItem = (DocumentCategoryItem)BindItemTree.UpdateItem(item);
            if (OnModified != null)
                OnModified(this, null);

            return bItem;
        }

        public void selectItem(DocumentCategoryItem item)
        {
            // Linear search with Equals over every item; only the first match is selected, and
            // with no match the selection stays as it was.
            ItemTreeNode[] nodes = BindItemTree.GetAllItems();
            for (int i = 0; i < nodes.Length; i++)
            {
                Node node = (Node)nodes[i];
                DocumentCategoryItem nodeItem = (DocumentCategoryItem) nodes[i];
                if (item.Equals(nodeItem))
                {
                    node.Select();
                    return;
                }
            }
        }

        public DocumentCategoryItem[] getChildItems(Guid parentId)
        {
            // A DocumentCategoryItem built from the id alone serves as the lookup key. The
            // ArrayList turns the returned collection into a typed array.
            return (DocumentCategoryItem[]) new ArrayList(BindItemTree.GetChildItems(new DocumentCategoryItem(parentId))).ToArray(typeof(DocumentCategoryItem));
        }

        public DocumentCategoryItem addItem(DocumentCategoryItem newItem, DocumentCategoryItem parentItem)
        {
            DocumentCategoryItem bItem = (DocumentCategoryItem)BindItemTree.AddItem(newItem, parentItem);
            if (OnModified != null)
                OnModified(this, null);
            return bItem;
        }

        public bool removeItem(DocumentCategoryItem item)
        {
            bool result = BindItemTree.RemoveItem(item);
            if (OnModified != null)
                OnModified(this, null);
            return result;
        }

        public DocumentCategoryItem getItem(Guid categoryId)
        {
            // The same probe-item pattern as getChildItems: an item carrying only the id is passed
            // to GetItem.
            DocumentCategoryItem item = new DocumentCategoryItem(categoryId);
            return (DocumentCategoryItem) BindItemTree.GetItem(item);
        }

        public void raiseSelectedCategoriesChanged(bool ifForce)
        {
            // Raises the after-select notification again for the current SelectedNode without
            // changing the selection.
            OnAfterSelect(base.SelectedNode);
        }

        #endregion
    }
}
