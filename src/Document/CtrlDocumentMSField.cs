/*
 * A preferences page for a list of Word field names: it loads them from the server, lets the user
 * add, rename and remove them in a tree list, and writes the changes back on save. InitContent
 * fills an unbound tree list with one node per field and stores the field object in the node's
 * Tag. It also resets three dictionaries that record which fields were loaded, added or marked for
 * deletion. The cell-edit, Add and Remove handlers update those dictionaries and call
 * SetEditStatus. SaveChanges checks every name, then updates, inserts and deletes through the
 * proxy, and reloads the list.
 */
namespace PELDEBEX.Client.Main.Preference.Document
{
    #region References

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    using Microsoft.Extensions.Logging;

    using PELDEBEX.Client.Access.Proxy;
    using PELDEBEX.Client.Framework.Preference.Types;
    using PELDEBEX.Client.Language;
    using PELDEBEX.Library.FormLibrary;
    using PELDEBEX.ServerCluster.Common;
    using PELDEBEX.Utils.Common;

    #endregion

    public partial class CtrlDocumentMSField : BasePreference
    {

        #region Properties

        /// <summary>
        /// One logger shared by all instances, used only by SaveChanges when a save throws.
        /// </summary>
        private static readonly ILogger m_oLogger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public override PreferenceType PreferenceType => PreferenceType.DocumentMSField;

        private readonly IClientImpl m_oProxy;

        private IList<MSWordField> m_lstFieldInformation;
        private DataTable m_tblFieldList;

        /// <summary>
        /// Added since the last load; these entries are inserted on save, and only the keys are
        /// read there.
        /// </summary>
        private Dictionary<MSWordField, bool> m_dictNewItem;
        /// <summary>
        /// Loaded fields the user removed; their Id is passed to Delete on save.
        /// </summary>
        private Dictionary<MSWordField, bool> m_dictDeleteItem;
        /// <summary>
        /// Holds every loaded field; its value turns true once the field's cell is edited, but
        /// SaveChanges updates every key either way.
        /// </summary>
        private Dictionary<MSWordField, bool> m_dictModifiedItem;

        private LabelControl lblInstructions;
        private SimpleButton btnRemove;
        private SimpleButton btnAdd;
        private TreeList m_lstTypes;
        private TreeListColumn clmTypeName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit gridEditName;
        private TextEdit hiddenTextEdit;
        #endregion

        #region Constructors

        public CtrlDocumentMSField()
        {
            // The proxy is assigned before InitComponent runs, because InitContent loads the list
            // through it right away.
            m_oProxy = ServerProvider.Server;

            // InitializeComponent must come first, since InitContent and InitializeLanguage use
            // the controls it creates.
            InitializeComponent();
            InitComponent();
            InitializeLanguageEvent();
        }

        #endregion 

        #region Common methods

        private void InitComponent()
        {
            InitContent();
            InitializeLanguage();
        }

        #endregion

        #region Content methods

        private void InitContent()
        {
            m_lstTypes.ClearNodes();
            // The table and dictionaries are rebuilt on every call, so a reload after a save
            // starts with empty new and delete sets.
            m_tblFieldList = new DataTable();
            m_tblFieldList.Columns.Add(MSWordField.NAME_FIELD, typeof(string));

            m_dictModifiedItem = new Dictionary<MSWordField, bool>();
            m_dictNewItem = new Dictionary<MSWordField, bool>();
            m_dictDeleteItem = new Dictionary<MSWordField, bool>();

            // Fields are sorted by name before display, so the first node is the alphabetically
            // first field.
            m_lstFieldInformation = m_oProxy.MSWordFieldDB.LoadAll().OrderBy(x => x.FieldName).ToList();

            m_lstTypes.BeginUnboundLoad();
            TreeListNode oFirstNode = null;
            foreach (MSWordField oField in m_lstFieldInformation)
            {
                DataRow oNode = m_tblFieldList.Rows.Add(new object[] { oField.FieldName });
                TreeListNode oTreeNode = m_lstTypes.AppendNode(oNode, null);
                // The Tag holds the same MSWordField instance that is used as the dictionary key,
                // so later lookups through node.Tag find its entry.
                oTreeNode.Tag = oField;
                if (oFirstNode == null)
                {
                    oFirstNode = oTreeNode;
                }

                m_dictModifiedItem.Add(oField, false);

            }
            m_lstTypes.EndUnboundLoad();

            // Remove is enabled only when at least one node exists; with an empty list no node is
            // focused.
            if (oFirstNode != null)
            {
                m_lstTypes.SetFocusedNode(oFirstNode);
                btnRemove.Enabled = true;
            }
            else
            {
                btnRemove.Enabled = false;
            }


        }

        private void FormLanguage_LanguageChanged(object sender, string culture)
        {
            // The event may be raised off the UI thread, so the update is queued to the control's
            // own thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(InitializeLanguage));
            }
            else
            {
                InitializeLanguage();
            }
        }


        #endregion

        #region Event Handlers

        private void InitializeLanguage()
        {
            Text = LanguageService.GetString("Ctrl_PreferenceMSFieldList");


            lblInstructions.Text = LanguageService.GetString("DocumentFieldmessage");
            btnAdd.Text = LanguageService.GetString("Add");
            btnRemove.Text = LanguageService.GetString("Remove");
            clmTypeName.Caption = LanguageService.GetString("Document_Name");
        }

        private void InitializeLanguageEvent()
        {
            LanguageService.LanguageChanged += FormLanguage_LanguageChanged;
            m_lstTypes.CellValueChanged += m_lstTypes_CellValueChanged;
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;

        }

