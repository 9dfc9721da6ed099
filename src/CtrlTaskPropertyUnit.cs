/*
 * A WinForms user control for editing a bindable list of TaskProperty records in a DevExpress grid
 * with name, default, icon and optional completed columns. The caller assigns TaskProperties,
 * which becomes the grid's data source and sets the tracked default and completed indexes, and
 * calls SetIconImageList to fill the icon picker. The Add and Delete buttons append rows or remove
 * selected ones. Deletion asks the server and refuses records still in use, and raises
 * TaskPropertyDeleted for each item removed. Checking a default cell unchecks the previously
 * tracked default row. Captions follow LanguageService until the control is disposed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.ServerCluster.Task;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTaskPropertyUnit : UserControl
    {
        #region Private Fields
        
        /// <summary>
        /// Bound directly as the grid's data source, so grid edits change the caller's list objects
        /// in place.
        /// </summary>
        private BindingList<TaskProperty> mTaskProperties;
        
        /// <summary>
        /// Position in mTaskProperties, in list order rather than grid row order, of the row
        /// treated as default, or -1 when there is none.
        /// </summary>
        private int mDefaultIndex = -1;
        
        /// <summary>
        /// Position in mTaskProperties of the first item flagged completed when the list was
        /// assigned, or -1.
        /// </summary>
        private int mCompletedIndex = -1;
        
        #endregion
        
        #region Designer Fields
        
        private IContainer components;
        private SimpleButton removeTaskPropertyButton;
        private SimpleButton addTaskPropertyButton;
        private GridControl gridTaskProperty;
        private GridView gridViewTaskProperty;
        private GridColumn conNameColumn;
        private GridColumn iconColumn;
        private RepositoryItemTextEdit conNameTextEdit;
        private RepositoryItemImageComboBox conIconColumn;
        private GridColumn defaultColumn;
        private RepositoryItemCheckEdit defaultCheckEdit;
        private RepositoryItemCheckEdit completedCheckEdit;
        private GridColumn completedColumn;
        
        #endregion
        
        #region Public Properties
        
        [Bindable(true)]
        [Category("Behavior")]
        [Description("Gets or sets whether the icon column is displayed.")]
        [DefaultValue(true)]
        public bool ShowIconColumn
        {
            get
            {
                return iconColumn.Visible;
            }
            set
            {
                iconColumn.Visible = value;
            }
        }
        
        [Bindable(true)]
        [Category("Behavior")]
        [Description("Gets or sets whether the completed column is displayed.")]
        [DefaultValue(false)]
        public bool ShowCompletedColumn
        {
            get
            {
                return completedColumn.Visible;
            }
            set
            {
                // Visible index 3 places the column after name (0), default (1) and icon (2).
                completedColumn.Visible = value;
                if (value) completedColumn.VisibleIndex = 3;
            }
        }
        
        [Bindable(false)]
        public BindingList<TaskProperty> TaskProperties
        {
            get
            {
                return mTaskProperties;
            }
            set
            {
                // The grid is rebound before the scan. The first flagged item wins: if items 1 and
                // 3 have IsDefault set, mDefaultIndex becomes 1.
                mTaskProperties = value;
		gridTaskProperty.DataSource = mTaskProperties;
		if (mTaskProperties != null)
		{
		    mDefaultIndex = -1;
		    mCompletedIndex = -1;
		    for (int i = 0; i < mTaskProperties.Count; i++)
		    {
			var tp = mTaskProperties[i];
			if (mDefaultIndex == -1 && tp.IsDefault) mDefaultIndex = i;
			if (mCompletedIndex == -1 && tp.IsCompleted) mCompletedIndex = i;
		    }
		}
            }
        }
        
        #endregion
        
        #region Public Events
        
        /// <summary>
        /// Raised once for each item the Delete button actually removes, after it has left the
        /// list.
        /// </summary>
        public event Action<TaskProperty> TaskPropertyDeleted;
        
        #endregion

        #region Construction & Destruction
        
        public CtrlTaskPropertyUnit()
        {
            mDefaultIndex = -1;
            mCompletedIndex = -1;
            this.components = null;
            InitializeComponent();
            
            // Sorting by name means grid row handles differ from list positions, which is why the
            // handlers convert between them with GetRowHandle and GetDataSourceRowIndex.
            conNameColumn.SortOrder = ColumnSortOrder.Ascending;
            
            RegisterEvents();
            DoLanguageChanged();
        }
        
        private void RegisterEvents()
        {
            // The LanguageService subscription is undone in Dispose so the service does not keep
            // the control referenced.
            LanguageService.LanguageChanged += DoLanguageChanged;
            addTaskPropertyButton.Click += DoAddTaskPropertyButtonClick;
            removeTaskPropertyButton.Click += DoRemoveTaskPropertyButtonClick;
            gridViewTaskProperty.CellValueChanging += DoTaskPropertyCellValueChanged;
        }
        
        private void DoAddTaskPropertyButtonClick(object sender, EventArgs e)
        {
            // BindingList.AddNew appends the new item. Its list index is then mapped to a row
            // handle because the name sort can place it anywhere, and the name cell is opened for
            // typing.
            TaskProperty taskProperty = this.TaskProperties.AddNew();
            taskProperty.IconIndex = 0;
            taskProperty.IsDefault = false;
            int listIndex = this.TaskProperties.IndexOf(taskProperty);
            int gridRow = this.gridViewTaskProperty.GetRowHandle(listIndex);
            this.gridViewTaskProperty.FocusedRowHandle = gridRow;
            this.gridViewTaskProperty.FocusedColumn = this.conNameColumn;
            this.gridViewTaskProperty.ShowEditor();
        }
        
        private void DoRemoveTaskPropertyButtonClick(object sender, EventArgs e)
        {
            // With nothing selected, no confirmation prompt is shown.
            if (this.gridViewTaskProperty.SelectedRowsCount == 0) return;
	    string message = LanguageService.GetString("$DeleteTaskPropertyUnit_RecordDeleted");
	    string caption = LanguageService.GetString("$Message_Caption");
	    if (PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            // Rows are read by handle in the first loop and removed only in the second. Removing
            // during the first loop would shift the handles still to be read.
            List<TaskProperty> removeTaskProperties = new List<TaskProperty>();
            int[] rows = this.gridViewTaskProperty.GetSelectedRows();
            foreach(int vIndex in rows)
            {
                TaskProperty taskProperty = (TaskProperty)this.gridViewTaskProperty.GetRow(vIndex);
		// Items with an empty Id skip the server check and are always removable. Items in use only
		// trigger a warning and stay in the list.
		if (taskProperty.Id != Guid.Empty
		    && ServerProvider.Server.TaskPropertyDB.IsUsed(taskProperty.Id))
		{
		    message = string.Format(LanguageService.GetString("$Unit_IsUsed"), taskProperty.Name);
		    caption = LanguageService.GetString("$Message_Caption");
		    PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		else removeTaskProperties.Add(taskProperty);
            }
            foreach(var tp in removeTaskProperties)
            {
                // The index is taken before Remove. With the default at 4, removing index 2 moves
                // it to 3, and removing index 4 clears it to -1.
                int removedIndex = this.TaskProperties.IndexOf(tp);
                this.TaskProperties.Remove(tp);
                if (removedIndex == mDefaultIndex) mDefaultIndex = -1;
                else if (removedIndex != -1 && removedIndex < mDefaultIndex) mDefaultIndex--;
                if (TaskPropertyDeleted != null) TaskPropertyDeleted(tp);
            }
        }
        
        /// <summary>
        /// Runs on CellValueChanging, so e.Value is the value being entered. Only checking a
        /// default cell is handled; unchecking is ignored.
        /// </summary>
        private void DoTaskPropertyCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "IsDefault" && (bool)e.Value)
            {
                if (mDefaultIndex != -1)
                {
                    int rowHandle = gridViewTaskProperty.GetRowHandle(mDefaultIndex);
                    // The old default is cleared through the grid, so the change reaches its item
                    // and the row repaints. The stored list index is converted to a row handle
                    // first.
                    gridViewTaskProperty.SetRowCellValue(rowHandle, "IsDefault", false);
                }
                mDefaultIndex = gridViewTaskProperty.GetDataSourceRowIndex(e.RowHandle);
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= DoLanguageChanged;
                
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// Adds one combo item per image, with value and image index both i, so a TaskProperty's
        /// IconIndex selects the image at that position.
        /// </summary>
        public void SetIconImageList(ImageList iconImageList)
        {
            this.conIconColumn.SmallImages = iconImageList;
            for (int i = 0; i < iconImageList.Images.Count; i++)
            {
                ImageComboBoxItem item = new ImageComboBoxItem(null, i, i);
                this.conIconColumn.Items.Add(item);
            }
        }
        
        public TaskProperty GetTaskProperty(int index)
        {
            // index is a grid row handle, not a list position. An empty grid yields null.
            if (this.gridViewTaskProperty.RowCount == 0) return null;
            return (TaskProperty)this.gridViewTaskProperty.GetRow(index);
        }

        #endregion
        
        #region Private Methods

	private void DoLanguageChanged(object sender, string languageID)
        {
	    // LanguageChanged may fire on another thread, so caption updates are posted to the
	    // control's UI thread.
	    if (InvokeRequired) BeginInvoke(new Action(DoLanguageChanged));
	    else DoLanguageChanged();
        }

        private void DoLanguageChanged()
        {
            // When the service is disabled, the designer's English texts remain.
            if (!LanguageService.Enabled) return;
            removeTaskPropertyButton.Text = LanguageService.GetString( "$DeleteTaskPropertyUnit_Button_Delete" );
            addTaskPropertyButton.Text = LanguageService.GetString( "$DeleteTaskPropertyUnit_Button_AddNew" );
            this.iconColumn.Caption = LanguageService.GetString( "$DeleteTaskPropertyUnit_IconName" );
            this.conNameColumn.Caption = LanguageService.GetString( "$DeleteTaskPropertyUnit_ConditionName" );
            this.defaultColumn.Caption = LanguageService.GetString( "$DeleteTaskPropertyUnit_Icon" );
            this.completedColumn.Caption = LanguageService.GetString( "$DeleteTaskPropertyUnit_CompletedName" );
        }
        
        #endregion
        
        #region Component Designer generated code
        
        /// <summary>
        /// MultiSelect enables deleting several rows at once. The completed column is never made
        /// visible here, so it stays hidden until ShowCompletedColumn is set to true.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlTaskPropertyUnit));
            this.removeTaskPropertyButton = new SimpleButton();
            this.addTaskPropertyButton = new SimpleButton();
            this.gridTaskProperty = new GridControl();
            this.gridViewTaskProperty = new GridView();
            this.conNameColumn = new GridColumn();
            this.conNameTextEdit = new RepositoryItemTextEdit();
            this.iconColumn = new GridColumn();
            this.conIconColumn = new RepositoryItemImageComboBox();
            this.defaultColumn = new GridColumn();
            this.defaultCheckEdit = new RepositoryItemCheckEdit();
            this.completedColumn = new GridColumn();
            this.completedCheckEdit = new RepositoryItemCheckEdit();
            ((ISupportInitialize)this.gridTaskProperty).BeginInit();
            ((ISupportInitialize)this.gridViewTaskProperty).BeginInit();
            ((ISupportInitialize)this.conNameTextEdit).BeginInit();
            ((ISupportInitialize)this.conIconColumn).BeginInit();
            ((ISupportInitialize)this.defaultCheckEdit).BeginInit();
            ((ISupportInitialize)this.completedCheckEdit).BeginInit();
            this.SuspendLayout();
            // 
            // removeTaskPropertyButton
            // 
            this.removeTaskPropertyButton.ButtonStyle = BorderStyles.HotFlat;
            this.removeTaskPropertyButton.Image = (Image)resources.GetObject("removeTaskPropertyButton.Image");
            this.removeTaskPropertyButton.Location = new Point(110, 0);
            this.removeTaskPropertyButton.Margin = new Padding(0);
            this.removeTaskPropertyButton.Name = "removeTaskPropertyButton";
            this.removeTaskPropertyButton.Size = new Size(101, 20);
            this.removeTaskPropertyButton.TabIndex = 17;
            this.removeTaskPropertyButton.Text = "Delete";
            // 
            // addTaskPropertyButton
            // 
            this.addTaskPropertyButton.ButtonStyle = BorderStyles.HotFlat;
            this.addTaskPropertyButton.Image = (Image)resources.GetObject("addTaskPropertyButton.Image");
            this.addTaskPropertyButton.ImageLocation = ImageLocation.TopCenter;
            this.addTaskPropertyButton.Location = new Point(0, 0);
            this.addTaskPropertyButton.Margin = new Padding(0);
            this.addTaskPropertyButton.Name = "addTaskPropertyButton";
            this.addTaskPropertyButton.Size = new Size(101, 20);
            this.addTaskPropertyButton.TabIndex = 16;
            this.addTaskPropertyButton.Text = "Add New";
            // 
            // gridTaskProperty
            // 
            this.gridTaskProperty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridTaskProperty.Location = new Point(0, 29);
            this.gridTaskProperty.MainView = this.gridViewTaskProperty;
            this.gridTaskProperty.Margin = new Padding(0);
            this.gridTaskProperty.Name = "gridTaskProperty";
            this.gridTaskProperty.RepositoryItems.AddRange(new RepositoryItem[] {
                this.conNameTextEdit,
                this.conIconColumn,
                this.defaultCheckEdit,
                this.completedCheckEdit});
            this.gridTaskProperty.Size = new Size(558, 342);
            this.gridTaskProperty.TabIndex = 18;
            this.gridTaskProperty.ViewCollection.AddRange(new BaseView[] {
                this.gridViewTaskProperty});
            // 
            // gridViewTaskProperty
            // 
            this.gridViewTaskProperty.Columns.AddRange(new GridColumn[] {
                this.conNameColumn,
                this.iconColumn,
                this.defaultColumn,
                this.completedColumn});
            this.gridViewTaskProperty.GridControl = this.gridTaskProperty;
            this.gridViewTaskProperty.Name = "gridViewTaskProperty";
            this.gridViewTaskProperty.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewTaskProperty.OptionsCustomization.AllowFilter = false;
            this.gridViewTaskProperty.OptionsCustomization.AllowGroup = false;
            this.gridViewTaskProperty.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewTaskProperty.OptionsDetail.AllowZoomDetail = false;
            this.gridViewTaskProperty.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewTaskProperty.OptionsDetail.ShowDetailTabs = false;
            this.gridViewTaskProperty.OptionsDetail.SmartDetailExpand = false;
            this.gridViewTaskProperty.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewTaskProperty.OptionsFilter.AllowFilterEditor = false;
            this.gridViewTaskProperty.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridViewTaskProperty.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewTaskProperty.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridViewTaskProperty.OptionsFind.AllowFindPanel = false;
            this.gridViewTaskProperty.OptionsMenu.EnableColumnMenu = false;
            this.gridViewTaskProperty.OptionsMenu.EnableFooterMenu = false;
            this.gridViewTaskProperty.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewTaskProperty.OptionsSelection.MultiSelect = true;
            this.gridViewTaskProperty.OptionsView.ShowDetailButtons = false;
            this.gridViewTaskProperty.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewTaskProperty.OptionsView.ShowGroupPanel = false;
            this.gridViewTaskProperty.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewTaskProperty.OptionsSelection.EnableAppearanceFocusedRow = true;
            // 
            // conNameColumn
            // 
            this.conNameColumn.Caption = "Name";
            this.conNameColumn.ColumnEdit = this.conNameTextEdit;
            this.conNameColumn.FieldName = "Name";
            this.conNameColumn.Name = "conNameColumn";
            this.conNameColumn.Visible = true;
            this.conNameColumn.VisibleIndex = 0;
            this.conNameColumn.Width = 388;
            // 
            // conNameTextEdit
            // 
            this.conNameTextEdit.AutoHeight = false;
            this.conNameTextEdit.MaxLength = 250;
            this.conNameTextEdit.Name = "conNameTextEdit";
            // 
            // iconColumn
            // 
            this.iconColumn.Caption = "Icon";
            this.iconColumn.ColumnEdit = this.conIconColumn;
            this.iconColumn.FieldName = "IconIndex";
            this.iconColumn.MinWidth = 30;
            this.iconColumn.Name = "iconColumn";
            this.iconColumn.OptionsColumn.FixedWidth = true;
            this.iconColumn.Visible = true;
            this.iconColumn.VisibleIndex = 2;
            this.iconColumn.Width = 30;
            // 
            // conIconColumn
            // 
            this.conIconColumn.AutoHeight = false;
            this.conIconColumn.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.conIconColumn.Name = "conIconColumn";
            // 
            // defaultColumn
            // 
            this.defaultColumn.Caption = "Default";
            this.defaultColumn.ColumnEdit = this.defaultCheckEdit;
            this.defaultColumn.FieldName = "IsDefault";
            this.defaultColumn.MinWidth = 50;
            this.defaultColumn.Name = "defaultColumn";
            this.defaultColumn.Visible = true;
            this.defaultColumn.VisibleIndex = 1;
            this.defaultColumn.Width = 50;
            // 
            // defaultCheckEdit
            // 
            this.defaultCheckEdit.AutoHeight = false;
            this.defaultCheckEdit.Name = "defaultCheckEdit";
            // 
            // completedColumn
            // 
            this.completedColumn.Caption = "Completed";
            this.completedColumn.ColumnEdit = this.completedCheckEdit;
            this.completedColumn.FieldName = "IsCompleted";
            this.completedColumn.MinWidth = 65;
            this.completedColumn.Name = "completedColumn";
            this.completedColumn.Width = 65;
            // 
            // completedCheckEdit
            // 
            this.completedCheckEdit.AutoHeight = false;
            this.completedCheckEdit.Name = "completedCheckEdit";
            // 
            // CtrlTaskPropertyUnit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridTaskProperty);
            this.Controls.Add(this.removeTaskPropertyButton);
            this.Controls.Add(this.addTaskPropertyButton);
            this.Margin = new Padding(0);
            this.Name = "CtrlTaskPropertyUnit";
            this.Size = new Size(558, 371);
            ((ISupportInitialize)this.gridTaskProperty).EndInit();
            ((ISupportInitialize)this.gridViewTaskProperty).EndInit();
            ((ISupportInitialize)this.conNameTextEdit).EndInit();
            ((ISupportInitialize)this.conIconColumn).EndInit();
            ((ISupportInitialize)this.defaultCheckEdit).EndInit();
            ((ISupportInitialize)this.completedCheckEdit).EndInit();
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
