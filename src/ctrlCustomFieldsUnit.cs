/*
 * Edits a list of custom field definitions of one entity meta type in a tree list and tracks which
 * entities were added, changed or removed. LoadControls fills one node per entity, sorted, and
 * keeps the entity in the node's Tag; the edit, button and validation handlers read it back from
 * there and write edits onto it. The Added, Updated and Removed lists are shared state: the
 * handlers use them to decide which cells are locked and where an entity belongs, and Modified
 * fires after each change. The lists are exposed for reading, and Reset clears them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using PELDEBEX.Client.Language;
using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Search;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlCustomFieldsUnit<T> : UserControl where T : IEntityMeta, new()
    {
        /// <summary>
        /// A read-only editor, registered with the tree list in InitControls, that the cell-edit
        /// handler swaps in to lock a cell.
        /// </summary>
        private RepositoryItemTextEdit m_emptyEditor;

        /// <summary>
        /// New entities not yet saved; membership here is what unlocks the type and length columns
        /// and lets a name change re-derive Name and ColumnName.
        /// </summary>
        private readonly List<T> m_added   = new List<T>();
        /// <summary>
        /// The membership checks in the handlers keep an entity out of this list while it is in the
        /// added list, so a new field counts only as added however often it is edited.
        /// </summary>
        private readonly List<T> m_updated = new List<T>();
        private readonly List<T> m_removed = new List<T>();

        public List<T> Added
        {
            get { return m_added; }
        }
        public List<T> Updated
        {
            get { return m_updated; }
        }
        public List<T> Removed
        {
            get { return m_removed; }
        }

        /// <summary>
        /// Clears only the change tracking. The nodes and their entities stay, so a field that was
        /// added before the call is then treated as saved and its type and length cells lock.
        /// </summary>
        public void Reset() 
        {
            m_added.Clear();
            m_updated.Clear();
            m_removed.Clear();
        }

        /// <summary>
        /// Raised with null event args after each edit, add, remove or reorder.
        /// </summary>
        public event EventHandler Modified;

        public ctrlCustomFieldsUnit()
        {
            // The designer must create the controls before InitControls registers the extra editor
            // and InitEvents wires handlers to them.
            InitializeComponent();
            InitControls();
            InitEvents();
        }

        private void InitControls()
        {
            m_emptyEditor = new RepositoryItemTextEdit { ReadOnly = true };
            m_lstCustomFields.RepositoryItems.Add(m_emptyEditor);
            ChangeUILanguage();
        }
      
        private void InitEvents()
        {
            m_cmdAdd.Click            += m_cmdAdd_Click;
            m_cmdDelete.Click         += m_cmdDelete_Click;
            m_cmdMoveUp.Click         += m_cmdMoveUp_Click;
            m_cmdMoveDown.Click       += m_cmdMoveDown_Click;

            m_lstCustomFields.CellValueChanged     += m_lstCustomFields_CellValueChanged;
            m_lstCustomFields.ValidatingEditor     += m_lstCustomFields_ValidatingEditor;
            m_lstCustomFields.CustomNodeCellEdit   += m_lstCustomFields_CustomNodeCellEdit;
            m_lstCustomFields.NodeCellStyle        += m_lstCustomFields_NodeCellStyle;
            m_lstCustomFields.FocusedNodeChanged   += m_lstCustomFields_FocusedNodeChanged;
            m_repositoryItemButtonEdit.Click       += m_repositoryItemButtonEdit_Click;

            // LanguageService is used through its type name, so this is a static event that holds
            // a reference to the control until Dispose unsubscribes.
            LanguageService.OnLanguageChanged      += LanguageService_OnLanguageChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without this, the static event would keep the disposed control reachable and
                // still call its handler.
                LanguageService.OnLanguageChanged -= LanguageService_OnLanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        void m_lstCustomFields_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Remove is usable only while some node has focus.
            m_cmdDelete.Enabled = (m_lstCustomFields.FocusedNode != null);
        }

        /// <summary>
        /// Rebuilds the tree from the given entities but leaves the change lists alone.
        /// </summary>
        public void LoadControls(IList<T> list)
        {
            m_lstCustomFields.ClearNodes();
            // Sorting works on an IEntityMeta list so the non-generic EntityMetaComparer can be
            // used; each item is cast back to T below.
            List<IEntityMeta> metaList = list.Cast<IEntityMeta>().ToList();
            EntityMetaComparer comparer = new EntityMetaComparer();
            metaList.Sort(comparer);
            foreach (IEntityMeta meta in metaList)
            {
                T entity = (T)meta;
                // Values are given in the order of the tree's columns: Id, Field Name, Data Type,
                // Length, Data Values. Data values are joined with ';', the same separator the
                // edit handler splits on.
                TreeListNode node = m_lstCustomFields.AppendNode(
                    new object[] {
                        entity.Id,
                        entity.Description,
                        GetDataType(entity.DataType),
                        entity.Length,
                        string.Join(";", entity.DataValues)
                    }, -1);
                // Every handler that touches a node's entity casts this Tag back to T, so each
                // node needs it set.
                node.Tag = entity;
            }
            // Enabled only when at least one field was loaded.
            m_cmdDelete.Enabled = list.Count > 0;
        }

        /// <summary>
        /// This maps many storage types onto one display label, so a round trip can change the
        /// type. For example, NChar shows as "Text" and maps back to DataType.Text. Only new fields can
        /// change type, because saved fields lock this column.
        /// </summary>
        private string GetDataType(DataType type) 
        {
            switch (type)
            {
                case DataType.Char:
                case DataType.NChar:
                case DataType.String:
                case DataType.Text:
                    return "Text";

                case DataType.Long:
                case DataType.Byte:
                case DataType.Int:
                case DataType.Short:    
                    return "Number";

                case DataType.Decimal:
                case DataType.Double:
                    return "Scientific";

                case DataType.Check:
                case DataType.Boolean:
                    return "Boolean";

                case DataType.Date:    
                    return "Date";

                case DataType.Time:
                    return "Time";

                case DataType.SmallDate:
                case DataType.DateTime:
                    return "DateTime";

                case DataType.Guid:
                    return "Guid";

                case DataType.Combo:
                    return "Combo";

                default:
                    return "Text";
            }
        }
        /// <summary>
        /// An unknown label falls back to Text, matching the default of the reverse mapping.
        /// </summary>
        private DataType GetDataType(string type)
        {
            switch (type)
            {
                case "Text":
                    return DataType.Text;

                case "Number":
                    return DataType.Int;

                case "Scientific":
                    return DataType.Decimal;

                case "Boolean":
                    return DataType.Boolean;

                case "Date":
                    return DataType.Date;

                case "Time":
                    return DataType.Time;

                case "DateTime":
                    return DataType.DateTime;

                case "Guid":
                    return DataType.Guid;

                case "Combo":
                    return DataType.Combo;

                default:
                    return DataType.Text;
            }
        }

        private void m_lstCustomFields_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // A field outside the added list is already saved. Its type and length are then
            // locked by swapping in the read-only editor. The Data Values cell stays editable only
            // for Combo fields. New fields keep every column editable, except that length applies
            // only to Text and Combo.
            if (!m_added.Contains((T)e.Node.Tag))
            {

                if (e.Column == m_colDataType || e.Column == m_colDataLength)
                    e.RepositoryItem = m_emptyEditor;
                // For a saved field, Data Values is locked unless the field is a Combo.
                if (e.Column == m_colDataValues && (string)e.Node[m_colDataType] != "Combo")
                    e.RepositoryItem = m_emptyEditor;

            }
            else
            {

                // Example: a new field set to Number gets a locked Length cell, while Text or
                // Combo keep it editable.
                if(e.Column == m_colDataLength && (string)e.Node[m_colDataType] != "Text" && (string)e.Node[m_colDataType] != "Combo")
                    e.RepositoryItem = m_emptyEditor;
                if (e.Column == m_colDataValues && (string)e.Node[m_colDataType] != "Combo")
                    e.RepositoryItem = m_emptyEditor;

            }
        }
        /// <summary>
        /// Greys the cells that the edit handler locks, so a locked cell can be told apart at a
        /// glance.
        /// </summary>
        private void m_lstCustomFields_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (!m_added.Contains((T)e.Node.Tag))
            {
                if (e.Column == m_colDataType || e.Column == m_colDataLength)
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
            }
            else
            {
                if (e.Column == m_colDataLength && (string)e.Node[m_colDataType] != "Text" && (string)e.Node[m_colDataType] != "Combo")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                if (e.Column == m_colDataValues && (string)e.Node[m_colDataType] != "Combo")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
            }
        }

        private void m_lstCustomFields_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only Field Name edits are checked; other columns pass without validation.
            if (m_lstCustomFields.FocusedColumn != m_colDescription)
                return;
            // Duplicates are judged on the name derived from the typed text, not the raw text, and
            // compared case-insensitively against the Name of every other node.
            string newField = CustomField.GetName((string)e.Value);
            foreach (TreeListNode node in m_lstCustomFields.Nodes)
            {
                // The focused node is skipped so that keeping its current name is not flagged as a
                // clash with itself.
                if (node == m_lstCustomFields.FocusedNode)
                    continue;
                string curField = ((IEntityMeta)node.Tag).Name;
                if (String.Compare(newField, curField, true) == 0)
                {
                    e.Valid = false;
                    e.ErrorText = String.Format("Field name '{0}' already exists, please rename to contiune!", newField);
                    return;
                }
            }
            if (newField.Equals(string.Empty))
            {
                e.Valid = false;
                e.ErrorText = String.Format("Field name can not be empty!", newField);
                return;
            }
            // Names already taken by the built-in search fields of the matching entity type are
            // rejected as well; the check runs only for the three meta types listed here.
            if (typeof(T) == typeof(CompanyMeta) && SearchFields.CompanySearchFields.Contains(newField))
            {
                e.Valid = false;
                e.ErrorText = String.Format("Field name '{0}' already exists, please rename to contiune!", newField);
                return;
            }
            if (typeof(T) == typeof(ContactMeta) && SearchFields.ContactSearchFields.Contains(newField))
            {
                e.Valid = false;
                e.ErrorText = String.Format("Field name '{0}' already exists, please rename to contiune!", newField);
                return;
            }
            if (typeof(T) == typeof(ProjectMeta) && SearchFields.ProjectSearchFields.Contains(newField))
            {
                e.Valid = false;
                e.ErrorText = String.Format("Field name '{0}' already exists, please rename to contiune!", newField);
                return;
            }
        }
        private void m_lstCustomFields_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            T entity = (T)e.Node.Tag;
            // Maps the changed column back onto the matching entity property.
            if (e.Column == m_colDescription)
            {
                entity.Description = (string)e.Value;
                // Only unsaved fields get a new Name and ColumnName from the description; a saved
                // field keeps its identifiers and only its description changes.
                if (m_added.Contains(entity))
                {
                    entity.Name = CustomField.GetName(entity.Description);
                    entity.ColumnName = CustomField.GetColumnName(entity.Description);
                }
            }
            else if (e.Column == m_colDataType)
                entity.DataType = GetDataType((string)e.Value);
            else if (e.Column == m_colDataLength)
                entity.Length = (int)(decimal)e.Value;
            else if (e.Column == m_colDataValues)
                entity.DataValues = ((string)e.Value).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // Changes to unsaved fields stay in the added list only; any other field is put in the
            // updated list once.
            if (!m_added.Contains(entity) && !m_updated.Contains(entity))
                m_updated.Add(entity);

            if (Modified != null)
                Modified(this, null);
        }

        private void m_repositoryItemButtonEdit_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the value currently in the editor, and a cancelled dialog
            // leaves the cell as it was.
            using (frmDataValues frm = new frmDataValues((string)m_lstCustomFields.EditingValue))
            {
                if (frm.ShowDialog(this) == DialogResult.Cancel)
                    return;
                string dataValues = frm.GetDataValues();
                // The result is written to the cell and then passed through the same change
                // handler, so the entity and the change lists are updated just as for an in-place
                // edit.
                m_lstCustomFields.FocusedNode[m_colDataValues] = dataValues;
                m_lstCustomFields_CellValueChanged(this,
                    new CellValueChangedEventArgs(m_colDataValues, m_lstCustomFields.FocusedNode, dataValues));
            }
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // Ends any edit in progress before a node is appended.
            m_lstCustomFields.CloseEditor();
            int index = 1;
            string name;
            // Finds the lowest FieldN name not used by any node, ignoring case. Example: with
            // Field1 and Field2 present, index 1 and 2 clash and Field3 is chosen. On an empty
            // tree All is true at once and Field1 is used.
            while (true)
            {
                name = String.Format("Field{0}", index);
                IEnumerable<TreeListNode> nodes = m_lstCustomFields.Nodes.Cast<TreeListNode>();
                bool result = nodes.Select(n => ((IEntityMeta)n.Tag).Name).All(curName => String.Compare(name, curName, true) != 0);
                if (result)
                {
                    break;
                }
                index++; 
            }
            // The new field goes after the last node: its OrderIndex is the last node's plus one,
            // or 0 for an empty tree.
            int priority = m_lstCustomFields.Nodes.Count > 0 ? ((T)m_lstCustomFields.Nodes.LastNode.Tag).OrderIndex + 1 : 0;
            T entity = default(T) != null ? default(T) : new T() ;
            entity.Name = name;
            // The column name is the field name with a CV prefix, e.g. CVField3.
            entity.ColumnName = String.Format("CV{0}", name);
            entity.Description = name;
            entity.DataType = DataType.Text;
            // New fields start as Text with length 256, which the user may change while the field
            // is unsaved.
            entity.Length = 256;
            entity.OrderIndex = priority;
            TreeListNode node = m_lstCustomFields.AppendNode(
                new object[] { 
                    entity.Id, 
                    entity.Description, 
                    GetDataType(entity.DataType),
                    entity.Length,
                    string.Join(";", entity.DataValues)
                }, -1);
            node.Tag = entity;
            // The new node becomes the only selected one, so Remove and the move buttons act on it
            // next.
            m_lstCustomFields.Selection.Clear();
            m_lstCustomFields.Selection.Add(node);
            
            if (!m_added.Contains(entity))
                m_added.Add(entity);

            if (Modified != null)
                Modified(this, null);
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // Ends any edit in progress so that it does not apply to a node about to be removed.
            m_lstCustomFields.CloseEditor();
            TreeListNode node = m_lstCustomFields.Selection[0];
            T entity = (T)node.Tag;
            m_lstCustomFields.DeleteSelectedNodes();
            // An unsaved field is simply forgotten. A saved field moves from the updated list to
            // the removed list, or is put straight into the removed list once.
            if (m_added.Contains(entity))
            {
                m_added.Remove(entity);
            }
            else if (m_updated.Contains(entity))
            {
                m_updated.Remove(entity);
                m_removed.Add(entity);
            }
            else if (!m_removed.Contains(entity))
            {
                m_removed.Add(entity);
            }
            
            if (Modified != null)
                Modified(this, null);
        }

        /// <summary>
        /// Swaps the selected field with the one above it, both in the tree and in OrderIndex.
        /// Example: selected OrderIndex 5, previous 3; the node moves to the previous node's
        /// position, the selected entity gets 3 and the other gets 5.
        /// </summary>
        private void m_cmdMoveUp_Click(object sender, EventArgs e)
        {
            if (m_lstCustomFields.Selection.Count == 0)
                return;
            TreeListNode node = m_lstCustomFields.Selection[0];
            int priority = ((T)node.Tag).OrderIndex;
            TreeListNode prevNode = node.PrevNode;
            // Does nothing on the first node.
            if (prevNode == null)
                return;
            int prevPriority = ((T)prevNode.Tag).OrderIndex;
            m_lstCustomFields.SetNodeIndex(node, m_lstCustomFields.GetNodeIndex(prevNode));
            ((T)node.Tag).OrderIndex = prevPriority;
            ((T)prevNode.Tag).OrderIndex = priority;

            // Both swapped entities changed, so each saved one is recorded as updated; unsaved
            // ones stay in the added list only.
            if (!m_added.Contains((T)node.Tag) && !m_updated.Contains((T)node.Tag))
            {
                m_updated.Add((T)node.Tag);
            }
            if (!m_added.Contains((T)prevNode.Tag) && !m_updated.Contains((T)prevNode.Tag))
            {
                m_updated.Add((T)prevNode.Tag);
            }
            if (Modified != null)
                Modified(this, null);
        }

        /// <summary>
        /// Mirrors the move-up handler with the next node: the node moves to the next node's
        /// position and the two OrderIndex values are swapped.
        /// </summary>
        private void m_cmdMoveDown_Click(object sender, EventArgs e)
        {
            if (m_lstCustomFields.Selection.Count == 0)
                return;
            TreeListNode node = m_lstCustomFields.Selection[0];
            int priority = ((T)node.Tag).OrderIndex;
            TreeListNode nextNode = node.NextNode;
            // Does nothing on the last node.
            if (nextNode == null)
                return;
            int nextPriority = ((T)nextNode.Tag).OrderIndex;
            m_lstCustomFields.SetNodeIndex(node, m_lstCustomFields.GetNodeIndex(nextNode));
            ((T)node.Tag).OrderIndex = nextPriority;
            ((T)nextNode.Tag).OrderIndex = priority;

            if (!m_added.Contains((T)node.Tag) && !m_updated.Contains((T)node.Tag))
            {
                m_updated.Add((T)node.Tag);
            }
            if (!m_added.Contains((T)nextNode.Tag) && !m_updated.Contains((T)nextNode.Tag))
            {
                m_updated.Add((T)nextNode.Tag);
            }
            if (Modified != null)
                Modified(this, null);
        }

        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may be raised off the UI thread, so the update is queued onto the
            // control's thread with BeginInvoke in that case.
            if (this.InvokeRequired)
                this.BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        private void ChangeUILanguage()
        {
            if (!LanguageService.Enabled)
                return;
        }

        delegate void ChangeUILanguageDlg();
    }
}
