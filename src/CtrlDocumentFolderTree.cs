/*
 * Shows document categories from a bound item tree and passes adds, updates, removals, look-ups
 * and selections through to that tree, raising OnModified after each add, update or removal.
 * loadItems must run first, because every other public method uses BindItemTree, which it assigns.
 * During a drag, the node under the cursor is painted in system highlight colours. Its earlier
 * colours are kept in two fields and put back when the cursor moves on, leaves or drops. Drop
 * effect and drop action come from the drag-drop facade, given a TreeViewParam wrapping the target
 * node, or an empty one when there is none. The file also holds a name comparer for categories and
 * a category-plus-operation pair.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;

using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.DragDrop;
using PELDEBEX.Client.Icon;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{

    public class DocumentFolderComparer : IComparer
    {
        public SortOrder SortOrder;

        public DocumentFolderComparer()
        {
            SortOrder = SortOrder.Ascending;
        }

        /// <summary>
        /// Returns -1 whenever either argument's runtime type is not exactly DocumentCategoryItem,
        /// a subclass included. Otherwise it compares CategoryName. For "Alpha" and "Beta",
        /// Ascending gives a negative result, Descending swaps the operands and gives a positive
        /// one, and any other SortOrder gives 0.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x.GetType() != typeof(DocumentCategoryItem))
                return -1;
            if (y.GetType() != typeof(DocumentCategoryItem))
                return -1;
            DocumentCategoryItem tx = (DocumentCategoryItem)x;
            DocumentCategoryItem ty = (DocumentCategoryItem)y;
            switch (SortOrder)
            {
                case SortOrder.Ascending:
                    return tx.CategoryName.CompareTo(ty.CategoryName);
                case SortOrder.Descending:
                    return ty.CategoryName.CompareTo(tx.CategoryName);
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Pairs one category with an operation type; both fields are public and are set only by the
    /// constructor.
    /// </summary>
    public class DocumentFolderOperationUnit
    {
        public DocumentCategoryItem Item;
        public ItemOperationType Operation;

        public DocumentFolderOperationUnit(DocumentCategoryItem item, ItemOperationType operation)
        {
            Item = item;
            Operation = operation;
        }
    }
    /// <summary>
    /// Summary description for CtrlDocumentFolderTreeView.
    /// </summary>
    public class CtrlDocumentFolderTreeView : TreeControl
    {

        #region MemberVariables

        private Container components;

        #endregion

        #region Events

        /// <summary>
        /// Raised with null EventArgs after every addItem, updateItem and removeItem call,
        /// including a removal that returned false.
        /// </summary>
        public event EventHandler OnModified;

        #endregion

        #region Constructors

        public CtrlDocumentFolderTreeView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // InitialComponents runs before RegisterEvents, so AllowDrop and the image list are
            // set before the drag handlers are attached.
            InitialComponents();
            RegisterEvents();
        }

        private void InitialComponents()
        {
            SuspendLayout();

            this.BorderStyle = TreeBorderStyle.Solid;
            AllowDrop = true;
            // Uses the image list of the single ShellIconList instance, so node image indexes
            // match the icon indexes that FrmAddDocumentFolder offers.
            this.ImageList = ShellIconList.InstanceOf().ImageList;
            ResumeLayout(false);
        }

        private void RegisterEvents()
        {
            DragOver += new DragEventHandler(CtrlDocumentFolderTreeView_DragOver);
            DragLeave += new EventHandler(CtrlDocumentFolderTreeView_DragLeave);
            DragDrop += new DragEventHandler(CtrlDocumentFolderTreeView_DragDrop);
        }

        #endregion

        #region Release Resources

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

        #endregion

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

        #region Bind Events

        /// <summary>
        /// Moving from node A to node B restores A's saved colours, saves B's colours and
        /// highlights B. Further DragOver events over B change no colours because tn equals
        /// dragoverNode.
        /// </summary>
        private void CtrlDocumentFolderTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Locates the target from the current cursor position rather than from the event
            // arguments.
            Node tn = Common.FindTreeNode(this, Control.MousePosition.X, Control.MousePosition.Y, true);
            if (dragoverNode != null && tn != dragoverNode)
            {
                dragoverNode.BackColor = dragbackcolor;
                dragoverNode.ForeColor = dragforecolor;
            }
            if (tn != null && tn != dragoverNode)
            {
                //save the backcolor
                dragbackcolor = tn.BackColor;
                dragforecolor = tn.ForeColor;
                tn.BackColor = headcolor;
                tn.ForeColor = headforecolor;
            }
            dragoverNode = tn;

            // Over empty space the facade gets a parameterless TreeViewParam, so it can decide an
            // effect for a drop with no target node.
            TreeViewParam param;
            if (tn == null)
                param = new TreeViewParam();
            else
                param = new TreeViewParam(tn);
            e.Effect = PELDEBEX.Client.DragDrop.Facade.GetDropEffect(this, e, param);
        }

        /// <summary>
        /// Restores the highlighted node and clears the reference, so the next drag saves fresh
        /// colours rather than reusing stale ones.
        /// </summary>
        private void CtrlDocumentFolderTreeView_DragLeave(object sender, System.EventArgs e)
        {
            if (dragoverNode != null)
            {
                dragoverNode.BackColor = dragbackcolor;
                dragoverNode.ForeColor = dragforecolor;
                dragoverNode = null;
            }
        }

        private void CtrlDocumentFolderTreeView_DragDrop(object sender, DragEventArgs e)
        {
            Node tn = Common.FindTreeNode(this, Control.MousePosition.X, Control.MousePosition.Y, true);

            //clear the highlighted node
            if (this.dragoverNode != null)
            {
                dragoverNode.BackColor = dragbackcolor;
                dragoverNode.ForeColor = dragforecolor;
                dragoverNode = null;
            }

            TreeViewParam param;
            if (tn == null)
                param = new TreeViewParam();
            else
                param = new TreeViewParam(tn);
            PELDEBEX.Client.DragDrop.Facade.DoDropAction(this, e, param);
        }



        #endregion Bind Events

        #region Property

        /// <summary>
        /// Builds an array in SelectedNodes order, giving an empty array when nothing is selected.
        /// The cast throws InvalidCastException for any selected node that is not a
        /// DocumentCategoryItem.
        /// </summary>
        public DocumentCategoryItem[] SelectedCategories
        {
            get
            {
                DocumentCategoryItem[] param = new DocumentCategoryItem[SelectedNodes.Count];

                for (int i = 0; i < SelectedNodes.Count; i++)
                {
                    DocumentCategoryItem item = (DocumentCategoryItem)SelectedNodes[i];
                    param[i] = item;
                }
                return param;
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Adds the tree's root as a top-level node, expands it, and replaces any selection with
        /// the root. OnAfterSelect is then called so listeners react to the root as the current
        /// selection.
        /// </summary>
        public void loadItems(IItemTree tree)
        {
            this.BindItemTree = tree;

            Nodes.Add(BindItemTree.RootItem);

            BindItemTree.RootItem.Expanded = true;
            SelectedNodes.Clear();

            this.SelectedNode = BindItemTree.RootItem;
            this.FocusNode = BindItemTree.RootItem;
            this.EnsureDisplayed(BindItemTree.RootItem);
            OnAfterSelect(BindItemTree.RootItem);
        }
        public DocumentCategoryItem updateItem(DocumentCategoryItem item)
        {
            DocumentCategoryItem s = (DocumentCategoryItem)this.BindItemTree.UpdateItem(item);
            if (this.OnModified != null)
                this.OnModified(this, null);
            return s;
        }
        public void selectItem(DocumentCategoryItem item)
        {
            // Linear scan over every item using Equals; the first match is selected and the method
            // returns. When nothing matches, the selection stays as it was.
            ItemTreeNode[] items = this.BindItemTree.GetAllItems();
            for (int i = 0; i < items.Length; i++)
            {
                ItemTreeNode node = items[i];
                DocumentCategoryItem s = (DocumentCategoryItem)items[i];
                if(item.Equals(s))
                {
                    node.Select();
                    return;
                }
            }
        }
        public DocumentCategoryItem[] getChildItems(Guid parentId)
        {
            // Looks up children through a probe item built only from parentId, then copies the
            // result through an ArrayList into a typed array.
            return (DocumentCategoryItem[])(new ArrayList(this.BindItemTree.GetChildItems(new DocumentCategoryItem(parentId)))).ToArray(typeof(DocumentCategoryItem));
        }
        public DocumentCategoryItem addItem(DocumentCategoryItem newItem, DocumentCategoryItem parentItem)
        {
            DocumentCategoryItem s = (DocumentCategoryItem)this.BindItemTree.AddItem(newItem, parentItem);
            if (this.OnModified != null)
                this.OnModified(this, null);
            return s;

        }
        public bool removeItem(DocumentCategoryItem item)
        {
            bool s = this.BindItemTree.RemoveItem(item);
            if (this.OnModified != null)
                this.OnModified(this, null);
            return s;

        }

        public DocumentCategoryItem getItem(Guid categoryId)
        {
            DocumentCategoryItem item = new DocumentCategoryItem(categoryId);
            // Same probe pattern: the tree is asked for the item equal to a new
            // DocumentCategoryItem carrying only categoryId.
            DocumentCategoryItem category = (DocumentCategoryItem)this.BindItemTree.GetItem(item);
            return category;


        }
        public void raiseSelectedCategoriesChanged(bool ifForce)
        {
            // Re-raises the after-select notification for the current SelectedNode, whatever the
            // argument.
            OnAfterSelect(SelectedNode);

        }


        #endregion

        #region Data
        public IItemTree BindItemTree;
        public LoadItemsDlg LoadItems;

        /// <summary>
        /// Node currently painted in highlight colours during a drag, or null when none is.
        /// </summary>
        private Node dragoverNode;

        /// <summary>
        /// Colours the highlighted node had before highlighting; they are valid only while
        /// dragoverNode is not null.
        /// </summary>
        Color dragbackcolor, dragforecolor;
        private static readonly Color headcolor = Color.FromKnownColor(KnownColor.Highlight);
        private static readonly Color headforecolor = Color.FromKnownColor(KnownColor.HighlightText);

        /// <summary>
        /// This delegate is using for building tree showing.
        /// </summary>
        public delegate IItemTree LoadItemsDlg();

        #endregion
    }
}
