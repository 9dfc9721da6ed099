/*
 * A grid editor for a list of TaskProperty items that the host supplies through TaskProperties.
 * The grid binds straight to that BindingList, so adds, edits and deletions go into the host's
 * list. The host must set TaskProperties before the buttons or the completed checkbox are used,
 * and must call SetIconImageList to fill the icon choices. The Delete button asks for
 * confirmation. For each selected item that has been saved, it asks the server whether the item is
 * in use. It reports each deletable item through TaskPropertyDeleted and then removes the rows
 * that are still selected.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Task;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlTaskProperties : UserControl
    {
        public ctrlTaskProperties()
        {
            InitializeComponent();
            InitEvents();
            // This applies the localized captions at once, and the language event later keeps them
            // current.
            ChangeUILanguage();
        }

        private void InitEvents()
        {
            // This subscribes to a static event, and Dispose removes the handler so the control is
            // not kept alive after disposal.
            LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
            cmdAdd.Click += new EventHandler(cmdAdd_Click);
            cmdDelete.Click += new EventHandler(cmdDelete_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public void SetIconImageList(ImageList iconImageList)
        {
            // The combo gets one item per image, and each item's value equals its image index. For
            // example, three images give the items 0, 1 and 2, so an IconIndex of 2 shows the
            // third image. Items is not cleared, so each call appends another set.
            rcolIcon.SmallImages = iconImageList;

            for (int i = 0; i < iconImageList.Images.Count; i++)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                item.Value = i;
                item.ImageIndex = i;
                rcolIcon.Items.Add(item);
            }
        }

        private delegate void ChangeUILanguageDlg();
        
        void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may come from another thread, so the caption update is queued onto the
            // control's thread.
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        void ChangeUILanguage()
        {
            // When the service is disabled, the designer's English captions are kept.
            if (!LanguageService.Enabled)
                return;

            cmdAdd.Text = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.cmdAdd");
            cmdDelete.Text = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.cmdDelete");
            colIcon.Caption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.colIcon");
            colName.Caption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.colName");
            colDefault.Caption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.colDefault");
            colCompleted.Caption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.colCompleted");
        }

        void cmdAdd_Click(object sender, EventArgs e)
        {
            // TaskProperties must be set before this; AddNew appends, so Count - 1 is the new
            // row's list index, turned into its row handle.
            TaskProperty task = this.TaskProperties.AddNew();
            // A new item starts with the first icon and is not the default, and its name is left
            // as AddNew creates it.
            task.IconIndex = 0;
            task.IsDefault = false;

            //Focus and start editing.
            gridView1.FocusedRowHandle = gridView1.GetRowHandle(this.TaskProperties.Count - 1);
            gridView1.FocusedColumn = colName;
            // This opens the in-place editor on the new row's Name cell, so the user can type
            // right away.
            gridView1.ShowEditor();
        }

        void cmdDelete_Click(object sender, EventArgs e)
        {
            // If nothing is selected, no prompt is shown and the list is left unchanged.
            if (gridView1.SelectedRowsCount == 0)
                return;

            string strMessage = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.Message.Delete");
            string strCaption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.Caption.Delete");

            DialogResult result = PELDEBEXMessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Any answer other than Yes leaves every row in place.
            if (result != DialogResult.Yes)
                return;

            // If no handler is subscribed, the server in-use check is skipped and all selected
            // rows are deleted directly.
            if (TaskPropertyDeleted != null)
            {
                int[] selectedRows = gridView1.GetSelectedRows();
                foreach (int selectHandle in selectedRows)
                {
                    // Row handles are grid positions, so each handle is mapped to its index in
                    // TaskProperties before the item is read. The two can differ when the grid is
                    // sorted.
                    int selectRow = gridView1.GetDataSourceRowIndex(selectHandle);
                    // An item whose Id is Guid.Empty skips the server check and is reported as
                    // deleted straight away.
                    if (this.TaskProperties[selectRow].Id != Guid.Empty)
                    {
                        if (ServerProvider.Server.TaskPropertyDB.IsUsed(this.TaskProperties[selectRow].Id))
                        {
                            strMessage = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.Message.IsUsed"), this.TaskProperties[selectRow].Name);
                            strCaption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.Caption.Delete");

                            // The box has only an OK button; the in-use row is unselected so it
                            // stays in the grid while the other selected rows are still handled.
                            PELDEBEXMessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            gridView1.UnselectRow(selectHandle);

                            // The handler is not told about an item that is in use.
                            continue;
                        }
                    }

                    // The handler receives the item while it is still in the list, before
                    // DeleteSelectedRows removes it.
                    TaskPropertyDeleted(this.TaskProperties[selectRow]);
                }
            }

            // This removes the rows that are still selected from both the grid and the bound list,
            // so in-use rows that were unselected stay.
            gridView1.DeleteSelectedRows();
        }

        [DefaultValue(true)]
        [Category("Behavior")]
        [Bindable(true)]
        [Description("Gets or sets whether the icon column is displayed.")]
        public bool ShowIconColumn
        {
            get { return colIcon.Visible; }
            set { colIcon.Visible = value; }
        }

        [Category("Behavior")]
        [Bindable(true)]
        [Description("Gets or sets whether the completed column is displayed.")]
        [DefaultValue(false)]
        public bool ShowCompletedColumn
        {
            get { return colCompleted.Visible; }
            set
            {
                // When the column is shown, it is placed at visible index 3, after Name (0),
                // Default (1) and Icon (2) as the designer orders them.
                colCompleted.Visible = value;
                if (value)
                    colCompleted.VisibleIndex = 3;
            }
        }

        

        [Bindable(false)]
        public BindingList<TaskProperty> TaskProperties
        {
            get { return _TaskProperties; }
            set
            {
                _TaskProperties = value;
                // The grid edits this same list instance, so the host sees changes without copying
                // anything back.
                gridControl1.DataSource = _TaskProperties;
            }
        }

        private BindingList<TaskProperty> _TaskProperties;

        /// <summary>
        /// This event is raised once for each selected item that may be deleted, and only from the
        /// Delete button.
        /// </summary>
        public event Action<TaskProperty> TaskPropertyDeleted;

        private void rcolCompleted_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Unchecking is always allowed. Checking is refused while any item is already
            // completed. For example, if A is completed, checking B is cancelled until A is
            // unchecked.
            if ((bool)e.NewValue)
            {
                //Only one item may be marked as completed
                if (_TaskProperties.Any(t => t.IsCompleted))
                    e.Cancel = true; 
            }
        }
    }
}
