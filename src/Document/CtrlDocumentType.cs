/*
 * A preferences page lists the document types read from the server in a one-column tree list,
 * where the user adds, renames and deletes them locally. Three dictionaries track which types were
 * loaded, added or marked for deletion. Edits are only sent to the server when the base class
 * calls SaveChanges. That method validates every name, then updates, inserts and deletes, and
 * finally reloads the list through LoadTypes. A hidden text editor is touched on every edit so
 * that its value changes whenever the page becomes dirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Extensions.Logging;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Main.Preference.Properties;

namespace PELDEBEX.Client.Main.Preference.Document {
    public class CtrlDocumentType : BasePreference {
        /// <summary>
        /// Logger is created for the declaring type, which the reflection call resolves to this
        /// class.
        /// </summary>
        static readonly ILogger _logger = PELDEBEX.Utils.Common.AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        private readonly PELDEBEX.Client.Access.Proxy.IClientImpl _server;
        private IList<PELDEBEX.ServerCluster.Document.DocumentType> _types;
        private DataTable _table;
        /// <summary>
        /// Types read from the server; the bool becomes true once the user edits that row's name.
        /// </summary>
        private Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool> _existing;
        /// <summary>
        /// Loaded types the user has deleted; Delete is called for each of them in SaveChanges.
        /// </summary>
        private Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool> _deleted;
        /// <summary>
        /// Types created on this page and not yet inserted; removing a row before saving drops it
        /// from here, so it is never sent.
        /// </summary>
        private Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool> _added;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblTip;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraTreeList.TreeList m_lstTypes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit;
        private DevExpress.XtraEditors.TextEdit txtHidden;
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType {
            get { return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.DocumentType; }
        }
        /// <summary>
        /// The dictionaries set here are replaced by LoadTypes, which Initialize calls next.
        /// </summary>
        public CtrlDocumentType() {
            InitializeComponent();
            _server = PELDEBEX.Client.Access.Proxy.ServerProvider.Server;
            _existing = new Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool>();
            _deleted = new Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool>();
            _added = new Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool>();
            Initialize();
            RegisterEvents();
        }

        private void Initialize() {
            LoadTypes();
            ApplyLanguage();
        }

        /// <summary>
        /// Rebuilds the list and resets all three tracking dictionaries, so any unsaved edits are
        /// discarded; SaveChanges calls this after writing.
        /// </summary>
        private void LoadTypes() {
            m_lstTypes.ClearNodes();
            _table = new DataTable();
            _table.Columns.Add("Name", typeof(string));
            _existing = new Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool>();
            _added = new Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool>();
            _deleted = new Dictionary<PELDEBEX.ServerCluster.Document.DocumentType, bool>();
            // Sorted by name, so the first appended node is the alphabetically first type.
            _types = _server.DocumentTypeDB.ReadAll().OrderBy(t => t.Name).ToList();
            // Unbound load batches the appends so the tree list refreshes once at EndUnboundLoad.
            m_lstTypes.BeginUnboundLoad();
            TreeListNode firstNode = null;
            foreach (PELDEBEX.ServerCluster.Document.DocumentType type in _types) {
                DataRow row = _table.Rows.Add(new object[] { type.Name });
                // A null parent makes every node top level; the row's single value fills the Name
                // column.
                TreeListNode node = m_lstTypes.AppendNode(row, null);
                // Each node's Tag holds its DocumentType; the edit, delete and save handlers cast
                // it back from here.
                node.Tag = type;
                if (firstNode == null)
                    firstNode = node;
                _existing.Add(type, false);
            }

            m_lstTypes.EndUnboundLoad();
            // Delete is enabled only when there is at least one row to focus.
            if (firstNode != null) {
                m_lstTypes.SetFocusedNode(firstNode);
                btnDelete.Enabled = true;
            }
            else {
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// The language service may raise this event off the UI thread, so the update is marshalled
        /// with BeginInvoke before touching any controls.
        /// </summary>
        private void OnLanguageChanged(object sender, string language) {
            if (InvokeRequired) {
                BeginInvoke(new Action(ApplyLanguage));
                return;
            }

            ApplyLanguage();
        }

        private void ApplyLanguage() {
            this.Text = PELDEBEX.Client.Language.LanguageService.GetString("LaCatTypeDocument");
            lblTip.Text = PELDEBEX.Client.Language.LanguageService.GetString("LaCatTipPrompt");
            btnAdd.Text = PELDEBEX.Client.Language.LanguageService.GetString("LaCatTipAdd");
            btnDelete.Text = PELDEBEX.Client.Language.LanguageService.GetString("LaCatTipDelete");
            colName.Caption = PELDEBEX.Client.Language.LanguageService.GetString("LaCatColName");
        }

        private void RegisterEvents() {
            PELDEBEX.Client.Language.LanguageService.LanguageChanged += OnLanguageChanged;
            m_lstTypes.CellValueChanged += OnCellValueChanged;
            btnAdd.Click += OnAddClick;
            btnDelete.Click += OnDeleteClick;
        }

        /// <summary>
        /// A renamed row is flagged in whichever dictionary holds its type; a type found in neither
        /// is still marked dirty.
        /// </summary>
        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e) {
            PELDEBEX.ServerCluster.Document.DocumentType type = (PELDEBEX.ServerCluster.Document.DocumentType)e.Node.Tag;
            if (_added.ContainsKey(type)) {
                _added[type] = true;
            }
            else if (_existing.ContainsKey(type)) {
                _existing[type] = true;
            }

            MarkChanged();
        }

        /// <summary>
        /// Clearing the text first means its value changes even when it already holds "x".
        /// </summary>
        private void MarkChanged() {
            txtHidden.Text = string.Empty;
            txtHidden.Text = "x";
        }

        private void OnAddClick(object sender, EventArgs e) {
            // Commits any in-place edit in progress before the new node takes focus.
            m_lstTypes.CloseEditor();
            // Temporary Id; SaveChanges replaces it with the value returned by Insert.
            PELDEBEX.ServerCluster.Document.DocumentType newType = new PELDEBEX.ServerCluster.Document.DocumentType { Name = string.Empty, Id = Guid.NewGuid() };
            DataRow row = _table.Rows.Add(new object[] { string.Empty });
            m_lstTypes.BeginUnboundLoad();
            TreeListNode node = m_lstTypes.AppendNode(row, null);
            m_lstTypes.EndUnboundLoad();
            node.Tag = newType;
            _added.Add(newType, true);
            m_lstTypes.SetFocusedNode(node);
            m_lstTypes.Selection.Clear();
            m_lstTypes.SelectNode(node);
            // Opens the in-place editor at once so the user can type the new name.
            m_lstTypes.ShowEditor();
            btnDelete.Enabled = true;
            MarkChanged();
        }

        private void OnDeleteClick(object sender, EventArgs e) {
            // With nothing selected, no confirmation dialog is shown.
            if (m_lstTypes.Selection == null || m_lstTypes.Selection.Count == 0)
                return;
            string message = PELDEBEX.Client.Language.LanguageService.GetString("MsageDocumentConfirmDelete");
            string title = PELDEBEX.Client.Language.LanguageService.GetString("LaTitWarn");
            if (PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(message, title, MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // Loaded types are queued for deletion on the server, and unsaved new ones are simply
            // forgotten.
            foreach (TreeListNode selectedNode in m_lstTypes.Selection) {
                PELDEBEX.ServerCluster.Document.DocumentType type = (PELDEBEX.ServerCluster.Document.DocumentType)selectedNode.Tag;
                if (_existing.ContainsKey(type))
                    _deleted.Add(type, true);
                else if (_added.ContainsKey(type))
                    _added.Remove(type);
                MarkChanged();
            }

            m_lstTypes.DeleteSelectedNodes();
            // Reselecting the focused node leaves a selection for the next Delete click.
            if (m_lstTypes.FocusedNode != null)
                m_lstTypes.SelectNode(m_lstTypes.FocusedNode);
            if (m_lstTypes.Nodes.Count == 0)
                btnDelete.Enabled = false;
        }

        protected override bool SaveChanges() {
            try {
                // Commits text still being typed so the loop reads it from the node.
                m_lstTypes.CloseEditor();
                // Validation covers every row before any server call. Names are copied onto the
                // type objects as each row is checked, so rows checked before a failure already
                // carry their new names.
                foreach (TreeListNode node in m_lstTypes.Nodes) {
                    PELDEBEX.ServerCluster.Document.DocumentType type = (PELDEBEX.ServerCluster.Document.DocumentType)node.Tag;
                    type.Name = node[colName].ToString();
                    if (string.IsNullOrWhiteSpace(type.Name)) {
                        string emptyMessage = PELDEBEX.Client.Language.LanguageService.GetString("MsgCatDocumentErrCatNameEmpty");
                        string emptyTitle = PELDEBEX.Client.Language.LanguageService.GetString("LaTitError");
                        PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(emptyMessage, emptyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    if (IsDuplicateName(node)) {
                        string duplicateMessage = PELDEBEX.Client.Language.LanguageService.GetString("MsgCatDocumentErrCatNameDuplicate");
                        string duplicateTitle = PELDEBEX.Client.Language.LanguageService.GetString("LaTitError");
                        PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(string.Format(duplicateMessage, node[colName]),
                            duplicateTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                // Every loaded type is sent to Update, whether or not its flag was set.
                foreach (PELDEBEX.ServerCluster.Document.DocumentType existingType in _existing.Keys) {
                    _server.DocumentTypeDB.Update(existingType);
                }

                foreach (PELDEBEX.ServerCluster.Document.DocumentType addedType in _added.Keys) {
                    // The Id returned by the server overwrites the Guid assigned in OnAddClick.
                    addedType.Id = _server.DocumentTypeDB.Insert(addedType);
                }

                foreach (PELDEBEX.ServerCluster.Document.DocumentType deletedType in _deleted.Keys) {
                    _server.DocumentTypeDB.Delete(deletedType.Id);
                }
                // Reloading rereads the server state and clears the add, delete and edit tracking.
                LoadTypes();
                return true;
            }
            catch (Exception ex) {
                _logger.LogError(ex, "Could not save document types in database.");
                return false;
            }
        }

        /// <summary>
        /// Compares against every other node using the current culture and ignoring case. For
        /// example, "Invoice" and "invoice" match, so SaveChanges rejects both.
        /// </summary>
        private bool IsDuplicateName(TreeListNode node) {
            string name = node[colName].ToString();
            foreach (TreeListNode other in m_lstTypes.Nodes) {
                if (other != node) {
                    string otherName = other[colName].ToString();
                    if (string.Compare(name, otherName, StringComparison.CurrentCultureIgnoreCase) == 0)
                        return true;
                }
            }

            return false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // LanguageChanged is a static event, so the handler must be removed or the service
                // keeps this control reachable.
                PELDEBEX.Client.Language.LanguageService.LanguageChanged -= OnLanguageChanged;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a multi-select tree list with one editable Name column, Add and Delete
        /// buttons, a tip label, and the invisible txtHidden editor used by MarkChanged.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CtrlDocumentType));
            this.lblTip = new DevExpress.XtraEditors.LabelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.m_lstTypes = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtHidden = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHidden.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // lblTip
            //
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top |
                                                                            System.Windows.Forms.AnchorStyles.Left) |
                                                                           System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTip.Location = new System.Drawing.Point(16, 37);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(491, 13);
            this.lblTip.TabIndex = 21;
            this.lblTip.Text =
                "Del（刪除）： 請在清單上選取要刪除的選項，按「Del」按鍵即可刪除；Add（新增）： 新增之後，請按滑鼠左鍵兩下類別名稱即可修改。";
            //
            // btnDel
            //
            this.btnDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDelete.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.remove_16x16;
            this.btnDelete.Location = new System.Drawing.Point(123, 66);
            this.btnDelete.Name = "btnDel";
            this.btnDelete.Size = new System.Drawing.Size(101, 20);
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "刪除";
            //
            // btnAdd
            //
            this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnAdd.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.add_16x16;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point(16, 66);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(101, 20);
            this.btnAdd.TabIndex = 22;
            this.btnAdd.Text = "新增";
            //
            // m_lstTypes
            //
            this.m_lstTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top |
                                                                              System.Windows.Forms.AnchorStyles.Bottom)
                                                                             | System.Windows.Forms.AnchorStyles.Left)
                                                                            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstTypes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                    this.colName});
            this.m_lstTypes.Location = new System.Drawing.Point(16, 92);
            this.m_lstTypes.Name = "m_lstTypes";
            this.m_lstTypes.OptionsMenu.EnableColumnMenu = false;
            this.m_lstTypes.OptionsMenu.EnableFooterMenu = false;
            this.m_lstTypes.OptionsSelection.MultiSelect = true;
            this.m_lstTypes.OptionsView.ShowRoot = false;
            this.m_lstTypes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                    this.repositoryTextEdit});
            this.m_lstTypes.Size = new System.Drawing.Size(497, 462);
            this.m_lstTypes.TabIndex = 24;
            //
            // treeListColumn1
            //
            this.colName.Caption = "名稱";
            this.colName.ColumnEdit = this.repositoryTextEdit;
            this.colName.FieldName = "Name";
            this.colName.Name = "treeListColumn1";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 316;
            //
            // textEdit1
            //
            this.repositoryTextEdit.AutoHeight = false;
            this.repositoryTextEdit.Name = "textEdit1";
            //
            // txtHidden
            //
            this.txtHidden.Location = new System.Drawing.Point(519, 553);
            this.txtHidden.Name = "txtHidden";
            this.txtHidden.Size = new System.Drawing.Size(14, 20);
            this.txtHidden.TabIndex = 25;
            this.txtHidden.Visible = false;
            //
            // CtrlDocumentType
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtHidden);
            this.Controls.Add(this.m_lstTypes);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblTip);
            this.Name = "AgrD2Ot6F7me3q7s5lZJF";
            this.Controls.SetChildIndex(this.lblTip, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.m_lstTypes, 0);
            this.Controls.SetChildIndex(this.txtHidden, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_lstTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHidden.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
