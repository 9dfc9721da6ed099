/*
 * Shows the company summary preferences in two grids and writes grid edits back into unit objects
 * loaded from CompanySummaryConfig. InitDataTable copies each general unit and item unit into an
 * Id-keyed dictionary and into a DataTable row, and the tables feed the general and item grids.
 * The editor handlers and the up/down buttons read a row's Id and set Visible, Max or Order on the
 * matching dictionary unit. Each of them then calls ChangeTbBindingSource. The constructor must
 * run InitializeComponent before InitConfig, because InitConfig configures and binds the grids
 * that InitializeComponent creates.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlCompanySummaryPage : BasePreference
    {
        /// <summary>
        /// One logger per declaring type; SaveChanges and ShowingEditor log caught exceptions
        /// through it instead of rethrowing them.
        /// </summary>
        private static readonly Microsoft.Extensions.Logging.ILogger _logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Keyed by unit Id and holding the unit instances read from the config list, so handlers
        /// that set properties through it change those instances, while _dtbGeneralUnit only holds
        /// copied values for display.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, GeneralUnit> _htbGeneralUnit;
        private DataTable _dtbGeneralUnit;
        private System.Collections.Generic.IDictionary<string, ItemUnit> _htbItemUnit;
        /// <summary>
        /// Item counterpart of _dtbGeneralUnit but with no Order column; for items only Visible and
        /// Max are edited.
        /// </summary>
        private DataTable _dtbItemUnit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colVisible;
		/// <summary>
		/// Integer-only spin editor for the general Max column, limited to 1..100; its NullText is
		/// empty, so a DBNull Max shows as a blank cell.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_ipe_Max;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_ite_Name;
		private DevExpress.XtraGrid.GridControl m_gcGeneral;
		private DevExpress.XtraGrid.Views.Grid.GridView m_gvwGeneral;
		private DevExpress.XtraGrid.Columns.GridColumn m_ColId;
		private DevExpress.XtraGrid.Columns.GridColumn m_ColMax;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_ice_Visible;
		private DevExpress.XtraEditors.SimpleButton m_scDown;
		private DevExpress.XtraEditors.SimpleButton m_scUp;
		/// <summary>
		/// Bound to Order but never made visible; InitDataTable sorts it ascending so that row
		/// handles in the general grid follow Order.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn m_ColGOrder;
		private DevExpress.XtraEditors.LabelControl m_lblGeneral;
		private DevExpress.XtraEditors.LabelControl m_lblItem;
		private DevExpress.XtraGrid.GridControl m_gcItem;
		private DevExpress.XtraGrid.Views.Grid.GridView m_gvwItems;
		private DevExpress.XtraGrid.Columns.GridColumn m_ColItemName;
		private DevExpress.XtraGrid.Columns.GridColumn m_ColItemOrder;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_rieName;
		private DevExpress.XtraGrid.Columns.GridColumn m_ColItemVisible;
		private DevExpress.XtraGrid.Columns.GridColumn m_ColItemMax;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox m_rieVisible;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_riVisible;
		/// <summary>
		/// Hidden text box that only ChangeTbBindingSource writes to after each edit.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit m_txtPositionId;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_ice_showchart;
		/// <summary>
		/// Spin editor for the item Max column, limited to 1..10.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_ipe_ItemMax;

        /// <summary>
        /// 偏选项设置
        /// </summary>
        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.CompanySummary; }
        }

        public CtrlCompanySummaryPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // InitConfig needs the grids created by InitializeComponent, and InitControls attaches
            // the edit handlers only after the tables are bound.
            InitConfig();
            InitControls();
        }

        /// <summary>
        /// 使前台数据与后台数据结合并保存
        /// </summary>
        /// <returns></returns>
        protected override bool SaveChanges()
        {
            try
            {
                // SaveConfig is called without arguments; the DataTables are not read here.
                CompanySummaryConfig.InstanceOf().SaveConfig();
                //更新配置到本地
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from SaveConfig is logged and reported as false instead of
                // propagating.
                _logger.LogError(ex, "Failed to load or save CompanySummaryConfig information.");
                return false;
            }
        }

        /// <summary>
        /// 初始化操作
        /// </summary>
        private void InitControls()
        {
            // LanguageChanged is a static event, so Dispose must detach this handler or the page
            // stays referenced.
            LanguageService.LanguageChanged += OnLanguageChanged;
            // Only the general grid gets the ShowingEditor check, so only general Max cells
            // holding DBNull refuse editing.
            this.m_gvwGeneral.ShowingEditor += new CancelEventHandler(ShowingEditor);
            m_scDown.Click += new EventHandler(DownButtonClicked);
            this.m_scUp.Click += new EventHandler(UpButtonClicked);
            this.m_ice_Visible.CheckedChanged += new EventHandler(GVisible_CheckedChanged);
            this.m_ipe_Max.EditValueChanged += new EventHandler(MaxEditValueChanged);
            this.m_riVisible.CheckedChanged += new EventHandler(IVisible_CheckedChanged);
            this.m_ipe_ItemMax.EditValueChanged += new EventHandler(ItemMaxEditValueChanged);
        }

        private void ItemMaxEditValueChanged(object sender, System.EventArgs e)
        {
            // MultiSelect is on. The edited cell is on the focused row, so the change is applied
            // to that row even when several rows are selected.
            if (this.m_gvwItems.GetDataRow(this.m_gvwItems.FocusedRowHandle) == null)
            {
                return;
            }

            // The unit is found through the row's Id column, not the row handle, so grid sorting
            // does not change which unit is updated.
            string itemId = (string)this.m_gvwItems.GetDataRow(this.m_gvwItems.FocusedRowHandle)["Id"];
            // The new value is read from the active SpinEdit, which holds it while it is being
            // edited; Convert.ToInt32 turns the editor's decimal into an int, e.g. 7m becomes 7.
            _htbItemUnit[itemId].Max = Convert.ToInt32(((DevExpress.XtraEditors.SpinEdit)this.m_gvwItems.ActiveEditor).EditValue);

            ChangeTbBindingSource();
        }

        private void MaxEditValueChanged(object sender, System.EventArgs e)
        {
            // Same flow as ItemMaxEditValueChanged for the general grid; a null row, such as when
            // no row has focus, ends the handler with no change.
            if (this.m_gvwGeneral.GetDataRow(this.m_gvwGeneral.FocusedRowHandle) == null)
            {
                return;
            }

            string generalId = (string)this.m_gvwGeneral.GetDataRow(this.m_gvwGeneral.FocusedRowHandle)["Id"];
            _htbGeneralUnit[generalId].Max = Convert.ToInt32(((DevExpress.XtraEditors.SpinEdit)this.m_gvwGeneral.ActiveEditor).EditValue);

            ChangeTbBindingSource();
        }


        /// <summary>
        /// Item是否可见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_gvwItems.GetDataRow(this.m_gvwItems.FocusedRowHandle) == null)
            {
                return;
            }

            string itemId = (string)this.m_gvwItems.GetDataRow(this.m_gvwItems.FocusedRowHandle)["Id"];
            // EditingValue is the check box's new state before it is posted to the row, which is
            // why the row's Visible cell is not read.
            _htbItemUnit[itemId].Visible = (bool)this.m_gvwItems.EditingValue;

            ChangeTbBindingSource();
        }

        /// <summary>
        /// G字段是否可见事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_gvwGeneral.GetDataRow(this.m_gvwGeneral.FocusedRowHandle) == null)
            {
                return;
            }

            string generalId = (string)this.m_gvwGeneral.GetDataRow(this.m_gvwGeneral.FocusedRowHandle)["Id"];
            _htbGeneralUnit[generalId].Visible = (bool)this.m_gvwGeneral.EditingValue;

            ChangeTbBindingSource();
        }

        /// <summary>
        /// 向上的按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpButtonClicked(object sender, System.EventArgs e)
        {
            // The move buttons act only when exactly one row is selected, because MultiSelect is
            // on and only the focused row is moved.
            if (this.m_gvwGeneral.GetSelectedRows() == null || this.m_gvwGeneral.GetSelectedRows().Length != 1)
            {
                return;
            }
            int handle = this.m_gvwGeneral.FocusedRowHandle;
            // Handle 0 is the top row and has nothing above it; negative handles also return here.
            if (handle <= 0)
            {
                return;
            }

            DataRow curRow = this.m_gvwGeneral.GetDataRow(handle);
            DataRow nextRow = this.m_gvwGeneral.GetDataRow(handle - 1);
            // Swapping the two Order values makes the grid re-sort on m_ColGOrder. For example,
            // focused row A at handle 2 with Order 3 and row B above it with Order 2 become A=2
            // and B=3, so A moves to handle 1.
            int pos = (int)curRow["Order"];
            int npos = (int)nextRow["Order"];
            curRow["Order"] = npos;
            nextRow["Order"] = pos;
            // Focus follows the moved row to its new handle.
            this.m_gvwGeneral.FocusedRowHandle = handle - 1;

            // After the re-sort both handles are read again, so each swapped row's Id and new
            // Order are copied into its unit; in the example A gets Order 2 and B gets Order 3. If
            // the two rows shared one Order value, nothing changes.
            DataRow row = this.m_gvwGeneral.GetDataRow(handle);
            string id = (string)row["Id"];
            _htbGeneralUnit[id].Order = (int)row["Order"];
            row = this.m_gvwGeneral.GetDataRow(handle - 1);
            id = (string)row["Id"];
            _htbGeneralUnit[id].Order = (int)row["Order"];

            ChangeTbBindingSource();
        }

        /// <summary>
        /// 向下的按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownButtonClicked(object sender, System.EventArgs e)
        {
            if (this.m_gvwGeneral.GetSelectedRows() == null || this.m_gvwGeneral.GetSelectedRows().Length != 1)
            {
                return;
            }
            int handle = this.m_gvwGeneral.FocusedRowHandle;
            // The last row, at handle Rows.Count - 1, cannot move down; with 5 rows, handle 4
            // returns here.
            if (handle >= _dtbGeneralUnit.Rows.Count - 1)
            {
                return;
            }

            // Mirror of UpButtonClicked: the focused row and the row below trade Order values, and
            // both units are updated from the re-sorted rows.
            DataRow curRow = this.m_gvwGeneral.GetDataRow(handle);
            DataRow nextRow = this.m_gvwGeneral.GetDataRow(handle + 1);
            int pos = (int)curRow["Order"];
            int npos = (int)nextRow["Order"];
            curRow["Order"] = npos;
            nextRow["Order"] = pos;
            this.m_gvwGeneral.FocusedRowHandle = handle + 1;

            DataRow row = this.m_gvwGeneral.GetDataRow(handle);
            string id = (string)row["Id"];
            _htbGeneralUnit[id].Order = (int)row["Order"];
            row = this.m_gvwGeneral.GetDataRow(handle + 1);
            id = (string)row["Id"];
            _htbGeneralUnit[id].Order = (int)row["Order"];
            ChangeTbBindingSource();
        }


        /// <summary>
        /// 触发更新机制
        /// </summary>
        private void ChangeTbBindingSource()
        {
            // Clearing first makes the next assignment a real text change even when the text
            // already reads Temp, so a change registers on every call.
            m_txtPositionId.Text = "";
            m_txtPositionId.Text = "Temp";
        }

        /// <summary>
        /// 显示编辑框前检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowingEditor(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GridView view = (GridView)sender;
                DevExpress.XtraGrid.Columns.GridColumn col = view.Columns["Max"];
                // Cells whose Max was loaded as Int32.MinValue hold DBNull; opening the editor on
                // them is cancelled, so such units stay without a maximum.
                if (view.FocusedColumn.FieldName == "Max"
                    && view.GetRowCellValue(view.FocusedRowHandle, col) == System.DBNull.Value)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception exc)
            {
                // e.Cancel is still false here, so after any exception is logged the editor is
                // allowed to open.
                _logger.LogError(exc, "Failed to detect the item max editor for UpddateCompanySummary.");
                return;
            }
        }

        /// <summary>
        /// 配置
        /// </summary>
        private void InitConfig()
        {
            // Layouts saved for these views leave out data settings such as sorting and filtering.
            this.m_gvwGeneral.OptionsLayout.StoreDataSettings = false;
            this.m_gvwItems.OptionsLayout.StoreDataSettings = false;
            InitDataTable();
            InitLanguage();
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitDataTable()
        {
            // The dictionaries and tables are built from scratch; Dictionary.Add throws
            // ArgumentException if a config list repeats an Id.
            _htbGeneralUnit = new System.Collections.Generic.Dictionary<string, GeneralUnit>();
            _htbItemUnit = new System.Collections.Generic.Dictionary<string, ItemUnit>();

            _dtbGeneralUnit = new DataTable();
            _dtbGeneralUnit.Columns.Add("Id", typeof(string));
            _dtbGeneralUnit.Columns.Add("Order", typeof(int));
            _dtbGeneralUnit.Columns.Add("Name", typeof(string));
            _dtbGeneralUnit.Columns.Add("Visible", typeof(bool));
            _dtbGeneralUnit.Columns.Add("Max", typeof(int));

            _dtbItemUnit = new DataTable();
            _dtbItemUnit.Columns.Add("Id", typeof(string));
            _dtbItemUnit.Columns.Add("Name", typeof(string));
            _dtbItemUnit.Columns.Add("Visible", typeof(bool));
            _dtbItemUnit.Columns.Add("Max", typeof(int));

            foreach (var unit in CompanySummaryConfig.InstanceOf().GetGeneralUnitsList())
            {
                _htbGeneralUnit.Add(unit.Id, unit);
                DataRow row = _dtbGeneralUnit.NewRow();
                row["Name"] = unit.Name;
                row["Visible"] = unit.Visible;
                // Int32.MinValue marks a unit with no maximum and is stored as DBNull, so the cell
                // is blank and ShowingEditor blocks editing it.
                if (unit.Max == System.Int32.MinValue)
                {
                    row["Max"] = System.DBNull.Value;
                }
                else
                {
                    row["Max"] = unit.Max;
                }
                row["Id"] = unit.Id;
                row["Order"] = unit.Order;
                _dtbGeneralUnit.Rows.Add(row);
            }

            foreach (var unit in CompanySummaryConfig.InstanceOf().GetItemUnitsList())
            {
                _htbItemUnit.Add(unit.Id, unit);
                DataRow row = _dtbItemUnit.NewRow();
                row["Name"] = unit.Name;
                row["Visible"] = unit.Visible;
                // Same sentinel mapping for items; the item grid has no ShowingEditor check, so a
                // blank item Max can still be edited.
                if (unit.Max == System.Int32.MinValue)
                {
                    row["Max"] = System.DBNull.Value;
                }
                else
                {
                    row["Max"] = unit.Max;
                }
                row["Id"] = unit.Id;
                _dtbItemUnit.Rows.Add(row);
            }

            // Binding happens after all rows are added, so each grid receives its complete table.
            m_gcGeneral.DataSource = _dtbGeneralUnit;
            m_gcItem.DataSource = _dtbItemUnit;
            // Sorting on the hidden Order column makes handle order match Order, which
            // UpButtonClicked and DownButtonClicked depend on when they use handle ± 1 as the
            // neighbouring row.
            m_ColGOrder.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// 切换语言版本处理
        /// </summary>
        private void OnLanguageChanged(object o, string language)
        {
            // The event may be raised off the UI thread; BeginInvoke queues InitLanguage on the
            // control's thread without waiting for it.
            if (InvokeRequired)
            {
                BeginInvoke(new System.Action(InitLanguage));
                return;
            }
            //切换语言时，此方法被调用
            InitLanguage();
        }

        /// <summary>
        /// 改变语言
        /// </summary>
        private void InitLanguage()
        {
            // Captions are set again from LanguageService on every call, replacing the designer
            // texts; both grids share the same column keys.
            m_lblGeneral.Text = LanguageService.GetString("$CtrlCompanySummaryPage_Label_CompanyInfos", EntityName.Company);// "公司信息";
            m_lblItem.Text = LanguageService.GetString("$CtrlCompanySummaryPage_Label_HandleStats", EntityName.Company);// "公司处理统计";
            colName.Caption = LanguageService.GetString("$CtrlCompanySummaryPage_Column_Name");// "名称";
            colVisible.Caption = LanguageService.GetString("$CtrlCompanySummaryPage_Column_Visible");// "是否可见";
            m_ColMax.Caption = LanguageService.GetString("$CtrlCompanySummaryPage_Column_Max_Display_Values");// "最大显示个数";
            m_ColItemName.Caption = LanguageService.GetString("$CtrlCompanySummaryPage_Column_Name");// "名称";
            m_ColItemVisible.Caption = LanguageService.GetString("$CtrlCompanySummaryPage_Column_Visible");// "是否可见";
            m_ColItemMax.Caption = LanguageService.GetString("$CtrlCompanySummaryPage_Column_Max_Display_Values");// "最大显示个数";
        }

        /// <summary>
        /// 释放所有被使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching from the static event lets the page be collected and keeps later
                // language changes from reaching disposed controls.
                LanguageService.LanguageChanged -= OnLanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_ColMax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_ipe_Max = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.m_ice_Visible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.m_ite_Name = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.m_scDown = new DevExpress.XtraEditors.SimpleButton();
			this.m_scUp = new DevExpress.XtraEditors.SimpleButton();
			this.m_lblGeneral = new DevExpress.XtraEditors.LabelControl();
			this.m_lblItem = new DevExpress.XtraEditors.LabelControl();
			this.m_gcItem = new DevExpress.XtraGrid.GridControl();
			this.m_gvwItems = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.m_ColItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_ColItemVisible = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_ColItemMax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_ColItemOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_rieName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.m_rieVisible = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.m_riVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.m_ipe_ItemMax = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.m_gcGeneral = new DevExpress.XtraGrid.GridControl();
			this.m_gvwGeneral = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.m_ColId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_ColGOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_txtPositionId = new DevExpress.XtraEditors.TextEdit();
			this.m_ice_showchart = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ipe_Max)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ice_Visible)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ite_Name)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gcItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gvwItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieVisible)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_riVisible)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ipe_ItemMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gcGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtPositionId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ice_showchart)).BeginInit();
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
			// colVisible
			// 
			this.colVisible.Caption = "Visible";
			this.colVisible.ColumnEdit = this.m_ice_Visible;
			this.colVisible.FieldName = "Visible";
			this.colVisible.MinWidth = 50;
			this.colVisible.Name = "colVisible";
			this.colVisible.OptionsColumn.FixedWidth = true;
			this.colVisible.Visible = true;
			this.colVisible.VisibleIndex = 1;
			this.colVisible.Width = 50;
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.ColumnEdit = this.m_ite_Name;
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			this.colName.Width = 357;
			// 
			// m_ColMax
			// 
			this.m_ColMax.Caption = "Max";
			this.m_ColMax.ColumnEdit = this.m_ipe_Max;
			this.m_ColMax.FieldName = "Max";
			this.m_ColMax.Name = "m_ColMax";
			this.m_ColMax.OptionsColumn.FixedWidth = true;
			this.m_ColMax.Visible = true;
			this.m_ColMax.VisibleIndex = 2;
			this.m_ColMax.Width = 50;
			// 
			// m_ipe_Max
			// 
			this.m_ipe_Max.AutoHeight = false;
			this.m_ipe_Max.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_ipe_Max.IsFloatValue = false;
			this.m_ipe_Max.Mask.EditMask = "d";
			this.m_ipe_Max.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.m_ipe_Max.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.m_ipe_Max.Name = "m_ipe_Max";
			this.m_ipe_Max.NullText = "";
			// 
			// m_ice_Visible
			// 
			this.m_ice_Visible.AutoHeight = false;
			this.m_ice_Visible.Name = "m_ice_Visible";
			// 
			// m_ite_Name
			// 
			this.m_ite_Name.AutoHeight = false;
			this.m_ite_Name.MaxLength = 250;
			this.m_ite_Name.Name = "m_ite_Name";
			// 
			// m_scDown
			// 
			this.m_scDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_scDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.m_scDown.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.down_16x16;
			this.m_scDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.m_scDown.Location = new System.Drawing.Point(484, 68);
			this.m_scDown.Name = "m_scDown";
			this.m_scDown.Size = new System.Drawing.Size(34, 20);
			this.m_scDown.TabIndex = 31;
			// 
			// m_scUp
			// 
			this.m_scUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_scUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.m_scUp.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.up2_16x16;
			this.m_scUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.m_scUp.Location = new System.Drawing.Point(444, 68);
			this.m_scUp.Name = "m_scUp";
			this.m_scUp.Size = new System.Drawing.Size(34, 20);
			this.m_scUp.TabIndex = 30;
			// 
			// m_lblGeneral
			// 
			this.m_lblGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblGeneral.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_lblGeneral.Location = new System.Drawing.Point(15, 37);
			this.m_lblGeneral.Name = "m_lblGeneral";
			this.m_lblGeneral.Size = new System.Drawing.Size(503, 13);
			this.m_lblGeneral.TabIndex = 32;
			this.m_lblGeneral.Text = "公司信息";
			// 
			// m_lblItem
			// 
			this.m_lblItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblItem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_lblItem.Location = new System.Drawing.Point(15, 325);
			this.m_lblItem.Name = "m_lblItem";
			this.m_lblItem.Size = new System.Drawing.Size(503, 13);
			this.m_lblItem.TabIndex = 33;
			this.m_lblItem.Text = "公司处理统计";
			// 
			// m_gcItem
			// 
			this.m_gcItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_gcItem.Location = new System.Drawing.Point(16, 363);
			this.m_gcItem.MainView = this.m_gvwItems;
			this.m_gcItem.Name = "m_gcItem";
			this.m_gcItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_rieName,
            this.m_rieVisible,
            this.m_riVisible,
            this.m_ice_showchart,
            this.m_ipe_ItemMax});
			this.m_gcItem.Size = new System.Drawing.Size(502, 207);
			this.m_gcItem.TabIndex = 34;
			this.m_gcItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwItems});
			// 
			// m_gvwItems
			// 
			this.m_gvwItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_ColItemName,
            this.m_ColItemVisible,
            this.m_ColItemMax,
            this.m_ColItemOrder});
			this.m_gvwItems.GridControl = this.m_gcItem;
			this.m_gvwItems.Name = "m_gvwItems";
			this.m_gvwItems.OptionsCustomization.AllowColumnMoving = false;
			this.m_gvwItems.OptionsCustomization.AllowFilter = false;
			this.m_gvwItems.OptionsCustomization.AllowGroup = false;
			this.m_gvwItems.OptionsCustomization.AllowQuickHideColumns = false;
			this.m_gvwItems.OptionsDetail.AllowZoomDetail = false;
			this.m_gvwItems.OptionsDetail.EnableMasterViewMode = false;
			this.m_gvwItems.OptionsDetail.ShowDetailTabs = false;
			this.m_gvwItems.OptionsDetail.SmartDetailExpand = false;
			this.m_gvwItems.OptionsFilter.AllowColumnMRUFilterList = false;
			this.m_gvwItems.OptionsFilter.AllowFilterEditor = false;
			this.m_gvwItems.OptionsFilter.AllowFilterIncrementalSearch = false;
			this.m_gvwItems.OptionsFilter.AllowMRUFilterList = false;
			this.m_gvwItems.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
			this.m_gvwItems.OptionsFind.AllowFindPanel = false;
			this.m_gvwItems.OptionsMenu.EnableColumnMenu = false;
			this.m_gvwItems.OptionsMenu.EnableFooterMenu = false;
			this.m_gvwItems.OptionsMenu.EnableGroupPanelMenu = false;
			this.m_gvwItems.OptionsSelection.MultiSelect = true;
			this.m_gvwItems.OptionsView.ShowDetailButtons = false;
			this.m_gvwItems.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.m_gvwItems.OptionsView.ShowGroupPanel = false;
			// 
			// m_ColItemName
			// 
			this.m_ColItemName.Caption = "Name";
			this.m_ColItemName.ColumnEdit = this.m_rieName;
			this.m_ColItemName.FieldName = "Name";
			this.m_ColItemName.Name = "m_ColItemName";
			this.m_ColItemName.OptionsColumn.AllowEdit = false;
			this.m_ColItemName.Visible = true;
			this.m_ColItemName.VisibleIndex = 0;
			this.m_ColItemName.Width = 357;
			// 
			// m_ColItemVisible
			// 
			this.m_ColItemVisible.Caption = "Visible";
			this.m_ColItemVisible.ColumnEdit = this.m_riVisible;
			this.m_ColItemVisible.FieldName = "Visible";
			this.m_ColItemVisible.MinWidth = 50;
			this.m_ColItemVisible.Name = "m_ColItemVisible";
			this.m_ColItemVisible.OptionsColumn.FixedWidth = true;
			this.m_ColItemVisible.Visible = true;
			this.m_ColItemVisible.VisibleIndex = 1;
			this.m_ColItemVisible.Width = 50;
			// 
			// m_ColItemMax
			// 
			this.m_ColItemMax.Caption = "Max";
			this.m_ColItemMax.ColumnEdit = this.m_ipe_ItemMax;
			this.m_ColItemMax.FieldName = "Max";
			this.m_ColItemMax.Name = "m_ColItemMax";
			this.m_ColItemMax.OptionsColumn.FixedWidth = true;
			this.m_ColItemMax.Visible = true;
			this.m_ColItemMax.VisibleIndex = 2;
			this.m_ColItemMax.Width = 50;
			// 
			// m_ColItemOrder
			// 
			this.m_ColItemOrder.Caption = "名称";
			this.m_ColItemOrder.FieldName = "Order";
			this.m_ColItemOrder.Name = "m_ColItemOrder";
			// 
			// m_rieName
			// 
			this.m_rieName.AutoHeight = false;
			this.m_rieName.MaxLength = 250;
			this.m_rieName.Name = "m_rieName";
			// 
			// m_rieVisible
			// 
			this.m_rieVisible.AutoHeight = false;
			this.m_rieVisible.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_rieVisible.Name = "m_rieVisible";
			// 
			// m_riVisible
			// 
			this.m_riVisible.AutoHeight = false;
			this.m_riVisible.Name = "m_riVisible";
			// 
			// m_ipe_ItemMax
			// 
			this.m_ipe_ItemMax.AutoHeight = false;
			this.m_ipe_ItemMax.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_ipe_ItemMax.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.m_ipe_ItemMax.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.m_ipe_ItemMax.Name = "m_ipe_ItemMax";
			// 
			// m_gcGeneral
			// 
			this.m_gcGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_gcGeneral.Location = new System.Drawing.Point(16, 96);
			this.m_gcGeneral.MainView = this.m_gvwGeneral;
			this.m_gcGeneral.Name = "m_gcGeneral";
			this.m_gcGeneral.Size = new System.Drawing.Size(502, 210);
			this.m_gcGeneral.TabIndex = 20;
			this.m_gcGeneral.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwGeneral});
			// 
			// m_gvwGeneral
			// 
			this.m_gvwGeneral.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_ColId,
            this.colName,
            this.colVisible,
            this.m_ColMax,
            this.m_ColGOrder});
			this.m_gvwGeneral.GridControl = this.m_gcGeneral;
			this.m_gvwGeneral.Name = "m_gvwGeneral";
			this.m_gvwGeneral.OptionsCustomization.AllowColumnMoving = false;
			this.m_gvwGeneral.OptionsCustomization.AllowFilter = false;
			this.m_gvwGeneral.OptionsCustomization.AllowGroup = false;
			this.m_gvwGeneral.OptionsCustomization.AllowQuickHideColumns = false;
			this.m_gvwGeneral.OptionsDetail.AllowZoomDetail = false;
			this.m_gvwGeneral.OptionsDetail.EnableMasterViewMode = false;
			this.m_gvwGeneral.OptionsDetail.ShowDetailTabs = false;
			this.m_gvwGeneral.OptionsDetail.SmartDetailExpand = false;
			this.m_gvwGeneral.OptionsFilter.AllowColumnMRUFilterList = false;
			this.m_gvwGeneral.OptionsFilter.AllowFilterEditor = false;
			this.m_gvwGeneral.OptionsFilter.AllowFilterIncrementalSearch = false;
			this.m_gvwGeneral.OptionsFilter.AllowMRUFilterList = false;
			this.m_gvwGeneral.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
			this.m_gvwGeneral.OptionsFind.AllowFindPanel = false;
			this.m_gvwGeneral.OptionsMenu.EnableColumnMenu = false;
			this.m_gvwGeneral.OptionsMenu.EnableFooterMenu = false;
			this.m_gvwGeneral.OptionsMenu.EnableGroupPanelMenu = false;
			this.m_gvwGeneral.OptionsSelection.MultiSelect = true;
			this.m_gvwGeneral.OptionsView.ShowDetailButtons = false;
			this.m_gvwGeneral.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.m_gvwGeneral.OptionsView.ShowGroupPanel = false;
			// 
			// m_ColId
			// 
			this.m_ColId.Caption = "名称";
			this.m_ColId.FieldName = "Id";
			this.m_ColId.Name = "m_ColId";
			// 
			// m_ColGOrder
			// 
			this.m_ColGOrder.Caption = "Order";
			this.m_ColGOrder.FieldName = "Order";
			this.m_ColGOrder.Name = "m_ColGOrder";
			// 
			// m_txtPositionId
			// 
			this.m_txtPositionId.Location = new System.Drawing.Point(18, 68);
			this.m_txtPositionId.Name = "m_txtPositionId";
			this.m_txtPositionId.Size = new System.Drawing.Size(14, 20);
			this.m_txtPositionId.TabIndex = 35;
			this.m_txtPositionId.Visible = false;
			// 
			// m_ice_showchart
			// 
			this.m_ice_showchart.AutoHeight = false;
			this.m_ice_showchart.Name = "m_ice_showchart";
			// 
			// CtrlCompanySummaryPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_txtPositionId);
			this.Controls.Add(this.m_gcItem);
			this.Controls.Add(this.m_lblItem);
			this.Controls.Add(this.m_lblGeneral);
			this.Controls.Add(this.m_scDown);
			this.Controls.Add(this.m_scUp);
			this.Controls.Add(this.m_gcGeneral);
			this.Name = "CtrlCompanySummaryPage";
			this.Size = new System.Drawing.Size(534, 573);
			this.Controls.SetChildIndex(this.m_lblTitle, 0);
			this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
			this.Controls.SetChildIndex(this.m_picTitle, 0);
			this.Controls.SetChildIndex(this.m_gcGeneral, 0);
			this.Controls.SetChildIndex(this.m_scUp, 0);
			this.Controls.SetChildIndex(this.m_scDown, 0);
			this.Controls.SetChildIndex(this.m_lblGeneral, 0);
			this.Controls.SetChildIndex(this.m_lblItem, 0);
			this.Controls.SetChildIndex(this.m_gcItem, 0);
			this.Controls.SetChildIndex(this.m_txtPositionId, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ipe_Max)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ice_Visible)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ite_Name)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gcItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gvwItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieVisible)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_riVisible)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ipe_ItemMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gcGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtPositionId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ice_showchart)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

    }
}
