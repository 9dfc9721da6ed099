/*
 * Shows the project priority records in an editable tree list and lets the user add, delete,
 * rename and re-icon them, saving the changes in one batch. ReLoadData fills the list from
 * ProjectPropertyDB and resets three change-tracking dictionaries. The button and editor handlers
 * record each change in those dictionaries, keyed by the ProjectProperty stored in each node's
 * Tag. SaveChanges validates every name, then sends flagged updates, inserts and deletes to
 * ProjectPropertyDB in that order, and reloads so the tracking starts clean again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Utils.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.Library.FormLibrary;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Microsoft.Extensions.Logging;
namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectPriority : BasePreference
    {
        #region Instance Variables

        static readonly Microsoft.Extensions.Logging.ILogger logger = PELDEBEX.Utils.Common.AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// the <b>RepositoryItemImageComboBox</b> instance.the source of image.
        /// </summary>
        RepositoryItemImageComboBox iconChooser;

        /// <summary>
        /// the <b>IClientImpl</b> instance.
        /// </summary>
        private IClientImpl m_handlerClient;
        /// <summary>
        /// All properties returned by LoadAll, keyed by Id; only those of type Priority are shown
        /// in the list.
        /// </summary>
        private IDictionary<Guid, ProjectProperty> m_lstPriorityProperties;

        /// <summary>
        /// Backing rows for the list nodes; its Name and IconIndex columns match the FieldName of
        /// colName and colIconChooser.
        /// </summary>
        DataTable PriorityDataSet;

        /// <summary>
        /// Properties loaded from the store, each mapped to whether it was edited since the last
        /// load; only entries flagged true are written on save.
        /// </summary>
        private Dictionary<ProjectProperty, Boolean> m_UpdateDic = new Dictionary<ProjectProperty, Boolean>();
        /// <summary>
        /// Loaded properties removed by the user; they stay in m_UpdateDic too.
        /// </summary>
        private Dictionary<ProjectProperty, Boolean> m_DeleteDic = new Dictionary<ProjectProperty, Boolean>();
        /// <summary>
        /// Properties added since the last load; entries are added as true, so each is saved unless
        /// removed again first.
        /// </summary>
        private Dictionary<ProjectProperty, Boolean> m_InsertDic = new Dictionary<ProjectProperty, Boolean>();

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and Destructor
        public CtrlProjectPriority()
        {
            InitializeComponent();
            m_handlerClient = ServerProvider.Server;

            CreateControl();

            InitializeEvent();
        }
        #endregion

        #region Event Handlers
        void InitializeEvent()
        {
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageChanged);
            iconChooser.SelectedValueChanged += new EventHandler(iconChooser_SelectedIndexChanged);
            cbAdd.Click += new EventHandler(cbAdd_Click);
            cbDelete.Click += new EventHandler(cbDelete_Click);
            NameEditor.EditValueChanged += new EventHandler(NameEditor_EditValueChanged);
        }
        /// <summary>
        /// Only a loaded property's flag is raised here; a new one is already flagged true in
        /// m_InsertDic.
        /// </summary>
        void NameEditor_EditValueChanged(Object Sender, EventArgs e)
        {
            if (m_lstPriorities.FocusedNode == null)
            {
                return;
            }

            ProjectProperty hp = (ProjectProperty)m_lstPriorities.FocusedNode.Tag;
            if (m_UpdateDic.ContainsKey(hp))
            {
                m_UpdateDic[hp] = true;
            }
            enableSaveChange();
        }

        /// <summary>
        /// Removes the selected nodes after confirmation, skipping any stored property that
        /// ProjectPropertyDB reports as in use.
        /// </summary>
        void cbDelete_Click(Object Sender, EventArgs e)
        {
            if (m_lstPriorities.Selection == null || m_lstPriorities.Selection.Count == 0)
            {
                return;
            }

            string destitle = LanguageService.GetString(Constants.DELETE_RECORD);
            string title = LanguageService.GetString(Constants.WARNING);
            if (PELDEBEXMessageBox.Show(destitle, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            var deleteNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode chooseNode in m_lstPriorities.Selection)
            {
                ProjectProperty deletePriority = (ProjectProperty)chooseNode.Tag;

                // New rows also carry a fresh Guid from cbAdd_Click, so in practice the store is
                // queried for each selected node.
                if (deletePriority.Id != Guid.Empty && m_handlerClient.ProjectPropertyDB.IsInUse(deletePriority.Id))
                {
                    title = LanguageService.GetString(Constants.ERROR);
                    PELDEBEXMessageBox.Show(String.Format(LanguageService.GetString(Constants.PROJECT_PROPERTY_IN_USE), deletePriority.Name), title, MessageBoxButtons.OK);
                    continue;
                }

                // A stored property is queued for deletion, while an unsaved new one is dropped
                // from the insert set, so nothing about it reaches the store.
                if (m_UpdateDic.ContainsKey(deletePriority))
                {
                    m_DeleteDic.Add(deletePriority, true);
                }
                else if (m_InsertDic.ContainsKey(deletePriority))
                {
                    m_InsertDic.Remove(deletePriority);
                }

                deleteNodes.Add(chooseNode);

                enableSaveChange();
            }
            // Nodes are deleted only after the loop because deleting them while iterating
            // Selection would change the collection being enumerated.
            foreach (var deleteNode in deleteNodes)
            {
                m_lstPriorities.DeleteNode(deleteNode);
            }

            if (m_lstPriorities.Nodes.Count == 0)
            {
                cbDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Closing the editor first commits any edit in progress on the current node before focus
        /// moves to the new one.
        /// </summary>
        void cbAdd_Click(Object Sender, EventArgs e)
        {
            m_lstPriorities.CloseEditor();
            ProjectProperty hp = new ProjectProperty
            {
                Id = Guid.NewGuid(),
                Name = string.Empty,
                IconIndex = 1,
                PropertyType = ProjectPropertyType.Priority
            };

            // The row's IconIndex of 1 matches the new property's IconIndex, so the list and the
            // object start in step.
            DataRow dr = PriorityDataSet.Rows.Add(new object[] { string.Empty, 1 });

            m_lstPriorities.BeginUnboundLoad();
            var node = m_lstPriorities.AppendNode(dr, null);
            m_lstPriorities.EndUnboundLoad();
            // The Tag is what every other handler uses to find the property behind a node.
            node.Tag = hp;
            m_InsertDic.Add(hp, true);

            m_lstPriorities.SetFocusedNode(node);
            m_lstPriorities.ShowEditor();
            cbDelete.Enabled = true;
            enableSaveChange();
        }

        /// <summary>
        /// Reads the value from the active cell editor, so the change applies to the focused node's
        /// property at once.
        /// </summary>
        private void iconChooser_SelectedIndexChanged(Object Sender, EventArgs e)
        {
            if (m_lstPriorities.Selection == null || m_lstPriorities.Selection.Count == 0)
            {
                return;
            }

            DevExpress.XtraEditors.ComboBoxEdit iconEditor = (DevExpress.XtraEditors.ComboBoxEdit)m_lstPriorities.ActiveEditor;
            var value = iconEditor.EditValue.ToString();

            ProjectProperty pp = (ProjectProperty)m_lstPriorities.FocusedNode.Tag;
            // The editor value is the item value set in CreateControl, a number from 1 to
            // ProjectPriorityIconCount, not an image list index.
            pp.IconIndex = Convert.ToInt32(value);
            if (m_InsertDic.ContainsKey(pp))
            {
                m_InsertDic[pp] = true;
            }
            else if (m_UpdateDic.ContainsKey(pp))
            {
                m_UpdateDic[pp] = true;
            }
            enableSaveChange();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the icon drop-down, then loads the data and sets captions; it runs once from the
        /// constructor after the designer controls exist.
        /// </summary>
        private void CreateControl()
        {
            iconChooser = new RepositoryItemImageComboBox();
            iconChooser.SmallImages = ControlIconList.ImageList;
            for (int ndx = 1; ndx <= ControlIconList.ProjectPriorityIconCount; ndx++)
            {
                int imageIndex = ControlIconList.GetPriorityIconIndex(ndx);
                // Each item shows image GetPriorityIconIndex(ndx) but stores ndx as its value; for
                // example, choosing the first item stores 1 whatever its image index is.
                ImageComboBoxItem item = new ImageComboBoxItem(null, ndx, imageIndex);
                iconChooser.Items.Add(item);
            }

            m_lstPriorities.RepositoryItems.Add(iconChooser);
            colIconChooser.ColumnEdit = iconChooser;

            colName.SortOrder = SortOrder.Ascending;

            ReLoadData();
            SetLanguage();
        }

        /// <summary>
        /// Rebuilds the list and the data table from the store and discards all pending change
        /// tracking.
        /// </summary>
        private void ReLoadData()
        {
            m_lstPriorityProperties = m_handlerClient.ProjectPropertyDB.LoadAll();

            m_lstPriorities.ClearNodes();

            PriorityDataSet = new DataTable();
            PriorityDataSet.Columns.Add("Name", typeof(string));
            PriorityDataSet.Columns.Add("IconIndex", typeof(int));

            m_UpdateDic = new Dictionary<ProjectProperty, Boolean>();
            m_InsertDic = new Dictionary<ProjectProperty, Boolean>();
            m_DeleteDic = new Dictionary<ProjectProperty, Boolean>();
            // Begin/EndUnboundLoad wrap the appends so the list is updated once rather than per
            // node.
            m_lstPriorities.BeginUnboundLoad();
            foreach (var item in m_lstPriorityProperties.Values)
            {
                if (item.PropertyType == ProjectPropertyType.Priority)
                {
                    var dr = PriorityDataSet.Rows.Add(new object[] { item.Name, item.IconIndex });
                    m_lstPriorities.AppendNode(dr, null).Tag = item;

                    // Loaded items start unflagged, so saving without edits writes nothing for
                    // them.
                    m_UpdateDic.Add(item, false);
                }
            }

            m_lstPriorities.EndUnboundLoad();
        }

        /// <summary>
        /// Clearing the text first makes each call a real change of the hidden control's text, even
        /// when it already holds the status value.
        /// </summary>
        private void enableSaveChange()
        {
            dummy.Text = "";
            dummy.Text = LocalFlags.STATUS_UPDATED;
        }

        /// <summary>
        /// The event may arrive on another thread; BeginInvoke moves the caption update onto the
        /// control's UI thread.
        /// </summary>
        private void LanguageChanged(Object Sender, String StringID)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new System.Action(SetLanguage));
                return;
            }
            SetLanguage();
        }

        private void SetLanguage()
        {
            lblName.Text = String.Format(LanguageService.GetString(Constants.PROJECT_PRIORITY_DESCRIPTION), EntityName.Project, EntityName.ProjectPlural);
            cbAdd.Text = LanguageService.GetString(Constants.ADD_NEW);
            cbDelete.Text = LanguageService.GetString(Constants.DELETE);
            colName.Caption = LanguageService.GetString(Constants.NAME);
            colIconChooser.Caption = LanguageService.GetString(Constants.ICON);
        }


        /// <summary>
        /// Any exception from validation or the store is logged and reported as a failed save
        /// instead of propagating.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                return UpdateRecord();
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Error saving item changes");
                return false;
            }
        }


        /// <summary>
        /// Validation runs over every node before any store call, so an empty or duplicate name
        /// stops the save with nothing written.
        /// </summary>
        private bool UpdateRecord()
        {
            m_lstPriorities.CloseEditor();

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in m_lstPriorities.Nodes)
            {
                ProjectProperty hp = (ProjectProperty)node.Tag;

                // Names are copied from the cells into the property objects here, which is why
                // name edits need no per-edit copy.
                hp.Name = node[colName].ToString();
                if (hp.Name == string.Empty)
                {
                    PELDEBEXMessageBox.Show(LanguageService.GetString(Constants.NAME_CANNOT_BE_NULL), LanguageService.GetString(Constants.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }

                // Can't have the node with same name.
                if (CheckSameName(m_lstPriorities, colName, node))
                {
                    PELDEBEXMessageBox.Show(String.Format(LanguageService.GetString(Constants.SAME_NAME), node[colName]), LanguageService.GetString(Constants.WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // Store calls run updates, then inserts, then deletes; a call that throws leaves
            // earlier calls done and the tracking untouched, since ReLoadData is not reached.
            foreach (KeyValuePair<ProjectProperty, Boolean> pair in m_UpdateDic)
            {
                if (pair.Value)
                {
                    m_handlerClient.ProjectPropertyDB.Update(pair.Key);
                }
            }

            foreach (KeyValuePair<ProjectProperty, Boolean> pair in m_InsertDic)
            {
                if (pair.Value)
                {
                    m_handlerClient.ProjectPropertyDB.Save(pair.Key);
                }
            }
            foreach (KeyValuePair<ProjectProperty, Boolean> pair in m_DeleteDic)
            {
                if (pair.Value)
                {
                    m_handlerClient.ProjectPropertyDB.Delete(pair.Key.Id);
                }
            }

            ReLoadData();
            return true;
        }

        /// <summary>
        /// Compares exactly and case-sensitively, so "High" and "high" count as different, while
        /// two nodes both named "High" make the first one checked fail.
        /// </summary>
        private Boolean CheckSameName(TreeList lst, TreeListColumn col, DevExpress.XtraTreeList.Nodes.TreeListNode item)
        {
            string name = item[col].ToString();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode it in lst.Nodes)
            {
                if (it != item)
                {
                    if (it[col].ToString() == name)
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooking from the static LanguageService event lets the disposed control be
                // released; a new delegate with the same target and method removes the original
                // subscription.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

            base.Dispose(disposing);
        }
        #endregion

        #region Override
        /// <summary>
        /// Designer layout; MultiSelect on the list allows several priorities to be deleted at
        /// once, and dummy is kept hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlProjectPriority));
            lblName = new DevExpress.XtraEditors.LabelControl();
            cbDelete = new DevExpress.XtraEditors.SimpleButton();
            cbAdd = new DevExpress.XtraEditors.SimpleButton();
            m_lstPriorities = new DevExpress.XtraTreeList.TreeList();
            colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            NameEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colIconChooser = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            dummy = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_lstPriorities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(NameEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dummy.Properties)).BeginInit();
            SuspendLayout();
            // 
            // m_lblTitle
            // 
            m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            // 
            // lblName
            // 
            lblName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblName.Location = new System.Drawing.Point(16, 36);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(495, 26);
            lblName.TabIndex = 20;
            lblName.Text = "This function configures the {0} priorities for use throughout {1}.";
            // 
            // cbDelete
            // 
            cbDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            cbDelete.Image = Properties.Resources.remove_16x16;
            cbDelete.Location = new System.Drawing.Point(123, 77);
            cbDelete.Name = "cbDelete";
            cbDelete.Size = new System.Drawing.Size(101, 20);
            cbDelete.TabIndex = 21;
            cbDelete.Text = "Delete";
            // 
            // cbAdd
            // 
            cbAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            cbAdd.Image = Properties.Resources.add_16x16;
            cbAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            cbAdd.Location = new System.Drawing.Point(16, 77);
            cbAdd.Name = "cbAdd";
            cbAdd.Size = new System.Drawing.Size(101, 20);
            cbAdd.TabIndex = 20;
            cbAdd.Text = "Add New";
            // 
            // m_lstPriorities
            // 
            m_lstPriorities.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_lstPriorities.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colName, colIconChooser });
            m_lstPriorities.Location = new System.Drawing.Point(16, 103);
            m_lstPriorities.Name = "m_lstPriorities";
            m_lstPriorities.OptionsMenu.EnableColumnMenu = false;
            m_lstPriorities.OptionsMenu.EnableFooterMenu = false;
            m_lstPriorities.OptionsSelection.MultiSelect = true;
            m_lstPriorities.OptionsView.ShowRoot = false;
            m_lstPriorities.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { NameEditor });
            m_lstPriorities.Size = new System.Drawing.Size(495, 490);
            m_lstPriorities.TabIndex = 19;
            // 
            // colName
            // 
            colName.Caption = "Name";
            colName.ColumnEdit = NameEditor;
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.OptionsColumn.AllowMove = false;
            colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            colName.OptionsColumn.ShowInCustomizationForm = false;
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Width = 316;
            // 
            // NameEditor
            // 
            NameEditor.AutoHeight = false;
            NameEditor.Name = "NameEditor";
            // 
            // colIconChooser
            // 
            colIconChooser.Caption = "Icon";
            colIconChooser.FieldName = "IconIndex";
            colIconChooser.Name = "colIconChooser";
            colIconChooser.Visible = true;
            colIconChooser.VisibleIndex = 1;
            colIconChooser.Width = 133;
            // 
            // dummy
            // 
            dummy.Location = new System.Drawing.Point(568, 504);
            dummy.Name = "dummy";
            dummy.Size = new System.Drawing.Size(14, 20);
            dummy.TabIndex = 23;
            dummy.Visible = false;
            // 
            // CtrlProjectPriority
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cbDelete);
            Controls.Add(cbAdd);
            Controls.Add(dummy);
            Controls.Add(m_lstPriorities);
            Controls.Add(lblName);
            Name = "CtrlProjectPriority";
            Controls.SetChildIndex(m_lblTitle, 0);
            Controls.SetChildIndex(m_pnlTitleLine, 0);
            Controls.SetChildIndex(m_picTitle, 0);
            Controls.SetChildIndex(lblName, 0);
            Controls.SetChildIndex(m_lstPriorities, 0);
            Controls.SetChildIndex(dummy, 0);
            Controls.SetChildIndex(cbAdd, 0);
            Controls.SetChildIndex(cbDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_lstPriorities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(NameEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dummy.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit dummy;
        private DevExpress.XtraEditors.SimpleButton cbDelete;
        private DevExpress.XtraEditors.SimpleButton cbAdd;
        /// <summary>
        /// Each node's Tag holds the ProjectProperty that the node's row edits.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList m_lstPriorities;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit NameEditor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIconChooser;
        #endregion
    }
}
