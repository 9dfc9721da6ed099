/*
 * Lets the user edit the project summary configuration: a list of general units and a list of item
 * units, each with a visible flag and an optional maximum, plus an order for general units. At
 * construction InitialData copies the units from the ProjectSummaryConfig singleton into
 * dictionaries keyed by Id and into two DataTables bound to the grids. Each edit handler and order
 * button finds the focused row, looks up its unit by Id, sets Visible, Max or Order on that unit
 * object, and then calls ResetTestBesideLabel. SaveChanges asks the same singleton to save and
 * reports the outcome as a bool. Captions are set at startup and again on every language change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Main.Preference.Properties;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectSummaryPage : BasePreference
    {
        private static readonly ILogger _logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        public override PreferenceType PreferenceType => PreferenceType.ProjectSummaryConfig;

        /// <summary>
        /// General units keyed by Id. The handlers write changes into these objects, while
        /// _generalUnitTable only mirrors them for display.
        /// </summary>
        private IDictionary<string, GeneralUnit> _generalUnitDictionary;
        /// <summary>
        /// Columns are Id, Order, Caption (the unit's Name), IsVisible and Max. Max holds DBNull
        /// for units whose Max is int.MinValue.
        /// </summary>
        private DataTable _generalUnitTable;
        /// <summary>
        /// Item units keyed by Id. Their table stores that Id in the "Name" column.
        /// </summary>
        private IDictionary<string, ItemUnit> _itemUnitDictionary;
        /// <summary>
        /// Has no Order column, so item units cannot be reordered on this page.
        /// </summary>
        private DataTable _ItemUnitTable;

        public CtrlProjectSummaryPage()
        {
            // Must run first, because the following steps use the grids, columns and repository
            // editors it creates.
            InitializeComponent();
            InitialComponents();
            InitialControlEvent();
        }

        /// <summary>
        /// Returns true once the singleton has saved. Any exception is logged and turned into false
        /// instead of being thrown.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                ProjectSummaryConfig.InstanceOf().SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "儲存「定型化專案總表設定」時發生錯誤");
                return false;
            }
        }

        private void InitialControlEvent()
        {
            LanguageService.LanguageChanged += LanguageService_LanguageChanged;
            m_gvwGeneral.ShowingEditor += m_gvwGeneral_ShowingEditor;
            m_btnDown.Click += m_btnDown_Click;
            m_btnUp.Click += m_btnUp_Click;
            Rck_GeneralShow.CheckedChanged += ckVisible_CheckedChanged;
            RSpin_GeneralMax.EditValueChanged += nbUnitGeneralValue_EditValueChanged;
            Rck_ItemShow.CheckedChanged += ckItemVisible_CheckedChanged;
            RSpin_ItemMax.EditValueChanged += nbUnitItemValue_EditValueChanged;
        }

        void nbUnitItemValue_EditValueChanged(object sender, EventArgs e)
        {
            // MultiSelect is on; the edited cell is on the focused row, so the edit applies to that
            // row even when several rows are selected.
            if (m_gvwItems.GetDataRow(m_gvwItems.FocusedRowHandle) == null) return;
            // The "Name" column of the item table holds the unit Id, not its display name.
            var id = (string)m_gvwItems.GetDataRow(m_gvwItems.FocusedRowHandle)["Name"];
            // Convert.ToInt32 turns a null edit value into 0. The cast assumes the open editor is
            // the Max spin editor that raised this event.
            _itemUnitDictionary[id].Max = Convert.ToInt32(((SpinEdit)m_gvwItems.ActiveEditor).EditValue);
            ResetTestBesideLabel();
        }

        void ckItemVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (m_gvwItems.GetDataRow(m_gvwItems.FocusedRowHandle) == null) return;
            var id = (string)m_gvwItems.GetDataRow(m_gvwItems.FocusedRowHandle)["Name"];
            // EditingValue is the value in the open check editor, so the unit follows each click
            // while the cell is still being edited.
            _itemUnitDictionary[id].Visible = (bool)m_gvwItems.EditingValue;
            ResetTestBesideLabel();
        }

        void nbUnitGeneralValue_EditValueChanged(object sender, EventArgs e)
        {
            if (m_gvwGeneral.GetDataRow(m_gvwGeneral.FocusedRowHandle) == null) return;
            // The general table keys its rows by the "Id" column, unlike the item table.
            var id = (string)m_gvwGeneral.GetDataRow(m_gvwGeneral.FocusedRowHandle)["Id"];
            _generalUnitDictionary[id].Max = Convert.ToInt32(((SpinEdit)m_gvwGeneral.ActiveEditor).EditValue);
            ResetTestBesideLabel();
        }

        void ckVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (m_gvwGeneral.GetDataRow(m_gvwGeneral.FocusedRowHandle) == null) return;
            var id = (string)m_gvwGeneral.GetDataRow(m_gvwGeneral.FocusedRowHandle)["Id"];
            _generalUnitDictionary[id].Visible = (bool)m_gvwGeneral.EditingValue;
            ResetTestBesideLabel();
        }

        void m_btnUp_Click(object sender, EventArgs e)
        {
            // Reordering needs exactly one selected row, since MultiSelect would otherwise make
            // the focused row ambiguous.
            if (m_gvwGeneral.GetSelectedRows() == null || m_gvwGeneral.GetSelectedRows().Length != 1) return;
            var r = m_gvwGeneral.FocusedRowHandle;
            if (r <= 0) return; // no up moving for the first item

            var thisRow = m_gvwGeneral.GetDataRow(r);
            var upperRow = m_gvwGeneral.GetDataRow(r - 1);
            //交換順序
            var tmpOrder = thisRow["Order"];
            var upperOrder = upperRow["Order"];
            // The view sorts on Order ascending, so swapping the values makes the two rows trade
            // handles. For example, rows at handles 1 and 2 with Orders 3 and 4, focused at 2:
            // after the swap the moved row has Order 3 and sorts to handle 1.
            thisRow["Order"] = upperOrder;
            upperRow["Order"] = tmpOrder;
            // Keeps focus on the row that moved, which now sits one handle higher.
            m_gvwGeneral.FocusedRowHandle = r - 1;

            // Both handles are read again after the re-sort, and each unit gets its row's new
            // Order. The dictionary therefore matches the table whichever row ended up at which
            // handle.
            var d = m_gvwGeneral.GetDataRow(r);
            var id = (string)d["Id"];
            _generalUnitDictionary[id].Order = (int)d["Order"];

            d = m_gvwGeneral.GetDataRow(r - 1);
            id = (string)d["Id"];
            _generalUnitDictionary[id].Order = (int)d["Order"];

            ResetTestBesideLabel();
        }

        private void m_btnDown_Click(object sender, EventArgs e)
        {
            if (m_gvwGeneral.GetSelectedRows() == null || m_gvwGeneral.GetSelectedRows().Length != 1) return;
            var r = m_gvwGeneral.FocusedRowHandle;
            // Uses the table's row count as the view's last handle. This holds only while the view
            // shows every table row.
            if (r >= _generalUnitTable.Rows.Count - 1) return; // no down moving for the last item

            var thisRow = m_gvwGeneral.GetDataRow(r);
            var lowerRow = m_gvwGeneral.GetDataRow(r + 1);
            var tmpOrder = thisRow["Order"];
            var lowerOrder = lowerRow["Order"];
            thisRow["Order"] = lowerOrder;
            lowerRow["Order"] = tmpOrder;
            m_gvwGeneral.FocusedRowHandle = r + 1;

            var d = m_gvwGeneral.GetDataRow(r);
            var id = (string)d["Id"];
            _generalUnitDictionary[id].Order = (int)d["Order"];

            d = m_gvwGeneral.GetDataRow(r + 1);
            id = (string)d["Id"];
            _generalUnitDictionary[id].Order = (int)d["Order"];

            ResetTestBesideLabel();
        }

        /// <summary>
        /// Sets the hidden m_txtRefresh to empty and then to an underscore, so its text changes on
        /// every call, even when it already held the underscore.
        /// </summary>
        private void ResetTestBesideLabel()
        {
            m_txtRefresh.Text = "";
            m_txtRefresh.Text = "_";
        }

        private void m_gvwGeneral_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var gvw = (GridView)sender;
                var cMax = gvw.Columns["Max"];
                // Rows whose Max is DBNull (a unit stored with int.MinValue) may not get a Max
                // from the grid. This check exists only on the general grid.
                if (gvw.FocusedColumn.FieldName == "Max" && gvw.GetRowCellValue(gvw.FocusedRowHandle, cMax) == DBNull.Value)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "m_gvwGeneral_ShowingEditor() Error");
            }
        }

        private void InitialComponents()
        {
            // Keeps data settings, such as the sort on Order, out of any saved or restored layout
            // for these views.
            m_gvwGeneral.OptionsLayout.StoreDataSettings = false;
            m_gvwItems.OptionsLayout.StoreDataSettings = false;
            InitialData();
            OnLanguageChanged();
        }

        private void InitialData()
        {
            _generalUnitDictionary = new Dictionary<string, GeneralUnit>();
            _itemUnitDictionary = new Dictionary<string, ItemUnit>();

            _generalUnitTable = new DataTable();
            _generalUnitTable.Columns.Add("Id", typeof(string));
            _generalUnitTable.Columns.Add("Order", typeof(int));
            _generalUnitTable.Columns.Add("Caption", typeof(string));
            _generalUnitTable.Columns.Add("IsVisible", typeof(bool));
            _generalUnitTable.Columns.Add("Max", typeof(int));

            _ItemUnitTable = new DataTable();
            _ItemUnitTable.Columns.Add("Name", typeof(string));
            _ItemUnitTable.Columns.Add("Caption", typeof(string));
            _ItemUnitTable.Columns.Add("IsVisible", typeof(bool));
            _ItemUnitTable.Columns.Add("Max", typeof(int));

            // Dictionary.Add throws on a duplicate Id, which would make the constructor fail.
            foreach (var unit in ProjectSummaryConfig.InstanceOf().GetGeneralUnitsList())
            {
                _generalUnitDictionary.Add(unit.Id, unit);
                var r = _generalUnitTable.NewRow();

                r["Caption"] = unit.Name;

                r["IsVisible"] = unit.Visible;

                // int.MinValue marks a unit with no maximum. It is shown as an empty cell, and the
                // editor is blocked for it on the general grid.
                if (unit.Max == int.MinValue)
                {
                    r["Max"] = DBNull.Value;
                }
                else
                {
                    r["Max"] = unit.Max;
                }

                r["Id"] = unit.Id;
                r["Order"] = unit.Order;
                _generalUnitTable.Rows.Add(r);
            }

            foreach (var unit in ProjectSummaryConfig.InstanceOf().GetItemUnitsList())
            {
                _itemUnitDictionary.Add(unit.Id, unit);
                var r = _ItemUnitTable.NewRow();

                r["Caption"] = unit.Name;

                r["IsVisible"] = unit.Visible;

                if (unit.Max == int.MinValue)
                {
                    r["Max"] = DBNull.Value;
                }
                else
                {
                    r["Max"] = unit.Max;
                }
                r["Name"] = unit.Id;
                _ItemUnitTable.Rows.Add(r);
            }

            m_gvwGeneralGrid.DataSource = _generalUnitTable;
            m_gvwItemsGrid.DataSource = _ItemUnitTable;

            // The up and down buttons depend on this ascending sort, because they treat adjacent
            // row handles as adjacent Order values.
            gCol_Generalorder.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        private void LanguageService_LanguageChanged(object sender, string languageName)
        {
            // Update ui controlls if Control.InvokeRequired is false
            if (InvokeRequired)
            {
                // The event may be raised off the UI thread. BeginInvoke queues the caption update
                // on the control's thread without waiting for it.
                BeginInvoke(new Action(OnLanguageChanged));
                return;
            }
            OnLanguageChanged();
        }

        private void OnLanguageChanged()
        {
            // Both block labels pass EntityName.Company so the language service can fill in that
            // entity in the text.
            m_lblGeneralBlock.Text = LanguageService.GetString("GeneralBlock", EntityName.Company);
            m_lblIGeneralBlock.Text = LanguageService.GetString("ItemBlock", EntityName.Company);
            gCol_GeneralVacab.Caption = LanguageService.GetString("Vocabulary");
            gCon_GeneralShow.Caption = LanguageService.GetString("Show");
            gCon_GeneralCap.Caption = LanguageService.GetString("Caption");
            gCol_IVocab.Caption = LanguageService.GetString("Vocabulary");
            gCol_IShow.Caption = LanguageService.GetString("Show");
            gCol_ICap.Caption = LanguageService.GetString("Caption");

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribes so the language service stops calling into this control once it is
                // disposed.
                LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 設計工具所需的方法 - 請勿使用程式碼編輯器修改 
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Rck_GeneralShow = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.RTxt_Vacab = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RSpin_GeneralMax = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.m_gvwGeneralGrid = new DevExpress.XtraGrid.GridControl();
            this.m_gvwGeneral = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gCol_GeneralId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCol_GeneralVacab = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCon_GeneralShow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCon_GeneralCap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCol_Generalorder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.m_lblGeneralBlock = new DevExpress.XtraEditors.LabelControl();
            this.m_lblIGeneralBlock = new DevExpress.XtraEditors.LabelControl();
            this.m_gvwItemsGrid = new DevExpress.XtraGrid.GridControl();
            this.m_gvwItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gCol_IVocab = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RTxt_Item_Vacab = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gCol_IShow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Rck_ItemShow = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gCol_ICap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RSpin_ItemMax = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gCol_IId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RIco_ItemShow = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.Rck_Visible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_txtRefresh = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rck_GeneralShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RTxt_Vacab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RSpin_GeneralMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneralGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RTxt_Item_Vacab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rck_ItemShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RSpin_ItemMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RIco_ItemShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rck_Visible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtRefresh.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // Rck_GeneralShow
            // 
            this.Rck_GeneralShow.AutoHeight = false;
            this.Rck_GeneralShow.Name = "Rck_GeneralShow";
            // 
            // RTxt_Vacab
            // 
            this.RTxt_Vacab.AutoHeight = false;
            this.RTxt_Vacab.MaxLength = 250;
            this.RTxt_Vacab.Name = "RTxt_Vacab";
            // 
            // RSpin_GeneralMax
            // 
            this.RSpin_GeneralMax.AutoHeight = false;
            this.RSpin_GeneralMax.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RSpin_GeneralMax.IsFloatValue = false;
            this.RSpin_GeneralMax.Mask.EditMask = "N00";
            this.RSpin_GeneralMax.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.RSpin_GeneralMax.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RSpin_GeneralMax.Name = "RSpin_GeneralMax";
            this.RSpin_GeneralMax.NullText = "0";
            // 
            // m_gvwGeneralGrid
            // 
            this.m_gvwGeneralGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gvwGeneralGrid.Location = new System.Drawing.Point(16, 96);
            this.m_gvwGeneralGrid.MainView = this.m_gvwGeneral;
            this.m_gvwGeneralGrid.Name = "m_gvwGeneralGrid";
            this.m_gvwGeneralGrid.Size = new System.Drawing.Size(502, 210);
            this.m_gvwGeneralGrid.TabIndex = 20;
            this.m_gvwGeneralGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwGeneral});
            // 
            // m_gvwGeneral
            // 
            this.m_gvwGeneral.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gCol_GeneralId,
            this.gCol_GeneralVacab,
            this.gCon_GeneralShow,
            this.gCon_GeneralCap,
            this.gCol_Generalorder});
            this.m_gvwGeneral.GridControl = this.m_gvwGeneralGrid;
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
            // gCol_GeneralId
            // 
            this.gCol_GeneralId.Caption = "gCol_GeneralId";
            this.gCol_GeneralId.FieldName = "Id";
            this.gCol_GeneralId.Name = "gCol_GeneralId";
            // 
            // gCol_GeneralVacab
            // 
            this.gCol_GeneralVacab.Caption = "Caption";
            this.gCol_GeneralVacab.ColumnEdit = this.RTxt_Vacab;
            this.gCol_GeneralVacab.FieldName = "Caption";
            this.gCol_GeneralVacab.Name = "gCol_GeneralVacab";
            this.gCol_GeneralVacab.OptionsColumn.AllowEdit = false;
            this.gCol_GeneralVacab.Visible = true;
            this.gCol_GeneralVacab.VisibleIndex = 0;
            this.gCol_GeneralVacab.Width = 357;
            // 
            // gCon_GeneralShow
            // 
            this.gCon_GeneralShow.Caption = "gCon_GeneralShow";
            this.gCon_GeneralShow.ColumnEdit = this.Rck_GeneralShow;
            this.gCon_GeneralShow.FieldName = "IsVisible";
            this.gCon_GeneralShow.MinWidth = 50;
            this.gCon_GeneralShow.Name = "gCon_GeneralShow";
            this.gCon_GeneralShow.OptionsColumn.FixedWidth = true;
            this.gCon_GeneralShow.Visible = true;
            this.gCon_GeneralShow.VisibleIndex = 1;
            this.gCon_GeneralShow.Width = 50;
            // 
            // gCon_GeneralCap
            // 
            this.gCon_GeneralCap.Caption = "gCon_GeneralCap";
            this.gCon_GeneralCap.ColumnEdit = this.RSpin_GeneralMax;
            this.gCon_GeneralCap.FieldName = "Max";
            this.gCon_GeneralCap.Name = "gCon_GeneralCap";
            this.gCon_GeneralCap.OptionsColumn.FixedWidth = true;
            this.gCon_GeneralCap.Visible = true;
            this.gCon_GeneralCap.VisibleIndex = 2;
            this.gCon_GeneralCap.Width = 50;
            // 
            // gCol_Generalorder
            // 
            this.gCol_Generalorder.Caption = "Order";
            this.gCol_Generalorder.FieldName = "Order";
            this.gCol_Generalorder.Name = "gCol_Generalorder";
            // 
            // m_btnDown
            // 
            this.m_btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_btnDown.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.down_16x16;
            this.m_btnDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_btnDown.Location = new System.Drawing.Point(484, 68);
            this.m_btnDown.Name = "m_btnDown";
            this.m_btnDown.Size = new System.Drawing.Size(34, 20);
            this.m_btnDown.TabIndex = 31;
            // 
            // m_btnUp
            // 
            this.m_btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_btnUp.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.up2_16x16;
            this.m_btnUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_btnUp.Location = new System.Drawing.Point(444, 68);
            this.m_btnUp.Name = "m_btnUp";
            this.m_btnUp.Size = new System.Drawing.Size(34, 20);
            this.m_btnUp.TabIndex = 30;
            // 
            // m_lblGeneralBlock
            // 
            this.m_lblGeneralBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblGeneralBlock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblGeneralBlock.Location = new System.Drawing.Point(15, 37);
            this.m_lblGeneralBlock.Name = "m_lblGeneralBlock";
            this.m_lblGeneralBlock.Size = new System.Drawing.Size(503, 13);
            this.m_lblGeneralBlock.TabIndex = 32;
            this.m_lblGeneralBlock.Text = "定型化專案總表";
            // 
            // m_lblIGeneralBlock
            // 
            this.m_lblIGeneralBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblIGeneralBlock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblIGeneralBlock.Location = new System.Drawing.Point(15, 325);
            this.m_lblIGeneralBlock.Name = "m_lblIGeneralBlock";
            this.m_lblIGeneralBlock.Size = new System.Drawing.Size(503, 13);
            this.m_lblIGeneralBlock.TabIndex = 33;
            this.m_lblIGeneralBlock.Text = "定型化專案總表-項目";
            // 
            // m_gvwItemsGrid
            // 
            this.m_gvwItemsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gvwItemsGrid.Location = new System.Drawing.Point(16, 363);
            this.m_gvwItemsGrid.MainView = this.m_gvwItems;
            this.m_gvwItemsGrid.Name = "m_gvwItemsGrid";
            this.m_gvwItemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RTxt_Item_Vacab,
            this.RIco_ItemShow,
            this.Rck_ItemShow,
            this.Rck_Visible,
            this.RSpin_ItemMax});
            this.m_gvwItemsGrid.Size = new System.Drawing.Size(502, 207);
            this.m_gvwItemsGrid.TabIndex = 34;
            this.m_gvwItemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gvwItems});
            // 
            // m_gvwItems
            // 
            this.m_gvwItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gCol_IVocab,
            this.gCol_IShow,
            this.gCol_ICap,
            this.gCol_IId});
            this.m_gvwItems.GridControl = this.m_gvwItemsGrid;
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
            // gCol_IVocab
            // 
            this.gCol_IVocab.Caption = "Caption";
            this.gCol_IVocab.ColumnEdit = this.RTxt_Item_Vacab;
            this.gCol_IVocab.FieldName = "Caption";
            this.gCol_IVocab.Name = "gCol_IVocab";
            this.gCol_IVocab.OptionsColumn.AllowEdit = false;
            this.gCol_IVocab.Visible = true;
            this.gCol_IVocab.VisibleIndex = 0;
            this.gCol_IVocab.Width = 357;
            // 
            // RTxt_Item_Vacab
            // 
            this.RTxt_Item_Vacab.AutoHeight = false;
            this.RTxt_Item_Vacab.MaxLength = 250;
            this.RTxt_Item_Vacab.Name = "RTxt_Item_Vacab";
            // 
            // gCol_IShow
            // 
            this.gCol_IShow.Caption = "gCon_GeneralShow";
            this.gCol_IShow.ColumnEdit = this.Rck_ItemShow;
            this.gCol_IShow.FieldName = "IsVisible";
            this.gCol_IShow.MinWidth = 50;
            this.gCol_IShow.Name = "gCol_IShow";
            this.gCol_IShow.OptionsColumn.FixedWidth = true;
            this.gCol_IShow.Visible = true;
            this.gCol_IShow.VisibleIndex = 1;
            this.gCol_IShow.Width = 50;
            // 
            // Rck_ItemShow
            // 
            this.Rck_ItemShow.AutoHeight = false;
            this.Rck_ItemShow.Name = "Rck_ItemShow";
            // 
            // gCol_ICap
            // 
            this.gCol_ICap.Caption = "gCon_GeneralCap";
            this.gCol_ICap.ColumnEdit = this.RSpin_ItemMax;
            this.gCol_ICap.FieldName = "Max";
            this.gCol_ICap.Name = "gCol_ICap";
            this.gCol_ICap.OptionsColumn.FixedWidth = true;
            this.gCol_ICap.Visible = true;
            this.gCol_ICap.VisibleIndex = 2;
            this.gCol_ICap.Width = 50;
            // 
            // RSpin_ItemMax
            // 
            this.RSpin_ItemMax.AutoHeight = false;
            this.RSpin_ItemMax.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RSpin_ItemMax.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.RSpin_ItemMax.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RSpin_ItemMax.Name = "RSpin_ItemMax";
            // 
            // gCol_IId
            // 
            this.gCol_IId.Caption = "gCol_GeneralId";
            this.gCol_IId.FieldName = "Id";
            this.gCol_IId.Name = "gCol_IId";
            // 
            // RIco_ItemShow
            // 
            this.RIco_ItemShow.AutoHeight = false;
            this.RIco_ItemShow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.RIco_ItemShow.Name = "RIco_ItemShow";
            // 
            // Rck_Visible
            // 
            this.Rck_Visible.AutoHeight = false;
            this.Rck_Visible.Name = "Rck_Visible";
            // 
            // m_txtRefresh
            // 
            this.m_txtRefresh.Location = new System.Drawing.Point(18, 68);
            this.m_txtRefresh.Name = "m_txtRefresh";
            this.m_txtRefresh.Size = new System.Drawing.Size(14, 20);
            this.m_txtRefresh.TabIndex = 35;
            this.m_txtRefresh.Visible = false;
            // 
            // CtrlProjectSummaryPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_txtRefresh);
            this.Controls.Add(this.m_gvwItemsGrid);
            this.Controls.Add(this.m_lblIGeneralBlock);
            this.Controls.Add(this.m_lblGeneralBlock);
            this.Controls.Add(this.m_btnDown);
            this.Controls.Add(this.m_btnUp);
            this.Controls.Add(this.m_gvwGeneralGrid);
            this.Name = "CtrlProjectSummaryPage";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_gvwGeneralGrid, 0);
            this.Controls.SetChildIndex(this.m_btnUp, 0);
            this.Controls.SetChildIndex(this.m_btnDown, 0);
            this.Controls.SetChildIndex(this.m_lblGeneralBlock, 0);
            this.Controls.SetChildIndex(this.m_lblIGeneralBlock, 0);
            this.Controls.SetChildIndex(this.m_gvwItemsGrid, 0);
            this.Controls.SetChildIndex(this.m_txtRefresh, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rck_GeneralShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RTxt_Vacab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RSpin_GeneralMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneralGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gvwItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RTxt_Item_Vacab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rck_ItemShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RSpin_ItemMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RIco_ItemShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rck_Visible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtRefresh.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Values are whole numbers from 1 to 100, entered through the "N00" mask.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit RSpin_GeneralMax;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RTxt_Vacab;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Rck_GeneralShow;
        private GridControl m_gvwGeneralGrid;
        private GridView m_gvwGeneral;
        private GridColumn gCol_GeneralVacab;
        private GridColumn gCol_GeneralId;
        private GridColumn gCon_GeneralShow;
        private GridColumn gCon_GeneralCap;
        private SimpleButton m_btnDown;
        private SimpleButton m_btnUp;
        private GridColumn gCol_Generalorder;
        private DevExpress.XtraEditors.LabelControl m_lblGeneralBlock;
        private DevExpress.XtraEditors.LabelControl m_lblIGeneralBlock;
        private GridControl m_gvwItemsGrid;
        private GridView m_gvwItems;
        private GridColumn gCol_IVocab;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RTxt_Item_Vacab;
        private GridColumn gCol_IShow;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Rck_ItemShow;
        private GridColumn gCol_ICap;
        private GridColumn gCol_IId;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox RIco_ItemShow;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Rck_Visible;
        /// <summary>
        /// Hidden. Its text is changed only by ResetTestBesideLabel.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit m_txtRefresh;
        /// <summary>
        /// Allows 1 to 10, a narrower range than the general Max editor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit RSpin_ItemMax;
    }
}
