/*
 * Lets the user edit two lists of contact summary units, general units and item units, and save
 * them through the ContactSummaryConfig singleton. At construction, each unit from the config
 * lists goes into a dictionary keyed by Id and into a DataTable row that a DevExpress grid binds
 * to. Grid and button handlers read the Id from the focused row and write visibility, limit or
 * order back onto that unit object. Each edit then flips a hidden text box to signal a change.
 * SaveChanges only asks the config to save; it returns false and logs when that throws.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlContactSummaryPage : BasePreference
    {
        /// <summary>
        /// One logger for the class, named after the declaring type that reflection finds.
        /// </summary>
        private static readonly ILogger Log = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// General units keyed by Id; the handlers look up the focused row's Id here, so each grid
        /// row must have a matching entry.
        /// </summary>
        IDictionary<string, GeneralUnit> generalUnits;
        /// <summary>
        /// Data source of the general grid, with one row per general unit; its OrderNumber column
        /// drives the grid's ascending sort.
        /// </summary>
        private DataTable generalUnitsTable;
        IDictionary<string, ItemUnit> itemUnits;
        /// <summary>
        /// Data source of the item grid; unlike the general table it has no OrderNumber column.
        /// </summary>
        private DataTable itemUnitsTable;

        private System.ComponentModel.IContainer components;
        private LabelControl labelPIUnitsTip;
        private SimpleButton btnGenInfoMoveDown;
        private SimpleButton btnGenInfoTop;
        private GridColumn colGenInfoId;
        private GridColumn colGeneVisible;
        private GridColumn colPIVisible;
        private GridColumn colPIMax;
        private GridColumn colPIName;
        private GridColumn colPIId;
        private GridColumn colGenInfoMax;
        private GridColumn colGenInfoName;
        private GridColumn colGenInfoOrder;
        private DevExpress.XtraGrid.GridControl gridControlGeneralUnits;
        private DevExpress.XtraGrid.GridControl gridControlItemUnits;
        private GridView gridGeneralUnits;
        private GridView gridItemUnits;
        private LabelControl labelImportantInformationTips;
        private RepositoryItemCheckEdit chkGenInfoVisible;
        private TextEdit txtChangeMarker;
        private RepositoryItemTextEdit repositoryItemTextEditGenInfoName;
        private RepositoryItemCheckEdit chkPIVisible;
        private RepositoryItemCheckEdit repositoryItemCheckEditPI;
        private RepositoryItemImageComboBox repositoryItemImageComboBoxPI;
        private RepositoryItemSpinEdit repositoryItemSpinEditPIMax;
        private RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private RepositoryItemTextEdit repositoryItemTextEditPIName;

        /// <summary>
        /// Controls must exist before InitializePreferItem fills and binds the tables and before
        /// InitialEvents attaches handlers to them.
        /// </summary>
        public CtrlContactSummaryPage()
        {
            InitializeComponent();

            InitializePreferItem();
            InitialEvents();
        }

        /// <summary>
        /// Saves the whole config at once; the unit edits were already written onto the unit
        /// objects as the user made them.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                ContactSummaryConfig.InstanceOf().SaveConfig();
                return true;
            }
            catch (System.Exception f)
            {
                Log.LogError(f, "[Preference] Save Preference Changes Failed.");
                return false;
            }
        }

        public override PreferenceType PreferenceType => PreferenceType.PreferContactSummaryPage;

        /// <summary>
        /// Handlers for the items grid cover only visibility and limit; only the general grid gets
        /// ordering buttons and the ShowingEditor check.
        /// </summary>
        private void InitialEvents()
        {
            LanguageService.LanguageChanged += LanguageChanged;
            gridGeneralUnits.ShowingEditor += GridGeneralUnits_ShowingEditor;
            btnGenInfoTop.Click += btnTopRecordGeneralUnits_Click;
            btnGenInfoMoveDown.Click += btnDownRecordGeneralUnits_Click;
            chkGenInfoVisible.CheckedChanged += chkVisibleRecordGeneralUnits_CheckedChanged;
            repositoryItemSpinEditPIMax.EditValueChanged += repositoryItemSpinEdit_EditValueChanged;
            chkPIVisible.CheckedChanged += chkPIVisible_CheckedChanged;
            repositoryItemSpinEdit2.EditValueChanged += RepositoryItemSpinEdit2_EditValueChanged;
        }

        /// <summary>
        /// Writes the spin editor's new value as the focused item unit's Max; with the designer
        /// limits this is 1 to 10.
        /// </summary>
        private void RepositoryItemSpinEdit2_EditValueChanged(object sender, System.EventArgs e)
        {

            // Multi-select is on; the edited cell is on the focused row, so the Id is taken from
            // that row even when several rows are selected.
            if (((ColumnView)gridItemUnits).GetDataRow(((ColumnView)gridItemUnits).FocusedRowHandle) == null)
            {
                return;
            }
            string devExpressVal = (string)((ColumnView)gridItemUnits).GetDataRow(((ColumnView)gridItemUnits).FocusedRowHandle)["Id"];
            // Reads the live active editor rather than the row cell, because the cell may not hold
            // the edited value yet.
            itemUnits[devExpressVal].Max = System.Convert.ToInt32(((SpinEdit)((ColumnView)gridItemUnits).ActiveEditor).EditValue);
            MarkPreferenceChanged();
        }

        /// <summary>
        /// Same as the item handler but for general units, whose spin editor allows 1 to 100.
        /// </summary>
        private void repositoryItemSpinEdit_EditValueChanged(object sender, EventArgs e)
        {

            if (((ColumnView)gridGeneralUnits).GetDataRow(((ColumnView)gridGeneralUnits).FocusedRowHandle) == null)
            {
                return;
            }
            string devExpressVal = (string)((ColumnView)gridGeneralUnits).GetDataRow(((ColumnView)gridGeneralUnits).FocusedRowHandle)["Id"];
            generalUnits[devExpressVal].Max = System.Convert.ToInt32(((SpinEdit)((ColumnView)gridGeneralUnits).ActiveEditor).EditValue);
            MarkPreferenceChanged();
        }

        /// <summary>
        /// EditingValue holds the check box's new state while the cell is still in edit mode, so
        /// the unit gets the value just clicked.
        /// </summary>
        private void chkPIVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (((ColumnView)gridItemUnits).GetDataRow(((ColumnView)gridItemUnits).FocusedRowHandle) == null)
            {
                return;
            }
            string devExpressVal = (string)((ColumnView)gridItemUnits).GetDataRow(((ColumnView)gridItemUnits).FocusedRowHandle)["Id"];
            itemUnits[devExpressVal].Visible = (bool)((ColumnView)gridItemUnits).EditingValue;
            MarkPreferenceChanged();
        }

        private void chkVisibleRecordGeneralUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (((ColumnView)gridGeneralUnits).GetDataRow(((ColumnView)gridGeneralUnits).FocusedRowHandle) == null)
            {
                return;
            }
            string devExpressVal = (string)((ColumnView)gridGeneralUnits).GetDataRow(((ColumnView)gridGeneralUnits).FocusedRowHandle)["Id"];
            generalUnits[devExpressVal].Visible = (bool)((ColumnView)gridGeneralUnits).EditingValue;
            MarkPreferenceChanged();
        }

        /// <summary>
        /// Moves the single selected general row up one place by swapping its OrderNumber with the
        /// row above it; with handle 2 at order 5 and handle 1 at order 3, the first row gets 3 and
        /// the second gets 5.
        /// </summary>
        private void btnTopRecordGeneralUnits_Click(object sender, EventArgs e)
        {
            if (((ColumnView)gridGeneralUnits).GetSelectedRows() == null || ((ColumnView)gridGeneralUnits).GetSelectedRows().Length != 1)
            {
                return;
            }
            int focusedHandle = ((ColumnView)gridGeneralUnits).FocusedRowHandle;
            // Handle 0 is already first, and negative handles are not data rows, so nothing moves.
            if (focusedHandle <= 0)
            {
                return;
            }
            var currentRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle);
            var previousRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle - 1);
            var temp = currentRow["OrderNumber"];
            var tempPrev = previousRow["OrderNumber"];
            currentRow["OrderNumber"] = tempPrev;
            previousRow["OrderNumber"] = temp;
            ((ColumnView)gridGeneralUnits).FocusedRowHandle = focusedHandle - 1;

            // Rows are read again by handle after the swap because the grid sorts by OrderNumber
            // and may have reordered them. Both units at these handles then get their current
            // OrderNumber.
            currentRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle);
            string devExpressVal = (string)currentRow["Id"];
            generalUnits[devExpressVal].Order = (int)currentRow["OrderNumber"];
            currentRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle - 1);
            devExpressVal = (string)currentRow["Id"];
            generalUnits[devExpressVal].Order = (int)currentRow["OrderNumber"];
            MarkPreferenceChanged();
        }

        /// <summary>
        /// Moves the single selected general row down one place, mirroring the up button: it swaps
        /// OrderNumber with the next row, follows focus, and syncs both units' Order.
        /// </summary>
        private void btnDownRecordGeneralUnits_Click(object sender, EventArgs e)
        {
            if (((ColumnView)gridGeneralUnits).GetSelectedRows() == null || ((ColumnView)gridGeneralUnits).GetSelectedRows().Length != 1)
            {
                return;
            }
            int focusedHandle = ((ColumnView)gridGeneralUnits).FocusedRowHandle;
            // The last row, with handle Rows.Count - 1, cannot move down.
            if (focusedHandle >= generalUnitsTable.Rows.Count - 1)
            {
                return;
            }
            var currentRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle);
            var nextRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle + 1);
            var temp = currentRow["OrderNumber"];
            var tempNext = nextRow["OrderNumber"];
            currentRow["OrderNumber"] = tempNext;
            nextRow["OrderNumber"] = temp;
            ((ColumnView)gridGeneralUnits).FocusedRowHandle = focusedHandle + 1;

            currentRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle);
            string devExpressVal = (string)currentRow["Id"];
            generalUnits[devExpressVal].Order = (int)currentRow["OrderNumber"];
            currentRow = ((ColumnView)gridGeneralUnits).GetDataRow(focusedHandle + 1);
            devExpressVal = (string)currentRow["Id"];
            generalUnits[devExpressVal].Order = (int)currentRow["OrderNumber"];
            MarkPreferenceChanged();
        }

        /// <summary>
        /// Clearing the text first makes the value change on every call, even when it already reads
        /// "changed", so any handler tied to the text changing runs for each edit.
        /// </summary>
        private void MarkPreferenceChanged()
        {
            txtChangeMarker.Text = "";
            txtChangeMarker.Text = "changed";
        }

        /// <summary>
        /// Blocks editing of a general unit's limit cell when it holds DBNull. Units loaded with
        /// Max equal to int.MinValue have no limit, and this keeps them that way.
        /// </summary>
        private void GridGeneralUnits_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var view = (GridView)sender;
                var LimitNumberCol = view.Columns["LimitNumber"];
                if (view.FocusedColumn.FieldName == "LimitNumber")
                {
                    if ((object)view.GetRowCellValue(view.FocusedRowHandle, LimitNumberCol) == System.DBNull.Value)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (System.Exception err)
            {
                Log.LogError(err, "[Exception]");
            }

        }

        /// <summary>
        /// Turns off StoreDataSettings on both views so saved layouts leave out data settings such
        /// as sorting.
        /// </summary>
        private void InitializePreferItem()
        {
            gridGeneralUnits.OptionsLayout.StoreDataSettings = false;
            gridItemUnits.OptionsLayout.StoreDataSettings = false;
            InitializeUnitViewListSource();
            InitializedControl();
        }

        /// <summary>
        /// Rebuilds both dictionaries and tables from the current config lists. Dictionary.Add
        /// throws if two units share an Id.
        /// </summary>
        private void InitializeUnitViewListSource()
        {
            generalUnits = new Dictionary<string, GeneralUnit>();
            itemUnits = new Dictionary<string, ItemUnit>();
            generalUnitsTable = new DataTable();
            generalUnitsTable.Columns.Add("Id", typeof(string));
            generalUnitsTable.Columns.Add("OrderNumber", typeof(int));
            generalUnitsTable.Columns.Add("TextName", typeof(string));
            generalUnitsTable.Columns.Add("Visible", typeof(bool));
            generalUnitsTable.Columns.Add("LimitNumber", typeof(int));

            itemUnitsTable = new DataTable();
            itemUnitsTable.Columns.Add("Id", typeof(string));
            itemUnitsTable.Columns.Add("TextName", typeof(string));
            itemUnitsTable.Columns.Add("Visible", typeof(bool));
            itemUnitsTable.Columns.Add("LimitNumber", typeof(int));

            foreach (GeneralUnit value in ContactSummaryConfig.InstanceOf().GetGeneralUnitsList())
            {
                generalUnits.Add(value.Id, value);
                DataRow row = generalUnitsTable.NewRow();
                row["TextName"] = value.Name;
                row["Visible"] = value.Visible;
                // int.MinValue means no limit; it is stored as DBNull, which the general spin
                // editor shows as its "-" null text.
                if (value.Max == int.MinValue)
                {
                    row["LimitNumber"] = System.DBNull.Value;
                }
                else
                {
                    row["LimitNumber"] = value.Max;
                }
                row["Id"] = value.Id;
                row["OrderNumber"] = value.Order;
                generalUnitsTable.Rows.Add(row);
            }
            foreach (ItemUnit value in ContactSummaryConfig.InstanceOf().GetItemUnitsList())
            {
                itemUnits.Add(value.Id, value);
                DataRow row = itemUnitsTable.NewRow();
                row["TextName"] = value.Name;
                row["Visible"] = value.Visible;
                if (value.Max == int.MinValue)
                {
                    row["LimitNumber"] = System.DBNull.Value;
                }
                else
                {
                    row["LimitNumber"] = value.Max;
                }
                row["Id"] = value.Id;
                itemUnitsTable.Rows.Add(row);
            }


            gridControlGeneralUnits.DataSource = generalUnitsTable;
            gridControlItemUnits.DataSource = itemUnitsTable;
            // The general grid shows rows in OrderNumber order rather than in the order the config
            // list returned them, and the move buttons depend on this.
            colGenInfoOrder.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// LanguageChanged may be raised off the UI thread, so the caption refresh is queued with
        /// BeginInvoke rather than run there.
        /// </summary>
        private void LanguageChanged(object sender, string culture)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(InitializedControl));
                return;
            }

            InitializedControl();
        }

        /// <summary>
        /// Sets the labels and column captions from localized strings. The two grids share the same
        /// caption keys, and this runs at construction and after each language change.
        /// </summary>
        private void InitializedControl()
        {
            this.labelImportantInformationTips.Text = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.TitleImportantInformation.label.Text", EntityName.Contact);
            this.labelPIUnitsTip.Text = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.TipImportantInformationUnit.label.Text", EntityName.Contact);
            colPIName.Caption = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.RecordGrid.ItemName.headerBtn.Caption");
            colPIMax.Caption = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.RecordGrid.LimitNumber.headerBtn.Caption");
            colPIVisible.Caption = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.RecordGrid.Visible.headerBtn.Caption");
            colGenInfoName.Caption = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.RecordGrid.ItemName.headerBtn.Caption");
            colGenInfoMax.Caption = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.RecordGrid.LimitNumber.headerBtn.Caption");
            colGeneVisible.Caption = LanguageService.GetString("eCRM.Preference.Contact.Define.CtrlPreference.Init.RecordGrid.Visible.headerBtn.Caption");
        }

        /// <summary>
        /// LanguageChanged is a static event and keeps a reference to this page until the handler
        /// is removed, so the page unsubscribes before its components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= LanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two grids, their editors, the buttons, labels and the hidden change marker.
        /// Id and OrderNumber columns are not set visible, and both grids allow multi-select.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlGeneralUnits = new DevExpress.XtraGrid.GridControl();
            this.gridGeneralUnits = new GridView();
            this.colGenInfoId = new GridColumn();
            this.colGenInfoName = new GridColumn();
            this.repositoryItemTextEditGenInfoName = new RepositoryItemTextEdit();
            this.colGeneVisible = new GridColumn();
            this.chkGenInfoVisible = new RepositoryItemCheckEdit();
            this.colGenInfoMax = new GridColumn();
            this.repositoryItemSpinEditPIMax = new RepositoryItemSpinEdit();
            this.colGenInfoOrder = new GridColumn();
            this.btnGenInfoMoveDown = new SimpleButton();
            this.btnGenInfoTop = new SimpleButton();
            this.labelImportantInformationTips = new LabelControl();
            this.labelPIUnitsTip = new LabelControl();
            this.gridControlItemUnits = new DevExpress.XtraGrid.GridControl();
            this.gridItemUnits = new GridView();
            this.colPIName = new GridColumn();
            this.repositoryItemTextEditPIName = new RepositoryItemTextEdit();
            this.colPIVisible = new GridColumn();
            this.chkPIVisible = new RepositoryItemCheckEdit();
            this.colPIMax = new GridColumn();
            this.repositoryItemSpinEdit2 = new RepositoryItemSpinEdit();
            this.colPIId = new GridColumn();
            this.repositoryItemImageComboBoxPI = new RepositoryItemImageComboBox();
            this.repositoryItemCheckEditPI = new RepositoryItemCheckEdit();
            this.txtChangeMarker = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneralUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeneralUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditGenInfoName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenInfoVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPIMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItemUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPIName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPIVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeMarker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // gridControlGeneralUnits
            // 
            this.gridControlGeneralUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlGeneralUnits.Location = new System.Drawing.Point(16, 96);
            this.gridControlGeneralUnits.MainView = this.gridGeneralUnits;
            this.gridControlGeneralUnits.Name = "gridControlGeneralUnits";
            this.gridControlGeneralUnits.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEditGenInfoName,
            this.chkGenInfoVisible,
            this.repositoryItemSpinEditPIMax});
            this.gridControlGeneralUnits.Size = new System.Drawing.Size(502, 210);
            this.gridControlGeneralUnits.TabIndex = 20;
            this.gridControlGeneralUnits.ViewCollection.AddRange(new BaseView[] {
            this.gridGeneralUnits});
            // 
            // gridGeneralUnits
            // 
            this.gridGeneralUnits.Columns.AddRange(new GridColumn[] {
            this.colGenInfoId,
            this.colGenInfoName,
            this.colGeneVisible,
            this.colGenInfoMax,
            this.colGenInfoOrder});
            this.gridGeneralUnits.GridControl = this.gridControlGeneralUnits;
            this.gridGeneralUnits.Name = "gridGeneralUnits";
            this.gridGeneralUnits.OptionsCustomization.AllowColumnMoving = false;
            this.gridGeneralUnits.OptionsCustomization.AllowFilter = false;
            this.gridGeneralUnits.OptionsCustomization.AllowGroup = false;
            this.gridGeneralUnits.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridGeneralUnits.OptionsDetail.AllowZoomDetail = false;
            this.gridGeneralUnits.OptionsDetail.EnableMasterViewMode = false;
            this.gridGeneralUnits.OptionsDetail.ShowDetailTabs = false;
            this.gridGeneralUnits.OptionsDetail.SmartDetailExpand = false;
            this.gridGeneralUnits.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridGeneralUnits.OptionsFilter.AllowFilterEditor = false;
            this.gridGeneralUnits.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridGeneralUnits.OptionsFilter.AllowMRUFilterList = false;
            this.gridGeneralUnits.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridGeneralUnits.OptionsFind.AllowFindPanel = false;
            this.gridGeneralUnits.OptionsMenu.EnableColumnMenu = false;
            this.gridGeneralUnits.OptionsMenu.EnableFooterMenu = false;
            this.gridGeneralUnits.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridGeneralUnits.OptionsSelection.MultiSelect = true;
            this.gridGeneralUnits.OptionsView.ShowDetailButtons = false;
            this.gridGeneralUnits.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridGeneralUnits.OptionsView.ShowGroupPanel = false;
            // 
            // colGenInfoId
            // 
            this.colGenInfoId.Caption = "ID";
            this.colGenInfoId.FieldName = "Id";
            this.colGenInfoId.Name = "colGenInfoId";
            // 
            // colGenInfoName
            // 
            this.colGenInfoName.Caption = "TextName";
            this.colGenInfoName.ColumnEdit = this.repositoryItemTextEditGenInfoName;
            this.colGenInfoName.FieldName = "TextName";
            this.colGenInfoName.Name = "colGenInfoName";
            this.colGenInfoName.OptionsColumn.AllowEdit = false;
            this.colGenInfoName.Visible = true;
            this.colGenInfoName.VisibleIndex = 0;
            this.colGenInfoName.Width = 360;
            // 
            // repositoryItemTextEditGenInfoName
            // 
            this.repositoryItemTextEditGenInfoName.AutoHeight = false;
            this.repositoryItemTextEditGenInfoName.MaxLength = 250;
            this.repositoryItemTextEditGenInfoName.Name = "repositoryItemTextEditGenInfoName";
            // 
            // colGeneVisible
            // 
            this.colGeneVisible.Caption = "Show";
            this.colGeneVisible.ColumnEdit = this.chkGenInfoVisible;
            this.colGeneVisible.FieldName = "Visible";
            this.colGeneVisible.MinWidth = 50;
            this.colGeneVisible.Name = "colGeneVisible";
            this.colGeneVisible.OptionsColumn.FixedWidth = true;
            this.colGeneVisible.Visible = true;
            this.colGeneVisible.VisibleIndex = 1;
            this.colGeneVisible.Width = 50;
            // 
            // chkGenInfoVisible
            // 
            this.chkGenInfoVisible.AutoHeight = false;
            this.chkGenInfoVisible.Name = "chkGenInfoVisible";
            // 
            // colGenInfoMax
            // 
            this.colGenInfoMax.Caption = "Max";
            this.colGenInfoMax.ColumnEdit = this.repositoryItemSpinEditPIMax;
            this.colGenInfoMax.FieldName = "LimitNumber";
            this.colGenInfoMax.Name = "colGenInfoMax";
            this.colGenInfoMax.OptionsColumn.FixedWidth = true;
            this.colGenInfoMax.Visible = true;
            this.colGenInfoMax.VisibleIndex = 2;
            this.colGenInfoMax.Width = 50;
            // 
            // repositoryItemSpinEditPIMax
            // 
            this.repositoryItemSpinEditPIMax.AutoHeight = false;
            this.repositoryItemSpinEditPIMax.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.repositoryItemSpinEditPIMax.IsFloatValue = false;
            this.repositoryItemSpinEditPIMax.Mask.EditMask = "d";
            this.repositoryItemSpinEditPIMax.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repositoryItemSpinEditPIMax.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEditPIMax.Name = "repositoryItemSpinEditPIMax";
            this.repositoryItemSpinEditPIMax.NullText = "-";
            // 
            // colGenInfoOrder
            // 
            this.colGenInfoOrder.Caption = "OrderNumber";
            this.colGenInfoOrder.FieldName = "OrderNumber";
            this.colGenInfoOrder.Name = "colGenInfoOrder";
            // 
            // btnGenInfoMoveDown
            // 
            this.btnGenInfoMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenInfoMoveDown.ButtonStyle = BorderStyles.Default;
            this.btnGenInfoMoveDown.ImageLocation = ImageLocation.MiddleCenter;
            this.btnGenInfoMoveDown.Location = new System.Drawing.Point(485, 66);
            this.btnGenInfoMoveDown.Name = "btnGenInfoMoveDown";
            this.btnGenInfoMoveDown.Size = new System.Drawing.Size(34, 20);
            this.btnGenInfoMoveDown.TabIndex = 31;
            // 
            // btnGenInfoTop
            // 
            this.btnGenInfoTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenInfoTop.ButtonStyle = BorderStyles.Default;
            this.btnGenInfoTop.ImageLocation = ImageLocation.MiddleCenter;
            this.btnGenInfoTop.Location = new System.Drawing.Point(445, 66);
            this.btnGenInfoTop.Name = "btnGenInfoTop";
            this.btnGenInfoTop.Size = new System.Drawing.Size(34, 20);
            this.btnGenInfoTop.TabIndex = 30;
            // 
            // labelImportantInformationTips
            // 
            this.labelImportantInformationTips.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelImportantInformationTips.Location = new System.Drawing.Point(15, 37);
            this.labelImportantInformationTips.Name = "labelImportantInformationTips";
            this.labelImportantInformationTips.Size = new System.Drawing.Size(493, 13);
            this.labelImportantInformationTips.TabIndex = 32;
            this.labelImportantInformationTips.Text = "labelImportantInformationTips";
            // 
            // labelPIUnitsTip
            // 
            this.labelPIUnitsTip.Location = new System.Drawing.Point(15, 324);
            this.labelPIUnitsTip.Name = "labelPIUnitsTip";
            this.labelPIUnitsTip.Size = new System.Drawing.Size(405, 13);
            this.labelPIUnitsTip.TabIndex = 33;
            this.labelPIUnitsTip.Text = "labelPIUnitsTip";
            // 
            // gridControlItemUnits
            // 
            this.gridControlItemUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlItemUnits.Location = new System.Drawing.Point(16, 362);
            this.gridControlItemUnits.MainView = this.gridItemUnits;
            this.gridControlItemUnits.Name = "gridControlItemUnits";
            this.gridControlItemUnits.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEditPIName,
            this.repositoryItemImageComboBoxPI,
            this.chkPIVisible,
            this.repositoryItemCheckEditPI,
            this.repositoryItemSpinEdit2});
            this.gridControlItemUnits.Size = new System.Drawing.Size(502, 208);
            this.gridControlItemUnits.TabIndex = 34;
            this.gridControlItemUnits.ViewCollection.AddRange(new BaseView[] {
            this.gridItemUnits});
            // 
            // gridItemUnits
            // 
            this.gridItemUnits.Columns.AddRange(new GridColumn[] {
            this.colPIName,
            this.colPIVisible,
            this.colPIMax,
            this.colPIId});
            this.gridItemUnits.GridControl = this.gridControlItemUnits;
            this.gridItemUnits.Name = "gridItemUnits";
            this.gridItemUnits.OptionsCustomization.AllowColumnMoving = false;
            this.gridItemUnits.OptionsCustomization.AllowFilter = false;
            this.gridItemUnits.OptionsCustomization.AllowGroup = false;
            this.gridItemUnits.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridItemUnits.OptionsDetail.AllowZoomDetail = false;
            this.gridItemUnits.OptionsDetail.EnableMasterViewMode = false;
            this.gridItemUnits.OptionsDetail.ShowDetailTabs = false;
            this.gridItemUnits.OptionsDetail.SmartDetailExpand = false;
            this.gridItemUnits.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridItemUnits.OptionsFilter.AllowFilterEditor = false;
            this.gridItemUnits.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridItemUnits.OptionsFilter.AllowMRUFilterList = false;
            this.gridItemUnits.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridItemUnits.OptionsFind.AllowFindPanel = false;
            this.gridItemUnits.OptionsMenu.EnableColumnMenu = false;
            this.gridItemUnits.OptionsMenu.EnableFooterMenu = false;
            this.gridItemUnits.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridItemUnits.OptionsSelection.MultiSelect = true;
            this.gridItemUnits.OptionsView.ShowDetailButtons = false;
            this.gridItemUnits.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridItemUnits.OptionsView.ShowGroupPanel = false;
            // 
            // colPIName
            // 
            this.colPIName.Caption = "TextName";
            this.colPIName.ColumnEdit = this.repositoryItemTextEditPIName;
            this.colPIName.FieldName = "TextName";
            this.colPIName.Name = "colPIName";
            this.colPIName.OptionsColumn.AllowEdit = false;
            this.colPIName.Visible = true;
            this.colPIName.VisibleIndex = 0;
            this.colPIName.Width = 366;
            // 
            // repositoryItemTextEditPIName
            // 
            this.repositoryItemTextEditPIName.AutoHeight = false;
            this.repositoryItemTextEditPIName.MaxLength = 250;
            this.repositoryItemTextEditPIName.Name = "repositoryItemTextEditPIName";
            // 
            // colPIVisible
            // 
            this.colPIVisible.Caption = "Show";
            this.colPIVisible.ColumnEdit = this.chkPIVisible;
            this.colPIVisible.FieldName = "Visible";
            this.colPIVisible.MinWidth = 50;
            this.colPIVisible.Name = "colPIVisible";
            this.colPIVisible.OptionsColumn.FixedWidth = true;
            this.colPIVisible.Visible = true;
            this.colPIVisible.VisibleIndex = 1;
            this.colPIVisible.Width = 50;
            // 
            // chkPIVisible
            // 
            this.chkPIVisible.AutoHeight = false;
            this.chkPIVisible.Name = "chkPIVisible";
            // 
            // colPIMax
            // 
            this.colPIMax.Caption = "Max";
            this.colPIMax.ColumnEdit = this.repositoryItemSpinEdit2;
            this.colPIMax.FieldName = "LimitNumber";
            this.colPIMax.Name = "colPIMax";
            this.colPIMax.OptionsColumn.FixedWidth = true;
            this.colPIMax.Visible = true;
            this.colPIMax.VisibleIndex = 2;
            this.colPIMax.Width = 50;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // colPIId
            // 
            this.colPIId.Caption = "ID";
            this.colPIId.FieldName = "ItemId";
            this.colPIId.Name = "colPIId";
            // 
            // repositoryItemImageComboBoxPI
            // 
            this.repositoryItemImageComboBoxPI.AutoHeight = false;
            this.repositoryItemImageComboBoxPI.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemImageComboBoxPI.Name = "repositoryItemImageComboBoxPI";
            // 
            // repositoryItemCheckEditPI
            // 
            this.repositoryItemCheckEditPI.AutoHeight = false;
            this.repositoryItemCheckEditPI.Name = "repositoryItemCheckEditPI";
            // 
            // txtChangeMarker
            // 
            this.txtChangeMarker.Location = new System.Drawing.Point(18, 60);
            this.txtChangeMarker.Name = "txtChangeMarker";
            this.txtChangeMarker.Size = new System.Drawing.Size(14, 20);
            this.txtChangeMarker.TabIndex = 35;
            this.txtChangeMarker.Visible = false;
            // 
            // CtrlContactSummaryPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.txtChangeMarker);
            this.Controls.Add(this.gridControlItemUnits);
            this.Controls.Add(this.labelPIUnitsTip);
            this.Controls.Add(this.labelImportantInformationTips);
            this.Controls.Add(this.btnGenInfoMoveDown);
            this.Controls.Add(this.btnGenInfoTop);
            this.Controls.Add(this.gridControlGeneralUnits);
            this.Name = "CtrlContactSummaryPage";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.gridControlGeneralUnits, 0);
            this.Controls.SetChildIndex(this.btnGenInfoTop, 0);
            this.Controls.SetChildIndex(this.btnGenInfoMoveDown, 0);
            this.Controls.SetChildIndex(this.labelImportantInformationTips, 0);
            this.Controls.SetChildIndex(this.labelPIUnitsTip, 0);
            this.Controls.SetChildIndex(this.gridControlItemUnits, 0);
            this.Controls.SetChildIndex(this.txtChangeMarker, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneralUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeneralUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditGenInfoName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenInfoVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPIMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItemUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPIName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPIVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeMarker.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
