/*
 * Shows a list of calendar categories in an editable grid, where each row has a name, an icon
 * index and a background colour, with buttons to add and remove rows. The caller passes a
 * BindingList through CalendarCategories, and that list becomes the grid's data source, so grid
 * edits, additions and deletions all act on the same list. The caller also calls SetIconImageList
 * to fill the icon picker. Removal asks for confirmation, then raises CalendarCategoryDeleted for
 * each selected category before its row leaves the list, and captions follow LanguageService,
 * refreshed on the control's thread when the language changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;

using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Calendar;

using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Calendar category user control
    /// </summary>
    public class ctrlCalendarCategories : UserControl
    {
        private DevExpress.XtraEditors.SimpleButton cmdDelete;
        private DevExpress.XtraEditors.SimpleButton cmdAdd;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rcolName;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcolIcon;
        private DevExpress.XtraGrid.Columns.GridColumn colBackground;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit rcolBackground;

        /// <summary>
        /// Raised once per selected category after the user confirms removal, while that category
        /// is still in the list.
        /// </summary>
        public event Action<CalendarCategory> CalendarCategoryDeleted;
        /// <summary>
        /// Backing list shared with the grid; it must be assigned before New or Remove is clicked,
        /// since both handlers read it.
        /// </summary>
        private BindingList<CalendarCategory> _CalendarCategories;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCalendarCategories));
            this.cmdDelete = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colBackground = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rcolBackground = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdDelete
            // 
            this.cmdDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.Image")));
            this.cmdDelete.Location = new System.Drawing.Point(110, 3);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(101, 28);
            this.cmdDelete.TabIndex = 17;
            this.cmdDelete.Text = "Remove";
            // 
            // cmdAdd
            // 
            this.cmdAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cmdAdd.Image = ((System.Drawing.Image)(resources.GetObject("cmdAdd.Image")));
            this.cmdAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdAdd.Location = new System.Drawing.Point(3, 3);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(101, 28);
            this.cmdAdd.TabIndex = 16;
            this.cmdAdd.Text = "New";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(3, 37);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rcolName,
            this.rcolIcon,
            this.rcolBackground});
            this.gridControl1.Size = new System.Drawing.Size(552, 331);
            this.gridControl1.TabIndex = 18;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colIcon,
            this.colBackground});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsDetail.AllowZoomDetail = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsDetail.SmartDetailExpand = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.rcolName;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 323;
            // 
            // rcolName
            // 
            this.rcolName.AutoHeight = false;
            this.rcolName.MaxLength = 250;
            this.rcolName.Name = "rcolName";
            // 
            // colIcon
            // 
            this.colIcon.Caption = "Icon";
            this.colIcon.ColumnEdit = this.rcolIcon;
            this.colIcon.FieldName = "IconIndex";
            this.colIcon.MinWidth = 30;
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 1;
            this.colIcon.Width = 30;
            // 
            // rcolIcon
            // 
            this.rcolIcon.AutoHeight = false;
            this.rcolIcon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcolIcon.Name = "rcolIcon";
            // 
            // colBackground
            // 
            this.colBackground.Caption = "Background";
            this.colBackground.ColumnEdit = this.rcolBackground;
            this.colBackground.FieldName = "BackgroundColour";
            this.colBackground.Name = "colBackground";
            this.colBackground.Visible = true;
            this.colBackground.VisibleIndex = 2;
            this.colBackground.Width = 180;
            // 
            // rcolBackground
            // 
            this.rcolBackground.AutoHeight = false;
            this.rcolBackground.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcolBackground.Name = "rcolBackground";
            // 
            // ctrlCalendarCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdAdd);
            this.Name = "ctrlCalendarCategories";
            this.Size = new System.Drawing.Size(558, 371);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcolBackground)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// List of categories
        /// </summary>
        [Bindable(false)]
        public BindingList<CalendarCategory> CalendarCategories
        {
            get { return _CalendarCategories; }
            set
            {
                // Replacing the list rebinds the grid, so later edits go to the new list and this
                // control no longer changes the old one.
                _CalendarCategories = value;
                /* Bind the categories */
                this.gridControl1.DataSource = _CalendarCategories;
            }
        }

        /// <summary>
        /// Calendar category constructor
        /// </summary>
        public ctrlCalendarCategories()
        {
            InitializeComponent();
            // InitEvents subscribes to the static language event before ChangeUILanguage applies
            // the current captions.
            InitEvents();
            ChangeUILanguage();
        }

        private void InitEvents()
        {
            LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
            this.cmdAdd.Click += new EventHandler(cmdAdd_Click);
            this.cmdDelete.Click += new EventHandler(cmdDelete_Click);
            this.gridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(gridView1_ValidatingEditor);
        }

        void gridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only the Name column is checked; icon and colour edits pass through unchanged.
            if (gridView1.FocusedColumn != this.colName)
                return;
            string nName = (string)e.Value;
            // An empty name keeps the editor open with the error text, and the value is not
            // written to the category; a name of only spaces is not caught by this test.
            if (nName.Equals(string.Empty))
            {
                e.Valid = false;
                e.ErrorText = string.Format("Field name can not be empty!", nName);
            }
        }

        IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The language event is static, so the handler must be removed or the service
                // would keep a reference to this disposed control; a new delegate with the same
                // target and method removes the earlier subscription.
                LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// sets the image list to select an icon for the calendar category
        /// </summary>
        public void SetIconImageList(ImageList iconImageList)
        {
            // Each combo item uses i as both its stored value and its image index, so the value
            // saved in IconIndex is a position in this image list; with 5 images the values are 0
            // to 4.
            rcolIcon.SmallImages = iconImageList;
            for (int i = 0; i < iconImageList.Images.Count; i++)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem iItem = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(null, i, i);
                rcolIcon.Items.Add(iItem);
            }
        }

        private delegate void ChangeUILanguageDlg();
        void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The language event may be raised on another thread; BeginInvoke queues the caption
            // update on the control's thread without waiting for it.
            if (this.InvokeRequired)
                this.BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        void ChangeUILanguage()
        {
            // When the service is disabled, the designer captions stay as they are.
            if (!LanguageService.Enabled) return;
            this.cmdAdd.Text = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.cmdAdd");
            this.cmdDelete.Text = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.cmdDelete");
            this.colIcon.Caption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.colIcon");
            this.colName.Caption = LanguageService.GetString("Form.Main.Preference.ctrlTaskProperties.colName");
            this.colBackground.Caption = LanguageService.GetString("Form.Main.Preference.ctrlCalendarCatgories.colBackground");
        }

        void cmdAdd_Click(object sender, EventArgs e)
        {
            // r.Next(255) returns 0 to 254, so each channel falls in that range, for example 200,
            // 12 and 90 with alpha 255; seeding with the current millisecond allows only 1000
            // different sequences.
            Random r = new Random(DateTime.UtcNow.Millisecond);
            // AddNew appends a default category to the bound list, so the grid shows the new row
            // at once.
            CalendarCategory nCat = CalendarCategories.AddNew();
            nCat.Name = "Category";
            nCat.IconIndex = 0;
            nCat.BackgroundColour = Color.FromArgb(r.Next(255), r.Next(255), r.Next(255));
            // The new item is last in the list. The row handle of that position is focused, and
            // then the Name editor opens so the default name can be replaced.
            this.gridView1.FocusedRowHandle = this.gridView1.GetRowHandle(this.CalendarCategories.Count - 1);
            this.gridView1.FocusedColumn = this.colName;
            this.gridView1.ShowEditor();
        }

        void cmdDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no prompt and no change.
            if (gridView1.SelectedRowsCount == 0) return;
            string sMessage = LanguageService.GetString("Form.Main.Preference.ctrlCalendarCategories.Message.Delete");
            string sCaption = LanguageService.GetString("Form.Main.Preference.ctrlCalendarCategories.Caption.Delete");
            if (PELDEBEXMessageBox.Show(sMessage, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;

            // Listeners are told before DeleteSelectedRows, while the selected handles still identify
            // the categories being removed.
            if (CalendarCategoryDeleted != null)
            {
                // Row handles are grid positions; GetDataSourceRowIndex maps each one back to its
                // index in the list, and the two differ once rows are sorted, e.g. handle 0 may be
                // list index 3.
                int[] selectedRows = gridView1.GetSelectedRows();
                foreach (int r in selectedRows)
                {
                    CalendarCategoryDeleted((CalendarCategory)CalendarCategories[gridView1.GetDataSourceRowIndex(r)]);
                }
            }
            // Removes the selected rows from the bound list itself.
            gridView1.DeleteSelectedRows();
        }
    }
}
