/*
 * A preference page that lets the user view, add, edit and remove project statuses in an editable
 * list, then write the changes back to the server. ShowData loads every project property from the
 * server and shows only those whose type is Status, one node per entity, with the entity kept in
 * the node's Tag. Edits and button clicks do not call the server; instead they mark entities in
 * three tracking dictionaries (update, insert, delete). SaveChanges validates every row, then
 * sends updates, inserts and deletes in that order and reloads the list. The constructor's call
 * order matters, because later steps use controls and editors that earlier steps create.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;


using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Entity;
using System.Windows.Forms.VisualStyles;


namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectStatus : BasePreference
    {
        private static readonly Microsoft.Extensions.Logging.ILogger _logger
        = PELDEBEX.Utils.Common.AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        #region Variables

        private RepositoryItemImageComboBox m_repImageList = null;
        private readonly IClientImpl m_Server;
        /// <summary>
        /// Filled by ShowData with every property from the server, statuses and other types alike;
        /// it is replaced on each reload.
        /// </summary>
        private IDictionary<Guid, ProjectProperty> m_dicStatuses = null;//all status of now
        /// <summary>
        /// Backing rows for the list nodes, with columns named to match the FieldName of clmStatus,
        /// clmImageList and clmComplete.
        /// </summary>
        private DataTable m_dtShowData = null;//data to show
        /// <summary>
        /// Holds every status loaded from the server, with the flag starting false; a true flag
        /// means SaveChange sends an Update for it.
        /// </summary>
        private Dictionary<ProjectProperty, bool>    m_dicSaveStatuses   = null;//status may update
        /// <summary>
        /// Holds loaded statuses the user removed; SaveChange deletes those flagged true by Id.
        /// </summary>
        private Dictionary<ProjectProperty, bool>    m_dicDeleteStatuses = null;//status may delete
        /// <summary>
        /// Holds statuses created on this page and not yet on the server; SaveChange saves those
        /// flagged true. A new status removed before saving is dropped from here, so it is never
        /// sent.
        /// </summary>
        private Dictionary<ProjectProperty, bool>    m_dicInsertStatuses = null;//status may insert
        #endregion Variables

        #region Constructor

        public CtrlProjectStatus()
        {
            m_Server = ServerProvider.Server;
            m_dicSaveStatuses = new Dictionary<ProjectProperty, bool>();
            m_dicDeleteStatuses = new Dictionary<ProjectProperty, bool>();
            m_dicInsertStatuses = new Dictionary<ProjectProperty, bool>();
            // InitializeComponent must come first, since InitValue uses the list and its columns.
            // InitEvent must come after InitValue, because InitValue creates m_repImageList, whose
            // event InitEvent subscribes to.
            InitializeComponent();
            InitValue();
            InitEvent();
        }

        #endregion Constructor

        #region init

        /// <summary>
        /// Hook up events
        /// </summary>
        private void InitEvent()
        {
            LanguageService.LanguageChanged += this.LanguageService_LanguageChanged;
            m_repImageList.SelectedValueChanged += m_repImageList_SelectedValueChanged;
            m_btnNew.Click += m_btnNew_Click;
            m_btnRemove.Click += m_btnRemove_Click;
            clmStatus.ColumnEdit.EditValueChanged += clmStatus_EditValueChanged;
            clmComplete.ColumnEdit.EditValueChanged += clmComplete_EditValueChanged;
        }

        /// <summary>
        /// Prepare the icon editor and load the statuses
        /// </summary>
        private void InitValue()
        {
            // Combo items get values 1 to ProjectStatusIconCount, and each item shows the image
            // GetStatusIconIndex maps that value to. With a count of 3, the items hold values 1, 2
            // and 3.
            m_repImageList = new RepositoryItemImageComboBox { SmallImages = ControlIconList.ImageList };
            int iconCount = ControlIconList.ProjectStatusIconCount;
            for (int i = 1; i <= iconCount; i++)
            {
                int imageIndex = ControlIconList.GetStatusIconIndex(i);
                ImageComboBoxItem item = new ImageComboBoxItem(null, i, imageIndex);
                m_repImageList.Items.Add(item);
            }
            // Registering the editor with the list's repository comes before it is used as the
            // icon column's editor.
            m_lstStatuses.RepositoryItems.Add(m_repImageList);
            clmImageList.ColumnEdit = m_repImageList;
            clmStatus.SortOrder = SortOrder.Ascending;
            ShowData();
            RefreshLanguage();
        }

        /// <summary>
        /// Load all project statuses into the list
        /// </summary>
        private void ShowData()
        {
            // Reloading also resets all three tracking dictionaries below, so after a save or at
            // startup no change is pending.
            m_dicStatuses = m_Server.ProjectPropertyDB.LoadAll();
            m_lstStatuses.ClearNodes();
            m_dtShowData = new DataTable();
            m_dtShowData.Columns.Add("Status", typeof(string));
            m_dtShowData.Columns.Add("ImageIndex", typeof(int));
            m_dtShowData.Columns.Add("Complete", typeof(int));
            m_dicSaveStatuses = new Dictionary<ProjectProperty, bool>();
            m_dicInsertStatuses = new Dictionary<ProjectProperty, bool>();
            m_dicDeleteStatuses = new Dictionary<ProjectProperty, bool>();
            // BeginUnboundLoad and EndUnboundLoad bracket the node additions so the list takes
            // them in as a single batch.
            m_lstStatuses.BeginUnboundLoad();
            foreach (ProjectProperty pp in m_dicStatuses.Values)
            {
                if (pp.PropertyType == ProjectPropertyType.Status)
                {
                    DataRow row = m_dtShowData.Rows.Add(new object[] { pp.Name, pp.IconIndex, pp.Complete });
                    // The DataRow supplies the cell values, while the Tag keeps the entity itself,
                    // which the event handlers and SaveChange read back.
                    m_lstStatuses.AppendNode(row, null).Tag = pp;
                    m_dicSaveStatuses.Add(pp, false);
                }
            }
            m_lstStatuses.EndUnboundLoad();
        }

        /// <summary>
        /// Mark the page as changed
        /// </summary>
        private void SetModified()
        {
            // Clearing the text first makes txtTemp's text change on every call, even when it
            // already reads "changed".
            txtTemp.Text = "";
            txtTemp.Text = "changed";
        }

        /// <summary>
        /// Set the texts of the current language
        /// </summary>
        private void RefreshLanguage()
        {
            m_lblSelect.Text = string.Format(LanguageService.GetString(LanguageItem.LBL_SELECT_PROJECTSTATUS), EntityName.Project, EntityName.ProjectPlural);
            m_btnNew.Text = LanguageService.GetString(LanguageItem.BTN_NEW);
            m_btnRemove.Text = LanguageService.GetString(LanguageItem.BTN_REMOVE);
            clmStatus.Caption = LanguageService.GetString(LanguageItem.CLM_STATUS);
            clmImageList.Caption = LanguageService.GetString(LanguageItem.CLM_ICON);
            clmComplete.Caption = LanguageService.GetString(LanguageItem.CLM_COMPLETE);
        }

        #endregion init

        #region events

        private void LanguageService_LanguageChanged(object sender, string language)
        {
            // The language event may arrive off the UI thread, so the refresh is marshalled onto
            // it with BeginInvoke.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RefreshLanguage));
                return;
            }
            RefreshLanguage();
        }

        private void clmComplete_EditValueChanged(object sender, EventArgs e)
        {
            // The edited cell belongs to the focused row, so that status is flagged for update.
            if (m_lstStatuses.FocusedNode == null)
            {
                return;
            }
            // Only loaded statuses are in the update dictionary; new ones are already flagged in
            // the insert dictionary, so they need no flag here.
            ProjectProperty pp = (ProjectProperty)m_lstStatuses.FocusedNode.Tag;
            if (m_dicSaveStatuses.ContainsKey(pp))
            {
                m_dicSaveStatuses[pp] = true;
            }
            SetModified();
        }

        private void clmStatus_EditValueChanged(object sender, EventArgs e)
        {
            if (m_lstStatuses.FocusedNode == null)
            {
                return;
            }
            ProjectProperty pp = (ProjectProperty)m_lstStatuses.FocusedNode.Tag;
            if (m_dicSaveStatuses.ContainsKey(pp))
            {
                m_dicSaveStatuses[pp] = true;
            }
            SetModified();
        }

        private void m_btnRemove_Click(object sender, EventArgs e)
        {
            // One confirmation covers the whole multi-selection.
            if (m_lstStatuses.Selection == null || m_lstStatuses.Selection.Count == 0)
            {
                return;
            }
            string message = LanguageService.GetString(LanguageItem.MSG_CONFIRM_DELETE);
            string caption = LanguageService.GetString(LanguageItem.CAPTION_CONFIRM);
            if (PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            List<TreeListNode> removeNodes = new List<TreeListNode>();
            foreach (TreeListNode node in m_lstStatuses.Selection)
            {
                ProjectProperty pp = (ProjectProperty)node.Tag;
                // A status the server reports as in use is kept, and a notice names it. The check
                // is skipped for an empty Id.
                if (pp.Id != Guid.Empty && m_Server.ProjectPropertyDB.IsInUse(pp.Id))
                {
                    caption = LanguageService.GetString(LanguageItem.CAPTION_NOTICE);
                    PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LanguageItem.MSG_STATUS_INUSE), pp.Name), caption, MessageBoxButtons.OK);
                }
                else
                {
                    // A status loaded from the server is queued for deletion. A status created on
                    // this page is only dropped from the insert dictionary, since the server never
                    // had it.
                    if (m_dicSaveStatuses.ContainsKey(pp))
                    {
                        m_dicDeleteStatuses.Add(pp, true);
                    }
                    else if (m_dicInsertStatuses.ContainsKey(pp))
                    {
                        m_dicInsertStatuses.Remove(pp);
                    }
                    removeNodes.Add(node);
                    SetModified();
                }
            }
            // Nodes are collected first and deleted after the loop, so the selection being
            // enumerated does not change while it is walked.
            foreach (TreeListNode node in removeNodes)
            {
                m_lstStatuses.DeleteNode(node);
            }
            if (m_lstStatuses.Nodes.Count == 0)
            {
                m_btnRemove.Enabled = false;
            }
        }

        private void m_btnNew_Click(object sender, EventArgs e)
        {
            // Closing the editor first commits any cell edit in progress before the new row is
            // added.
            m_lstStatuses.CloseEditor();
            ProjectProperty pp = new ProjectProperty();
            pp.Id = Guid.NewGuid();
            pp.Name = string.Empty;
            // Icon value 1 matches the first item of the icon combo, and the new row starts with
            // an empty name and 0 for Complete.
            pp.IconIndex = 1;
            pp.PropertyType = ProjectPropertyType.Status;
            DataRow row = m_dtShowData.Rows.Add(new object[] { string.Empty, 1, 0 });
            m_lstStatuses.BeginUnboundLoad();
            TreeListNode node = m_lstStatuses.AppendNode(row, null);
            m_lstStatuses.EndUnboundLoad();
            // The Tag is set after the node is appended; every handler casts it to
            // ProjectProperty.
            node.Tag = pp;
            m_dicInsertStatuses.Add(pp, true);
            m_lstStatuses.SetFocusedNode(node);
            // Focusing the new node and opening its editor lets the user type the name at once.
            m_lstStatuses.ShowEditor();
            m_btnRemove.Enabled = true;
            SetModified();
        }

        private void m_repImageList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_lstStatuses.Selection == null || m_lstStatuses.Selection.Count == 0)
            {
                return;
            }
            // The icon value is read from the active editor and written straight to the entity.
            // Name and Complete, by contrast, are copied from the cells only in SaveChange.
            string value = ((ComboBoxEdit)m_lstStatuses.ActiveEditor).EditValue.ToString();
            ProjectProperty pp = (ProjectProperty)m_lstStatuses.FocusedNode.Tag;
            pp.IconIndex = Convert.ToInt32(value);
            if (m_dicInsertStatuses.ContainsKey(pp))
            {
                m_dicInsertStatuses[pp] = true;
            }
            else if (m_dicSaveStatuses.ContainsKey(pp))
            {
                m_dicSaveStatuses[pp] = true;
            }
            SetModified();
        }

        #endregion events

        #region virtual method
        /// <summary>
        /// Save changes
        /// </summary>
        protected override  bool SaveChanges()
        {
            // Any exception while saving is logged and reported as a failed save (false) rather
            // than thrown to the caller.
            try
            {
                return SaveChange();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "CtrlProjectStatus.SaveChanges");
                return false;
            }
        }
        /// <summary>
        /// Save Change
        /// </summary>
        /// <returns></returns>
        private bool SaveChange()
        {
            // Committing the open editor first makes the cell values read below current.
            m_lstStatuses.CloseEditor();

            foreach (TreeListNode node in m_lstStatuses.Nodes)
            {
                ProjectProperty pp = (ProjectProperty)node.Tag;

                pp.Name = node[clmStatus].ToString();
                // Complete comes from the spin editor, which uses integer mask n0 and a maximum of
                // 100, so it parses as an int.
                pp.Complete = int.Parse(node[clmComplete].ToString());

                // Validation runs for every node before any server call, so an empty or duplicate
                // name stops the whole save with nothing sent. Names and Complete values already
                // copied into entities stay changed in memory.
                if (pp.Name == String.Empty)
                {
                    PELDEBEXMessageBox.Show(LanguageService.GetString(LanguageItem.MSG_NOCONTENT),
                        LanguageService.GetString(LanguageItem.CAPTION_WARNING),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (HaveItemRepeat(m_lstStatuses, clmStatus, node))
                {
                    PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LanguageItem.MSG_DUPLICATE),node[clmStatus]),
                        LanguageService.GetString(LanguageItem.CAPTION_ERROR),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // Only entries flagged true are sent. Updates go first, then inserts, then deletes.
            foreach (KeyValuePair<ProjectProperty, bool> pp in m_dicSaveStatuses)
            {
                if (pp.Value) m_Server.ProjectPropertyDB.Update(pp.Key);
            }
            foreach (KeyValuePair<ProjectProperty, bool> pp in m_dicInsertStatuses)
            {
                if (pp.Value) m_Server.ProjectPropertyDB.Save(pp.Key);
            }
            foreach (KeyValuePair<ProjectProperty, bool> pp in m_dicDeleteStatuses)
            {
                if (pp.Value) m_Server.ProjectPropertyDB.Delete(pp.Key.Id);
            }

            // Reloading replaces every entity and resets the tracking, so edits are no longer
            // pending after a successful save.
            ShowData();

            return true;
        } 
        #endregion virtual method

        /// <summary>
        /// Check have repeat
        /// </summary>
        /// <param name="lstStatuses"></param>
        /// <param name="col"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool HaveItemRepeat(TreeList lstStatuses, TreeListColumn col, TreeListNode node)
        {
            // Names are compared by exact string equality against every other top-level node. For
            // example, "Open" and "Open" count as a repeat, but "Open" and "open" do not.
            string content = node[col].ToString();
            foreach (TreeListNode nd in lstStatuses.Nodes)
            {
                if (nd != node && nd[col].ToString() == content)
                {
                    return true;
                }
            }
            return false;
        }
        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing stops the language service from calling back into this control
                // after it is disposed.
                LanguageService.LanguageChanged -= this.LanguageService_LanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            base.Dispose(disposing);
        }

        #endregion dispose

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private LabelControl m_lblSelect;
        /// <summary>
        /// A hidden text box whose text changes only serve as the page's modified marker, set by
        /// SetModified.
        /// </summary>
        private TextEdit txtTemp;
        private SimpleButton m_btnRemove;
        private SimpleButton m_btnNew;
        private TreeList m_lstStatuses;
        private TreeListColumn clmStatus;
        private RepositoryItemTextEdit repeStatus;
        private TreeListColumn clmImageList;
        private TreeListColumn clmComplete;
        /// <summary>
        /// The completion editor, limited to whole numbers up to 100 and used by the Complete
        /// column.
        /// </summary>
        private RepositoryItemSpinEdit reSpinCom;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlProjectStatus));
            this.m_lblSelect = new LabelControl();
            this.m_btnRemove = new SimpleButton();
            this.m_btnNew = new SimpleButton();
            this.m_lstStatuses = new TreeList();
            this.clmStatus = new TreeListColumn();
            this.repeStatus = new RepositoryItemTextEdit();
            this.clmImageList = new TreeListColumn();
            this.clmComplete = new TreeListColumn();
            this.reSpinCom = new RepositoryItemSpinEdit();
            this.txtTemp = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reSpinCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new Font(FontName.NSimSun, 8.25F, FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            // 
            // m_lblSelect
            // 
            this.m_lblSelect.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right);
            this.m_lblSelect.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.m_lblSelect.Location = new Point(16, 37);
            this.m_lblSelect.Name = "m_lblSelect";
            this.m_lblSelect.Size = new Size(494, 13);
            this.m_lblSelect.TabIndex = 20;
            this.m_lblSelect.Text = "select project Status, and use Reorder button change the display ordet.";
            // 
            // m_btnRemove
            // 
            this.m_btnRemove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRemove.Image")));
            this.m_btnRemove.Location = new Point(123, 77);
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.Size = new Size(101, 20);
            this.m_btnRemove.TabIndex = 18;
            this.m_btnRemove.Text = "&Remove";
            // 
            // m_btnNew
            // 
            this.m_btnNew.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_btnNew.Image = ((System.Drawing.Image)(resources.GetObject("m_btnNew.Image")));
            this.m_btnNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_btnNew.Location = new Point(16, 77);
            this.m_btnNew.Name = "m_btnNew";
            this.m_btnNew.Size = new Size(101, 20);
            this.m_btnNew.TabIndex = 17;
            this.m_btnNew.Text = "New";
            // 
            // m_lstStatuses
            // 
            this.m_lstStatuses.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.m_lstStatuses.Columns.AddRange(new TreeListColumn[] {
            this.clmStatus,
            this.clmImageList,
            this.clmComplete});
            this.m_lstStatuses.Cursor = Cursors.Default;
            this.m_lstStatuses.Location = new Point(16, 103);
            this.m_lstStatuses.Name = "m_lstStatuses";
            this.m_lstStatuses.OptionsMenu.EnableColumnMenu = false;
            this.m_lstStatuses.OptionsMenu.EnableFooterMenu = false;
            this.m_lstStatuses.OptionsSelection.MultiSelect = true;
            this.m_lstStatuses.OptionsView.ShowRoot = false;
            this.m_lstStatuses.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repeStatus,
            this.reSpinCom});
            this.m_lstStatuses.Size = new Size(494, 490);
            this.m_lstStatuses.TabIndex = 16;
            // 
            // clmStatus
            // 
            this.clmStatus.Caption = "Status";
            this.clmStatus.ColumnEdit = this.repeStatus;
            this.clmStatus.FieldName = "Status";
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.OptionsColumn.AllowMove = false;
            this.clmStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.clmStatus.OptionsColumn.ShowInCustomizationForm = false;
            this.clmStatus.Visible = true;
            this.clmStatus.VisibleIndex = 0;
            this.clmStatus.Width = 316;
            // 
            // repeStatus
            // 
            this.repeStatus.AutoHeight = false;
            this.repeStatus.Name = "repeStatus";
            // 
            // clmImageList
            // 
            this.clmImageList.Caption = "Icon";
            this.clmImageList.FieldName = "ImageIndex";
            this.clmImageList.Name = "clmImageList";
            this.clmImageList.Visible = true;
            this.clmImageList.VisibleIndex = 1;
            this.clmImageList.Width = 133;
            // 
            // clmComplete
            // 
            this.clmComplete.Caption = "Complete";
            this.clmComplete.ColumnEdit = this.reSpinCom;
            this.clmComplete.FieldName = "Complete";
            this.clmComplete.MinWidth = 80;
            this.clmComplete.Name = "clmComplete";
            this.clmComplete.RowCount = 10;
            this.clmComplete.Visible = true;
            this.clmComplete.VisibleIndex = 2;
            this.clmComplete.Width = 80;
            // 
            // reSpinCom
            // 
            this.reSpinCom.AutoHeight = false;
            this.reSpinCom.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.reSpinCom.IsFloatValue = false;
            this.reSpinCom.Mask.EditMask = "n0";
            this.reSpinCom.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.reSpinCom.Name = "reSpinCom";
            // 
            // txtTemp
            // 
            this.txtTemp.Location = new Point(568, 504);
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Size = new Size(14, 20);
            this.txtTemp.TabIndex = 23;
            this.txtTemp.Visible = false;
            // 
            // CtrlProjectStatus
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_btnRemove);
            this.Controls.Add(this.m_btnNew);
            this.Controls.Add(this.txtTemp);
            this.Controls.Add(this.m_lstStatuses);
            this.Controls.Add(this.m_lblSelect);
            this.Name = "CtrlProjectStatus";
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblSelect, 0);
            this.Controls.SetChildIndex(this.m_lstStatuses, 0);
            this.Controls.SetChildIndex(this.txtTemp, 0);
            this.Controls.SetChildIndex(this.m_btnNew, 0);
            this.Controls.SetChildIndex(this.m_btnRemove, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reSpinCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code


    }
}