        private void m_lstTypes_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            MSWordField oFieldName = (MSWordField)e.Node.Tag;
            // A new field is checked first, so an edited new field stays in the insert set rather
            // than being treated as an existing one.
            if (m_dictNewItem.ContainsKey(oFieldName))
            {
                m_dictNewItem[oFieldName] = true;
            }
            else if (m_dictModifiedItem.ContainsKey(oFieldName))
            {
                m_dictModifiedItem[oFieldName] = true;
            }
            SetEditStatus();
        }

        private void SetEditStatus()
        {
            // Clearing the text first means the value really changes on every call, even when it
            // already reads "Change".
            hiddenTextEdit.Text = string.Empty;
            hiddenTextEdit.Text = "Change";
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Any open cell edit is committed before the new node changes focus.
            m_lstTypes.CloseEditor();

            // The new field has no Id yet; SaveChanges sets it from the value Insert returns.
            MSWordField oFieldName = new MSWordField() { FieldName = string.Empty };
            DataRow oNode = m_tblFieldList.Rows.Add(new object[] { string.Empty });

            m_lstTypes.BeginUnboundLoad();
            TreeListNode oTreeNode = m_lstTypes.AppendNode(oNode, null);
            m_lstTypes.EndUnboundLoad();

            oTreeNode.Tag = oFieldName;
            m_dictNewItem.Add(oFieldName, true);

            m_lstTypes.SetFocusedNode(oTreeNode);
            // The editor opens on the empty cell so the user can type the name straight away.
            m_lstTypes.ShowEditor();
            btnRemove.Enabled = true;
            SetEditStatus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected, the method returns before showing the confirmation prompt.
            if (m_lstTypes.Selection == null || m_lstTypes.Selection.Count == 0)
            {
                return;
            }
            string strMessage = LanguageService.GetString("Document_Message");
            string strTitle = LanguageService.GetString("Confirm");

            DialogResult oDialogResult = PELDEBEXMessageBox.Show(strMessage, strTitle,
               MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (oDialogResult != DialogResult.Yes)
            {
                return;
            }

            foreach (TreeListNode node in m_lstTypes.Selection)
            {
                MSWordField oFieldName = (MSWordField)node.Tag;
                // A loaded field is queued for deletion. A field that was added and never saved is
                // dropped from the insert set, so it never reaches the server.
                if (m_dictModifiedItem.ContainsKey(oFieldName))
                {
                    m_dictDeleteItem.Add(oFieldName, true);

                }
                else if (m_dictNewItem.ContainsKey(oFieldName))
                {
                    m_dictNewItem.Remove(oFieldName);
                }

                SetEditStatus();
            }
            // The nodes are removed only after each one's Tag has been recorded in the
            // dictionaries.
            m_lstTypes.DeleteSelectedNodes();

            if (m_lstTypes.Nodes.Count == 0)
            {
                btnRemove.Enabled = false;
            }
        }

        protected override bool SaveChanges()
        {
            try
            {
                // The open editor is closed so that the cell values read below include the latest
                // typing.
                m_lstTypes.CloseEditor();
                foreach (TreeListNode oNode in m_lstTypes.Nodes)
                {
                    MSWordField oFieldItem = (MSWordField)oNode.Tag;
                    // The trimmed cell text is written back to the field object before checking.
                    // For example, "  Date " is saved as "Date".
                    oFieldItem.FieldName = oNode[clmTypeName].ToString().Trim();

                    if (string.IsNullOrWhiteSpace(oFieldItem.FieldName))
                    {
                        PELDEBEXMessageBox.Show(LanguageService.GetString("Document_CodeEmpty"),
                         LanguageService.GetString("Warning"),
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // The check compares the cell text against every other node, ignoring case in
                    // the current culture, so "Date" and "DATE" conflict and the save stops.
                    if (IsDuplicated(oNode))
                    {

                        PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString("Document_Duplicated"), oNode[clmTypeName]),
                        LanguageService.GetString("Warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }


                // The writes run in this order: updates, then inserts, then deletes, each as a
                // separate call to the proxy.
                foreach (MSWordField item in m_dictModifiedItem.Keys)
                {
                    m_oProxy.MSWordFieldDB.Update(item);
                }

                foreach (MSWordField item in m_dictNewItem.Keys)
                {
                    item.Id = m_oProxy.MSWordFieldDB.Insert(item);
                }

                foreach (MSWordField item in m_dictDeleteItem.Keys)
                {
                    m_oProxy.MSWordFieldDB.Delete(item.Id);
                }

                // The list is reloaded from the server so that nodes, Ids and dictionaries match
                // what was saved.
                InitContent();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as a failed save; writes that finished
                // before it are not rolled back.
                m_oLogger.LogError(ex, null);
                return false;
            }
        }

        /// <summary>
        /// Scans all nodes and skips the given node by reference, so validating n nodes costs about
        /// n squared comparisons.
        /// </summary>
        private bool IsDuplicated(TreeListNode p_oNode)
        {

            string strName = p_oNode[clmTypeName].ToString();

            foreach (TreeListNode oNode in m_lstTypes.Nodes)
            {
                if (oNode == p_oNode)
                {
                    continue;
                }
                string strTempName = oNode[clmTypeName].ToString();

                if (string.Compare(strName, strTempName, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is unhooked so that later language changes do not call
                // InitializeLanguage on a disposed control.
                LanguageService.LanguageChanged -= FormLanguage_LanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
