/*
 * Preference page that lists the TaskProperty records of one property type, lets the user add,
 * edit and delete them in a child grid control, and writes the pending edits to the server on
 * save. LoadControls calls Init, which reads every record from TaskPropertyDB, keeps those
 * matching GetPropertyType and binds the list to ctrlTaskPropertyUnit. ListChanged and the grid's
 * deletion event record each edit in a dictionary keyed by Id. SaveChanges sends each entry as an
 * insert, update or delete, then reloads. Overriding the virtual methods changes the property
 * type, the optional columns and the icon images.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Task;
using System.Linq;
using PELDEBEX.ServerCluster.Common;
using log4net;
#endregion Using Directives

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Base property control for Project and Task property control.
    /// </summary>
    public class CtrlTaskProperty : BasePreference
    {
        #region => Private Members
        private static readonly ILog LOG = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created once in Init and reused on later reloads, so ListChanged is subscribed only once
        /// and the grid keeps the same list instance.
        /// </summary>
        private BindingList<TaskProperty> taskPropertyList;
        /// <summary>
        /// Pending edits, one entry per TaskProperty Id; the stored ListChangedType decides whether
        /// SaveChanges inserts, updates or deletes that item.
        /// </summary>
        private Dictionary<Guid, TaskPropertyHelper> changedTaskProperties;
        /// <summary>
        /// True only while Init fills the list, so ListChanged ignores the loading adds instead of
        /// recording them as new items.
        /// </summary>
        private bool builtInit;
        private IContainer components = null;
        /// <summary>
        /// Hidden text box that FocusGrid rewrites to force the grid's current cell to commit.
        /// </summary>
        private TextEdit textEditSummarySizeChanger;
        private CtrlTaskPropertyUnit ctrlTaskPropertyUnit;
        private Label label1;

        private delegate void LanguageNotify();
        #endregion

        #region Protected Property Definition
        /// <summary>
        /// Returns a TaskPropertyType of Project or Task
        /// </summary>
        /// <returns>Returns TaskPropertyType</returns>
        protected virtual TaskPropertyType GetPropertyType()
        {
            // Used both to filter the records Init loads and to stamp rows the user adds.
            return TaskPropertyType.Project;
        }

        /// <summary>
        /// Returns true or false to indicate that should display the
        /// Icon column
        /// </summary>
        /// <returns>Returns true or false to indicate that should display the Icon column</returns>
        protected virtual bool IsShowIcon()
        {
            return false;
        }

        /// <summary>
        /// Returns true or false to indicate that should display the Completed column
        /// </summary>
        /// <returns>Returns true or false to indicate that should display the Completed column</returns>
        protected virtual bool IsShowComplete()
        {
            return false;
        }

        /// <summary>
        /// When overriden by derived class, it returns a image list that is used for
        /// drawing icon defined in TaskProperty that has the PropertyType of GetPropertyType()
        /// </summary>
        /// <returns>A Image List Control</returns>
        protected virtual ImageList GetIconImageList()
        {
            return null;
        }
        #endregion

        #region => Constructor
        public CtrlTaskProperty()
        {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent because BuildLanguageSupport writes label1, and
            // AssignEvents subscribes to ctrlTaskPropertyUnit, both created there.
            InitializeControl();
            AssignEvents();   
        }

        #endregion Constructor

        #region => Private Methods

        private void InitializeControl()
        {
            SuspendLayout();

            changedTaskProperties = new Dictionary<Guid, TaskPropertyHelper>();

            BuildLanguageSupport();

            ResumeLayout();
        }

        private void AssignEvents()
        {
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_LanguageChanged);
            // The ListChanged handler records only adds and changes, so deletions are tracked
            // through this event, which passes the removed item itself.
            ctrlTaskPropertyUnit.TaskPropertyDeleted += new Action<TaskProperty>(ctrlTaskPropertyUnit_TaskPropertyDeleted);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing an equal delegate (same target and method) drops the subscription made
                // in AssignEvents, so LanguageService stops calling this control after disposal.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_LanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Focus on the task property grid - done all the time to ensure any pending changes
        /// to current cell are copied back to the data item
        /// </summary>
        private void FocusGrid()
        {
            // Two assignments guarantee the text really changes even when it already held a single
            // space, so the change event fires every time.
            textEditSummarySizeChanger.Text = "";
            textEditSummarySizeChanger.Text = " "; // change control so that a change event is fired to ensuer current cell is committed to data
        }

        protected override void LoadControls()
        {
            base.LoadControls();

            // Init fills taskPropertyList before it is handed to the grid below.
            Init();

            ctrlTaskPropertyUnit.TaskProperties = taskPropertyList;

            ctrlTaskPropertyUnit.ShowCompletedColumn = IsShowComplete();
            ctrlTaskPropertyUnit.ShowIconColumn = IsShowIcon();

            if (GetIconImageList() != null)
                ctrlTaskPropertyUnit.SetIconImageList(GetIconImageList());
        }

        private void Init()
        {
            builtInit = true;
            try
            {
                // The first call creates the list and hooks ListChanged; later calls, such as
                // after a save, clear both the pending edits and the rows instead.
                if (taskPropertyList == null)
                {
                    taskPropertyList = new BindingList<TaskProperty>();
                    taskPropertyList.ListChanged += new ListChangedEventHandler(taskPropertyList_ListChanged);
                }
                else
                {
                    changedTaskProperties.Clear();
                    taskPropertyList.Clear();
                }

                IList<TaskProperty> list = ServerProvider.Server.TaskPropertyDB.ReadAll();

                // Records of other property types are left out of the list and so are never
                // touched by this page's save.
                foreach (TaskProperty taskProperty in list.Where(taskProperty => taskProperty.PropertyType == GetPropertyType()).ToList())
                    taskPropertyList.Add(taskProperty);
            }
            finally
            {
                // Resetting in finally means tracking resumes even when the server read throws.
                builtInit = false;
            }
        }

        /// <summary>
        /// Merges a deletion into the pending set: an untracked item gets a delete entry, an item
        /// added since the last save is dropped entirely, and a changed item becomes a delete. For
        /// example, adding X and deleting it before saving leaves no entry, so nothing is sent for
        /// X.
        /// </summary>
        private void ctrlTaskPropertyUnit_TaskPropertyDeleted(TaskProperty taskProperty)
        {
            if (!changedTaskProperties.ContainsKey(taskProperty.Id))
                changedTaskProperties.Add(taskProperty.Id, new TaskPropertyHelper(taskProperty, ListChangedType.ItemDeleted));
            else
            {
                if (changedTaskProperties[taskProperty.Id].ListChangedType == ListChangedType.ItemAdded)
                    changedTaskProperties.Remove(taskProperty.Id);
                else
                    changedTaskProperties[taskProperty.Id].ListChangedType = ListChangedType.ItemDeleted;
            }
        }


        private void taskPropertyList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (builtInit) return;

            BindingList<TaskProperty> list = (BindingList<TaskProperty>) sender;
            // Only add and change notifications carry an item at NewIndex, and only they are
            // handled here; a deletion's NewIndex may be past the end of the list.
            TaskProperty taskProperty = e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged ? list[e.NewIndex] : null;

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // Rows added in the grid can arrive with an empty Id; a new Guid gives them a
                    // distinct key in changedTaskProperties.
                    if (taskProperty.Id == Guid.Empty) taskProperty.Id = Guid.NewGuid();

                    // Stamps new rows with this page's type so they pass Init's filter when the
                    // list is reloaded after saving.
                    if (list == taskPropertyList) taskProperty.PropertyType = GetPropertyType();

                    // An Id that is already pending keeps its first entry, so an item added and
                    // then edited is still sent as an insert.
                    if (!changedTaskProperties.ContainsKey(taskProperty.Id))
                        changedTaskProperties.Add(taskProperty.Id, new TaskPropertyHelper(taskProperty, ListChangedType.ItemAdded));
                    break;
                case ListChangedType.ItemChanged:
                    // A pending insert or update is never downgraded by a later change.
                    if (!changedTaskProperties.ContainsKey(taskProperty.Id))
                        changedTaskProperties.Add(taskProperty.Id, new TaskPropertyHelper(taskProperty, ListChangedType.ItemChanged));

                    break;
            }

            // Runs after every notification handled past the builtInit check, so an edit in the
            // current cell reaches its data item.
            FocusGrid();
        }

        /// <summary>
        /// Sends each pending edit through TaskPropertyDB, reloads from the server, then returns
        /// the base result; any exception is logged and gives false.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                // An entry leaves the pending set once it is sent, so after an exception partway
                // through a retry sends only the rest.
                foreach (Guid changedPropertyId in changedTaskProperties.Keys.ToList())
                {
                    switch (changedTaskProperties[changedPropertyId].ListChangedType)
                    {
                        case ListChangedType.ItemAdded:
                            ServerProvider.Server.TaskPropertyDB.Insert(changedTaskProperties[changedPropertyId].TaskProperty);
                            break;
                        case ListChangedType.ItemChanged:
                            ServerProvider.Server.TaskPropertyDB.Update(changedTaskProperties[changedPropertyId].TaskProperty);
                            break;
                        case ListChangedType.ItemDeleted:
                            ServerProvider.Server.TaskPropertyDB.Delete(changedTaskProperties[changedPropertyId].TaskProperty);
                            break;
                    }
                    changedTaskProperties.Remove(changedPropertyId);
                }

                // Reloads the list so it shows the server's current records; this also empties the
                // pending set.
                Init();

                return base.SaveChanges();
            }
            catch (Exception ex)
            {
                LOG.Error(ex);
                // Entries not yet sent stay in changedTaskProperties and the list is not reloaded,
                // so a later save retries them.
                return false;
            }
        }
 
        #region - - Language Support - -

        private void LanguageService_LanguageChanged(object sender, string newLanguageID)
        {
            // LanguageChanged may be raised off the UI thread; BeginInvoke queues the label update
            // on the control's thread without blocking the caller.
            if (InvokeRequired)
                BeginInvoke(new LanguageNotify(BuildLanguageSupport));
            else
                BuildLanguageSupport();
        }
        
        private void BuildLanguageSupport()
        {
            if (!LanguageService.Enabled) return;

            // - - data bindings - -
            this.label1.Text = LanguageService.GetString("TP_MESSAGE_TEXT");
        }



        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.textEditSummarySizeChanger = new DevExpress.XtraEditors.TextEdit();
            this.ctrlTaskPropertyUnit = new CtrlTaskPropertyUnit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSummarySizeChanger.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditSummarySizeChanger
            // 
            this.textEditSummarySizeChanger.Location = new System.Drawing.Point(519, 553);
            this.textEditSummarySizeChanger.Name = "textEditSummarySizeChanger";
            this.textEditSummarySizeChanger.Size = new System.Drawing.Size(14, 20);
            this.textEditSummarySizeChanger.TabIndex = 29;
            this.textEditSummarySizeChanger.Visible = false;
            // 
            // ctrlTaskPropertyUnit
            // 
            this.ctrlTaskPropertyUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlTaskPropertyUnit.Location = new System.Drawing.Point(19, 76);
            this.ctrlTaskPropertyUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.ctrlTaskPropertyUnit.Name = "ctrlTaskPropertyUnit";
            this.ctrlTaskPropertyUnit.Size = new System.Drawing.Size(485, 477);
            this.ctrlTaskPropertyUnit.TabIndex = 31;
            this.ctrlTaskPropertyUnit.TaskProperties = null;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 37);
            this.label1.Margin = new System.Windows.Forms.Padding(20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(442, 30);
            this.label1.TabIndex = 30;
            this.label1.Text = "Below are the Project Properties. You can modify, add or delete, and then apply c" +
    "hanges.";
            // 
            // CtrlTaskProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTaskPropertyUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textEditSummarySizeChanger);
            this.Name = "CtrlTaskProperty";
            this.Controls.SetChildIndex(this.textEditSummarySizeChanger, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.ctrlTaskPropertyUnit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSummarySizeChanger.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #endregion => Private Methods
    }

    /// <summary>
    /// Pairs a TaskProperty with its pending kind of server write; ListChangedType is settable so a
    /// later deletion can turn a pending update into a delete.
    /// </summary>
    public class TaskPropertyHelper
    {
        public TaskPropertyHelper(TaskProperty taskProperty, ListChangedType listChangedType)
        {
            TaskProperty = taskProperty;
            ListChangedType = listChangedType;
        }

        public TaskProperty TaskProperty { get; set; }
        public ListChangedType ListChangedType { get; set; }
    }
}
