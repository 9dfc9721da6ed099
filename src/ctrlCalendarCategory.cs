/*
 * A preferences page for editing calendar categories in a grid: the user can add, rename, change
 * the icon and colour of, and remove categories, and nothing reaches the server until the page
 * saves. LoadControls reads every category from the server into a BindingList bound to the grid.
 * List-change events and the deletion event record each touched category in a dictionary, together
 * with its pending kind of change. SaveChanges replays that dictionary as insert, update or delete
 * calls. Captions come from LanguageService and are reloaded whenever the language changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;
using PELDEBEX.Client.Icon;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlCalendarCategory : BasePreference
    {
        private static readonly ILogger logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Pending change per category, keyed by the category object, so each object holds at most
        /// one entry until it is saved.
        /// </summary>
        private Dictionary<CalendarCategory, ListChangedType> _dicItems;
        private BindingList<CalendarCategory> _BLabelFolder;

        public event Action<CalendarCategory> CalendarCategoryDeleted;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnRemove;
        private SimpleButton btnAdd;
        private GridControl gridControl;
        private GridView gridView;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private RepositoryItemImageComboBox repositoryItemImageComboBox001;
        private RepositoryItemColorEdit repositoryItemColorEdit;
        private Label lblDescription;
        private TextEdit m_txtForApply;
        private GridColumn colName;
        private GridColumn m_colCounter;
        private GridColumn m_colDefaultColumn;

        [Bindable(false)]
        public BindingList<CalendarCategory> CalendarCategories
        {
            get { return _BLabelFolder; }
            set
            {
                _BLabelFolder = value;
                // Assigning the property also rebinds the grid, so the grid always shows the list
                // this property returns.
                gridControl.DataSource = _BLabelFolder;
            }
        }

        public CtrlCalendarCategory()
        {
            InitializeComponent();
            InitializeControls();
            RegisterEvents();
            LoadLanguage();
        }

        private void InitializeControls()
        {
            SuspendLayout();
            gridView.OptionsLayout.StoreDataSettings = false;
            _dicItems = new Dictionary<CalendarCategory, ListChangedType>();
            LoadLanguage();
            ResumeLayout();
        }

        private void RegisterEvents()
        {
            LanguageService.LanguageChanged += LanguageService_LanguageChanged;
            CalendarCategoryDeleted += OnCalendarCategoryDeleted;
            btnAdd.Click += OnbtnAdd;
            btnRemove.Click += OnbtnRemove;
            gridView.ValidatingEditor += OnValidateCalendarCategoryName;
        }

        private void OnValidateCalendarCategoryName(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Only the name column is validated; edits in the icon and colour columns pass
            // unchecked.
            if (gridView.FocusedColumn != colName)
                return;

            // An empty name is rejected and the editor shows the error text, but a name made only
            // of spaces is accepted.
            if (((string)e.Value).Equals(string.Empty))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString(LanguageId.Task_NameRequired,
                                                      LanguageService.GetString(LanguageId.Common_Name));
            }
        }

        protected override void LoadControls()
        {
            base.LoadControls();

            // The ListChanged handler is attached only after the list is built from ReadAll, so
            // the loaded categories are not recorded as new.
            CalendarCategories = new BindingList<CalendarCategory>(
                ServerProvider.Server.CalendarCategoryDB.ReadAll().ToList());

            CalendarCategories.ListChanged += OnCalendarCategoryChanged;

            SetIconImageList(ControlIconList.CalendarCategoryIcons);
        }

        private void OnCalendarCategoryDeleted(CalendarCategory folder)
        {
            // The first deletion of a category that has no pending change records it as deleted.
            if (!_dicItems.ContainsKey(folder))
                _dicItems.Add(folder, ListChangedType.ItemDeleted);
            else
            {
                // A category added since the last save and then deleted cancels out: its entry is
                // dropped, so neither Insert nor Delete runs. A changed category becomes a
                // deletion instead.
                if (_dicItems[folder] == ListChangedType.ItemAdded)
                    _dicItems.Remove(folder);
                else
                    _dicItems[folder] = ListChangedType.ItemDeleted;
            }
        }

        private void OnCalendarCategoryChanged(object sender, ListChangedEventArgs e)
        {
            var sl = (BindingList<CalendarCategory>)sender;

            switch (e.ListChangedType)
            {
                // The first recorded kind wins. A category that is added and then edited stays
                // ItemAdded, so its Insert carries the edits; an existing category edited twice
                // gets a single Update. The list's own ItemDeleted events are ignored here,
                // because removals are tracked through CalendarCategoryDeleted.
                case ListChangedType.ItemAdded:
                    var newRecord = sl[e.NewIndex];
                    if (!_dicItems.ContainsKey(newRecord))
                        _dicItems.Add(newRecord, ListChangedType.ItemAdded);
                    break;

                case ListChangedType.ItemChanged:
                    var capturedFolder = sl[e.NewIndex];
                    if (!_dicItems.ContainsKey(capturedFolder))
                        _dicItems.Add(capturedFolder, ListChangedType.ItemChanged);
                    break;

            }
            // The hidden text edit is cleared and then set again, so its text changes even when it
            // already held "changed".
            RefreshGridApperance();
        }

        protected override bool SaveChanges()
        {
            try
            {
                // The keys are copied first because the loop removes entries as it goes. Each
                // entry is removed only after its server call returns, so if a call throws, that
                // entry and the ones not yet reached stay pending for the next save, and false is
                // returned.
                foreach (var obj in _dicItems.Keys.ToList())
                {
                    switch (_dicItems[obj])
                    {
                        case ListChangedType.ItemAdded:
                            ServerProvider.Server.CalendarCategoryDB.Insert(obj);
                            break;
                        case ListChangedType.ItemChanged:
                            ServerProvider.Server.CalendarCategoryDB.Update(obj);
                            break;
                        case ListChangedType.ItemDeleted:
                            ServerProvider.Server.CalendarCategoryDB.Delete(obj);
                            break;
                    }
                    _dicItems.Remove(obj);
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "FTtYMBgTVWLWesLlVPk");
                return false;
            }
            // The base save runs only when every pending change was written.
            return base.SaveChanges();
        }

        private void RefreshGridApperance()
        {
            m_txtForApply.Text = "";
            m_txtForApply.Text = "changed";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is removed from the static language event so the service no longer
                // calls into the disposed control.
                LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// To set the image of the datafolder based on the iconimagelist
        /// </summary>
        public void SetIconImageList(ImageList iconImageList)
        {
            repositoryItemImageComboBox001.SmallImages = iconImageList;
            for (int i = 0; i < iconImageList.Images.Count; i++)
            {
                // Each item uses i as both its value and its image index, so a category's
                // IconIndex picks the image at the same position; with 3 images the choices are 0,
                // 1 and 2.
                ImageComboBoxItem item = new ImageComboBoxItem(null, i, i);
                repositoryItemImageComboBox001.Items.Add(item);
            }
        }

        private void LanguageService_LanguageChanged(object sender, string newLanguage)
        {
            // BeginInvoke posts the reload to the UI thread without waiting for it.
            if (InvokeRequired)
                BeginInvoke(new Action(LoadLanguage));
            else
                LoadLanguage();
        }
        private void LoadLanguage()
        {
            btnAdd.Text = LanguageService.GetString(LanguageId.Common_Add);
            btnRemove.Text = LanguageService.GetString(LanguageId.Common_Remove);
            m_colCounter.Caption = LanguageService.GetString(LanguageId.Common_Icon);
            colName.Caption = LanguageService.GetString(LanguageId.Common_Name);
            m_colDefaultColumn.Caption = LanguageService.GetString(LanguageId.Common_Colour);
            lblDescription.Text = LanguageService.GetString(LanguageId.CalendarType_Instruction);
        }

        private void OnbtnAdd(object sender, EventArgs e)
        {
            // The seed is the current UTC millisecond (0–999). rnd.Next(255) yields 0–254 for each
            // colour channel.
            Random rnd = new Random(DateTime.UtcNow.Millisecond);
            // AddNew raises ItemAdded before these properties are set. The dictionary holds the
            // object itself, so the name, icon and colour set next are still inserted on save.
            CalendarCategory folder = CalendarCategories.AddNew();
            folder.Name = LanguageService.GetString(LanguageId.CalendarType_NewType);
            folder.IconIndex = 0;
            folder.BackgroundColour = Color.FromArgb(rnd.Next(255), rnd.Next(255), rnd.Next(255));
            // This focuses the row for the last list position, which is where AddNew appended the
            // item, then opens the name editor on it.
            gridView.FocusedRowHandle = gridView.GetRowHandle(CalendarCategories.Count - 1);
            gridView.FocusedColumn = colName;
            gridView.ShowEditor();
        }

        private void OnbtnRemove(object sender, EventArgs e)
        {
            // With no selection the confirmation is skipped entirely.
            if (gridView.SelectedRowsCount == 0) return;

            string message = LanguageService.GetString(LanguageId.Confirmation_Delete,
                gridView.SelectedRowsCount,
                LanguageService.GetString(LanguageId.Entity_CalendarType).ToLower());
            string title = LanguageService.GetString(LanguageId.Common_Remove);
            if (PELDEBEXMessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                != DialogResult.Yes) return;

            // Each selected row handle is mapped to its list index, and the deletion is recorded
            // before DeleteSelectedRows runs, because the rows no longer exist afterwards.
            if (CalendarCategoryDeleted != null)
                foreach (var rowHandle in gridView.GetSelectedRows())
                    CalendarCategoryDeleted(CalendarCategories[gridView.GetDataSourceRowIndex(rowHandle)]);

            gridView.DeleteSelectedRows();
        }

        /// <summary>
        /// Builds the buttons, grid and label. The three columns bind by field name to Name,
        /// IconIndex and BackgroundColour, through a text editor capped at 250 characters, the icon
        /// combo box and a colour editor. m_txtForApply is added but left invisible.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRemove = new SimpleButton();
            this.btnAdd = new SimpleButton();
            this.gridControl = new GridControl();
            this.gridView = new GridView();
            this.colName = new GridColumn();
            this.repositoryItemTextEdit = new RepositoryItemTextEdit();
            this.m_colCounter = new GridColumn();
            this.repositoryItemImageComboBox001 = new RepositoryItemImageComboBox();
            this.m_colDefaultColumn = new GridColumn();
            this.repositoryItemColorEdit = new RepositoryItemColorEdit();
            this.lblDescription = new Label();
            this.m_txtForApply = new TextEdit();
            ((ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemImageComboBox001)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemColorEdit)).BeginInit();
            ((ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new Size(502, 1);
            // 
            // btnRemove
            // 
            this.btnRemove.ButtonStyle = BorderStyles.HotFlat;
            this.btnRemove.Image = Properties.Resources.remove_16x16;
            this.btnRemove.Location = new Point(126, 66);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(101, 20);
            this.btnRemove.TabIndex = 17;
            this.btnRemove.Text = "Remove";
            // 
            // btnAdd
            // 
            this.btnAdd.ButtonStyle = BorderStyles.HotFlat;
            this.btnAdd.Image = Properties.Resources.add_16x16;
            this.btnAdd.ImageLocation = ImageLocation.TopCenter;
            this.btnAdd.Location = new Point(19, 66);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(101, 20);
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "Add";
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.gridControl.Location = new Point(19, 96);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit,
            this.repositoryItemImageComboBox001,
            this.repositoryItemColorEdit});
            this.gridControl.Size = new Size(499, 464);
            this.gridControl.TabIndex = 18;
            this.gridControl.ViewCollection.AddRange(new BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new GridColumn[] {
            this.colName,
            this.m_colCounter,
            this.m_colDefaultColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsDetail.AllowZoomDetail = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsDetail.ShowDetailTabs = false;
            this.gridView.OptionsDetail.SmartDetailExpand = false;
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView.OptionsFind.AllowFindPanel = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.repositoryItemTextEdit;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 323;
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.MaxLength = 250;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // m_colCounter
            // 
            this.m_colCounter.Caption = "Icon";
            this.m_colCounter.ColumnEdit = this.repositoryItemImageComboBox001;
            this.m_colCounter.FieldName = "IconIndex";
            this.m_colCounter.MinWidth = 30;
            this.m_colCounter.Name = "m_colCounter";
            this.m_colCounter.OptionsColumn.FixedWidth = true;
            this.m_colCounter.Visible = true;
            this.m_colCounter.VisibleIndex = 1;
            this.m_colCounter.Width = 30;
            // 
            // repositoryItemImageComboBox001
            // 
            this.repositoryItemImageComboBox001.AutoHeight = false;
            this.repositoryItemImageComboBox001.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox001.Name = "repositoryItemImageComboBox001";
            // 
            // m_colDefaultColumn
            // 
            this.m_colDefaultColumn.Caption = "Colour";
            this.m_colDefaultColumn.ColumnEdit = this.repositoryItemColorEdit;
            this.m_colDefaultColumn.FieldName = "BackgroundColour";
            this.m_colDefaultColumn.Name = "m_colDefaultColumn";
            this.m_colDefaultColumn.Visible = true;
            this.m_colDefaultColumn.VisibleIndex = 2;
            this.m_colDefaultColumn.Width = 180;
            // 
            // repositoryItemColorEdit
            // 
            this.repositoryItemColorEdit.AutoHeight = false;
            this.repositoryItemColorEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemColorEdit.Name = "repositoryItemColorEdit";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lblDescription.Location = new Point(16, 37);
            this.lblDescription.Margin = new Padding(20, 20, 20, 10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(487, 29);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Description";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new Point(516, 550);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new Size(14, 20);
            this.m_txtForApply.TabIndex = 30;
            this.m_txtForApply.Visible = false;
            // 
            // CtrlCalendarCategory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Name = "CtrlCalendarCategory";
            this.Size = new Size(534, 573);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.m_txtForApply, 0);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            ((ISupportInitialize)(this.m_picTitle)).EndInit();
            ((ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((ISupportInitialize)(this.repositoryItemImageComboBox001)).EndInit();
            ((ISupportInitialize)(this.repositoryItemColorEdit)).EndInit();
            ((ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
