/*
 * Lets the user edit estimate and invoice statuses in two grids and writes the changes to the
 * server on save. LoadAll pulls every status from the server, indexes it by id in m_Dict, splits
 * it by type into the two grid data sources and clears the change sets. Grid edits and the New and
 * Remove buttons record ids in m_New, m_Update or m_Remove, clear the previous default row when
 * another row is checked, and then call EnableButton. SaveChanges sends the new, updated and
 * deleted statuses in that order, then reloads everything through LoadAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Data;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// The two grids are handled by near-identical pairs of handlers, one per grid, so a change to
    /// one grid's logic usually needs the same change in its twin.
    /// </summary>
    public class CtrlInvoiceStatus : BasePreference
    {
        /// <summary>
        /// The logger category is taken by reflection from the type that declares this field.
        /// </summary>
        private static readonly ILogger s_logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        private readonly IClientImpl m_server;
        /// <summary>
        /// Maps id to status for everything loaded plus everything added since the last load.
        /// SaveData looks up new and updated ids here, so any id left in m_New or m_Update must
        /// still have an entry.
        /// </summary>
        private IDictionary<Guid, InvoiceStatus> m_Dict;
        /// <summary>
        /// Ids of statuses that came from the server and have been edited. Only the keys are read.
        /// An id is never put here while it is in m_New, so the two sets stay disjoint.
        /// </summary>
        private readonly Dictionary<Guid, bool> m_Update;
        /// <summary>
        /// Ids the user removed. SaveData sends a delete for each of them.
        /// </summary>
        private readonly Dictionary<Guid, bool> m_Remove;
        /// <summary>
        /// Ids created by the New buttons and not yet saved. Edits to these rows are not also
        /// recorded as updates, because SaveData sends the whole object when it saves the new row.
        /// </summary>
        private readonly Dictionary<Guid, bool> m_New;
        
        /// <summary>
        /// Estimate-type statuses bound to the estimate grid. The list is plain, so the grid must
        /// be refreshed by hand after it changes.
        /// </summary>
        private IList<InvoiceStatus> m_EstimateStatuses;
        private IList<InvoiceStatus> m_InvoiceStatuses;
        /// <summary>
        /// Data source index of the estimate row last known to be the default, or -1 if there is
        /// none. It is a data source index, not a row handle, and GetRowHandle converts it back
        /// before use.
        /// </summary>
        private int m_EstimateDefaultItemIndex = -1;
        private int m_InvoiceDefaultItemIndex = -1;

        private System.ComponentModel.IContainer components;
        private LabelControl m_lblDescription;
        /// <summary>
        /// Hidden editor whose text EnableButton changes to signal that something was modified.
        /// </summary>
        private TextEdit m_EnabledChanged;
        private GridControl m_estimateGrid;
        private GridView m_gridViewEstimate;
        private GridColumn estimateGridNameColumn;
        private RepositoryItemTextEdit m_estimateNameTextEdit;
        private GridColumn estimateGridTypeColumn;
        private RepositoryItemImageComboBox m_estimateTypeDataGridViewCheckBoxColumn;
        private RepositoryItemSpinEdit m_estimateSpinEdit;
        private GridColumn isDefaultDataGridViewCheckBoxColumn;
        private RepositoryItemCheckEdit m_estimateDefaultCheckEdit;
        private GridColumn estimateGridIdColumn;
        private SimpleButton m_btnRemoveEstimate;
        private SimpleButton m_btnNewEstimate;
        private GroupControl m_grpEstimateStatus;
        private GroupControl m_grpInvoiceStatus;
        private SimpleButton m_btnNewInvoice;
        private GridControl m_invoiceGrid;
        private GridView m_gridViewInvoice;
        private GridColumn invoiceNameColumn;
        private RepositoryItemTextEdit m_invoiceNameTextEdit;
        private GridColumn invoiceTypeDataGridViewCheckBoxColumn;
        private RepositoryItemImageComboBox m_invoiceTypeDataGridViewCheckBoxColumn;
        private GridColumn invoiceDefaultCheckBoxColumn;
        private RepositoryItemCheckEdit m_invoiceDefaultCheckEdit;
        private GridColumn invoiceIdColumn;
        private RepositoryItemSpinEdit m_invoiceSpinEdit;
        private SimpleButton m_btnRemoveInvoice;

        #region -- Constructors --

        /// <summary>
        /// The change sets are created before InitData, because LoadAll clears them.
        /// InitializeComponent must run before InitData, because InitData fills the controls.
        /// Events are hooked only after the first load.
        /// </summary>
        public CtrlInvoiceStatus()
        {
            m_server = ServerProvider.Server;
            m_Update = new Dictionary<Guid, bool>();
            m_Remove = new Dictionary<Guid, bool>();
            m_New = new Dictionary<Guid, bool>();
            m_EstimateDefaultItemIndex = -1;
            m_InvoiceDefaultItemIndex = -1;
            InitializeComponent();
            InitData();
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            LanguageService.LanguageChanged += LanguageChanged;
            m_btnNewEstimate.Click += OnAddBtnClick;
            m_btnRemoveEstimate.Click += OnRemoveBtnClick;
            m_btnNewInvoice.Click += OnInvoiceAddBtnClick;
            m_btnRemoveInvoice.Click += OnInvoiceRemoveBtnClick;
            m_gridViewEstimate.CellValueChanging += m_gridView_CellValueChanging;
            m_gridViewInvoice.CellValueChanging += m_gridViewInvoice_CellValueChanging;
        }

        /// <summary>
        /// When a cell in the estimate grid is about to change, this records the edited status for
        /// saving. If the IsDefault box is being checked, it also clears the flag on the previous
        /// default row. For example, if the default sits at data source index 2 and the user checks
        /// index 0, row 2 gets IsDefault = false, is marked as updated unless it is new, and is
        /// repainted, and the stored index becomes 0.
        /// </summary>
        private void m_gridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            InvoiceStatus focusedStatus = m_gridViewEstimate.GetRow(m_gridViewEstimate.FocusedRowHandle) as InvoiceStatus;
            if (focusedStatus == null)
            {
                return;
            }

            var id = focusedStatus.Id;
            // The column test must come first. Only the IsDefault column carries a bool, and edits
            // to Name carry a string, which this cast would reject.
            if (e.Column == isDefaultDataGridViewCheckBoxColumn && (bool)e.Value)
            {
                if (m_EstimateDefaultItemIndex != -1)
                {
                    int previousHandle = m_gridViewEstimate.GetRowHandle(m_EstimateDefaultItemIndex);
                    var prestatus = m_gridViewEstimate.GetRow(previousHandle) as InvoiceStatus;
                    if (prestatus == null)
                    {
                        return;
                    }
                    prestatus.IsDefault = false;

                    // A row that is still new will be saved whole, so it is not marked as an
                    // update.
                    if (!m_New.ContainsKey(prestatus.Id))
                    {
                        m_Update[prestatus.Id] = true;
                    }
                    m_gridViewEstimate.RefreshRow(previousHandle);
                }
                m_EstimateDefaultItemIndex = m_gridViewEstimate.GetDataSourceRowIndex(e.RowHandle);
            }

            if (!m_New.ContainsKey(id))
            {
                m_Update[id] = true;
            }
            EnableButton();
        }

        /// <summary>
        /// Mirrors the estimate handler for the invoice grid, using m_InvoiceDefaultItemIndex and
        /// invoiceDefaultCheckBoxColumn.
        /// </summary>
        private void m_gridViewInvoice_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            InvoiceStatus focusedStatus = m_gridViewInvoice.GetRow(m_gridViewInvoice.FocusedRowHandle) as InvoiceStatus;
            if (focusedStatus == null)
            {
                return;
            }

            var id = focusedStatus.Id;
            if (e.Column == invoiceDefaultCheckBoxColumn && (bool)e.Value)
            {
                if (m_InvoiceDefaultItemIndex != -1)
                {
                    int previousHandle = m_gridViewInvoice.GetRowHandle(m_InvoiceDefaultItemIndex);
                    var prestatus = m_gridViewInvoice.GetRow(previousHandle) as InvoiceStatus;
                    if (prestatus == null)
                    {
                        return;
                    }
                    prestatus.IsDefault = false;

                    if (!m_New.ContainsKey(prestatus.Id))
                    {
                        m_Update[prestatus.Id] = true;
                    }
                    m_gridViewInvoice.RefreshRow(previousHandle);
                }
                m_InvoiceDefaultItemIndex = m_gridViewInvoice.GetDataSourceRowIndex(e.RowHandle);
            }

            if (!m_New.ContainsKey(id))
            {
                m_Update[id] = true;
            }
            EnableButton();
        }

        /// <summary>
        /// Removes the focused estimate status from m_Dict and from the grid, then records its id
        /// for deletion. The id is dropped from whichever of m_Update or m_New held it, so SaveData
        /// never looks it up in m_Dict. Because rows have shifted, the default index is found again
        /// by scanning for the first row with IsDefault set.
        /// </summary>
        private void OnRemoveBtnClick(object sender, EventArgs e)
        {
            InvoiceStatus status = m_gridViewEstimate.GetRow(m_gridViewEstimate.FocusedRowHandle) as InvoiceStatus;
            if (status == null)
            {
                return;
            }

            var id = status.Id;
            if (m_Dict.ContainsKey(id))
            {
                m_Dict.Remove(id);
            }
            m_gridViewEstimate.DeleteSelectedRows();
            m_gridViewEstimate.SelectRow(m_gridViewEstimate.FocusedRowHandle);
            m_Remove[id] = true;

            // The two sets are disjoint, so checking m_New only when the id is not in m_Update
            // covers every case.
            if (m_Update.ContainsKey(id))
            {
                m_Update.Remove(id);
            }
            else
            {
                if (m_New.ContainsKey(id))
                {
                    m_New.Remove(id);
                }
            }
            EnableButton();

            // Data source indexes after the deleted row have moved down by one, so the stored
            // index cannot be reused. If no row is checked, the index stays at -1.
            m_EstimateDefaultItemIndex = -1;
            for (int i = 0; i < m_gridViewEstimate.RowCount; i++)
            {
                InvoiceStatus prestatus = m_gridViewEstimate.GetRow(i) as InvoiceStatus;
                if (prestatus != null && prestatus.IsDefault)
                {
                    m_EstimateDefaultItemIndex = m_gridViewEstimate.GetDataSourceRowIndex(i);
                    break;
                }
            }
            if (m_gridViewEstimate.RowCount == 0)
            {
                m_btnRemoveEstimate.Enabled = false;
            }
        }

        /// <summary>
        /// Commits any open cell edit first, then appends a blank Estimate status to both m_Dict
        /// and the bound list. Because a plain List gives the grid no change notice, RefreshData is
        /// needed before the new row can be focused. The new row is the last data source item, at
        /// index Count - 1. The editor is then opened on its Name cell.
        /// </summary>
        private void OnAddBtnClick(object sender, EventArgs e)
        {
            m_estimateGrid.MainView.CloseEditor();
            InvoiceStatus status = new InvoiceStatus { Name = string.Empty, Id = Guid.NewGuid(), Type = InvoiceType.Estimate };
            m_Dict[status.Id] = status;
            m_EstimateStatuses.Add(status);
            m_estimateGrid.MainView.RefreshData();

            m_gridViewEstimate.FocusedRowHandle = m_gridViewEstimate.GetRowHandle(m_EstimateStatuses.Count - 1);
            m_gridViewEstimate.FocusedColumn = estimateGridNameColumn;
            m_gridViewEstimate.ShowEditor();

            m_btnRemoveEstimate.Enabled = true;
            // Add would throw on a repeated key. Because each id comes from Guid.NewGuid, that
            // does not happen in practice.
            m_New.Add(status.Id, true);
            EnableButton();
        }

        /// <summary>
        /// Same steps as OnRemoveBtnClick, applied to the invoice grid and its default index.
        /// </summary>
        private void OnInvoiceRemoveBtnClick(object sender, EventArgs e)
        {
            InvoiceStatus status = m_gridViewInvoice.GetRow(m_gridViewInvoice.FocusedRowHandle) as InvoiceStatus;
            if (status == null)
            {
                return;
            }

            var id = status.Id;
            if (m_Dict.ContainsKey(id))
            {
                m_Dict.Remove(id);
            }
            m_gridViewInvoice.DeleteSelectedRows();
            m_gridViewInvoice.SelectRow(m_gridViewInvoice.FocusedRowHandle);
            m_Remove[id] = true;

            if (m_Update.ContainsKey(id))
            {
                m_Update.Remove(id);
            }
            else
            {
                if (m_New.ContainsKey(id))
                {
                    m_New.Remove(id);
                }
            }
            EnableButton();

            m_InvoiceDefaultItemIndex = -1;
            for (int i = 0; i < m_gridViewInvoice.RowCount; i++)
            {
                InvoiceStatus prestatus = m_gridViewInvoice.GetRow(i) as InvoiceStatus;
                if (prestatus != null && prestatus.IsDefault)
                {
                    m_InvoiceDefaultItemIndex = m_gridViewInvoice.GetDataSourceRowIndex(i);
                    break;
                }
            }
            if (m_gridViewInvoice.RowCount == 0)
            {
                m_btnRemoveInvoice.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as OnAddBtnClick, applied to the invoice grid, creating a blank Invoice
        /// status.
        /// </summary>
        private void OnInvoiceAddBtnClick(object sender, EventArgs e)
        {
            m_invoiceGrid.MainView.CloseEditor();
            InvoiceStatus status = new InvoiceStatus { Name = string.Empty, Id = Guid.NewGuid(), Type = InvoiceType.Invoice };
            m_Dict[status.Id] = status;
            m_InvoiceStatuses.Add(status);
            m_invoiceGrid.MainView.RefreshData();

            m_gridViewInvoice.FocusedRowHandle = m_gridViewInvoice.GetRowHandle(m_InvoiceStatuses.Count - 1);
            m_gridViewInvoice.FocusedColumn = invoiceNameColumn;
            m_gridViewInvoice.ShowEditor();

            m_btnRemoveInvoice.Enabled = true;
            m_New.Add(status.Id, true);
            EnableButton();
        }

        /// <summary>
        /// Layouts saved from these views leave out data settings. Each Type combo gets a single
        /// item, so a row's InvoiceType is shown as its localized description.
        /// </summary>
        private void InitData()
        {
            m_gridViewEstimate.OptionsLayout.StoreDataSettings = false;
            m_gridViewInvoice.OptionsLayout.StoreDataSettings = false;

            m_invoiceTypeDataGridViewCheckBoxColumn.Items.Add(new ImageComboBoxItem { Description = LanguageStrings.InvoiceCon_Invoice, Value = InvoiceType.Invoice });
            m_estimateTypeDataGridViewCheckBoxColumn.Items.Add(new ImageComboBoxItem { Description = LanguageStrings.EstimateCon_Estimate, Value = InvoiceType.Estimate });

            LoadAll();
            LanguageChanged();
        }

        /// <summary>
        /// Reloads everything from the server and shares the loaded list through
        /// InvoiceGlobal.InvoiceStatuses. m_Dict.Add throws if the server returns a duplicate id.
        /// Statuses whose type is neither Estimate nor Invoice go into m_Dict but appear in neither
        /// grid. The three change sets are cleared, because the grids now match the server. Each
        /// default index is set from the first row whose IsDefault is true, or -1 if no row is
        /// checked.
        /// </summary>
        private void LoadAll()
        {
            m_Dict = new Dictionary<Guid, InvoiceStatus>();
            IList<InvoiceStatus> statuses = m_server.InvoiceStatusDB.LoadAll();
            InvoiceGlobal.InvoiceStatuses = statuses;
            foreach (InvoiceStatus s in statuses)
            {
                m_Dict.Add(s.Id, s);
            }
            m_EstimateStatuses = statuses.Where(s => s.Type == InvoiceType.Estimate).ToList();
            m_InvoiceStatuses = statuses.Where(s => s.Type == InvoiceType.Invoice).ToList();
            m_estimateGrid.DataSource = m_EstimateStatuses;
            m_invoiceGrid.DataSource = m_InvoiceStatuses;
            m_Update.Clear();
            m_New.Clear();
            m_Remove.Clear();
            m_EstimateDefaultItemIndex = -1;
            // Grouping is turned off in both views, so the loop counter works directly as a row
            // handle for GetRow.
            for (int i = 0; i < m_gridViewEstimate.RowCount; i++)
            {
                InvoiceStatus prestatus = m_gridViewEstimate.GetRow(i) as InvoiceStatus;
                if (prestatus != null && prestatus.IsDefault)
                {
                    m_EstimateDefaultItemIndex = m_gridViewEstimate.GetDataSourceRowIndex(i);
                    break;
                }
            }
            m_InvoiceDefaultItemIndex = -1;
            for (int i = 0; i < m_gridViewInvoice.RowCount; i++)
            {
                InvoiceStatus prestatus = m_gridViewInvoice.GetRow(i) as InvoiceStatus;
                if (prestatus != null && prestatus.IsDefault)
                {
                    m_InvoiceDefaultItemIndex = m_gridViewInvoice.GetDataSourceRowIndex(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Identifies this page to the preference framework as the invoice status page.
        /// </summary>
        public override PreferenceType PreferenceType { get { return PreferenceType.InvoiceStatus; } }
        #endregion

        #region ---Private Method---

        /// <summary>
        /// LanguageService may raise this event from another thread. In that case the caption
        /// update is posted to the UI thread with BeginInvoke, and this call returns straight away.
        /// </summary>
        private void LanguageChanged(object sender, string lang)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(LanguageChanged));
                return;
            }
            LanguageChanged();
        }

        /// <summary>
        /// Reapplies every caption from LanguageService. The description label is built by a format
        /// string that takes one argument.
        /// </summary>
        private void LanguageChanged()
        {
            m_lblDescription.Text = string.Format(LanguageService.GetString(LanguageStrings.StatusCon_PreferenceSetting), LanguageService.GetString(LanguageStrings.LiveChatCon_Others));
            m_grpEstimateStatus.Text = LanguageService.GetString(LanguageStrings.EstimateCon_EstimateStatus);
            estimateGridNameColumn.Caption = LanguageService.GetString(LanguageStrings.ClientSetAddressCon_Name);
            estimateGridTypeColumn.Caption = LanguageService.GetString(LanguageStrings.StatusCon_Type);
            isDefaultDataGridViewCheckBoxColumn.Caption = LanguageService.GetString(LanguageStrings.StatusCon_Default);
            m_grpInvoiceStatus.Text = LanguageService.GetString(LanguageStrings.EstimateCon_InvoiceStatus);
            invoiceNameColumn.Caption = LanguageService.GetString(LanguageStrings.ClientSetAddressCon_Name);
            invoiceTypeDataGridViewCheckBoxColumn.Caption = LanguageService.GetString(LanguageStrings.StatusCon_Type);
            invoiceDefaultCheckBoxColumn.Caption = LanguageService.GetString(LanguageStrings.StatusCon_Default);
        }

        /// <summary>
        /// Clearing the text before setting it makes the text change on every call, even when it
        /// already read "true". Anything watching this editor therefore sees each modification.
        /// </summary>
        private void EnableButton()
        {
            m_EnabledChanged.Text = "";
            m_EnabledChanged.Text = "true";
        }

        /// <summary>
        /// Returns false when Validate fails, or when saving throws. The exception is logged rather
        /// than rethrown. The change sets are left as they were, so they still hold the pending
        /// work.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                if (!Validate())
                {
                    return false;
                }
                return SaveData();
            }
            catch (Exception ex)
            {
                s_logger.LogError(ex, ResourceStrings.StatusCon_SaveInvoice);
                return false;
            }
        }

        /// <summary>
        /// The new modifier hides Control.Validate, so SaveChanges calls this method. It always
        /// returns true.
        /// </summary>
        private new bool Validate()
        {
            return true;
        }
        /// <summary>
        /// Closing both editors first pushes any cell edit still in progress into its InvoiceStatus
        /// before that object is sent. New rows are saved, edited rows updated and removed ids
        /// deleted, in that order. LoadAll then rebinds the grids to fresh server data and empties
        /// the change sets.
        /// </summary>
        private bool SaveData()
        {
            m_gridViewEstimate.CloseEditor();
            m_gridViewInvoice.CloseEditor();
            foreach (Guid id in m_New.Keys)
            {
                m_server.InvoiceStatusDB.Save(m_Dict[id]);
            }
            foreach (Guid id in m_Update.Keys)
            {
                m_server.InvoiceStatusDB.Update(m_Dict[id]);
            }
            foreach (Guid id in m_Remove.Keys)
            {
                m_server.InvoiceStatusDB.Delete(id);
            }
            LoadAll();
            return true;
        }
        /// <summary>
        /// LanguageService.LanguageChanged is a static event. Unhooking it here stops that event
        /// from keeping a disposed control alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= LanguageChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ---Component Designer---

        /// <summary>
        /// Lays out the two grids the same way: the Name column allows at most 250 characters, the
        /// Type column cannot be edited, and the Id column is bound but not shown. m_lblTitle,
        /// m_pnlTitleLine and m_picTitle are inherited from BasePreference.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlInvoiceStatus));
            this.m_lblDescription = new LabelControl();
            this.m_EnabledChanged = new TextEdit();
            this.m_estimateGrid = new GridControl();
            this.m_gridViewEstimate = new GridView();
            this.estimateGridNameColumn = new GridColumn();
            this.m_estimateNameTextEdit = new RepositoryItemTextEdit();
            this.estimateGridTypeColumn = new GridColumn();
            this.m_estimateTypeDataGridViewCheckBoxColumn = new RepositoryItemImageComboBox();
            this.isDefaultDataGridViewCheckBoxColumn = new GridColumn();
            this.m_estimateDefaultCheckEdit = new RepositoryItemCheckEdit();
            this.estimateGridIdColumn = new GridColumn();
            this.m_estimateSpinEdit = new RepositoryItemSpinEdit();
            this.m_btnRemoveEstimate = new SimpleButton();
            this.m_btnNewEstimate = new SimpleButton();
            this.m_grpEstimateStatus = new GroupControl();
            this.m_grpInvoiceStatus = new GroupControl();
            this.m_btnNewInvoice = new SimpleButton();
            this.m_btnRemoveInvoice = new SimpleButton();
            this.m_invoiceGrid = new GridControl();
            this.m_gridViewInvoice = new GridView();
            this.invoiceNameColumn = new GridColumn();
            this.m_invoiceNameTextEdit = new RepositoryItemTextEdit();
            this.invoiceTypeDataGridViewCheckBoxColumn = new GridColumn();
            this.m_invoiceTypeDataGridViewCheckBoxColumn = new RepositoryItemImageComboBox();
            this.invoiceDefaultCheckBoxColumn = new GridColumn();
            this.m_invoiceDefaultCheckEdit = new RepositoryItemCheckEdit();
            this.invoiceIdColumn = new GridColumn();
            this.m_invoiceSpinEdit = new RepositoryItemSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_EnabledChanged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewEstimate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateTypeDataGridViewCheckBoxColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateDefaultCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEstimateStatus)).BeginInit();
            this.m_grpEstimateStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInvoiceStatus)).BeginInit();
            this.m_grpInvoiceStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceTypeDataGridViewCheckBoxColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceDefaultCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceSpinEdit)).BeginInit();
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
            // m_lblDescription
            // 
            this.m_lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_lblDescription.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.m_lblDescription.Location = new System.Drawing.Point(16, 37);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(502, 13);
            this.m_lblDescription.TabIndex = 22;
            this.m_lblDescription.Text = "Preference setting";
            // 
            // m_EnabledChanged
            // 
            this.m_EnabledChanged.Location = new System.Drawing.Point(3, 24);
            this.m_EnabledChanged.Name = "m_EnabledChanged";
            this.m_EnabledChanged.Size = new System.Drawing.Size(13, 20);
            this.m_EnabledChanged.TabIndex = 24;
            this.m_EnabledChanged.Visible = false;
            // 
            // m_estimateGrid
            // 
            this.m_estimateGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_estimateGrid.Location = new System.Drawing.Point(5, 23);
            this.m_estimateGrid.MainView = this.m_gridViewEstimate;
            this.m_estimateGrid.Name = "m_estimateGrid";
            this.m_estimateGrid.RepositoryItems.AddRange(new RepositoryItem[] {
                this.m_estimateNameTextEdit,
                this.m_estimateDefaultCheckEdit,
                this.m_estimateSpinEdit,
                this.m_estimateTypeDataGridViewCheckBoxColumn});
            this.m_estimateGrid.Size = new System.Drawing.Size(491, 187);
            this.m_estimateGrid.TabIndex = 36;
            this.m_estimateGrid.ViewCollection.AddRange(new BaseView[] {
                this.m_gridViewEstimate});
            // 
            // m_gridViewEstimate
            // 
            this.m_gridViewEstimate.Columns.AddRange(new GridColumn[] {
                this.estimateGridNameColumn,
                this.estimateGridTypeColumn,
                this.isDefaultDataGridViewCheckBoxColumn,
                this.estimateGridIdColumn});
            this.m_gridViewEstimate.GridControl = this.m_estimateGrid;
            this.m_gridViewEstimate.Name = "m_gridViewEstimate";
            this.m_gridViewEstimate.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridViewEstimate.OptionsCustomization.AllowFilter = false;
            this.m_gridViewEstimate.OptionsCustomization.AllowGroup = false;
            this.m_gridViewEstimate.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridViewEstimate.OptionsDetail.AllowZoomDetail = false;
            this.m_gridViewEstimate.OptionsDetail.EnableMasterViewMode = false;
            this.m_gridViewEstimate.OptionsDetail.ShowDetailTabs = false;
            this.m_gridViewEstimate.OptionsDetail.SmartDetailExpand = false;
            this.m_gridViewEstimate.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gridViewEstimate.OptionsFilter.AllowFilterEditor = false;
            this.m_gridViewEstimate.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gridViewEstimate.OptionsFilter.AllowMRUFilterList = false;
            this.m_gridViewEstimate.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gridViewEstimate.OptionsFind.AllowFindPanel = false;
            this.m_gridViewEstimate.OptionsMenu.EnableColumnMenu = false;
            this.m_gridViewEstimate.OptionsMenu.EnableFooterMenu = false;
            this.m_gridViewEstimate.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gridViewEstimate.OptionsSelection.MultiSelect = true;
            this.m_gridViewEstimate.OptionsView.ShowDetailButtons = false;
            this.m_gridViewEstimate.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gridViewEstimate.OptionsView.ShowGroupPanel = false;
            // 
            // estimateGridNameColumn
            // 
            this.estimateGridNameColumn.Caption = "Name";
            this.estimateGridNameColumn.ColumnEdit = this.m_estimateNameTextEdit;
            this.estimateGridNameColumn.FieldName = "Name";
            this.estimateGridNameColumn.Name = "estimateGridNameColumn";
            this.estimateGridNameColumn.Visible = true;
            this.estimateGridNameColumn.VisibleIndex = 0;
            this.estimateGridNameColumn.Width = 373;
            // 
            // m_estimateNameTextEdit
            // 
            this.m_estimateNameTextEdit.AutoHeight = false;
            this.m_estimateNameTextEdit.MaxLength = 250;
            this.m_estimateNameTextEdit.Name = "m_estimateNameTextEdit";
            // 
            // estimateGridTypeColumn
            // 
            this.estimateGridTypeColumn.Caption = "Type";
            this.estimateGridTypeColumn.ColumnEdit = this.m_estimateTypeDataGridViewCheckBoxColumn;
            this.estimateGridTypeColumn.FieldName = "Type";
            this.estimateGridTypeColumn.Name = "estimateGridTypeColumn";
            this.estimateGridTypeColumn.OptionsColumn.AllowEdit = false;
            this.estimateGridTypeColumn.OptionsColumn.FixedWidth = true;
            this.estimateGridTypeColumn.Visible = true;
            this.estimateGridTypeColumn.VisibleIndex = 1;
            this.estimateGridTypeColumn.Width = 60;
            // 
            // m_estimateTypeDataGridViewCheckBoxColumn
            // 
            this.m_estimateTypeDataGridViewCheckBoxColumn.AutoHeight = false;
            this.m_estimateTypeDataGridViewCheckBoxColumn.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.m_estimateTypeDataGridViewCheckBoxColumn.Name = "m_estimateTypeDataGridViewCheckBoxColumn";
            // 
            // isDefaultDataGridViewCheckBoxColumn
            // 
            this.isDefaultDataGridViewCheckBoxColumn.Caption = "Default";
            this.isDefaultDataGridViewCheckBoxColumn.ColumnEdit = this.m_estimateDefaultCheckEdit;
            this.isDefaultDataGridViewCheckBoxColumn.FieldName = "IsDefault";
            this.isDefaultDataGridViewCheckBoxColumn.MinWidth = 50;
            this.isDefaultDataGridViewCheckBoxColumn.Name = "isDefaultDataGridViewCheckBoxColumn";
            this.isDefaultDataGridViewCheckBoxColumn.OptionsColumn.FixedWidth = true;
            this.isDefaultDataGridViewCheckBoxColumn.Visible = true;
            this.isDefaultDataGridViewCheckBoxColumn.VisibleIndex = 2;
            this.isDefaultDataGridViewCheckBoxColumn.Width = 50;
            // 
            // m_estimateDefaultCheckEdit
            // 
            this.m_estimateDefaultCheckEdit.AutoHeight = false;
            this.m_estimateDefaultCheckEdit.Name = "m_estimateDefaultCheckEdit";
            // 
            // estimateGridIdColumn
            // 
            this.estimateGridIdColumn.Caption = "Id";
            this.estimateGridIdColumn.FieldName = "Id";
            this.estimateGridIdColumn.Name = "estimateGridIdColumn";
            // 
            // m_estimateSpinEdit
            // 
            this.m_estimateSpinEdit.AutoHeight = false;
            this.m_estimateSpinEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.m_estimateSpinEdit.IsFloatValue = false;
            this.m_estimateSpinEdit.Mask.EditMask = "d";
            this.m_estimateSpinEdit.Name = "m_estimateSpinEdit";
            // 
            // m_btnRemoveEstimate
            // 
            this.m_btnRemoveEstimate.ButtonStyle = BorderStyles.HotFlat;
            this.m_btnRemoveEstimate.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRemoveEstimate.Image")));
            this.m_btnRemoveEstimate.Location = new System.Drawing.Point(112, 23);
            this.m_btnRemoveEstimate.Name = "m_btnRemoveEstimate";
            this.m_btnRemoveEstimate.Size = new System.Drawing.Size(101, 20);
            this.m_btnRemoveEstimate.TabIndex = 35;
            this.m_btnRemoveEstimate.Text = "Remove";
            this.m_btnRemoveEstimate.Visible = false;
            // 
            // m_btnNewEstimate
            // 
            this.m_btnNewEstimate.ButtonStyle = BorderStyles.HotFlat;
            this.m_btnNewEstimate.Image = ((System.Drawing.Image)(resources.GetObject("m_btnNewEstimate.Image")));
            this.m_btnNewEstimate.ImageLocation = ImageLocation.MiddleCenter;
            this.m_btnNewEstimate.Location = new System.Drawing.Point(5, 23);
            this.m_btnNewEstimate.Name = "m_btnNewEstimate";
            this.m_btnNewEstimate.Size = new System.Drawing.Size(101, 20);
            this.m_btnNewEstimate.TabIndex = 34;
            this.m_btnNewEstimate.Text = "New";
            this.m_btnNewEstimate.Visible = false;
            // 
            // m_grpEstimateStatus
            // 
            this.m_grpEstimateStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_grpEstimateStatus.Controls.Add(this.m_btnNewEstimate);
            this.m_grpEstimateStatus.Controls.Add(this.m_btnRemoveEstimate);
            this.m_grpEstimateStatus.Controls.Add(this.m_estimateGrid);
            this.m_grpEstimateStatus.Location = new System.Drawing.Point(16, 68);
            this.m_grpEstimateStatus.Name = "m_grpEstimateStatus";
            this.m_grpEstimateStatus.Size = new System.Drawing.Size(502, 215);
            this.m_grpEstimateStatus.TabIndex = 37;
            this.m_grpEstimateStatus.Text = "Estimate Status";
            // 
            // m_grpInvoiceStatus
            // 
            this.m_grpInvoiceStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_grpInvoiceStatus.Controls.Add(this.m_btnNewInvoice);
            this.m_grpInvoiceStatus.Controls.Add(this.m_btnRemoveInvoice);
            this.m_grpInvoiceStatus.Controls.Add(this.m_invoiceGrid);
            this.m_grpInvoiceStatus.Location = new System.Drawing.Point(16, 308);
            this.m_grpInvoiceStatus.Name = "m_grpInvoiceStatus";
            this.m_grpInvoiceStatus.Size = new System.Drawing.Size(502, 215);
            this.m_grpInvoiceStatus.TabIndex = 38;
            this.m_grpInvoiceStatus.Text = "Invoice Status";
            // 
            // m_btnNewInvoice
            // 
            this.m_btnNewInvoice.ButtonStyle = BorderStyles.HotFlat;
            this.m_btnNewInvoice.Image = ((System.Drawing.Image)(resources.GetObject("m_btnNewInvoice.Image")));
            this.m_btnNewInvoice.ImageLocation = ImageLocation.MiddleCenter;
            this.m_btnNewInvoice.Location = new System.Drawing.Point(5, 23);
            this.m_btnNewInvoice.Name = "m_btnNewInvoice";
            this.m_btnNewInvoice.Size = new System.Drawing.Size(101, 20);
            this.m_btnNewInvoice.TabIndex = 34;
            this.m_btnNewInvoice.Text = "New";
            this.m_btnNewInvoice.Visible = false;
            // 
            // m_btnRemoveInvoice
            // 
            this.m_btnRemoveInvoice.ButtonStyle = BorderStyles.HotFlat;
            this.m_btnRemoveInvoice.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRemoveInvoice.Image")));
            this.m_btnRemoveInvoice.Location = new System.Drawing.Point(112, 23);
            this.m_btnRemoveInvoice.Name = "m_btnRemoveInvoice";
            this.m_btnRemoveInvoice.Size = new System.Drawing.Size(101, 20);
            this.m_btnRemoveInvoice.TabIndex = 35;
            this.m_btnRemoveInvoice.Text = "Remove";
            this.m_btnRemoveInvoice.Visible = false;
            // 
            // m_invoiceGrid
            // 
            this.m_invoiceGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_invoiceGrid.Location = new System.Drawing.Point(5, 23);
            this.m_invoiceGrid.MainView = this.m_gridViewInvoice;
            this.m_invoiceGrid.Name = "m_invoiceGrid";
            this.m_invoiceGrid.RepositoryItems.AddRange(new RepositoryItem[] {
                this.m_invoiceNameTextEdit,
                this.m_invoiceDefaultCheckEdit,
                this.m_invoiceSpinEdit,
                this.m_invoiceTypeDataGridViewCheckBoxColumn});
            this.m_invoiceGrid.Size = new System.Drawing.Size(491, 187);
            this.m_invoiceGrid.TabIndex = 36;
            this.m_invoiceGrid.ViewCollection.AddRange(new BaseView[] {
                this.m_gridViewInvoice});
            // 
            // m_gridViewInvoice
            // 
            this.m_gridViewInvoice.Columns.AddRange(new GridColumn[] {
                this.invoiceNameColumn,
                this.invoiceTypeDataGridViewCheckBoxColumn,
                this.invoiceDefaultCheckBoxColumn,
                this.invoiceIdColumn});
            this.m_gridViewInvoice.GridControl = this.m_invoiceGrid;
            this.m_gridViewInvoice.Name = "m_gridViewInvoice";
            this.m_gridViewInvoice.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridViewInvoice.OptionsCustomization.AllowFilter = false;
            this.m_gridViewInvoice.OptionsCustomization.AllowGroup = false;
            this.m_gridViewInvoice.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridViewInvoice.OptionsDetail.AllowZoomDetail = false;
            this.m_gridViewInvoice.OptionsDetail.EnableMasterViewMode = false;
            this.m_gridViewInvoice.OptionsDetail.ShowDetailTabs = false;
            this.m_gridViewInvoice.OptionsDetail.SmartDetailExpand = false;
            this.m_gridViewInvoice.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_gridViewInvoice.OptionsFilter.AllowFilterEditor = false;
            this.m_gridViewInvoice.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_gridViewInvoice.OptionsFilter.AllowMRUFilterList = false;
            this.m_gridViewInvoice.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_gridViewInvoice.OptionsFind.AllowFindPanel = false;
            this.m_gridViewInvoice.OptionsMenu.EnableColumnMenu = false;
            this.m_gridViewInvoice.OptionsMenu.EnableFooterMenu = false;
            this.m_gridViewInvoice.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gridViewInvoice.OptionsSelection.MultiSelect = true;
            this.m_gridViewInvoice.OptionsView.ShowDetailButtons = false;
            this.m_gridViewInvoice.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gridViewInvoice.OptionsView.ShowGroupPanel = false;
            // 
            // invoiceNameColumn
            // 
            this.invoiceNameColumn.Caption = "Name";
            this.invoiceNameColumn.ColumnEdit = this.m_invoiceNameTextEdit;
            this.invoiceNameColumn.FieldName = "Name";
            this.invoiceNameColumn.Name = "invoiceNameColumn";
            this.invoiceNameColumn.Visible = true;
            this.invoiceNameColumn.VisibleIndex = 0;
            this.invoiceNameColumn.Width = 373;
            // 
            // m_invoiceNameTextEdit
            // 
            this.m_invoiceNameTextEdit.AutoHeight = false;
            this.m_invoiceNameTextEdit.MaxLength = 250;
            this.m_invoiceNameTextEdit.Name = "m_invoiceNameTextEdit";
            // 
            // invoiceTypeDataGridViewCheckBoxColumn
            // 
            this.invoiceTypeDataGridViewCheckBoxColumn.Caption = "Type";
            this.invoiceTypeDataGridViewCheckBoxColumn.ColumnEdit = this.m_invoiceTypeDataGridViewCheckBoxColumn;
            this.invoiceTypeDataGridViewCheckBoxColumn.FieldName = "Type";
            this.invoiceTypeDataGridViewCheckBoxColumn.Name = "invoiceTypeDataGridViewCheckBoxColumn";
            this.invoiceTypeDataGridViewCheckBoxColumn.OptionsColumn.AllowEdit = false;
            this.invoiceTypeDataGridViewCheckBoxColumn.OptionsColumn.FixedWidth = true;
            this.invoiceTypeDataGridViewCheckBoxColumn.OptionsColumn.ReadOnly = true;
            this.invoiceTypeDataGridViewCheckBoxColumn.Visible = true;
            this.invoiceTypeDataGridViewCheckBoxColumn.VisibleIndex = 1;
            this.invoiceTypeDataGridViewCheckBoxColumn.Width = 60;
            // 
            // m_invoiceTypeDataGridViewCheckBoxColumn
            // 
            this.m_invoiceTypeDataGridViewCheckBoxColumn.AutoHeight = false;
            this.m_invoiceTypeDataGridViewCheckBoxColumn.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.m_invoiceTypeDataGridViewCheckBoxColumn.Name = "m_invoiceTypeDataGridViewCheckBoxColumn";
            // 
            // invoiceDefaultCheckBoxColumn
            // 
            this.invoiceDefaultCheckBoxColumn.Caption = "Default";
            this.invoiceDefaultCheckBoxColumn.ColumnEdit = this.m_invoiceDefaultCheckEdit;
            this.invoiceDefaultCheckBoxColumn.FieldName = "IsDefault";
            this.invoiceDefaultCheckBoxColumn.MinWidth = 50;
            this.invoiceDefaultCheckBoxColumn.Name = "invoiceDefaultCheckBoxColumn";
            this.invoiceDefaultCheckBoxColumn.OptionsColumn.FixedWidth = true;
            this.invoiceDefaultCheckBoxColumn.Visible = true;
            this.invoiceDefaultCheckBoxColumn.VisibleIndex = 2;
            this.invoiceDefaultCheckBoxColumn.Width = 50;
            // 
            // m_invoiceDefaultCheckEdit
            // 
            this.m_invoiceDefaultCheckEdit.AutoHeight = false;
            this.m_invoiceDefaultCheckEdit.Name = "m_invoiceDefaultCheckEdit";
            // 
            // invoiceIdColumn
            // 
            this.invoiceIdColumn.Caption = "Id";
            this.invoiceIdColumn.FieldName = "Id";
            this.invoiceIdColumn.Name = "invoiceIdColumn";
            // 
            // m_invoiceSpinEdit
            // 
            this.m_invoiceSpinEdit.AutoHeight = false;
            this.m_invoiceSpinEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.m_invoiceSpinEdit.IsFloatValue = false;
            this.m_invoiceSpinEdit.Mask.EditMask = "d";
            this.m_invoiceSpinEdit.Name = "m_invoiceSpinEdit";
            // 
            // CtrlInvoiceStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_grpInvoiceStatus);
            this.Controls.Add(this.m_grpEstimateStatus);
            this.Controls.Add(this.m_EnabledChanged);
            this.Controls.Add(this.m_lblDescription);
            this.Name = "CtrlInvoiceStatus";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblDescription, 0);
            this.Controls.SetChildIndex(this.m_EnabledChanged, 0);
            this.Controls.SetChildIndex(this.m_grpEstimateStatus, 0);
            this.Controls.SetChildIndex(this.m_grpInvoiceStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_EnabledChanged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewEstimate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateTypeDataGridViewCheckBoxColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateDefaultCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_estimateSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEstimateStatus)).EndInit();
            this.m_grpEstimateStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInvoiceStatus)).EndInit();
            this.m_grpInvoiceStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceTypeDataGridViewCheckBoxColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceDefaultCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_invoiceSpinEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
