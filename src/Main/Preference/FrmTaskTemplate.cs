/*
 * Runs a dialog for creating, editing or duplicating a task template, and is driven by whoever
 * constructs it and then calls New, Edit or Duplicate before showing it. The constructor builds
 * the controls, loads the task statuses, priorities and types from the server for the combos, and
 * binds the simple editors to a BindingSource whose data source later becomes the Template.
 * LoadTemplate copies the template's lists and reminders into the list boxes and reminder combos.
 * Save and Close validates the input and calls ApplyToTemplate to write those lists and reminders
 * back into Template, then closes with DialogResult.OK. The isDirty flag, set by the edit
 * handlers, makes a close without saving ask for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Cache;
using Shared = PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.DragDrop;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.DragDrop;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Framework.MetaData;
using PELDEBEX.Client.Framework.MetaData.BusinessEntity.TabInfo.Common;
using PELDEBEX.Client.Framework.Windows.DragItems;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Icon.Extensions;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Property;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Permission;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.Utils.Common;
namespace PELDEBEX.Client.Main.Preference
{
    internal partial class FrmTaskTemplate : XtraForm
    {
        /// <summary>
        /// One choice in the popup and email reminder combos: a language key paired with how long
        /// before the start the reminder fires. The combos show each item by its ToString, so the
        /// caption follows the current language whenever the items are rebuilt.
        /// </summary>
        private class ReminderOption
        {
            private readonly string key;
            private readonly TimeSpan interval;
            public string Key
            {
                get { return key; }
            }
            public TimeSpan Interval
            {
                get { return interval; }
            }
            public ReminderOption(string key, TimeSpan interval)
            {
                this.key = key;
                this.interval = interval;
            }
            /// <summary>
            /// Looks up the caption each time it is called, so after ApplyLanguage rebuilds the
            /// items the list shows the new language.
            /// </summary>
            public override string ToString()
            {
                return LanguageService.GetString(Key);
            }
        }
        /// <summary>
        /// True once the user has changed something that has not yet been applied; OnFormClosing
        /// asks for confirmation while it is set. Save and Close clears it just before closing.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Set by the Load event. OnFieldChanged ignores changes until then, so values that
        /// LoadTemplate pushes into the editors before the form is shown do not mark the form
        /// dirty.
        /// </summary>
        private bool isLoaded;
        private static readonly ILogger Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// The same server object that InitializeControls reads the lookup lists from; Edit loads
        /// the template through it.
        /// </summary>
        protected readonly IClientImpl client;
        /// <summary>
        /// Loaded once in InitializeControls. These lists fill the Status, Priority and Type
        /// combos, and New picks its defaults from them.
        /// </summary>
        private IList<TaskStatus> taskStatuses;
        private IList<TaskPriority> taskPriorities;
        private IList<TaskType> taskTypes;
        /// <summary>
        /// The template being edited, reached through the Template property; it stays null until
        /// New, Edit or Duplicate assigns it.
        /// </summary>
        private TaskTemplate template;
        private System.ComponentModel.IContainer components;
        private BarManager barManager;
        private Bar barTools;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Label lblSubject;
        private TextEdit txtSubject;
        private Label lblStartDate;
        private Label lblEndDate;
        private SpinEdit spnComplete;
        private Label lblPriority;
        private Label lblComplete;
        private Label lblType;
        private Label lblStatus;
        private ComboBoxEdit cboEmailReminder;
        private CheckEdit chkEmailReminder;
        private MemoEdit memDescription;
        private Label lblComments;
        private ImageComboBoxEdit cboStatus;
        private ImageComboBoxEdit cboPriority;
        private ImageComboBoxEdit cboType;
        private OpenFileDialog openFileDialog;
        private PopupMenu popupAttachments;
        private ImageListBoxControl lstRelatedItems;
        private PopupMenu popupRelatedItems;
        private ComboBoxEdit cboPopupReminder;
        private CheckEdit chkPopupReminder;
        private ImageListBoxControl lstAssignees;
        private BarButtonItem btnAddAttachment;
        private BarButtonItem btnDeleteAttachment;
        private BarButtonItem btnAddRelatedItem;
        private BarButtonItem btnDeleteRelatedItem;
        private BarButtonItem btnAddAssignee;
        private BarButtonItem btnDeleteAssignee;
        private Label lblAttachments;
        private Label lblRelatedContacts;
        private Label lblAssign;
        private PopupMenu popupAssignees;
        private BarButtonItem btnSaveAndClose;
        private ImageListBoxControl lstAttachments;
        private ImageComboBoxEdit cboEndDateType;
        private ImageComboBoxEdit cboStartDateType;
        private BarButtonItem btnCancel;
        private DateEdit dteStartDate;
        private SpinEdit spnStartDateGap;
        private SpinEdit spnEndDateGap;
        private DateEdit dteEndDate;
        /// <summary>
        /// Carries the editor bindings; its DataSource begins as the TaskTemplate type and becomes
        /// the actual Template in LoadTemplate.
        /// </summary>
        private BindingSource bindingSource;
        private SplitContainerControl splitContainer;
        private PanelControl pnlEndDate;
        private TableLayoutPanel tlpDetails;
        private TableLayoutPanel tlpLists;
        private TableLayoutPanel tlpStartDate;
        private TableLayoutPanel tlpEndDate;
        private PanelControl pnlStartDate;
        /// <summary>
        /// The steps run in a fixed order: the designer code creates every control,
        /// InitializeControls fills the combos and captions, the bindings attach to the created
        /// editors, and the event handlers come last. Because the handlers come last, the setup
        /// values written to checkboxes and combos do not fire them.
        /// </summary>
        public FrmTaskTemplate()
        {
            client = ServerProvider.Server;
            InitializeComponent();
            InitializeControls();
            InitializeBindings();
            RegisterEvents();
            RegisterDragDrop();
        }
        /// <summary>
        /// Prepares the controls that do not depend on a particular template: icons, lookup combos,
        /// the date-type choices and the language-dependent text. It calls ApplyLanguage at the
        /// end, which also builds both reminder lists, so LoadTemplate can search those lists
        /// later.
        /// </summary>
        private void InitializeControls()
        {
            // The default result. Cancel, the window close box, or a failed save all leave it as
            // Cancel; only a successful Save and Close changes it to OK.
            DialogResult = DialogResult.Cancel;
            Icon = ControlIconList.ToIcon(ControlIconList.ImageList.Images[ControlIconList.Task]);
            barManager.Images = ControlIconList.ImageList;
            btnSaveAndClose.ImageIndex = ControlIconList.Save;
            btnCancel.ImageIndex = ControlIconList.Delete;
            btnAddAssignee.ImageIndex = ControlIconList.User;
            btnAddAttachment.ImageIndex = ControlIconList.Attachment;
            btnAddRelatedItem.ImageIndex = ControlIconList.Link;
            btnDeleteAttachment.ImageIndex = btnDeleteRelatedItem.ImageIndex = btnDeleteAssignee.ImageIndex = ControlIconList.RemoveBlack;
            // Set to the moment the form is built, so the calendars do not offer times earlier
            // than the moment the dialog was opened.
            dteStartDate.Properties.MinValue = DateTime.Now;
            dteEndDate.Properties.MinValue = DateTime.Now;
            lstRelatedItems.ImageList = ControlIconList.ImageList;
            lstAssignees.ImageList = ControlIconList.ImageList;
            lstAttachments.ImageList = ShellIconList.InstanceOf().ImageList;
            cboStatus.Properties.SmallImages = ControlIconList.TaskStatusIcons;
            cboPriority.Properties.SmallImages = ControlIconList.TaskPriorityIcons;
            // Each lookup is read from the server once per dialog. These objects become the combo
            // item values and also the defaults used by New.
            taskStatuses = ServerProvider.Server.TaskStatusDB.LoadAll();
            taskPriorities = ServerProvider.Server.TaskPriorityDB.LoadAll();
            taskTypes = ServerProvider.Server.TaskTypeDB.LoadAll();
            // Each loaded status, priority and type has its Timestamp set to DateTime.MinValue
            // before it becomes a combo value that the bindings write into the template.
            foreach (var taskStatus in taskStatuses)
            {
                taskStatus.Timestamp = DateTime.MinValue;
            }
            foreach (var taskPriority in taskPriorities)
            {
                taskPriority.Timestamp = DateTime.MinValue;
            }
            foreach (var taskType in taskTypes)
            {
                taskType.Timestamp = DateTime.MinValue;
            }
            // Each combo item shows the record's name and icon and holds the record itself as its
            // value. Selecting an item therefore writes that object into the bound template
            // property.
            cboStatus.Properties.Items.AddRange(taskStatuses.Select(x => new ImageComboBoxItem(x.Name, x, x.IconIndex)).ToList());
            cboPriority.Properties.Items.AddRange(taskPriorities.Select(x => new ImageComboBoxItem(x.Name, x, x.IconIndex)).ToList());
            cboType.Properties.Items.AddRange(taskTypes.Select(x => new ImageComboBoxItem(x.Name, x)).ToList());
            // The start and end combos offer the same three TaskTemplateDateType values.
            // OnStartDateTypeChanged and OnEndDateTypeChanged switch the gap spinner or the date
            // editor on according to the chosen value.
            cboStartDateType.Properties.Items.Add(new ImageComboBoxItem(LanguageService.GetString("PPTABTASK_FIRST_TASK"), TaskTemplateDateType.FIRST_TASK));
            cboStartDateType.Properties.Items.Add(new ImageComboBoxItem(LanguageService.GetString("PPTABTASK_PREVIOUS_TASK"), TaskTemplateDateType.PREVIOUS_TASK));
            cboStartDateType.Properties.Items.Add(new ImageComboBoxItem(LanguageService.GetString("PPTABTASK_SPECIFIED_DATE"), TaskTemplateDateType.SPEIFIED_DATE));
            cboEndDateType.Properties.Items.Add(new ImageComboBoxItem(LanguageService.GetString("PPTABTASK_FIRST_TASK"), TaskTemplateDateType.FIRST_TASK));
            cboEndDateType.Properties.Items.Add(new ImageComboBoxItem(LanguageService.GetString("PPTABTASK_PREVIOUS_TASK"), TaskTemplateDateType.PREVIOUS_TASK));
            cboEndDateType.Properties.Items.Add(new ImageComboBoxItem(LanguageService.GetString("PPTABTASK_SPECIFIED_DATE"), TaskTemplateDateType.SPEIFIED_DATE));
            // Description text is limited to 4000 characters at input time.
            memDescription.Properties.MaxLength = 4000;
            chkPopupReminder.Checked = false;
            cboPopupReminder.Enabled = false;
            lstAttachments.AllowDrop = true;
            ApplyLanguage();
        }
        /// <summary>
        /// Binds each editor's EditValue to a TaskTemplate property with OnPropertyChanged, so
        /// every edit reaches the bound object at once rather than when focus leaves. Binding
        /// against the type lets the bindings exist before any template instance does.
        /// </summary>
        private void InitializeBindings()
        {
            bindingSource.DataSource = typeof(TaskTemplate);
            txtSubject.DataBindings.Add("EditValue", bindingSource, "Subject", true, DataSourceUpdateMode.OnPropertyChanged);
            memDescription.DataBindings.Add("EditValue", bindingSource, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            spnComplete.DataBindings.Add("EditValue", bindingSource, "Complete", true, DataSourceUpdateMode.OnPropertyChanged);
            cboStartDateType.DataBindings.Add("EditValue", bindingSource, "StartDateType", true, DataSourceUpdateMode.OnPropertyChanged);
            spnStartDateGap.DataBindings.Add("EditValue", bindingSource, "StartDateGap", true, DataSourceUpdateMode.OnPropertyChanged);
            dteStartDate.DataBindings.Add("EditValue", bindingSource, "StartDate", true, DataSourceUpdateMode.OnPropertyChanged);
            // The two BindingUtils handlers run on the binding's Format event, when the template's
            // value is shown, and on its Parse event, when an edited value is written back. The
            // same pair is used for the end date below.
            dteStartDate.DataBindings[0].Format += BindingUtils.SwitchToLocalTime;
            dteStartDate.DataBindings[0].Parse += BindingUtils.SwitchToUTCTime;
            cboEndDateType.DataBindings.Add("EditValue", bindingSource, "EndDateType", true, DataSourceUpdateMode.OnPropertyChanged);
            spnEndDateGap.DataBindings.Add("EditValue", bindingSource, "EndDateGap", true, DataSourceUpdateMode.OnPropertyChanged);
            dteEndDate.DataBindings.Add("EditValue", bindingSource, "EndDate", true, DataSourceUpdateMode.OnPropertyChanged);
            dteEndDate.DataBindings[0].Format += BindingUtils.SwitchToLocalTime;
            dteEndDate.DataBindings[0].Parse += BindingUtils.SwitchToUTCTime;
            cboStatus.DataBindings.Add("EditValue", bindingSource, "Status", true, DataSourceUpdateMode.OnPropertyChanged);
            cboPriority.DataBindings.Add("EditValue", bindingSource, "Priority", true, DataSourceUpdateMode.OnPropertyChanged);
            cboType.DataBindings.Add("EditValue", bindingSource, "Type", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        /// <summary>
        /// Wires the form, toolbar, list and reminder events. LanguageService is a shared event
        /// source, so Dispose removes this subscription again.
        /// </summary>
        private void RegisterEvents()
        {
            FormClosing += OnFormClosing;
            Load += OnFormLoad;
            Closed += OnFormClosed;
            btnAddRelatedItem.ItemClick += OnAddRelatedItemClick;
            btnDeleteRelatedItem.ItemClick += OnDeleteRelatedItemClick;
            btnAddAttachment.ItemClick += OnAddAttachmentClick;
            btnDeleteAttachment.ItemClick += OnDeleteAttachmentClick;
            btnAddAssignee.ItemClick += OnAddAssigneeClick;
            btnDeleteAssignee.ItemClick += OnDeleteAssigneeClick;
            cboStartDateType.SelectedIndexChanged += OnStartDateTypeChanged;
            cboEndDateType.SelectedIndexChanged += OnEndDateTypeChanged;
            lstRelatedItems.SelectedIndexChanged += OnRelatedItemsSelectionChanged;
            lstAttachments.SelectedIndexChanged += OnAttachmentsSelectionChanged;
            lstAssignees.SelectedIndexChanged += OnAssigneesSelectionChanged;
            lstAttachments.KeyDown += OnAttachmentsKeyDown;
            lstAttachments.DragOver += OnAttachmentsDragOver;
            lstAttachments.DragDrop += OnAttachmentsDragDrop;
            chkPopupReminder.CheckedChanged += OnPopupReminderCheckedChanged;
            chkEmailReminder.CheckedChanged += OnEmailReminderCheckedChanged;
            btnSaveAndClose.ItemClick += OnSaveAndCloseClick;
            btnCancel.ItemClick += OnCancelClick;
            // The window title follows the subject as it is typed.
            txtSubject.EditValueChanged += OnSubjectChanged;
            AttachChangeHandlers();
            LanguageService.LanguageChanged += OnLanguageChanged;
        }
        /// <summary>
        /// From here on, OnFieldChanged counts edits as changes.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            isLoaded = true;
        }
        /// <summary>
        /// Detaches the change handlers that RegisterEvents attached.
        /// </summary>
        private void OnFormClosed(object sender, EventArgs e)
        {
            DetachChangeHandlers();
        }
        /// <summary>
        /// A shared handler for edit events. It marks the form dirty only after the Load event, so
        /// edits made while LoadTemplate fills the form are not counted.
        /// </summary>
        private void OnFieldChanged(object sender, EventArgs e)
        {
            if (!isLoaded)
            {
                return;
            }
            isDirty = true;
        }
        /// <summary>
        /// Shows only the input that fits the chosen start rule: the day-gap spinner for
        /// PREVIOUS_TASK, the date editor for SPEIFIED_DATE, and neither for FIRST_TASK. Both
        /// inputs sit in the same panel. LoadTemplate applies the same rules when a template is
        /// loaded.
        /// </summary>
        private void OnStartDateTypeChanged(object sender, EventArgs e)
        {
            var editValue = (TaskTemplateDateType)cboStartDateType.EditValue;
            spnStartDateGap.Visible = editValue == TaskTemplateDateType.PREVIOUS_TASK;
            dteStartDate.Visible = editValue == TaskTemplateDateType.SPEIFIED_DATE;
        }
        /// <summary>
        /// Mirrors OnStartDateTypeChanged for the end-date controls.
        /// </summary>
        private void OnEndDateTypeChanged(object sender, EventArgs e)
        {
            var editValue = (TaskTemplateDateType)cboEndDateType.EditValue;
            spnEndDateGap.Visible = editValue == TaskTemplateDateType.PREVIOUS_TASK;
            dteEndDate.Visible = editValue == TaskTemplateDateType.SPEIFIED_DATE;
        }
        /// <summary>
        /// Opens the user chooser with the current assignees preselected and adds any newly chosen
        /// users to the list. For example, if A is listed and the user picks A and B, only B is
        /// added and only that addition marks the form dirty.
        /// </summary>
        private void OnAddAssigneeClick(object sender, ItemClickEventArgs e)
        {
            var userGroups = PropertyGlobal.UserGroups;
            ISet<Guid> set = new HashSet<Guid>();
            IList<UserView> list = new List<UserView>();
            // Collects the current assignees twice: their ids become the preselected set, and
            // their views are put first in the chooser's list so that current assignees appear
            // even if they are no longer enabled.
            foreach (ImageListBoxItem listBoxItem in lstAssignees.Items)
            {
                var user = ((TaskAssignee)listBoxItem.Value).User;
                set.Add(user.Id);
                list.Add(new UserView()
                {
                    Id = user.Id,
                    Name = user.Name
                });
            }
            // Every enabled user from the shared user cache, reduced to id and name for the
            // chooser.
            var all = Shared.UserDB.ReadAll()
                .Where(x => x.IsEnabled)
                .Select(x => new UserView()
                {
                    Id = x.Id,
                    Name = x.Name
                });
            using (var frmChooseUser = new FrmChooseUser(list.Union(all).ToList(),
                       userGroups, set))
            {
                if (frmChooseUser.ShowDialog(this) == DialogResult.OK)
                {
                    // Each chosen id is resolved again through the user cache, and ids that no
                    // longer resolve are skipped.
                    foreach (var userView in frmChooseUser.GetSelectedUsers())
                    {
                        var user = Shared.UserDB.UserFromUserId(userView.Id);
                        if (user == null)
                        {
                            continue;
                        }
                        var taskAssignee = new TaskAssignee()
                        {
                            User = new UserView()
                            {
                                Id = user.Id,
                                Name = user.Name
                            }
                        };
                        // Matches by user id rather than by object, because the chooser returns
                        // new view objects for users already in the list.
                        var flag = false;
                        foreach (ImageListBoxItem listBoxItem in lstAssignees.Items)
                        {
                            if (((TaskAssignee)listBoxItem.Value).User.Id == user.Id)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            var imageListBoxItem = new ImageListBoxItem(taskAssignee,
                                taskAssignee.User.Name, ControlIconList.User);
                            if (!lstAssignees.Items.Contains(imageListBoxItem))
                            {
                                lstAssignees.Items.Add(imageListBoxItem);
                                isDirty = true;
                            }
                        }
                    }
                    // Selecting the first item enables the delete button through
                    // OnAssigneesSelectionChanged.
                    if (lstAssignees.ItemCount > 0)
                    {
                        lstAssignees.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the selection into a separate list before removing anything, because removing
        /// items while enumerating SelectedItems would change the collection being enumerated. The
        /// same pattern is used for related items and attachments.
        /// </summary>
        private void OnDeleteAssigneeClick(object sender, ItemClickEventArgs e)
        {
            var objectList = new List<object>();
            foreach (var selectedItem in lstAssignees.SelectedItems)
            {
                objectList.Add(selectedItem);
            }
            foreach (var item in objectList)
            {
                lstAssignees.Items.Remove(item);
            }
            // Set even when nothing was selected.
            isDirty = true;
        }
        /// <summary>
        /// Delete Assignee is enabled only while at least one assignee is selected. LoadTemplate
        /// calls this with null arguments to set the initial state.
        /// </summary>
        private void OnAssigneesSelectionChanged(object sender, EventArgs e)
        {
            btnDeleteAssignee.Enabled = lstAssignees.SelectedItems.Count != 0;
        }
        /// <summary>
        /// Opens the Contact module as a picker, reads back the entities the user selected, and
        /// appends those that are not already listed.
        /// </summary>
        private void OnAddRelatedItemClick(object sender, ItemClickEventArgs e)
        {
            // The fourth load option comes from the PhoneCallOutLimit client feature; the final
            // false is the module's second creation argument.
            var module = ModuleInfoCollection.InstanceOf()["Contact"].CreateModule(new LoadOptionsArgs(false,
                true, true, Global.Global.IsEnabled(ClientFeatureType.PhoneCallOutLimit), false, null, null,
                null, null, null), false);
            Common.CenterFormStartPosition((Form)module, Global.Global.FrmMain);
            // When the picker is not confirmed, the module is disposed here and the list is left
            // unchanged.
            if (module.ShowUI(true, null, false) != DialogResult.OK)
            {
                ((IDisposable)module).Dispose();
                return;
            }
            // The selection is read through the module's ShowSelectedItems action before the
            // module is disposed. The result is cast directly to a list of IEntityItem wrapped in
            // ParameterEventArgs.
            var performResult = (ParameterEventArgs<IList<IEntityItem>>)Actions.PerformAction(module, "ShowSelectedItems", this,
                null);
            ((IDisposable)module).Dispose();
            foreach (var item in performResult.Value)
            {
                var flag = false;
                // An entry counts as a duplicate only when both Id and EntityType match, so the
                // same id under two entity types can appear twice.
                foreach (ImageListBoxItem listBoxItem in lstRelatedItems.Items)
                {
                    var entityView = (EntityView)listBoxItem.Value;
                    if (entityView.Id == item.Id && entityView.Type == item.EntityType)
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    continue;
                }
                // Only id, name and type are kept. ApplyToTemplate later copies these EntityView
                // values into Template.RelatedEntities.
                var metaValue = new EntityView()
                {
                    Id = item.Id,
                    Name = item.Name,
                    Type = item.EntityType
                };
                var imageListBoxItem = new ImageListBoxItem(metaValue, metaValue.Name,
                    GetEntityIconIndex(item.EntityType));
                lstRelatedItems.Items.Add(imageListBoxItem);
                isDirty = true;
            }
        }
        /// <summary>
        /// Same copy-then-remove pattern as OnDeleteAssigneeClick, applied to related items.
        /// </summary>
        private void OnDeleteRelatedItemClick(object sender, ItemClickEventArgs e)
        {
            var objectList = new List<object>();
            foreach (var selectedItem in lstRelatedItems.SelectedItems)
            {
                objectList.Add(selectedItem);
            }
            foreach (var item in objectList)
            {
                lstRelatedItems.Items.Remove(item);
            }
            isDirty = true;
        }
        /// <summary>
        /// Keeps Delete Related Item enabled only while something is selected.
        /// </summary>
        private void OnRelatedItemsSelectionChanged(object sender, EventArgs e)
        {
            btnDeleteRelatedItem.Enabled = lstRelatedItems.SelectedItems.Count != 0;
        }
        /// <summary>
        /// The dialog is set to multiselect in InitializeComponent, so all chosen files go to
        /// AddAttachments together.
        /// </summary>
        private void OnAddAttachmentClick(object sender, ItemClickEventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            AddAttachments(openFileDialog.FileNames);
        }
        /// <summary>
        /// Removes the selected attachments using the same copy-then-remove pattern; unlike
        /// RemoveSelectedAttachments, it does not set isDirty.
        /// </summary>
        private void OnDeleteAttachmentClick(object sender, ItemClickEventArgs e)
        {
            var objectList = new List<object>();
            foreach (var selectedItem in lstAttachments.SelectedItems)
            {
                objectList.Add(selectedItem);
            }
            foreach (var item in objectList)
            {
                lstAttachments.Items.Remove(item);
            }
        }
        /// <summary>
        /// Keeps Delete Attachment enabled only while an attachment is selected.
        /// </summary>
        private void OnAttachmentsSelectionChanged(object sender, EventArgs e)
        {
            btnDeleteAttachment.Enabled = lstAttachments.SelectedItems.Count != 0;
        }
        /// <summary>
        /// Shared by the file dialog and by file drag-and-drop. It turns each path into a
        /// TaskAttachment that shows its file name and an icon for its extension, and skips a path
        /// already listed.
        /// </summary>
        private void AddAttachments(IEnumerable<string> paths)
        {
            foreach (var path in paths)
            {
                var flag = false;
                // A path counts as a duplicate when some listed attachment's TempLoc equals the
                // full path of the incoming entry. Attachments loaded from the template are
                // compared the same way.
                foreach (ImageListBoxItem listBoxItem in lstAttachments.Items)
                {
                    if (((TaskAttachment)listBoxItem.Value).TempLoc == Path.GetFullPath(path))
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    continue;
                }
                // The attachment keeps the path exactly as given in TempLoc; only the name shown
                // in the list is reduced to the file name.
                var taskAttachment = new TaskAttachment()
                {
                    AttachmentName = Path.GetFileName(path),
                    TempLoc = path
                };
                // Asks the shared shell icon list for an icon index for this extension.
                // lstAttachments uses that same image list, which InitializeControls set.
                var num = ShellIconList.InstanceOf().AddIcon(Path.GetExtension(path));
                var imageListBoxItem = new ImageListBoxItem(taskAttachment,
                    taskAttachment.AttachmentName, num);
                lstAttachments.Items.Add(imageListBoxItem);
                isDirty = true;
            }
        }
        /// <summary>
        /// Delete or Backspace removes the selected attachments; the key is ignored when nothing is
        /// selected.
        /// </summary>
        private void OnAttachmentsKeyDown(object sender, KeyEventArgs e)
        {
            if (lstAttachments.SelectedItems.Count == 0)
            {
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Delete || e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                RemoveSelectedAttachments();
            }
        }
        /// <summary>
        /// The keyboard path for removing attachments; it marks the form dirty.
        /// </summary>
        private void RemoveSelectedAttachments()
        {
            var objectList = new List<object>();
            foreach (var selectedItem in lstAttachments.SelectedItems)
            {
                objectList.Add(selectedItem);
            }
            foreach (var item in objectList)
            {
                lstAttachments.Items.Remove(item);
            }
            isDirty = true;
        }
        /// <summary>
        /// Lets the drag-drop Facade choose the cursor effect from the registration made in
        /// RegisterDragDrop.
        /// </summary>
        private void OnAttachmentsDragOver(object sender, DragEventArgs e)
        {
            e.Effect = Facade.GetDropEffect(lstAttachments, e, null);
        }
        /// <summary>
        /// The Facade routes the dropped data to DropAttachments when it matches the registered
        /// file drag type.
        /// </summary>
        private void OnAttachmentsDragDrop(object sender, DragEventArgs e)
        {
            Facade.DoDropAction(lstAttachments, e.Data, e.Effect, null);
        }
        /// <summary>
        /// Keeps the reminder combo enabled only while its box is ticked. Ticking it with nothing
        /// chosen selects index 1, the five-minute option from ApplyLanguage. Unticking clears the
        /// choice, so ApplyToTemplate then sets the reminder to null.
        /// </summary>
        private void OnPopupReminderCheckedChanged(object sender, EventArgs e)
        {
            cboPopupReminder.Enabled = chkPopupReminder.Checked;
            if (chkPopupReminder.Checked)
            {
                // Keeps an existing choice, such as the one LoadTemplate found, when the box is
                // ticked.
                if (cboPopupReminder.SelectedIndex == -1)
                {
                    cboPopupReminder.SelectedIndex = 1;
                    return;
                }
            }
            else
            {
                cboPopupReminder.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Same behavior as OnPopupReminderCheckedChanged for the email reminder pair.
        /// </summary>
        private void OnEmailReminderCheckedChanged(object sender, EventArgs e)
        {
            cboEmailReminder.Enabled = chkEmailReminder.Checked;
            if (chkEmailReminder.Checked)
            {
                if (cboEmailReminder.SelectedIndex == -1)
                {
                    cboEmailReminder.SelectedIndex = 1;
                    return;
                }
            }
            else
            {
                cboEmailReminder.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Checks the input in order and shows at most one warning from the first chain. If all
        /// checks pass, it applies the lists and reminders to Template and closes with OK. Any
        /// failed check or exception leaves the dialog open with its edits intact.
        /// </summary>
        private void OnSaveAndCloseClick(object sender, ItemClickEventArgs e)
        {
            // Moving focus to the label and back makes the focused editor lose focus, so a value
            // still being typed is posted before the checks read it.
            var activeControl = ActiveControl;
            ActiveControl = lblSubject;
            ActiveControl = activeControl;
            // Cleared by any check that fails; only when it is still true at the end are the
            // changes applied.
            var flag = true;
            // Reads the subject from the bound Template, because the subject binding updates on
            // every keystroke.
            if (string.IsNullOrEmpty(Template.Subject))
            {
                PELDEBEXMessageBox.Show(this,
                    LanguageService.GetString("PPARGUNOSUBJECT",
                        ItemName.Task.ToLower()), LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                flag = false;
            }
            else if (cboType.EditValue == null)
            {
                PELDEBEXMessageBox.Show(this,
                    LanguageService.GetString("PPARGUNTYPE",
                        ItemName.Task.ToLower()), LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                flag = false;
            }
            else if (cboStatus.EditValue == null)
            {
                PELDEBEXMessageBox.Show(this,
                    LanguageService.GetString("PPARGUNSTATUS",
                        ItemName.Task.ToLower()), LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                flag = false;
            }
            else if (cboPriority.EditValue == null)
            {
                PELDEBEXMessageBox.Show(this,
                    LanguageService.GetString("PPARGUNPRIORITY",
                        ItemName.Task.ToLower()), LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                flag = false;
            }
            else if (cboStartDateType.EditValue == null && cboEndDateType.EditValue == null)
            {
                // Reached only when neither date rule is set. The user may still save by answering
                // Yes.
                var text = string.Format(LanguageService.GetString("PPCAP_SYS_WARNING_TITLE_LINE2"),
                    LanguageService.GetString("PPTABTASK_REPEAT_START"),
                    LanguageService.GetString("PPTABTASK_REPEAT_END"));
                if (PELDEBEXMessageBox.Show(this, text,
                        LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                {
                    flag = false;
                }
            }
            else
            {
                // Date order is checked only when both ends use the same rule. Mixed rules, such
                // as a specified start with a previous-task end, pass without a comparison.
                var startDateType = Template.StartDateType;
                var endDateType = Template.EndDateType;
                var text = LanguageService.GetString("PPARGERROR");
                // Both dates must be set, neither may be earlier than now, and start must not be
                // later than end. For example, a start of 10:00 and an end of 09:00 on the same
                // day gives the not-in-sequence warning.
                if (startDateType == TaskTemplateDateType.SPEIFIED_DATE &&
                    endDateType == TaskTemplateDateType.SPEIFIED_DATE)
                {
                    if (dteStartDate.EditValue == null)
                    {
                        var text2 = LanguageService.GetString("PPTASK_STARTDATE_EMPTY");
                        PELDEBEXMessageBox.Show(this, text2, text, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        flag = false;
                    }
                    else if ((DateTime)dteStartDate.EditValue < DateTime.Now)
                    {
                        var text3 = LanguageService.GetString("PPTASK_STARTDATE_EXPIRED");
                        PELDEBEXMessageBox.Show(this, text3, text, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        flag = false;
                    }
                    else if (dteEndDate.EditValue == null)
                    {
                        var text4 = LanguageService.GetString("PPTASK_ENDDATE_EMPTY");
                        PELDEBEXMessageBox.Show(this, text4, text, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        flag = false;
                    }
                    else if ((DateTime)dteEndDate.EditValue < DateTime.Now)
                    {
                        var text5 = LanguageService.GetString("PPTASK_ENDDATE_EXPIRED");
                        PELDEBEXMessageBox.Show(this, text5, text, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        flag = false;
                    }
                    else if ((DateTime)dteStartDate.EditValue > (DateTime)dteEndDate.EditValue)
                    {
                        var text6 = LanguageService.GetString("PPTASK_DATE_NOT_SEQ");
                        PELDEBEXMessageBox.Show(this, text6, text, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        flag = false;
                    }
                }
                // With both ends relative to the previous task, the start gap must not exceed the
                // end gap. For example, a start gap of 5 and an end gap of 3 gives the warning,
                // while equal gaps are allowed.
                if (startDateType == TaskTemplateDateType.PREVIOUS_TASK &&
                    endDateType == TaskTemplateDateType.PREVIOUS_TASK &&
                    spnStartDateGap.Value > spnEndDateGap.Value)
                {
                    var text7 = LanguageService.GetString("PPTASK_DATE_NOT_SEQ");
                    PELDEBEXMessageBox.Show(this, text7, text, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    flag = false;
                }
            }
            if (!flag)
            {
                return;
            }
            // The wait cursor covers ApplyToTemplate, and the finally block always restores it.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Only updates the in-memory Template. Its lists and reminders are rebuilt from
                // the controls, while the bound fields are already current.
                ApplyToTemplate();
                // Cleared before DialogResult and Close, either of which may close the dialog, so
                // OnFormClosing does not ask to discard changes that were just applied.
                isDirty = false;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and isDirty stays set, so the dialog remains open
                // with the user's edits.
                Logger.LogError(ex, "Failed to New/Edit/Save Task");
                PELDEBEXMessageBox.Show(this, ex.Message,
                    LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Closes with the default Cancel result. OnFormClosing still asks first when there are
        /// unapplied changes.
        /// </summary>
        private void OnCancelClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Falls back to the localized default title when the subject is empty.
        /// </summary>
        private void OnSubjectChanged(object sender, EventArgs e)
        {
            Text = !string.IsNullOrEmpty(txtSubject.Text) ? txtSubject.Text :
                LanguageService.GetString("PPARGFRMTITLE", ItemName.Task);
        }
        /// <summary>
        /// Runs for every close path, including Save and Close. The question defaults to No, and
        /// any answer other than Yes cancels the close.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (isDirty && PELDEBEXMessageBox.Show(
                    LanguageService.GetString("PPCAP_CONFIRM_CLOSE", ItemName.Task.ToLower()),
                    LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) !=
                DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Registers plain file drops on the attachment list. The drop is offered only as a copy,
        /// through GetAttachmentDropEffect, and is handled by DropAttachments. The two string keys
        /// name the success and failure messages.
        /// </summary>
        private void RegisterDragDrop()
        {
            Facade.AddSupportedDrop(lstAttachments, typeof(OleFileDragItem), DragDropAction.MOVE, 10,
                "PPCAP_DROP_SUCCESS_TASK_ATTACHMENT", "PPCAP_DROP_FAIL_TASK_ATTACHMENT",
                GetAttachmentDropEffect, DropAttachments);
        }
        /// <summary>
        /// Always returns Copy, whatever the drag parameters.
        /// </summary>
        private DragDropEffects GetAttachmentDropEffect(object item, IDragParam param)
        {
            return DragDropEffects.Copy;
        }
        /// <summary>
        /// The dragged data is expected to be an array of file paths. The paths go through
        /// AddAttachments, so duplicates are skipped as they are for the file dialog.
        /// </summary>
        private void DropAttachments(object item, IDragParam param)
        {
            var dragItem = (OleFileDragItem)item;
            var data = (string[])dragItem.Data;
            AddAttachments(data);
        }
        /// <summary>
        /// The language event can arrive on a thread other than the UI thread. In that case
        /// ApplyLanguage is queued with BeginInvoke, because controls must be updated on the thread
        /// that owns them.
        /// </summary>
        private void OnLanguageChanged(object sender, string language)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ApplyLanguage));
                return;
            }
            ApplyLanguage();
        }
        /// <summary>
        /// Sets every caption in the current language, and the field labels come from the task
        /// field configuration. It runs during construction and again on each language change.
        /// </summary>
        private void ApplyLanguage()
        {
            Text = !string.IsNullOrEmpty(txtSubject.Text) ? txtSubject.Text :
                LanguageService.GetString("PPARGFRMTITLE", ItemName.Task);
            barTools.Text = LanguageService.GetString("PPTABTASK_TITLE_TASK_DETAIL");
            lblSubject.Text = ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().NameField);
            lblRelatedContacts.Text = LanguageService.GetString("PPCAP_RELATED_CONTACT");
            lblStartDate.Text = ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().StartDateField);
            lblEndDate.Text = ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().EndDateField);
            lblType.Text = ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().TypeField);
            lblPriority.Text =
                ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().PriorityField);
            lblStatus.Text = ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().StatusField);
            lblComplete.Text = ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().CompleteField);
            chkEmailReminder.Text =
                ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().EmailReminderField);
            chkPopupReminder.Text =
                ConfigUtils.GetLabelText(TaskFieldsConfig.InstanceOf().PopupReminderField);
            lblComments.Text = LanguageService.GetString("PPCAP_COMMENTS");
            lblAttachments.Text = LanguageService.GetString("PPTAB_ATTACHMENT");
            lblAssign.Text = LanguageService.GetString("PPCAP_TAB_ASSIGN");
            btnSaveAndClose.Caption = LanguageService.GetString("PPACTSAVEANDCLOSE");
            btnCancel.Caption = LanguageService.GetString("PPACTCANCEL");
            btnAddAssignee.Caption = LanguageService.GetString("PPACTADDTOLSTUSERASSIG");
            btnDeleteAssignee.Caption = LanguageService.GetString("PPACTDELETEFROMLST");
            btnAddRelatedItem.Caption = LanguageService.GetString("PPACTADDRELATEDITEM");
            btnDeleteRelatedItem.Caption = LanguageService.GetString("PPACTDELETERELATEDTIEM");
            btnAddAttachment.Caption = LanguageService.GetString("PPCAP_ADD_ATTACHMENT");
            btnDeleteAttachment.Caption = LanguageService.GetString("PPACTDELETEFROMLST");
            // Both reminder lists are rebuilt with new ReminderOption objects, so a selection made
            // before a language change is not one of the new items. The intervals are in ascending
            // order, and LoadTemplate's search depends on that order.
            cboPopupReminder.Properties.Items.Clear();
            cboPopupReminder.Properties.Items.AddRange(new object[] {
                new ReminderOption("PPREMINDERTYPE_NOREMINDER", TimeSpan.FromMinutes(0.0)),
                new ReminderOption("PPREMINDERTYPE_INMINUTES", TimeSpan.FromMinutes(5.0)),
                new ReminderOption("PPREMINDERTYPE_15MINUTES", TimeSpan.FromMinutes(15.0)),
                new ReminderOption("PPREMINDERTYPE_30MINUTES", TimeSpan.FromMinutes(30.0)),
                new ReminderOption("PPREMINDERTYPE_1HOUR", TimeSpan.FromHours(1.0)),
                new ReminderOption("PPREMINDERTYPE_2HOURS", TimeSpan.FromHours(2.0)),
                new ReminderOption("PPREMINDERTYPE_1DAY", TimeSpan.FromDays(1.0)),
                new ReminderOption("PPREMINDERTYPE_2DAYS", TimeSpan.FromDays(2.0)),
                new ReminderOption("PPREMINDERTYPE_7DAYS", TimeSpan.FromDays(7.0))
            });
            cboEmailReminder.Properties.Items.Clear();
            cboEmailReminder.Properties.Items.AddRange(new object[] {
                new ReminderOption("PPREMINDERTYPE_NOREMINDER", TimeSpan.FromMinutes(0.0)),
                new ReminderOption("PPREMINDERTYPE_INMINUTES", TimeSpan.FromMinutes(5.0)),
                new ReminderOption("PPREMINDERTYPE_15MINUTES", TimeSpan.FromMinutes(15.0)),
                new ReminderOption("PPREMINDERTYPE_30MINUTES", TimeSpan.FromMinutes(30.0)),
                new ReminderOption("PPREMINDERTYPE_1HOUR", TimeSpan.FromHours(1.0)),
                new ReminderOption("PPREMINDERTYPE_2HOURS", TimeSpan.FromHours(2.0)),
                new ReminderOption("PPREMINDERTYPE_1DAY", TimeSpan.FromDays(1.0)),
                new ReminderOption("PPREMINDERTYPE_2DAYS", TimeSpan.FromDays(2.0)),
                new ReminderOption("PPREMINDERTYPE_7DAYS", TimeSpan.FromDays(7.0))
            });
        }
        /// <summary>
        /// Starts a new template with the given subject and FIRST_TASK for both date rules. Single
        /// throws unless exactly one status, one priority and one type are marked as default.
        /// </summary>
        public void New(string name)
        {
            Template = new TaskTemplate()
            {
                Subject = name,
                StartDateType = TaskTemplateDateType.FIRST_TASK,
                EndDateType = TaskTemplateDateType.FIRST_TASK,
                Status = taskStatuses.Single(e => e.IsDefault),
                Priority = taskPriorities.Single(e => e.IsDefault),
                Type = taskTypes.Single(e => e.IsDefault)
            };
            LoadTemplate();
        }
        /// <summary>
        /// Loads the template by id. If the load fails, the error is logged and shown, LoadTemplate
        /// is skipped, and Template keeps its previous value.
        /// </summary>
        public void Edit(Guid id)
        {
            try
            {
                Template = client.TaskTemplateDB.Load(id);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Failed to edit Task Tempalte {id}", id);
                PELDEBEXMessageBox.Show(this, ex.Message,
                    LanguageService.GetString("PPCAP_SYS_WARNING_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            LoadTemplate();
        }
        /// <summary>
        /// Edits a Clone of the source, so changes made in the dialog are applied to the clone
        /// rather than to the source object.
        /// </summary>
        public void Duplicate(TaskTemplate source)
        {
            Template = source.Clone();
            LoadTemplate();
        }
        /// <summary>
        /// Read by the code that opened the dialog. After an OK result it holds the applied
        /// changes.
        /// </summary>
        public TaskTemplate Template
        {
            get { return template; }
            private set { template = value; }
        }
        /// <summary>
        /// Fills the form from Template and expects to run once per form, because it appends to the
        /// lists without clearing them. It sets the binding source first so the bound editors show
        /// the template's values, then the date-input visibility, lists, reminders, and the state
        /// of the delete buttons.
        /// </summary>
        private void LoadTemplate()
        {
            bindingSource.DataSource = Template;
            // Uses the same visibility rules as the date-type change handlers.
            if (Template.StartDateType == TaskTemplateDateType.FIRST_TASK)
            {
                spnStartDateGap.Visible = dteStartDate.Visible =
                    false;
            }
            else if (Template.StartDateType == TaskTemplateDateType.PREVIOUS_TASK)
            {
                spnStartDateGap.Visible = true;
                dteStartDate.Visible = false;
            }
            else if (Template.StartDateType == TaskTemplateDateType.SPEIFIED_DATE)
            {
                spnStartDateGap.Visible = false;
                dteStartDate.Visible = true;
            }
            if (Template.EndDateType == TaskTemplateDateType.FIRST_TASK)
            {
                spnEndDateGap.Visible = dteEndDate.Visible =
                    false;
            }
            else if (Template.EndDateType == TaskTemplateDateType.PREVIOUS_TASK)
            {
                spnEndDateGap.Visible = true;
                dteEndDate.Visible = false;
            }
            else if (Template.EndDateType == TaskTemplateDateType.SPEIFIED_DATE)
            {
                spnEndDateGap.Visible = false;
                dteEndDate.Visible = true;
            }
            if (lstAssignees.ItemCount > 0)
            {
                lstAssignees.SelectedIndex = 0;
            }
            // Related items are shown with an icon chosen by entity type through
            // GetEntityIconIndex.
            foreach (var relatedEntity in Template.RelatedEntities)
            {
                var imageListBoxItem = new ImageListBoxItem(relatedEntity, relatedEntity.Name,
                    GetEntityIconIndex(relatedEntity.Type));
                lstRelatedItems.Items.Add(imageListBoxItem);
            }
            if (lstRelatedItems.ItemCount > 0)
            {
                lstRelatedItems.SelectedIndex = 0;
            }
            // The attachment icon is chosen from the extension of the stored attachment name.
            foreach (var attachment in Template.Attachments)
            {
                var num = ShellIconList.InstanceOf()
                    .AddIcon(Path.GetExtension(attachment.AttachmentName));
                var imageListBoxItem = new ImageListBoxItem(attachment,
                    attachment.AttachmentName, num);
                lstAttachments.Items.Add(imageListBoxItem);
            }
            foreach (var assignee in Template.Assignees)
            {
                var imageListBoxItem3 = new ImageListBoxItem(assignee, assignee.User.Name,
                    ControlIconList.User);
                lstAssignees.Items.Add(imageListBoxItem3);
            }
            if (lstAttachments.ItemCount > 0)
            {
                lstAttachments.SelectedIndex = 0;
            }
            // Picks the first option whose interval is at least the stored number of minutes. For
            // example, a stored 20 minutes matches the 30-minute option, and 1440 matches one day.
            // If nothing matches, for instance a value over seven days, no option is selected.
            // Ticking the box afterwards then falls back to the five-minute option.
            if (Template.EmailReminder != null)
            {
                var t = TimeSpan.FromMinutes(Template.EmailReminder.TimeBeforeStart);
                foreach (ReminderOption listItem in cboEmailReminder.Properties.Items)
                {
                    if (t <= listItem.Interval)
                    {
                        cboEmailReminder.SelectedItem = listItem;
                        break;
                    }
                }
                // Ticking the box comes after the search, so the change handler keeps the option
                // just found instead of replacing it.
                chkEmailReminder.Checked = true;
            }
            if (Template.PopupReminder != null)
            {
                var t2 = TimeSpan.FromMinutes(Template.PopupReminder.TimeBeforeStart);
                foreach (ReminderOption listItem2 in cboPopupReminder.Properties.Items)
                {
                    if (t2 <= listItem2.Interval)
                    {
                        cboPopupReminder.SelectedItem = listItem2;
                        break;
                    }
                }
                chkPopupReminder.Checked = true;
            }
            // Called directly with null arguments to set the three delete buttons from the initial
            // selections.
            OnAssigneesSelectionChanged(null, null);
            OnRelatedItemsSelectionChanged(null, null);
            OnAttachmentsSelectionChanged(null, null);
        }
        /// <summary>
        /// Copies the list boxes and reminder settings into Template. Each collection is cleared
        /// and refilled from the list item values, so removed items disappear and added ones
        /// appear.
        /// </summary>
        private void ApplyToTemplate()
        {
            Template.Assignees.Clear();
            foreach (ImageListBoxItem listBoxItem in lstAssignees.Items)
            {
                Template.Assignees.Add((TaskAssignee)listBoxItem.Value);
            }
            Template.RelatedEntities.Clear();
            foreach (ImageListBoxItem listBoxItem2 in lstRelatedItems.Items)
            {
                Template.RelatedEntities.Add((EntityView)listBoxItem2.Value);
            }
            Template.Attachments.Clear();
            foreach (ImageListBoxItem listBoxItem3 in lstAttachments.Items)
            {
                Template.Attachments.Add((TaskAttachment)listBoxItem3.Value);
            }
            // An existing reminder object is reused and only its minutes are updated; a new one is
            // created with type EMAIL when none exists.
            if (chkEmailReminder.Checked)
            {
                if (Template.EmailReminder == null)
                {
                    Template.EmailReminder = new TaskReminder()
                    {
                        Type = ReminderType.EMAIL
                    };
                }
                // Stores the option's interval as whole minutes. For example, the two-hour option
                // gives 120 and the seven-day option gives 10080.
                Template.EmailReminder.TimeBeforeStart =
                    (int)(cboEmailReminder.SelectedItem as
                        ReminderOption).Interval.TotalMinutes;
            }
            else
            {
                // An unticked box removes the reminder from the template completely.
                Template.EmailReminder = null;
            }
            if (chkPopupReminder.Checked)
            {
                if (Template.PopupReminder == null)
                {
                    Template.PopupReminder = new TaskReminder()
                    {
                        Type = ReminderType.POPUP,
                    };
                }
                Template.PopupReminder.TimeBeforeStart =
                    (int)(cboPopupReminder.SelectedItem as
                        ReminderOption).Interval.TotalMinutes;
                return;
            }
            Template.PopupReminder = null;
        }
        /// <summary>
        /// Maps an entity type to an icon in ControlIconList.
        /// </summary>
        private int GetEntityIconIndex(EntityType type)
        {
            switch (type)
            {
                case EntityType.CATEGORY:
                    return ControlIconList.CategoryNode;
                case EntityType.COMPANY:
                    return ControlIconList.Company;
                case EntityType.CONTACT:
                    return ControlIconList.Contact;
                case EntityType.PROJECT:
                    return ControlIconList.Project;
                case EntityType.USER:
                    return ControlIconList.User;
                // Any other entity type gets -1, an index outside the image list.
                default:
                    return -1;
            }
        }
        /// <summary>
        /// The language subscription is on a shared service, and the drop registration is kept by
        /// the Facade. Both are removed here so the disposed form is no longer called back or
        /// referenced by them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= OnLanguageChanged;
                Facade.RemoveSupportedDrop(lstAttachments);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The left panel, at least 360 pixels wide, holds the details table;
        /// the right panel holds the assignee, related-item and attachment lists, each with a
        /// context menu of its add and delete buttons. The spinners limit Complete to 0 through 100
        /// and each date gap to 0 through 999.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager = new BarManager(components);
            barTools = new Bar();
            btnSaveAndClose = new BarButtonItem();
            btnCancel = new BarButtonItem();
            btnAddAssignee = new BarButtonItem();
            btnDeleteAssignee = new BarButtonItem();
            btnAddRelatedItem = new BarButtonItem();
            btnDeleteRelatedItem = new BarButtonItem();
            btnAddAttachment = new BarButtonItem();
            btnDeleteAttachment = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            lstRelatedItems = new ImageListBoxControl();
            popupRelatedItems = new PopupMenu(components);
            lstAssignees = new ImageListBoxControl();
            popupAssignees = new PopupMenu(components);
            lstAttachments = new ImageListBoxControl();
            popupAttachments = new PopupMenu(components);
            lblSubject = new Label();
            txtSubject = new TextEdit();
            lblStartDate = new Label();
            lblEndDate = new Label();
            lblType = new Label();
            lblStatus = new Label();
            lblPriority = new Label();
            lblComplete = new Label();
            spnComplete = new SpinEdit();
            chkEmailReminder = new CheckEdit();
            cboEmailReminder = new ComboBoxEdit();
            lblComments = new Label();
            memDescription = new MemoEdit();
            cboPopupReminder = new ComboBoxEdit();
            chkPopupReminder = new CheckEdit();
            cboType = new ImageComboBoxEdit();
            cboStatus = new ImageComboBoxEdit();
            cboPriority = new ImageComboBoxEdit();
            openFileDialog = new OpenFileDialog();
            lblAssign = new Label();
            lblRelatedContacts = new Label();
            lblAttachments = new Label();
            cboStartDateType = new ImageComboBoxEdit();
            cboEndDateType = new ImageComboBoxEdit();
            dteStartDate = new DateEdit();
            spnStartDateGap = new SpinEdit();
            spnEndDateGap = new SpinEdit();
            dteEndDate = new DateEdit();
            bindingSource = new BindingSource(components);
            splitContainer = new SplitContainerControl();
            tlpDetails = new TableLayoutPanel();
            tlpStartDate = new TableLayoutPanel();
            pnlStartDate = new PanelControl();
            tlpEndDate = new TableLayoutPanel();
            pnlEndDate = new PanelControl();
            tlpLists = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstRelatedItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupRelatedItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstAssignees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupAssignees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstAttachments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupAttachments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSubject.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnComplete.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkEmailReminder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboEmailReminder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboPopupReminder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkPopupReminder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboPriority.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboStartDateType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboEndDateType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dteStartDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dteStartDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnStartDateGap.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spnEndDateGap.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dteEndDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dteEndDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.SuspendLayout();
            tlpDetails.SuspendLayout();
            tlpStartDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlStartDate).BeginInit();
            pnlStartDate.SuspendLayout();
            tlpEndDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlEndDate).BeginInit();
            pnlEndDate.SuspendLayout();
            tlpLists.SuspendLayout();
            SuspendLayout();
            barManager.Bars.AddRange(new Bar[] { barTools });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { btnAddAttachment, btnDeleteAttachment, btnAddRelatedItem, btnDeleteRelatedItem, btnAddAssignee, btnDeleteAssignee, btnSaveAndClose, btnCancel });
            barManager.MaxItemId = 16;
            barTools.BarName = "Tools";
            barTools.DockCol = 0;
            barTools.DockRow = 0;
            barTools.DockStyle = BarDockStyle.Top;
            barTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnSaveAndClose, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnCancel, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnAddAssignee, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnDeleteAssignee, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnAddRelatedItem, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnDeleteRelatedItem, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnAddAttachment, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnDeleteAttachment, BarItemPaintStyle.CaptionGlyph)
            });
            barTools.OptionsBar.AllowQuickCustomization = false;
            barTools.OptionsBar.DrawDragBorder = false;
            barTools.OptionsBar.UseWholeRow = true;
            barTools.Text = "Tools";
            btnSaveAndClose.Caption = "Save and Close";
            btnSaveAndClose.Id = 14;
            btnSaveAndClose.Name = "btnSaveAndClose";
            btnCancel.Caption = "Cancel";
            btnCancel.Id = 15;
            btnCancel.Name = "btnCancel";
            btnAddAssignee.Caption = "Add Assignee";
            btnAddAssignee.Id = 12;
            btnAddAssignee.Name = "btnAddAssignee";
            btnDeleteAssignee.Caption = "Delete Assignee";
            btnDeleteAssignee.Id = 13;
            btnDeleteAssignee.Name = "btnDeleteAssignee";
            btnAddRelatedItem.Caption = "Add Related Item";
            btnAddRelatedItem.Id = 10;
            btnAddRelatedItem.Name = "btnAddRelatedItem";
            btnDeleteRelatedItem.Caption = "Delete Related Item";
            btnDeleteRelatedItem.Id = 11;
            btnDeleteRelatedItem.Name = "btnDeleteRelatedItem";
            btnAddAttachment.Caption = "Add Attachment";
            btnAddAttachment.Id = 8;
            btnAddAttachment.Name = "btnAddAttachment";
            btnDeleteAttachment.Caption = "Delete Attachment";
            btnDeleteAttachment.Id = 9;
            btnDeleteAttachment.Name = "btnDeleteAttachment";
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(704, 29);
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 471);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(704, 0);
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 29);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 442);
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(704, 29);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 442);
            lstRelatedItems.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstRelatedItems.Cursor = Cursors.Default;
            lstRelatedItems.HotTrackSelectMode = HotTrackSelectMode.SelectItemOnHotTrackEx;
            lstRelatedItems.Location = new Point(81, 3);
            lstRelatedItems.Name = "lstRelatedItems";
            lstRelatedItems.Padding = new Padding(0, 0, 5, 0);
            barManager.SetPopupContextMenu(lstRelatedItems, popupRelatedItems);
            lstRelatedItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lstRelatedItems.Size = new Size(240, 130);
            lstRelatedItems.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            lstRelatedItems.TabIndex = 0;
            popupRelatedItems.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnAddRelatedItem),
                new LinkPersistInfo(btnDeleteRelatedItem)
            });
            popupRelatedItems.Manager = barManager;
            popupRelatedItems.Name = "popupRelatedItems";
            lstAssignees.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstAssignees.Cursor = Cursors.Default;
            lstAssignees.HotTrackSelectMode = HotTrackSelectMode.SelectItemOnHotTrackEx;
            lstAssignees.Location = new Point(81, 139);
            lstAssignees.MultiColumn = true;
            lstAssignees.Name = "lstAssignees";
            lstAssignees.Padding = new Padding(0, 0, 5, 0);
            barManager.SetPopupContextMenu(lstAssignees, popupAssignees);
            lstAssignees.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lstAssignees.Size = new Size(240, 130);
            lstAssignees.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            lstAssignees.TabIndex = 1;
            popupAssignees.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnAddAssignee),
                new LinkPersistInfo(btnDeleteAssignee)
            });
            popupAssignees.Manager = barManager;
            popupAssignees.Name = "popupAssignees";
            lstAttachments.Cursor = Cursors.Default;
            lstAttachments.Dock = DockStyle.Fill;
            lstAttachments.HotTrackSelectMode = HotTrackSelectMode.SelectItemOnHotTrackEx;
            lstAttachments.Location = new Point(81, 275);
            lstAttachments.Name = "lstAttachments";
            lstAttachments.Padding = new Padding(0, 0, 5, 0);
            barManager.SetPopupContextMenu(lstAttachments, popupAttachments);
            lstAttachments.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lstAttachments.Size = new Size(240, 149);
            lstAttachments.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            lstAttachments.TabIndex = 2;
            popupAttachments.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnAddAttachment),
                new LinkPersistInfo(btnDeleteAttachment)
            });
            popupAttachments.Manager = barManager;
            popupAttachments.Name = "popupAttachments";
            lblSubject.AutoSize = true;
            lblSubject.Location = new Point(10, 10);
            lblSubject.Margin = new Padding(10);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(31, 13);
            lblSubject.TabIndex = 11;
            lblSubject.Text = "Name";
            lblSubject.TextAlign = ContentAlignment.MiddleLeft;
            txtSubject.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSubject.Location = new Point(124, 6);
            txtSubject.MenuManager = barManager;
            txtSubject.Name = "txtSubject";
            txtSubject.Size = new Size(235, 20);
            txtSubject.TabIndex = 0;
            lblStartDate.AutoSize = true;
            lblStartDate.Location = new Point(10, 43);
            lblStartDate.Margin = new Padding(10);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.Size = new Size(61, 13);
            lblStartDate.TabIndex = 12;
            lblStartDate.Text = "Start Date";
            lblStartDate.TextAlign = ContentAlignment.MiddleLeft;
            lblEndDate.AutoSize = true;
            lblEndDate.Location = new Point(10, 76);
            lblEndDate.Margin = new Padding(10);
            lblEndDate.Name = "lblEndDate";
            lblEndDate.Size = new Size(55, 13);
            lblEndDate.TabIndex = 13;
            lblEndDate.Text = "End Date";
            lblEndDate.TextAlign = ContentAlignment.MiddleLeft;
            lblType.AutoSize = true;
            lblType.Location = new Point(10, 109);
            lblType.Margin = new Padding(10);
            lblType.Name = "lblType";
            lblType.Size = new Size(35, 13);
            lblType.TabIndex = 14;
            lblType.Text = "Type";
            lblType.TextAlign = ContentAlignment.MiddleLeft;
            lblStatus.Anchor = AnchorStyles.Left;
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(10, 175);
            lblStatus.Margin = new Padding(10);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(42, 13);
            lblStatus.TabIndex = 16;
            lblStatus.Text = "Status";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            lblPriority.Anchor = AnchorStyles.Left;
            lblPriority.AutoSize = true;
            lblPriority.Location = new Point(10, 142);
            lblPriority.Margin = new Padding(10);
            lblPriority.Name = "lblPriority";
            lblPriority.Size = new Size(45, 13);
            lblPriority.TabIndex = 15;
            lblPriority.Text = "Priority";
            lblPriority.TextAlign = ContentAlignment.MiddleLeft;
            lblComplete.Anchor = AnchorStyles.Left;
            lblComplete.AutoSize = true;
            lblComplete.Location = new Point(10, 208);
            lblComplete.Margin = new Padding(10);
            lblComplete.Name = "lblComplete";
            lblComplete.Size = new Size(70, 13);
            lblComplete.TabIndex = 17;
            lblComplete.Text = "Complete (%)";
            lblComplete.TextAlign = ContentAlignment.MiddleLeft;
            spnComplete.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            spnComplete.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnComplete.Location = new Point(124, 204);
            spnComplete.MenuManager = barManager;
            spnComplete.Name = "spnComplete";
            spnComplete.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spnComplete.Properties.IsFloatValue = false;
            spnComplete.Properties.Mask.EditMask = "d";
            spnComplete.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            spnComplete.Size = new Size(235, 20);
            spnComplete.TabIndex = 6;
            chkEmailReminder.Anchor = AnchorStyles.Left;
            chkEmailReminder.Location = new Point(10, 280);
            chkEmailReminder.Margin = new Padding(10);
            chkEmailReminder.MenuManager = barManager;
            chkEmailReminder.Name = "chkEmailReminder";
            chkEmailReminder.Properties.Caption = "Email Reminder";
            chkEmailReminder.Size = new Size(94, 19);
            chkEmailReminder.TabIndex = 9;
            cboEmailReminder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboEmailReminder.Enabled = false;
            cboEmailReminder.Location = new Point(124, 279);
            cboEmailReminder.Name = "cboEmailReminder";
            cboEmailReminder.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboEmailReminder.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboEmailReminder.Size = new Size(235, 20);
            cboEmailReminder.TabIndex = 10;
            lblComments.AutoSize = true;
            lblComments.Location = new Point(10, 319);
            lblComments.Margin = new Padding(10);
            lblComments.Name = "lblComments";
            lblComments.Size = new Size(64, 13);
            lblComments.TabIndex = 18;
            lblComments.Text = "Comments";
            lblComments.TextAlign = ContentAlignment.MiddleLeft;
            memDescription.Dock = DockStyle.Fill;
            memDescription.Location = new Point(124, 312);
            memDescription.MenuManager = barManager;
            memDescription.Name = "memDescription";
            memDescription.Size = new Size(235, 113);
            memDescription.TabIndex = 11;
            cboPopupReminder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboPopupReminder.Enabled = false;
            cboPopupReminder.Location = new Point(124, 240);
            cboPopupReminder.Name = "cboPopupReminder";
            cboPopupReminder.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboPopupReminder.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboPopupReminder.Size = new Size(235, 20);
            cboPopupReminder.TabIndex = 8;
            chkPopupReminder.Anchor = AnchorStyles.Left;
            chkPopupReminder.Location = new Point(10, 241);
            chkPopupReminder.Margin = new Padding(10);
            chkPopupReminder.MenuManager = barManager;
            chkPopupReminder.Name = "chkPopupReminder";
            chkPopupReminder.Properties.Caption = "Popup Reminder";
            chkPopupReminder.Size = new Size(101, 19);
            chkPopupReminder.TabIndex = 7;
            cboType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboType.Location = new Point(124, 105);
            cboType.MenuManager = barManager;
            cboType.Name = "cboType";
            cboType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboType.Size = new Size(235, 20);
            cboType.TabIndex = 3;
            cboStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboStatus.Location = new Point(124, 171);
            cboStatus.MenuManager = barManager;
            cboStatus.Name = "cboStatus";
            cboStatus.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboStatus.Size = new Size(235, 20);
            cboStatus.TabIndex = 5;
            cboPriority.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboPriority.Location = new Point(124, 138);
            cboPriority.MenuManager = barManager;
            cboPriority.Name = "cboPriority";
            cboPriority.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboPriority.Size = new Size(235, 20);
            cboPriority.TabIndex = 4;
            openFileDialog.Multiselect = true;
            lblAssign.AutoSize = true;
            lblAssign.Location = new Point(3, 3);
            lblAssign.Margin = new Padding(3);
            lblAssign.Name = "lblAssign";
            lblAssign.Size = new Size(34, 13);
            lblAssign.TabIndex = 19;
            lblAssign.Text = "Assign";
            lblAssign.TextAlign = ContentAlignment.MiddleLeft;
            lblRelatedContacts.AutoSize = true;
            lblRelatedContacts.Location = new Point(3, 139);
            lblRelatedContacts.Margin = new Padding(3);
            lblRelatedContacts.Name = "lblRelatedContacts";
            lblRelatedContacts.Size = new Size(67, 13);
            lblRelatedContacts.TabIndex = 20;
            lblRelatedContacts.Text = "Related";
            lblRelatedContacts.TextAlign = ContentAlignment.MiddleLeft;
            lblAttachments.AutoSize = true;
            lblAttachments.Location = new Point(3, 275);
            lblAttachments.Margin = new Padding(3);
            lblAttachments.Name = "lblAttachments";
            lblAttachments.Size = new Size(72, 13);
            lblAttachments.TabIndex = 21;
            lblAttachments.Text = "Attachments";
            lblAttachments.TextAlign = ContentAlignment.MiddleLeft;
            cboStartDateType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboStartDateType.Location = new Point(3, 3);
            cboStartDateType.MenuManager = barManager;
            cboStartDateType.Name = "cboStartDateType";
            cboStartDateType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboStartDateType.Size = new Size(90, 20);
            cboStartDateType.TabIndex = 0;
            cboEndDateType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboEndDateType.Location = new Point(3, 6);
            cboEndDateType.MenuManager = barManager;
            cboEndDateType.Name = "cboEndDateType";
            cboEndDateType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboEndDateType.Size = new Size(90, 20);
            cboEndDateType.TabIndex = 0;
            dteStartDate.Dock = DockStyle.Fill;
            dteStartDate.EditValue = null;
            dteStartDate.Location = new Point(0, 0);
            dteStartDate.MenuManager = barManager;
            dteStartDate.Name = "dteStartDate";
            dteStartDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dteStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dteStartDate.Properties.DisplayFormat.FormatString = "g";
            dteStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteStartDate.Properties.EditFormat.FormatString = "g";
            dteStartDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteStartDate.Properties.Mask.EditMask = "g";
            dteStartDate.Size = new Size(139, 20);
            dteStartDate.TabIndex = 33;
            spnStartDateGap.Dock = DockStyle.Fill;
            spnStartDateGap.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnStartDateGap.Location = new Point(0, 0);
            spnStartDateGap.MenuManager = barManager;
            spnStartDateGap.Name = "spnStartDateGap";
            spnStartDateGap.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spnStartDateGap.Properties.IsFloatValue = false;
            spnStartDateGap.Properties.Mask.EditMask = "d";
            spnStartDateGap.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            spnStartDateGap.Size = new Size(139, 20);
            spnStartDateGap.TabIndex = 34;
            spnEndDateGap.Dock = DockStyle.Fill;
            spnEndDateGap.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spnEndDateGap.Location = new Point(0, 0);
            spnEndDateGap.MenuManager = barManager;
            spnEndDateGap.Name = "spnEndDateGap";
            spnEndDateGap.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spnEndDateGap.Properties.IsFloatValue = false;
            spnEndDateGap.Properties.Mask.EditMask = "d";
            spnEndDateGap.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            spnEndDateGap.Size = new Size(139, 20);
            spnEndDateGap.TabIndex = 36;
            dteEndDate.Dock = DockStyle.Fill;
            dteEndDate.EditValue = null;
            dteEndDate.Location = new Point(0, 0);
            dteEndDate.MenuManager = barManager;
            dteEndDate.Name = "dteEndDate";
            dteEndDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dteEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dteEndDate.Properties.DisplayFormat.FormatString = "g";
            dteEndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteEndDate.Properties.EditFormat.FormatString = "g";
            dteEndDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteEndDate.Properties.Mask.EditMask = "g";
            dteEndDate.Size = new Size(139, 20);
            dteEndDate.TabIndex = 37;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = SplitFixedPanel.None;
            splitContainer.Location = new Point(0, 29);
            splitContainer.Name = "splitContainer";
            splitContainer.Padding = new Padding(5, 5, 5, 10);
            splitContainer.Panel1.Controls.Add(tlpDetails);
            splitContainer.Panel1.MinSize = 360;
            splitContainer.Panel1.Text = "Panel1";
            splitContainer.Panel2.Controls.Add(tlpLists);
            splitContainer.Panel2.Text = "Panel2";
            splitContainer.Size = new Size(704, 442);
            splitContainer.SplitterPosition = 360;
            splitContainer.TabIndex = 0;
            splitContainer.Text = "splitContainer";
            tlpDetails.ColumnCount = 2;
            tlpDetails.ColumnStyles.Add(new ColumnStyle());
            tlpDetails.ColumnStyles.Add(new ColumnStyle());
            tlpDetails.Controls.Add(lblSubject, 0, 0);
            tlpDetails.Controls.Add(txtSubject, 1, 0);
            tlpDetails.Controls.Add(lblStartDate, 0, 1);
            tlpDetails.Controls.Add(tlpStartDate, 1, 1);
            tlpDetails.Controls.Add(lblEndDate, 0, 2);
            tlpDetails.Controls.Add(lblType, 0, 3);
            tlpDetails.Controls.Add(cboType, 1, 3);
            tlpDetails.Controls.Add(lblPriority, 0, 4);
            tlpDetails.Controls.Add(cboPriority, 1, 4);
            tlpDetails.Controls.Add(lblStatus, 0, 5);
            tlpDetails.Controls.Add(cboStatus, 1, 5);
            tlpDetails.Controls.Add(lblComplete, 0, 6);
            tlpDetails.Controls.Add(spnComplete, 1, 6);
            tlpDetails.Controls.Add(chkPopupReminder, 0, 7);
            tlpDetails.Controls.Add(cboPopupReminder, 1, 7);
            tlpDetails.Controls.Add(chkEmailReminder, 0, 8);
            tlpDetails.Controls.Add(cboEmailReminder, 1, 8);
            tlpDetails.Controls.Add(memDescription, 1, 9);
            tlpDetails.Controls.Add(lblComments, 0, 9);
            tlpDetails.Controls.Add(tlpEndDate, 1, 2);
            tlpDetails.Dock = DockStyle.Fill;
            tlpDetails.Location = new Point(0, 0);
            tlpDetails.MinimumSize = new Size(360, 0);
            tlpDetails.Name = "tlpDetails";
            tlpDetails.RowCount = 10;
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle());
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDetails.Size = new Size(360, 427);
            tlpDetails.TabIndex = 0;
            tlpStartDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpStartDate.ColumnCount = 2;
            tlpStartDate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlpStartDate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tlpStartDate.Controls.Add(pnlStartDate, 1, 0);
            tlpStartDate.Controls.Add(cboStartDateType, 0, 0);
            tlpStartDate.Location = new Point(121, 33);
            tlpStartDate.Margin = new Padding(0);
            tlpStartDate.Name = "tlpStartDate";
            tlpStartDate.RowCount = 1;
            tlpStartDate.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpStartDate.Size = new Size(241, 27);
            tlpStartDate.TabIndex = 1;
            pnlStartDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pnlStartDate.BorderStyle = BorderStyles.NoBorder;
            pnlStartDate.Controls.Add(dteStartDate);
            pnlStartDate.Controls.Add(spnStartDateGap);
            pnlStartDate.Location = new Point(99, 3);
            pnlStartDate.Name = "pnlStartDate";
            pnlStartDate.Size = new Size(139, 20);
            pnlStartDate.TabIndex = 43;
            tlpEndDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpEndDate.ColumnCount = 2;
            tlpEndDate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlpEndDate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tlpEndDate.Controls.Add(pnlEndDate, 1, 0);
            tlpEndDate.Controls.Add(cboEndDateType, 0, 0);
            tlpEndDate.Location = new Point(121, 66);
            tlpEndDate.Margin = new Padding(0);
            tlpEndDate.Name = "tlpEndDate";
            tlpEndDate.RowCount = 1;
            tlpEndDate.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpEndDate.Size = new Size(241, 33);
            tlpEndDate.TabIndex = 2;
            pnlEndDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pnlEndDate.BorderStyle = BorderStyles.NoBorder;
            pnlEndDate.Controls.Add(spnEndDateGap);
            pnlEndDate.Controls.Add(dteEndDate);
            pnlEndDate.Location = new Point(99, 6);
            pnlEndDate.Name = "pnlEndDate";
            pnlEndDate.Size = new Size(139, 20);
            pnlEndDate.TabIndex = 32;
            tlpLists.ColumnCount = 2;
            tlpLists.ColumnStyles.Add(new ColumnStyle());
            tlpLists.ColumnStyles.Add(new ColumnStyle());
            tlpLists.Controls.Add(lstAttachments, 1, 2);
            tlpLists.Controls.Add(lstAssignees, 1, 1);
            tlpLists.Controls.Add(lstRelatedItems, 1, 0);
            tlpLists.Controls.Add(lblAttachments, 0, 2);
            tlpLists.Controls.Add(lblRelatedContacts, 0, 1);
            tlpLists.Controls.Add(lblAssign, 0, 0);
            tlpLists.Dock = DockStyle.Fill;
            tlpLists.Location = new Point(0, 0);
            tlpLists.Name = "tlpLists";
            tlpLists.Padding = new Padding(0, 0, 5, 0);
            tlpLists.RowCount = 3;
            tlpLists.RowStyles.Add(new RowStyle());
            tlpLists.RowStyles.Add(new RowStyle());
            tlpLists.RowStyles.Add(new RowStyle());
            tlpLists.Size = new Size(329, 427);
            tlpLists.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            CausesValidation = false;
            ClientSize = new Size(704, 471);
            Controls.Add(splitContainer);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MaximizeBox = false;
            MinimumSize = new Size(720, 510);
            Name = "FrmTaskTemplate";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Task Template";
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstRelatedItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupRelatedItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstAssignees).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupAssignees).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstAttachments).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupAttachments).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSubject.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnComplete.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkEmailReminder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboEmailReminder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboPopupReminder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkPopupReminder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboPriority.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboStartDateType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboEndDateType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dteStartDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dteStartDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnStartDateGap.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spnEndDateGap.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dteEndDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dteEndDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            tlpDetails.ResumeLayout(false);
            tlpDetails.PerformLayout();
            tlpStartDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlStartDate).EndInit();
            pnlStartDate.ResumeLayout(false);
            tlpEndDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlEndDate).EndInit();
            pnlEndDate.ResumeLayout(false);
            tlpLists.ResumeLayout(false);
            tlpLists.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
