/*
 * Shows a list of auto items of type T in a tree list and lets the user add, rename, retype, link,
 * tag with meta types and remove them, while recording every change in the Added, Updated and
 * Removed lists instead of saving it. LoadControls fills one node per item and stores the entity
 * in the node's Tag, so the cell handlers write edits straight back into the entity. LoadItemTypes
 * and LoadMetaTypes fill the editors for the Type and MetaType columns, or hide those columns when
 * there is nothing to offer. After each change the Modified event fires, and Reset empties the
 * change lists.
 */
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlAutoItemUnit<T> : UserControl where T : IEntityAutoItem, new()
    {
        /// <summary>
        /// Used only to log meta-type ids that fail to parse in the cell handler.
        /// </summary>
        private readonly ILogger _logger;

        #region Field members

        /// <summary>
        /// Callbacks supplied by the host: the link button calls the first to create a linked item,
        /// which returns its id through an out parameter, and the second to open an existing one.
        /// Until both are set, the button does nothing.
        /// </summary>
        private NewItemFormDlg _newForm;
        private LoadItemFormDlg _loadForm;

        // List of new added items and updated items in new user session 
        private readonly List<T> _lstAdded;
        /// <summary>
        /// Holds items that existed at load time and were edited. An item enters this list at most
        /// once and never while it is in Added.
        /// </summary>
        private readonly List<T> _lstUpdated;
        /// <summary>
        /// Holds items that were loaded and then deleted. New items that are deleted are dropped
        /// from Added instead of landing here, so each item sits in at most one of the three lists.
        /// </summary>
        private readonly List<T> _lstRemoved;
        // List of item types item
        private IList<ItemType> _itemTypes;
        private IList<MetaType> _metaTypes;
        /// <summary>
        /// Maps a meta type id to its object, so the id list typed in the MetaType cell can be
        /// turned back into MetaType instances.
        /// </summary>
        private Dictionary<Guid, MetaType> _metaDictionary;

        // Private event handler
        private EventHandler _modifiedHandler;

        #endregion

        #region Public properties

        public NewItemFormDlg NewItemForm
        {
            get { return _newForm; }
            set { _newForm = value; }
        }

        public LoadItemFormDlg LoadItemForm
        {
            get { return _loadForm; }
            set { _loadForm = value; }
        }

        /// <summary>
        /// Returns the live list the control updates, so the host sees later changes and can change
        /// it too.
        /// </summary>
        public List<T> Added
        {
            get { return _lstAdded; }
        }

        public List<T> Updated
        {
            get { return _lstUpdated; }
        }

        public List<T> Removed
        {
            get { return _lstRemoved; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because InitViews and InitEvents touch the controls
        /// it creates.
        /// </summary>
        public CtrlAutoItemUnit()
        {
            InitializeComponent();

            // The logger category is the declaring type of this constructor.
            _logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
            _lstAdded = new List<T>();
            _lstUpdated = new List<T>();
            _lstRemoved = new List<T>();

            InitViews();
            InitEvents();
        }

        private void InitViews()
        {
            // Display is sorted by the Name column, so nodes appended at the end still show in
            // name order.
            colName.SortOrder = SortOrder.Ascending;
            InitText();
        }

        private void InitEvents()
        {
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            treeList.CellValueChanged += treeList_CellValueChanged;
            treeList.ValidatingEditor += treeList_ValidatingEditor;
            treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
            metaButton.Click += btnView_Click;
            
            // The language service is subscribed through its type rather than an instance; Dispose
            // removes this handler.
            LanguageService.LanguageChanged += LanguageService_LanguageChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooking here stops language changes from calling InitText on a disposed
                // control.
                LanguageService.LanguageChanged -= LanguageService_LanguageChanged;

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // handles remove button state
            btnRemove.Enabled = treeList.FocusedNode != null;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Rebuilds the tree from scratch: it sorts a copy of the list with EntityAutoItemComparer
        /// and appends one root node per item. The change lists are left as they are.
        /// </summary>
        public void LoadControls(IList<T> list)
        {
            treeList.ClearNodes();

            // The cast to the interface lets the comparer be used, and ToList makes a new list, so
            // the caller's order is untouched.
            List<IEntityAutoItem> lst = list.Cast<IEntityAutoItem>().ToList();
            EntityAutoItemComparer eaic = new EntityAutoItemComparer();
            lst.Sort(eaic);

            foreach (IEntityAutoItem item in lst)
            {
                T entityItem = (T)item;
                // The array's order matches the column order colID, colName, colType, colLink,
                // colMetaValue. A parent of -1 puts the node at root level.
                TreeListNode node = treeList.AppendNode(new object[]
                                                            {
                                                                entityItem.Id,
                                                                entityItem.ItemName,
                                                                new ComboItem {ItemType = entityItem.ItemType},
                                                                new LabelItem
                                                                    {
                                                                        ItemId = entityItem.ItemId,
                                                                        ItemType = entityItem.ItemType
                                                                    },
                                                                GetMetaTypeValue(entityItem.MetaTypes)
                                                            }, -1);
                // The Tag ties the node to its entity; validation, editing, linking and removal
                // all read it back.
                node.Tag = entityItem;
            }
            // Remove is enabled only when a node has focus, as after a focus change.
            btnRemove.Enabled = treeList.FocusedNode != null;
        }

        /// <summary>
        /// A null or empty list only hides the Type column, so the previous _itemTypes and combo
        /// items stay in place.
        /// </summary>
        public void LoadItemTypes(IList<ItemType> itemTypes)
        {
            // This method is called in contructor in some controls
            // So we should change the variable _itemTypes here
            if (itemTypes == null || itemTypes.Count == 0)
            {
                colType.Visible = false;
                return;
            }

            _itemTypes = itemTypes;
            // The page loads again after each save, so the combo's list is made anew.
            itemType.Items.Clear();
            foreach (ItemType type in itemTypes)
            {
                // update column edit combo box 
                itemType.Items.Add(new ComboItem {ItemType = type});
            }
            colType.Visible = true;
        }

        /// <summary>
        /// Binds the checked combo to the project-wide meta types, with the name shown and the id
        /// as value. The cell therefore holds a text list of ids, as GetMetaTypeValue builds it.
        /// </summary>
        public void LoadMetaTypes()
        {
            IList<MetaType> lst = ProjectGlobal.ProjectMetaTypes;

            if (lst == null || lst.Count == 0)
            {
                colMetaValue.Visible = false; // hide meta types column if no meta item
                return;
            }

            metaValues.DataSource = lst;
            metaValues.DisplayMember = MetaData.Item.MetaType.ItemNamePropertyName;
            metaValues.ValueMember = MetaData.Item.MetaType.IdPropertyName;

            if (_metaTypes == null)
            {
                _metaDictionary = new Dictionary<Guid, MetaType>();
            }
            // Rebuilding on each call drops meta types that no longer exist. Because it assigns
            // through the indexer, a duplicate id keeps the last object.
            _metaDictionary.Clear();

            foreach (MetaType type in lst)
            {
                _metaDictionary[type.Id] = type;
            }

            colMetaValue.Visible = true;
        }

        /// <summary>
        /// Joins the ids with ", ": two types give "id1, id2", and an empty list gives an empty
        /// string. This is the text format the MetaType cell handler splits apart again.
        /// </summary>
        private string GetMetaTypeValue(IList<MetaType> lstMetaTypes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (MetaType type in lstMetaTypes)
            {
                if (sb.Length != 0)
                {
                    sb.Append(", ");
                }
                sb.Append(type.Id);
            }
            return sb.ToString();
        }
        #endregion

        #region Event Handlings

        /// <summary>
        /// Checks only Name edits. The entered text first goes through CustomField.GetName, and the
        /// result is then compared with every other node's name ignoring case, so "Phone" clashes
        /// with "PHONE". The duplicate check runs before the blank check, so a clash reports the
        /// duplicate error.
        /// </summary>
        private void treeList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (treeList.FocusedColumn != colName)
            {
                return;
            }

            // Check the name of current one with others
            string newName = CustomField.GetName((string)e.Value);

            // Nodes holds only root nodes; every node is appended at root level, so this covers
            // all items.
            foreach (TreeListNode node in treeList.Nodes)
            {
                if (node != treeList.FocusedNode)
                {
                    string currName = ((IEntityAutoItem)node.Tag).ItemName;
                    if (string.Compare(newName, currName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        e.Valid = false;
                        e.ErrorText = LanguageService.GetString(StringRegistry.IsExistedCustomFieldNameError,
                                                              LanguageService.GetString(StringRegistry.Name).ToLower(),
                                                              newName);
                        return;
                    }
                }
            }

            // If name is blank, focus again in the row, message error
            if (newName.Equals(string.Empty))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString(StringRegistry.IsEmptyError,
                                                      LanguageService.GetString(StringRegistry.Name));
            }

            return;
        }

        /// <summary>
        /// Writes the edited cell back into the node's entity, then marks a loaded item as Updated
        /// and raises Modified.
        /// </summary>
        private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            T entityItem = (T)e.Node.Tag;
            if (e.Column == colName)
            {
                entityItem.ItemName = (string) e.Value;
            }
            else if (e.Column == colType)
            {
                // A new type invalidates the old link. The id is cleared and the link cell gets a
                // fresh LabelItem, so it shows the create-new text for the new type.
                entityItem.ItemType = ((ComboItem)e.Value).ItemType;
                entityItem.ItemId = Guid.Empty;
                e.Node[colLink] = new LabelItem { ItemId = Guid.Empty, ItemType = entityItem.ItemType };
            }
            else if (e.Column == colLink)
            {
                entityItem.ItemId = ((LabelItem)e.Value).ItemId;
            }
            else if (e.Column == colMetaValue)
            {
                // Splitting on spaces and commas with empty entries removed turns "a, b" into
                // ["a", "b"]. The MetaTypes list is rebuilt from scratch: unknown ids are skipped
                // silently, and ids that fail to parse are logged and skipped.
                string[] items = ((string)e.Value).Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                entityItem.MetaTypes.Clear();
                foreach (var sid in items)
                {
                    try
                    {
                        Guid id = Guid.Parse(sid);
                        if (_metaDictionary.TryGetValue(id, out MetaType mti))
                            entityItem.MetaTypes.Add(mti);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, SR.ErrCannotInvokeMethod);
                    }
                }
            }
            // Set the item in the added or updated list
            if (!Added.Contains(entityItem) && !Updated.Contains(entityItem))
            {
                Updated.Add(entityItem);
            }

            // Call the modified handler
            _modifiedHandler?.Invoke(this, null);
        }

        /// <summary>
        /// Reads the LabelItem being edited in the link cell. With no link yet, it asks NewItemForm
        /// to create an item named after the node and stores the returned id. Otherwise it opens
        /// the linked item through LoadItemForm.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (NewItemForm == null || LoadItemForm == null)
            {
                return;
            }

            LabelItem item = (LabelItem) treeList.EditingValue;
            bool isSuccess;

            if (item.ItemId == Guid.Empty)
            {
                string nodeName = ((T) treeList.FocusedNode.Tag).ItemName;

                Guid newId;
                isSuccess = NewItemForm(item.ItemType, nodeName, out newId);

                if (isSuccess)
                {
                    item.ItemId = newId;
                }
            }
            else
            {
                isSuccess = LoadItemForm(item.ItemId, item.ItemType);
            }

            // Post Process
            if (isSuccess)
            {
                // Writes the value back and runs the cell handler directly, so the entity's ItemId
                // is set and the item is marked Updated. This happens on any success, even when
                // the id did not change.
                treeList.FocusedNode[colLink] = item;
                treeList_CellValueChanged(this, new CellValueChangedEventArgs(colLink, treeList.FocusedNode, item, false));

                _modifiedHandler?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Closing the editor first commits a pending name edit, so the name search below sees it.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Commit and close editor
            treeList.CloseEditor();
            // Find a name not used by any other item
            int index = 1;
            const string userName = "Custom_Field_{0}_{1}";
            string name;
            while (true)
            {
                // Tries increasing suffixes until no node uses the name, ignoring case. For
                // example, if suffix 1 is taken, the loop stops at suffix 2. The {0} part is the
                // localized word for Name.
                name = string.Format(userName, LanguageService.GetString(StringRegistry.Name), index);
                if (treeList.Nodes.Select(n => ((IEntityAutoItem)n.Tag).ItemName)
                    .All(curName => string.Compare(name, curName, StringComparison.OrdinalIgnoreCase) != 0)) break;
                index++;
            }

            // Create new item and add it in treelist
            T item = new T();
            item.ItemName = name;
            // New items start as PhoneNo with no link, and their cells are built the same way as
            // in LoadControls.
            item.ItemType = ItemType.PhoneNo;
            item.ItemId = Guid.Empty;
            TreeListNode newNode = treeList.AppendNode(new object[]
                                                           {
                                                               item.Id, 
                                                               item.ItemName, 
                                                               new ComboItem {ItemType = item.ItemType},
                                                               new LabelItem
                                                                    {
                                                                        ItemId = item.ItemId,
                                                                        ItemType = item.ItemType
                                                                    },
                                                               GetMetaTypeValue(item.MetaTypes)
                                                           }, -1);
            newNode.Tag = item;

            // Makes the new node the only selection, which the Remove handler reads.
            treeList.Selection.Clear();
            treeList.Selection.Add(newNode);
            // A new item goes only into Added; later edits keep it out of Updated.
            if (!Added.Contains(item))
            {
                Added.Add(item);
            }
            // Call the modified handler
            _modifiedHandler?.Invoke(this, null);
        }

        /// <summary>
        /// After the user confirms, deletes the selected nodes and records the first selected
        /// node's entity. If it was new, it just leaves Added; if edited, it moves from Updated to
        /// Removed; otherwise it is added to Removed unless already there.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string strTitle = LanguageService.GetString(StringRegistry.DeleteCaption);
            string strBody = LanguageService.GetString(StringRegistry.DeleteConfirmMessage);
            if (PELDEBEXMessageBox.Show(strBody, strTitle, MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            // Commit and close editor
            treeList.CloseEditor();
            // Remove item from added irem or add that in removed item
            T item = (T) treeList.Selection[0].Tag;
            treeList.DeleteSelectedNodes();
            if (Added.Contains(item))
            {
                Added.Remove(item);
            }
            else if (Updated.Contains(item))
            {
                Updated.Remove(item);
                Removed.Add(item);
            }
            else if (!Removed.Contains(item))
            {
                Removed.Add(item);
            }

            _modifiedHandler?.Invoke(this, null);
        }
        #endregion

        #region LanguageChange
        private void LanguageService_LanguageChanged(object sender, string message)
        {
            // The event may arrive on another thread; BeginInvoke queues InitText on the UI thread
            // without waiting.
            if(InvokeRequired)
            {
                BeginInvoke(new Action(this.InitText));
                return;
            }

            this.InitText();
        }
        /// <summary>
        /// Runs once from the constructor and again on each language change, replacing the
        /// designer's fixed captions with localized ones.
        /// </summary>
        private void InitText()
        {
            btnAdd.Text = LanguageService.GetString(StringRegistry.AddCaption);
            btnRemove.Text = LanguageService.GetString(StringRegistry.RemoveCaption);
            colID.Caption = LanguageService.GetString(StringRegistry.Id);
            colName.Caption = LanguageService.GetString(StringRegistry.Name);
            colType.Caption = LanguageService.GetString(StringRegistry.Type);
            colLink.Caption = LanguageService.GetString(StringRegistry.Link);
            colMetaValue.Caption = LanguageService.GetString(StringRegistry.MetaTypes);
        }
        #endregion

        #region Reset Controls
        /// <summary>
        /// Reset all added,update,delete item list
        /// </summary>
        public void Reset()
        {
            // Clear all updated information
            Added.Clear();
            // Only the change lists are emptied; the nodes and their entities stay as they are.
            Updated.Clear();
            Removed.Clear();
        }
        #endregion

        #region Private Event
        /// <summary>
        /// Add or remove the modified handler
        /// </summary>
        public event EventHandler Modified
        {
            // Lock-free add: it combines the handler with the current delegate and swaps the
            // result in only if the field still holds that delegate, retrying otherwise. Because
            // delegates are immutable, concurrent adds cannot lose each other's handler.
            add
            {
                EventHandler current = _modifiedHandler;
                EventHandler comparand;
                do
                {
                    comparand = current;
                    EventHandler value2 = (EventHandler)Delegate.Combine(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _modifiedHandler, value2, comparand);
                }
                while ((object)current != comparand);
            }
            // Mirrors add with Delegate.Remove, which takes out the last matching entry. A handler
            // that is not present leaves the field unchanged.
            remove
            {
                EventHandler current = _modifiedHandler;
                EventHandler comparand;

                do
                {
                    comparand = current;
                    EventHandler value2 = (EventHandler) Delegate.Remove(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _modifiedHandler, value2, comparand);
                } while ((object)current != comparand);
            }
        }

        #endregion

        #region Cell items

        /// <summary>
        /// Value of the link column: the linked item id and its type
        /// </summary>
        private class LabelItem
        {
            private ItemType _itemType;
            private Guid _itemId;

            public ItemType ItemType
            {
                get { return _itemType; }
                set { _itemType = value; }
            }

            public Guid ItemId
            {
                get { return _itemId; }
                set { _itemId = value; }
            }

            /// <summary>
            /// The link cell's text: the create-new string while no item is linked, otherwise the
            /// view string.
            /// </summary>
            public override string ToString()
            {
                if (ItemId == Guid.Empty)
                {
                    return LanguageService.GetString(StringRegistry.CreateNew);
                }
                return LanguageService.GetString(StringRegistry.View);
            }
        }

        /// <summary>
        /// Value of the type column
        /// </summary>
        private class ComboItem
        {
            private ItemType _itemType;

            public ItemType ItemType
            {
                get { return _itemType; }
                set { _itemType = value; }
            }

            public override string ToString()
            {
                // The combo text is the entity name derived from the enum member's name.
                return Entity.GetEntityName(ItemType.ToString(), true, true);
            }
        }

        #endregion
    }
}
