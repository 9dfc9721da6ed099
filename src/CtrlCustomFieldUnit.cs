/*
 * A generic WinForms user control that edits a list of custom-field metadata entities in a
 * DevExpress TreeList and records the edits in three pending lists. LoadControls fills one row per
 * entity and stores the entity in the node's Tag. Cell edits and the create, delete, up and down
 * buttons change that tagged entity directly, sort it into Added, Updated or Removed, and raise
 * Modified. A caller reads those lists after saving and calls Reset. Data-type cells hold language
 * strings that are mapped both ways, so the type text depends on the language active when a row
 * was written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Search;
using log4net;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// T must be an IEntityMeta with a parameterless constructor, because the create button builds
    /// new entities with new T.
    /// </summary>
    public class CtrlCustomFieldUnit<T> : UserControl where T : IEntityMeta, new()
    {
        #region Common
        /// <summary>
        /// Used only to log meta-type ids in an edited cell that fail to parse as a Guid.
        /// </summary>
        private static readonly ILog Logs = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Entities created in this control and not yet saved. An entity in this list is never also
        /// put in m_Modified, and deleting it simply drops it, because there is nothing stored to
        /// remove.
        /// </summary>
        private readonly List<T> m_Added;
        /// <summary>
        /// Saved entities whose cells or order changed; exposed as Updated.
        /// </summary>
        private readonly List<T> m_Modified;
        /// <summary>
        /// Saved entities deleted from the grid; exposed as Removed.
        /// </summary>
        private readonly List<T> m_Removed;
        public List<T> Added { get { return m_Added; } }
        public List<T> Updated { get { return m_Modified; } }
        public List<T> Removed { get { return m_Removed; } }
        /// <summary>
        /// Raised with null event args after every create, delete, move or cell change, even when
        /// no pending list changed.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Only the pending lists are cleared, not the grid rows. Afterwards every shown row counts
        /// as saved, so its type and length cells become read-only.
        /// </summary>
        public void Reset()
        {
            m_Added.Clear();
            m_Modified.Clear();
            m_Removed.Clear();
        }

        /// <summary>
        /// The lists must exist before any handler runs, and InitializeComponent must run before
        /// InitRepositoryItems, because UpdateLanguage writes to the designer-created buttons and
        /// columns.
        /// </summary>
        public CtrlCustomFieldUnit()
        {
            m_Added = new List<T>();
            m_Modified = new List<T>();
            m_Removed = new List<T>();
            components = null;
            InitializeComponent();
            InitRepositoryItems();
            InitEvent();
        }
        #endregion

        /// <summary>
        /// Read-only text editor that the cell-edit handler swaps in to lock a cell.
        /// </summary>
        private RepositoryItemTextEdit wydz_NameItem;

        private void InitRepositoryItems()
        {
            wydz_NameItem = new RepositoryItemTextEdit { ReadOnly = true };
            m_TreeList.RepositoryItems.Add(wydz_NameItem);
            UpdateLanguage();
        }
        /// <summary>
        /// Subscribes to the static LanguageService.LanguageChanged event. Dispose unsubscribes, or
        /// the static event would keep this control reachable after it closes.
        /// </summary>
        private void InitEvent()
        {
            m_CreateButton.Click += m_CreateButton_Click;
            m_DeleteButton.Click += m_DeleteButton_Click;
            m_UpButton.Click += m_UpButton_Click;
            m_DownButton.Click += m_DownButton_Click;
            m_TreeList.CellValueChanged += m_TreeList_CellValueChanged;
            m_TreeList.ValidatingEditor += m_TreeList_ValidatingEditor;
            m_TreeList.CustomNodeCellEdit += m_TreeList_CustomNodeCellEdit;
            m_TreeList.NodeCellStyle += m_TreeList_NodeCellStyle;
            m_TreeList.FocusedNodeChanged += m_TreeList_FocusedNodeChanged;
            m_MultiValueItem.Click += m_MultiValueButton_Click;
            LanguageService.LanguageChanged += LanguageService_LanguageChanged;
        }
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                LanguageService.LanguageChanged -= LanguageService_LanguageChanged;

                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Keeps Delete disabled while no row has focus.
        /// </summary>
        private void m_TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            m_DeleteButton.Enabled = m_TreeList.FocusedNode != null;
        }
        #region LoadData
        /// <summary>
        /// Existing nodes are cleared, but the pending lists are not, so a caller reloading fresh
        /// data should also call Reset. The values in each row follow the column order: Id,
        /// Description, type text, Length, default values joined by ';' (for example ["A","B"]
        /// becomes "A;B"), then the meta-type ids.
        /// </summary>
        public void LoadControls(IList<T> list)
        {
            m_TreeList.ClearNodes();
            List<IEntityMeta> metaList = list.Cast<IEntityMeta>().ToList();
            EntityMetaComparer comparer = new EntityMetaComparer();
            metaList.Sort(comparer);
            foreach(IEntityMeta meta in metaList)
            {
                T dat = (T)meta;
                TreeListNode node = m_TreeList.AppendNode(
                    new object[]
                    { 
                        dat.Id, 
                        dat.Description, 
                        ConvertToString(dat.DataType), 
                        dat.Length, 
                        string.Join(";", dat.DataValues),
                        ConvertToString(dat.MetaTypes)
                    }, -1);
                // Every handler reads the entity back from Tag, so edits change the objects in the
                // list the caller passed in.
                node.Tag = dat;
            }
            // Delete is enabled only when a node has focus.
            m_DeleteButton.Enabled = m_TreeList.FocusedNode != null;
        }

        /// <summary>
        /// Id/Name table that backs the checked combo of the meta-types column. It is built on the
        /// first non-empty load and reused afterwards.
        /// </summary>
        private DataTable m_MetaTypeConvertTable;
        /// <summary>
        /// Maps an id to its MetaType so that ids in an edited cell can be turned back into
        /// objects.
        /// </summary>
        private Dictionary<Guid, MetaType> metaTypeDictionary;
        /// <summary>
        /// 刷新MetaType列表
        /// </summary>
        /// <param name="metaTypes">类型列表</param>
        public void LoadMetaTypes(IList<MetaType> metaTypes)
        {
            // A null or empty list hides the column and returns, leaving any earlier table rows
            // and dictionary entries in place.
            if(metaTypes == null || metaTypes.Count == 0)
            {
                m_MetaTypesColumn.Visible = false;
                return;
            }
            // First-time setup binds the table to the combo, which stores Id values and shows
            // Name.
            if(m_MetaTypeConvertTable == null)
            {
                metaTypeDictionary = new Dictionary<Guid, MetaType>();
                m_MetaTypeConvertTable = new DataTable();
                m_MetaTypeConvertTable.Columns.Add("Id", typeof(Guid));
                m_MetaTypeConvertTable.Columns.Add("Name", typeof(string));
                m_TypesEditItem.DataSource = m_MetaTypeConvertTable;
                m_TypesEditItem.DisplayMember = "Name";
                m_TypesEditItem.ValueMember = "Id";
            }
            // Both are cleared before the refill, so each call replaces the whole set rather than
            // adding to it.
            metaTypeDictionary.Clear();
            m_MetaTypeConvertTable.Rows.Clear();
            List<MetaType> metaTypeList = new List<MetaType>(metaTypes);
            metaTypeList.Sort(MetaTypeComparer.Instance);
            // BeginLoadData suspends notifications while the rows are added. The finally block
            // makes sure EndLoadData runs even if adding a row throws.
            m_MetaTypeConvertTable.BeginLoadData();
            try
            {
                foreach(MetaType type in metaTypeList)
                {
                    // The indexer assignment means that a repeated Id keeps the last MetaType in
                    // the dictionary.
                    metaTypeDictionary[type.Id] = type;
                    DataRow newRow = m_MetaTypeConvertTable.NewRow();
                    newRow[0] = type.Id;
                    newRow[1] = type.Name;
                    m_MetaTypeConvertTable.Rows.Add(newRow);
                }
            }
            finally
            {
                m_MetaTypeConvertTable.EndLoadData();
            }
            m_MetaTypesColumn.Visible = true;
        }
        /// <summary>
        /// Orders meta types by Name using string.CompareTo, a culture-sensitive comparison.
        /// </summary>
        class MetaTypeComparer : IComparer<MetaType>
        {
            public static MetaTypeComparer Instance = new MetaTypeComparer();
            public int Compare(MetaType x, MetaType y)
            {
                return x.Name.CompareTo(y.Name);
            }
        }
        /// <summary>
        /// 将元类型数组转换成可以显示的字符串
        /// </summary>
        private string ConvertToString(IList<MetaType> metaTypes)
        {
            // Joins the ids with bare commas. Two types give "id1,id2", the form that the
            // meta-types branch of the cell-changed handler splits and parses back. An empty list
            // gives "".
            StringBuilder typeString = new StringBuilder();
            foreach(MetaType type in metaTypes)
            {
                if(typeString.Length != 0)
                    typeString.Append(",");
                typeString.Append(type.Id);
            }
            return typeString.ToString();
        }
        #endregion

        #region TreeList Control
        /// <summary>
        /// The mapping is many-to-one. For example, String, Text, Currency and Time all show the
        /// TEXT string, and any unlisted value falls back to the person-or-group string.
        /// </summary>
        private string ConvertToString(DataType dataType)
        {
            switch(dataType)
            {
                case DataType.UserOrGroup:
                case DataType.Individual:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUP");
                case DataType.String:
                case DataType.Text:
                case DataType.Currency:
                case DataType.Time:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_TEXT");
                case DataType.Date:
                case DataType.DateTime:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_DATETIME");
                case DataType.Boolean:
                case DataType.Check:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_BOOLEAN");
                case DataType.Link:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_LINK");
                case DataType.SimpleBoolean:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_SIMPLEBOOLEAN");
                case DataType.CheckBoxBool:
                case DataType.CheckBox:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CHECKBOX");
                case DataType.UserOrGroupList:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUPLIST");
                case DataType.Combo:
                    return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK");
            }
            return LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUP");
        }
        /// <summary>
        /// This is the inverse of ConvertToString and picks one member for each text. A Date field
        /// whose type cell is re-chosen as the DATETIME text is stored as DateTime, and String
        /// becomes Text. Text that matches no string in the current language yields Individual.
        /// </summary>
        private DataType ConvertToDataType(string value)
        {
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUP"))
                return DataType.Individual;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_TEXT"))
                return DataType.Text;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_DATETIME"))
                return DataType.DateTime;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_BOOLEAN"))
                return DataType.Check;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_LINK"))
                return DataType.Link;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_SIMPLEBOOLEAN"))
                return DataType.SimpleBoolean;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CHECKBOX"))
                return DataType.CheckBoxBool;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUPLIST"))
                return DataType.UserOrGroupList;
            if(value == LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK"))
                return DataType.Combo;
            return DataType.Individual;
        }

        /// <summary>
        /// Chooses which cells are locked by comparing the row's type text with language strings.
        /// Default values can be edited only for the CLICK type, and for new rows Length can be
        /// edited only for the PERSONORGROUP and CLICK types.
        /// </summary>
        private void m_TreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // A field in m_Added was created here and is not yet
            // saved. For saved fields the read-only editor replaces type and length, so the stored
            // column shape cannot be changed.
            if(!m_Added.Contains((T)e.Node.Tag))
            {
                if(e.Column == wydz_TypeColumn || e.Column == wydz_LengthColumn)
                    e.RepositoryItem = wydz_NameItem;
                if(e.Column == wydz_DefaultColumn && (string)e.Node[wydz_TypeColumn] != LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK"))
                    e.RepositoryItem = wydz_NameItem;
            }
            else
            {
                if(e.Column == wydz_LengthColumn && (string)e.Node[wydz_TypeColumn] != LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUP") && (string)e.Node[wydz_TypeColumn] != LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK"))
                    e.RepositoryItem = wydz_NameItem;
                if(e.Column == wydz_DefaultColumn && (string)e.Node[wydz_TypeColumn] != LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK"))
                    e.RepositoryItem = wydz_NameItem;
            }
        }
        /// <summary>
        /// Paints locked cells LightGray. For saved rows it tests only the type and length columns;
        /// for new rows it uses the same length and default tests as the cell-edit handler.
        /// </summary>
        private void m_TreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if(!m_Added.Contains((T)e.Node.Tag))
            {
                if(e.Column == wydz_TypeColumn || e.Column == wydz_LengthColumn)
                    e.Appearance.BackColor = Color.LightGray;
            }
            else
            {
                if(e.Column == wydz_LengthColumn && (string)e.Node[wydz_TypeColumn] != LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUP") && (string)e.Node[wydz_TypeColumn] != LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK"))
                    e.Appearance.BackColor = Color.LightGray;
                if(e.Column == wydz_DefaultColumn && (string)e.Node[wydz_TypeColumn] != LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK"))
                    e.Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Validates only the name column. The entered description is turned into a name with
        /// CustomField.GetName and compared, ignoring case, with the stored Name of every other
        /// row. The empty-name check and the per-type reserved search-field checks follow.
        /// </summary>
        private void m_TreeList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if(m_TreeList.FocusedColumn != name_Column)
                return;
            string name = CustomField.GetName((string)e.Value);
            foreach(TreeListNode item in m_TreeList.Nodes)
            {
                // Skipping the focused row lets a row keep its own name without clashing with
                // itself.
                if(item == m_TreeList.FocusedNode)
                    continue;
                string curName = ((IEntityMeta)item.Tag).Name;
                // With ignoreCase true, names differing only in letter case count as duplicates.
                if(string.Compare(name, curName, true) == 0)
                {
                    e.Valid = false;
                    e.ErrorText = LanguageService.GetString("STR_CUSTOMFIELD_EXIST", LanguageService.GetString("STR_COLUMN").ToLower(), name);
                    return;
                }
            }
            // This check comes after the duplicate loop, so a name that clashes is reported as
            // existing before emptiness is tested.
            if(name.Equals(string.Empty))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString("STR_CUSTOMFIELD_EXIST_NULL", LanguageService.GetString("STR_COLUMN"));
            } 
            else if(typeof(T) == typeof(CompanyMeta) && SearchFields.CompanySearchFields.Contains(name))
            {
                // For each entity type, names already used by its built-in search fields are
                // rejected with the same message as a duplicate.
                e.Valid = false;
                e.ErrorText = LanguageService.GetString("STR_CUSTOMFIELD_EXIST", LanguageService.GetString("STR_COLUMN").ToLower(), name);
            }
            else if(typeof(T) == typeof(ContactMeta) && SearchFields.ContactSearchFields.Contains(name))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString("STR_CUSTOMFIELD_EXIST", LanguageService.GetString("STR_COLUMN").ToLower(), name);
            }
            else if(typeof(T) == typeof(ProjectMeta) && SearchFields.ProjectSearchFields.Contains(name))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString("STR_CUSTOMFIELD_EXIST", LanguageService.GetString("STR_COLUMN").ToLower(), name);
            }
        }
        /// <summary>
        /// Copies the edited cell into the entity held by the node's Tag, choosing the entity
        /// property by column. The entity is then recorded as modified unless it is new, and
        /// Modified is raised.
        /// </summary>
        private void m_TreeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            T meta = (T)e.Node.Tag;
            if(e.Column == name_Column)
            {
                // The description changes for every row. Name and ColumnName are updated below
                // only for new rows.
                meta.Description = (string)e.Value;
                // The Name and ColumnName of a new field follow its description. Once the field
                // is saved, only the description changes.
                if(m_Added.Contains(meta))
                {
                    meta.Name = CustomField.GetName(meta.Description);
                    meta.ColumnName = CustomField.GetColumnName(meta.Description);
                }
            }
            else if(e.Column == wydz_TypeColumn)
                meta.DataType = ConvertToDataType((string)e.Value);
            else if(e.Column == wydz_LengthColumn)
                meta.Length = (int)(decimal)e.Value;
            else if(e.Column == wydz_DefaultColumn)
                meta.DataValues = ((string)e.Value).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            else if(e.Column == m_MetaTypesColumn)
            {
                // Accepts spaces as well as commas between ids, so "a, b" and "a,b" both give two
                // entries. Ids that are not in metaTypeDictionary are dropped silently.
                string[] parameters = ((string)e.Value).Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Clearing first makes the entity's list exactly the ids in the cell, rather than
                // adding them to the old ones.
                meta.MetaTypes.Clear();
                foreach(string guidString in parameters)
                {
                    try
                    {
                        Guid key = Guid.Parse(guidString);
                        if(metaTypeDictionary.ContainsKey(key))
                            meta.MetaTypes.Add(metaTypeDictionary[key]);
                    }
                    catch(Exception exp)
                    {
                        // An id that is not a valid Guid is logged and skipped, and the rest of
                        // the cell is still processed.
                        Logs.Error(exp);
                    }
                }
            }

            // A new entity stays only in m_Added, and a saved one enters m_Modified at most once.
            if(!m_Added.Contains(meta))
                if(!m_Modified.Contains(meta))
                    m_Modified.Add(meta);
            if(Modified != null)
                Modified(this, null);
        }
        /// <summary>
        /// Opens FrmComboValue, seeded with the open editor's text split on ';'. Unless the dialog
        /// is cancelled, the returned values are joined with ';' and written to the focused row.
        /// The cell-changed handler is then called directly, so the entity and the pending lists
        /// take the new value.
        /// </summary>
        private void m_MultiValueButton_Click(object sender, EventArgs e)
        {
            using(FrmComboValue v = new FrmComboValue(((string)m_TreeList.EditingValue).Split(';')))
            {
                if(v.ShowDialog(this) == DialogResult.Cancel)
                    return;
                string value = string.Join(";", v.GetDataValues());
                m_TreeList.FocusedNode.SetValue(wydz_DefaultColumn, value);
                m_TreeList_CellValueChanged(this, new CellValueChangedEventArgs(wydz_DefaultColumn, m_TreeList.FocusedNode, value));
            }
        }
        #endregion
        #region System Button
        /// <summary>
        /// CloseEditor commits any open edit first. The loop then picks the smallest i whose
        /// formatted default name matches no existing Name, ignoring case. If names for i=1 and i=2
        /// exist, i=3 is used.
        /// </summary>
        private void m_CreateButton_Click(object sender, EventArgs e)
        {
            m_TreeList.CloseEditor();
            int i = 1;
            string name;  //重复添加的问题
            while(true)
            {
                name = string.Format(LanguageService.GetString("STR_CUSTOMFIELD_DEFAULTVALUE"), LanguageService.GetString("STR_COLUMN"), i);
                if(m_TreeList.Nodes.Cast<TreeListNode>().Select(n => ((IEntityMeta)n.Tag).Name).All(curName => string.Compare(name, curName, true) != 0))
                {
                    break;
                }
                i++;
            }
            // The new entity sorts after the last row: if the last row's OrderIndex is 4, the new
            // one gets 5; an empty grid gives 0.
            int priority = m_TreeList.Nodes.Count > 0 ? ((T)m_TreeList.Nodes.LastNode.Tag).OrderIndex + 1 : 0; //排列顺序
            // A new field starts as Individual with length 256, and its ColumnName is "DYN"
            // followed by the name. Renaming it later rewrites Name and ColumnName through
            // CustomField.
            T dat = new T
                {
                    Name = name,
                    ColumnName = string.Format("DYN{0}", name),
                    Description = name,
                    DataType = DataType.Individual,
                    Length = 256,
                    OrderIndex = priority
                };
            // Only five values are supplied here, so the meta-types cell of the new row starts
            // unset.
            TreeListNode node = m_TreeList.AppendNode(
                new object[]
                { 
                    dat.Id, 
                    dat.Description, 
                    ConvertToString(dat.DataType), 
                    dat.Length, 
                    string.Join(";", dat.DataValues)
                }, -1);
            node.Tag = dat;
            // Selecting the new node makes Delete, Up and Down act on it.
            m_TreeList.Selection.Clear();
            m_TreeList.Selection.Add(node);

            // Being in m_Added is what unlocks the type and length cells of this row.
            if(!m_Added.Contains(dat))
                m_Added.Add(dat);
            if(Modified != null)
                Modified(this, null);
        }
        /// <summary>
        /// Acts on the first selected node. A new entity is just forgotten; a modified one moves
        /// from m_Modified to m_Removed; any other entity is added to m_Removed unless it is
        /// already there.
        /// </summary>
        private void m_DeleteButton_Click(object sender, EventArgs e)
        {
            // Commits any open edit before its node is deleted.
            m_TreeList.CloseEditor();
            T meta = (T)m_TreeList.Selection[0].Tag;
            m_TreeList.DeleteSelectedNodes();
            if(m_Added.Contains(meta))
                m_Added.Remove(meta);
            else if(m_Modified.Contains(meta))
            {
                m_Modified.Remove(meta);
                m_Removed.Add(meta);
            }
            else if(!m_Removed.Contains(meta))
                m_Removed.Add(meta);
            if(Modified != null)
                Modified(this, null);
        }

        /// <summary>
        /// Moves the selected row above its previous sibling and swaps their OrderIndex values. If
        /// the selected row has 3 and the previous one 2, they end with 2 and 3. The first row has
        /// no previous sibling, so nothing changes and Modified is not raised.
        /// </summary>
        private void m_UpButton_Click(object sender, EventArgs e)
        {
            TreeListNode selNode = m_TreeList.Selection[0];
            T data;
            int selPriority, preNodePriority;
            data = (T)selNode.Tag;
            selPriority = data.OrderIndex;
            TreeListNode preNode = selNode.PrevNode;
            if(preNode == null)
                return;
            data = (T)preNode.Tag;
            preNodePriority = data.OrderIndex;

            // Placing the selected node at the previous node's index pushes that node down by one.
            m_TreeList.SetNodeIndex(selNode, m_TreeList.GetNodeIndex(preNode));

            data = (T)selNode.Tag;
            data.OrderIndex = preNodePriority;

            data = (T)preNode.Tag;
            data.OrderIndex = selPriority;

            //需要更新条目
            if(!m_Added.Contains((T)selNode.Tag) && !m_Modified.Contains((T)selNode.Tag))
            {
                m_Modified.Add((T)selNode.Tag);
            }
            if(!m_Added.Contains((T)preNode.Tag) && !m_Modified.Contains((T)preNode.Tag))
            {
                m_Modified.Add((T)preNode.Tag);
            }

            //修改情况
            if(Modified != null)
                Modified(this, null);
        }

        /// <summary>
        /// The mirror of the up button: it swaps OrderIndex with the next sibling and moves the row
        /// down. The last row returns without change.
        /// </summary>
        private void m_DownButton_Click(object sender, EventArgs e)
        {
            TreeListNode selNode = m_TreeList.Selection[0];
            T data;
            int curNodePriority, nextNodePriority;
            data = (T)selNode.Tag;
            curNodePriority = data.OrderIndex;
            TreeListNode nextNode = selNode.NextNode;
            if(nextNode == null)
                return;
            data = (T)nextNode.Tag;
            nextNodePriority = data.OrderIndex;

            // Placing the selected node at the next node's index moves it past that node.
            m_TreeList.SetNodeIndex(selNode, m_TreeList.GetNodeIndex(nextNode));

            data = (T)selNode.Tag;
            data.OrderIndex = nextNodePriority;

            data = (T)nextNode.Tag;
            data.OrderIndex = curNodePriority;

            //需要更新条目
            if(!m_Added.Contains((T)selNode.Tag) && !m_Modified.Contains((T)selNode.Tag))
            {
                m_Modified.Add((T)selNode.Tag);
            }
            if(!m_Added.Contains((T)nextNode.Tag) && !m_Modified.Contains((T)nextNode.Tag))
            {
                m_Modified.Add((T)nextNode.Tag);
            }

            //修改情况
            if(Modified != null)
                Modified(this, null);
        }

        #endregion

        /// <summary>
        /// Lets UpdateLanguage be queued with BeginInvoke.
        /// </summary>
        private delegate void DelLanguageChanged();

        /// <summary>
        /// The language event may arrive on another thread. In that case the update is posted to
        /// the UI thread with BeginInvoke and runs later, not before this handler returns.
        /// </summary>
        private void LanguageService_LanguageChanged(object sender, string e)
        {
            if(InvokeRequired)
                BeginInvoke(new DelLanguageChanged(UpdateLanguage));
            else
                UpdateLanguage();
        }
        
        /// <summary>
        /// When the language service is disabled, the designer's English captions and type list
        /// remain. The type list is rebuilt from the current strings, while the type text already
        /// in existing cells is left unchanged.
        /// </summary>
        private void UpdateLanguage()
        {
            if(!LanguageService.Enabled)
                return;
            m_CreateButton.Text = LanguageService.GetString("STR_CREATE");
            m_DeleteButton.Text = LanguageService.GetString("STR_TTIP_DELETECUSTFIELD");
            m_IdColumn.Caption = LanguageService.GetString("STR_NUMBER");
            name_Column.Caption = LanguageService.GetString("STR_COLUMN");
            wydz_TypeColumn.Caption = LanguageService.GetString("STR_TYPE");
            wydz_TypeItem.Items.Clear();
            wydz_TypeItem.Items.AddRange(new object[]{
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUP"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CLICK"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_LINK"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_SIMPLEBOOLEAN"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_CHECKBOX"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_TEXT"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_DATETIME"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_BOOLEAN"),
                                            LanguageService.GetString("STR_CUSTOMFIELD_TYPE_PERSONORGROUPLIST")});
            wydz_LengthColumn.Caption = LanguageService.GetString("STR_LENGTH");
            wydz_DefaultColumn.Caption = LanguageService.GetString("STR_DEFAULT");
            m_MetaTypesColumn.Caption = LanguageService.GetString("STR_TABLE_METATYPE");
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer container. It is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SimpleButton m_CreateButton;
        private SimpleButton m_DownButton;
        /// <summary>
        /// Flat grid (ShowRoot is false) whose nodes carry the entities in Tag.
        /// </summary>
        private TreeList m_TreeList;
        private TreeListColumn m_IdColumn;
        private RepositoryItemTextEdit m_NameEditItem;
        private TreeListColumn name_Column;
        /// <summary>
        /// Type picker. DisableTextEditor allows only a value chosen from its list.
        /// </summary>
        private RepositoryItemComboBox wydz_TypeItem;
        private TreeListColumn wydz_TypeColumn;
        /// <summary>
        /// Integer spin editor with mask "d". Its value arrives as a decimal, hence the
        /// (int)(decimal) cast in the cell-changed handler.
        /// </summary>
        private RepositoryItemSpinEdit m_LengthEditItem;
        private TreeListColumn wydz_LengthColumn;
        private SimpleButton m_UpButton;
        private SimpleButton m_DeleteButton;
        private TreeListColumn wydz_DefaultColumn;
        /// <summary>
        /// Button editor for the default-values cell. Its button opens the multi-value dialog.
        /// </summary>
        private RepositoryItemButtonEdit m_MultiValueItem;
        private TreeListColumn m_MetaTypesColumn;
        /// <summary>
        /// Checked combo that is bound to m_MetaTypeConvertTable in LoadMetaTypes.
        /// </summary>
        private RepositoryItemCheckedComboBoxEdit m_TypesEditItem;

        /// <summary>
        /// Builds the buttons and grid. The column order here must match the value arrays passed to
        /// AppendNode. The Id column is never made visible, and the meta-types column starts
        /// visible until LoadMetaTypes decides otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            m_CreateButton = new SimpleButton();
            m_DownButton = new SimpleButton();
            m_TreeList = new TreeList();
            m_IdColumn = new TreeListColumn();
            name_Column = new TreeListColumn();
            m_NameEditItem = new RepositoryItemTextEdit();
            wydz_TypeColumn = new TreeListColumn();
            wydz_TypeItem = new RepositoryItemComboBox();
            wydz_LengthColumn = new TreeListColumn();
            m_LengthEditItem = new RepositoryItemSpinEdit();
            wydz_DefaultColumn = new TreeListColumn();
            m_MultiValueItem = new RepositoryItemButtonEdit();
            m_MetaTypesColumn = new TreeListColumn();
            m_UpButton = new SimpleButton();
            m_DeleteButton = new SimpleButton();
            m_TypesEditItem = new RepositoryItemCheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)m_TreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_NameEditItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wydz_TypeItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_LengthEditItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_MultiValueItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_TypesEditItem).BeginInit();
            SuspendLayout();
            // 
            // m_CreateButton
            // 
            m_CreateButton.BackgroundImage = Properties.Resources.Down;
            m_CreateButton.ButtonStyle = BorderStyles.HotFlat;
            m_CreateButton.Image = Properties.Resources.Add;
            m_CreateButton.ImageLocation = ImageLocation.MiddleLeft;
            m_CreateButton.Location = new Point(16, 16);
            m_CreateButton.Name = "m_CreateButton";
            m_CreateButton.Size = new Size(68, 27);
            m_CreateButton.TabIndex = 24;
            m_CreateButton.Text = "Create";
            // 
            // m_DownButton
            // 
            m_DownButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_DownButton.ButtonStyle = BorderStyles.HotFlat;
            m_DownButton.Image = Properties.Resources.Down;
            m_DownButton.ImageLocation = ImageLocation.MiddleCenter;
            m_DownButton.Location = new Point(510, 16);
            m_DownButton.Name = "m_DownButton";
            m_DownButton.Size = new Size(34, 27);
            m_DownButton.TabIndex = 27;
            // 
            // m_TreeList
            // 
            m_TreeList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_TreeList.Columns.AddRange(new TreeListColumn[] {
                m_IdColumn,
                name_Column,
                wydz_TypeColumn,
                wydz_LengthColumn,
                wydz_DefaultColumn,
                m_MetaTypesColumn});
            m_TreeList.Location = new Point(16, 49);
            m_TreeList.Name = "m_TreeList";
            m_TreeList.OptionsMenu.EnableColumnMenu = false;
            m_TreeList.OptionsMenu.EnableFooterMenu = false;
            m_TreeList.OptionsView.ShowRoot = false;
            m_TreeList.RepositoryItems.AddRange(new RepositoryItem[] {
                m_NameEditItem,
                wydz_TypeItem,
                m_LengthEditItem,
                m_MultiValueItem,
                m_TypesEditItem});
            m_TreeList.Size = new Size(528, 403);
            m_TreeList.TabIndex = 23;
            // 
            // m_IdColumn
            // 
            m_IdColumn.Caption = "Id";
            m_IdColumn.FieldName = "Id";
            m_IdColumn.Name = "m_IdColumn";
            m_IdColumn.OptionsColumn.AllowMove = false;
            m_IdColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            m_IdColumn.OptionsColumn.ShowInCustomizationForm = false;
            m_IdColumn.Width = 200;
            // 
            // name_Column
            // 
            name_Column.Caption = "Name";
            name_Column.ColumnEdit = m_NameEditItem;
            name_Column.FieldName = "Description";
            name_Column.Name = "name_Column";
            name_Column.OptionsColumn.AllowMove = false;
            name_Column.OptionsColumn.AllowMoveToCustomizationForm = false;
            name_Column.OptionsColumn.ShowInCustomizationForm = false;
            name_Column.Visible = true;
            name_Column.VisibleIndex = 0;
            name_Column.Width = 100;
            name_Column.OptionsColumn.AllowSort = false;
            // 
            // m_NameEditItem
            // 
            m_NameEditItem.AutoHeight = false;
            m_NameEditItem.Name = "m_NameEditItem";
            // 
            // wydz_TypeColumn
            // 
            wydz_TypeColumn.Caption = "Type";
            wydz_TypeColumn.ColumnEdit = wydz_TypeItem;
            wydz_TypeColumn.FieldName = "DataType";
            wydz_TypeColumn.Name = "wydz_TypeColumn";
            wydz_TypeColumn.Visible = true;
            wydz_TypeColumn.VisibleIndex = 1;
            wydz_TypeColumn.Width = 50;
            wydz_TypeColumn.OptionsColumn.AllowSort = false;
            // 
            // wydz_TypeItem
            // 
            wydz_TypeItem.AutoHeight = false;
            wydz_TypeItem.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            wydz_TypeItem.Items.AddRange(new object[] {
                "Person or group",
                "Selection",
                "Link",
                "Simple boolean",
                "Check box",
                "Text",
                "Date and time",
                "Boolean",
                "Person or group list"});
            wydz_TypeItem.Name = "wydz_TypeItem";
            wydz_TypeItem.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // wydz_LengthColumn
            // 
            wydz_LengthColumn.Caption = "Length";
            wydz_LengthColumn.ColumnEdit = m_LengthEditItem;
            wydz_LengthColumn.FieldName = "ColumnLength";
            wydz_LengthColumn.Name = "wydz_LengthColumn";
            wydz_LengthColumn.Visible = true;
            wydz_LengthColumn.VisibleIndex = 2;
            wydz_LengthColumn.Width = 25;
            wydz_LengthColumn.OptionsColumn.AllowSort = false;
            // 
            // m_LengthEditItem
            // 
            m_LengthEditItem.AutoHeight = false;
            m_LengthEditItem.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            m_LengthEditItem.IsFloatValue = false;
            m_LengthEditItem.Mask.EditMask = "d";
            m_LengthEditItem.Name = "m_LengthEditItem";
            // 
            // wydz_DefaultColumn
            // 
            wydz_DefaultColumn.Caption = "Default";
            wydz_DefaultColumn.ColumnEdit = m_MultiValueItem;
            wydz_DefaultColumn.FieldName = "DataValues";
            wydz_DefaultColumn.Name = "wydz_DefaultColumn";
            wydz_DefaultColumn.Visible = true;
            wydz_DefaultColumn.VisibleIndex = 3;
            wydz_DefaultColumn.Width = 100;
            wydz_DefaultColumn.OptionsColumn.AllowSort = false;
            // 
            // m_MultiValueItem
            // 
            m_MultiValueItem.AutoHeight = false;
            m_MultiValueItem.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            m_MultiValueItem.Name = "m_MultiValueItem";
            // 
            // m_MetaTypesColumn
            // 
            m_MetaTypesColumn.Caption = "MetaTypes";
            m_MetaTypesColumn.ColumnEdit = m_TypesEditItem;
            m_MetaTypesColumn.FieldName = "MetaTypes";
            m_MetaTypesColumn.Name = "m_MetaTypesColumn";
            m_MetaTypesColumn.Visible = true;
            m_MetaTypesColumn.VisibleIndex = 4;
            m_MetaTypesColumn.OptionsColumn.AllowSort = false;
            // 
            // m_UpButton
            // 
            m_UpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_UpButton.ButtonStyle = BorderStyles.HotFlat;
            m_UpButton.Image = Properties.Resources.Up;
            m_UpButton.ImageLocation = ImageLocation.MiddleCenter;
            m_UpButton.Location = new Point(470, 16);
            m_UpButton.Name = "m_UpButton";
            m_UpButton.Size = new Size(34, 27);
            m_UpButton.TabIndex = 26;
            // 
            // m_DeleteButton
            // 
            m_DeleteButton.ButtonStyle = BorderStyles.HotFlat;
            m_DeleteButton.Image = Properties.Resources.Delete;
            m_DeleteButton.Location = new Point(90, 16);
            m_DeleteButton.Name = "m_DeleteButton";
            m_DeleteButton.Size = new Size(68, 27);
            m_DeleteButton.TabIndex = 25;
            m_DeleteButton.Text = "Delete";
            // 
            // m_TypesEditItem
            // 
            m_TypesEditItem.AutoHeight = false;
            m_TypesEditItem.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            m_TypesEditItem.Name = "m_TypesEditItem";
            // 
            // CtrlCustomFieldUnit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_CreateButton);
            Controls.Add(m_DownButton);
            Controls.Add(m_TreeList);
            Controls.Add(m_UpButton);
            Controls.Add(m_DeleteButton);
            Name = "CtrlCustomFieldUnit";
            Size = new Size(558, 467);
            ((System.ComponentModel.ISupportInitialize)m_TreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_NameEditItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)wydz_TypeItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_LengthEditItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_MultiValueItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_TypesEditItem).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
