/*
 * Presents a preference page where the user lists, adds, renames and deletes currencies and picks
 * one as the default, then writes those changes to the server's currency store on save.
 * LoadPreferences loads every currency into an id-keyed dictionary and copies it into a DataTable
 * bound to the grid. Grid edits change the Currency objects in place and record their ids in new,
 * dirty or delete sets. _currentlyChecked tracks the data-table row holding the default, so
 * checking another box clears the old one. SaveChanges requires exactly one default, sends the
 * three sets to the server, then reloads everything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using log4net;

using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlOpportunityCurrency : BasePreference
    {
        private static readonly ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IClientImpl _server;
        /// <summary>
        /// Currencies keyed by Id; the grid handlers edit these objects directly, so they hold the
        /// pending state that SaveRecords sends.
        /// </summary>
        private IDictionary<Guid, Currency> currencyList;
        /// <summary>
        /// Ids of loaded currencies edited since the last load; they are sent through Update on
        /// save.
        /// </summary>
        private Dictionary<Guid, bool> dirtyList;
        /// <summary>
        /// Ids removed from the grid; they are sent through Delete on save, and ValidateData
        /// ignores them.
        /// </summary>
        private Dictionary<Guid, bool> deleteList;
        /// <summary>
        /// Ids created by btnNew_Click and not yet on the server; they are sent through Save rather
        /// than Update.
        /// </summary>
        private Dictionary<Guid, bool> newList;
        private DataTable dt;
        /// <summary>
        /// Data-source row index in dt of the current default, or -1 if there is none. It is an
        /// index, not a grid row handle, because the Name sort reorders handles.
        /// </summary>
        private int _currentlyChecked;

        #region Construction and Destruction
        public CtrlOpportunityCurrency()
        {
            _server = ServerProvider.Server;
            dirtyList = new Dictionary<Guid, bool>();
            deleteList = new Dictionary<Guid, bool>();
            newList = new Dictionary<Guid, bool>();
            _currentlyChecked = -1;
            components = null;
            // The grid controls must exist before InitialiseData, since LoadPreferences binds
            // gcCurrency and sets colName's sort.
            InitializeComponent();
            InitialiseData();
            // Handlers are attached after the first load, so filling the grid raises no dirty
            // marking.
            AttachEventHandlers();
        }

        private void InitialiseData()
        {
            LoadPreferences();
            LanguageServices_LanguageChanged();
        }
        #endregion

        #region Event Handlers
        private void AttachEventHandlers()
        {
            LanguageService.LanguageChanged += LanguageServices_LanguageChanged;
            btnNew.Click += new EventHandler(btnNew_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            gvCurrency.CellValueChanging += new CellValueChangedEventHandler(gvCurrency_CellValueChanging);
            colName.ColumnEdit.EditValueChanged += new EventHandler(ColumnEdit_EditValueChanged);
            repCheckbox.CheckedChanged += new EventHandler(repCheckbox_CheckedChanged);
        }

        /// <summary>
        /// Add a new grid row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            gvCurrency.CloseEditor();

            Currency newCurrency = new Currency() { Name = string.Empty, Id = Guid.NewGuid(), IsDefault = false };
            // The object goes into currencyList first, so the edit handlers can find it by the Id
            // stored in the row.
            currencyList[newCurrency.Id] = newCurrency;
            dt.Rows.Add(new object[] { newCurrency.Id, string.Empty, false });

            gvCurrency.RefreshData();
            // Handle 0 is the first row in the Name-ascending sort, where an empty name sorts
            // ahead of non-empty names.
            gvCurrency.FocusedRowHandle = 0;
            gvCurrency.FocusedColumn = colName;
            gvCurrency.ShowEditor();
            btnDelete.Enabled = true;
            newList.Add(newCurrency.Id, true);
            DirtyFlag();
        }

        /// <summary>
        /// Delete the highlighted currency grid row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected; with none or several selected, nothing is deleted.
            if (gvCurrency.GetSelectedRows() == null || gvCurrency.GetSelectedRows().Length != 1)
                return;

            DeleteCurrency(gvCurrency);
            DirtyFlag();
            if (gvCurrency.RowCount == 0)
                btnDelete.Enabled = false;
        }

        /// <summary>
        /// When a currency is checked as default, unchecks the previous default and marks it as dirty.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvCurrency_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Only a change to true is handled here; clearing a box leaves _currentlyChecked
            // unchanged.
            if (e.Column.FieldName == "IsDefault" && (bool)e.Value)
            {
                int previousRow = _currentlyChecked;
                if (!(previousRow == -1))
                {
                    // This converts the stored data-source index back to the row's current handle.
                    // For example, if the default sits at dt index 2 and the user checks the row
                    // at index 5, row 2 is set to false and _currentlyChecked becomes 5.
                    int previousDefaultHandle = gvCurrency.GetRowHandle(previousRow);
                    gvCurrency.SetRowCellValue(previousDefaultHandle, "IsDefault", false);
                    Guid id = (Guid)((DataRowView)(gvCurrency.GetRow(previousDefaultHandle))).Row["Id"];
                    currencyList[id].IsDefault = false;
                    // New currencies stay out of dirtyList, because Save sends their whole current
                    // state anyway.
                    if (!newList.ContainsKey(id))
                        dirtyList[id] = true;
                }
                _currentlyChecked = gvCurrency.GetDataSourceRowIndex(e.RowHandle);
            }
        }

        /// <summary>
        /// If edit active IsDefault, set as dirty.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (gvCurrency.GetDataRow(gvCurrency.FocusedRowHandle) == null)
                return;

            DataRow selectedRow = gvCurrency.GetDataRow(gvCurrency.FocusedRowHandle);
            Guid id = (Guid)selectedRow["Id"];
            Currency currentCurrency = currencyList[id];

            // EditingValue is the editor's pending value, read before it is committed to the row,
            // so the Currency object updates while the check is still being made.
            currentCurrency.IsDefault = (bool)gvCurrency.EditingValue;
            if (!newList.ContainsKey(currentCurrency.Id))
                dirtyList[currentCurrency.Id] = true;
            DirtyFlag();
        }

        /// <summary>
        /// If edit active Name, set as dirty.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (gvCurrency.GetDataRow(gvCurrency.FocusedRowHandle) == null)
                return;

            DataRow selectedRow = gvCurrency.GetDataRow(gvCurrency.FocusedRowHandle);
            Guid id = (Guid)selectedRow["Id"];
            Currency currentCurrency = currencyList[id];

            // This runs on each edit of the name editor, so the Currency name follows the text as
            // it is typed.
            currentCurrency.Name = (string)gvCurrency.EditingValue;
            if (!newList.ContainsKey(currentCurrency.Id))
                dirtyList[currentCurrency.Id] = true;
            DirtyFlag();
        }
        #endregion
        #region Operations

        private void DeleteCurrency(GridView gridView)
        {
            if (gridView.GetSelectedRows() == null || gridView.GetSelectedRows().Length != 1)
                return;

            string message = LanguageService.GetString(PELDEBEX.Main.Preferences.LC.DELETECONFIRMMESSAGE);
            string title = LanguageService.GetString(PELDEBEX.Main.Preferences.LC.DELETECONFIRMTITLE);

            // Answering anything but Yes leaves the grid and all tracking sets unchanged.
            if (PELDEBEXMessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            for (int i = 0; i < gridView.SelectedRowsCount; i++)
            {
                DataRow dr = gridView.GetDataRow(gridView.GetSelectedRows()[i]);

                Guid id = (Guid)dr["Id"];
                Currency current = currencyList[id];

                // A currency the server reports as in use stays in the grid, and the user is shown
                // its name.
                if (_server.CurrencyDB.IsUsed(current.Id))
                {
                    title = LanguageService.GetString(PELDEBEX.Main.Preferences.LC.INUSEMESSAGETITLE);
                    message = string.Format(LanguageService.GetString(PELDEBEX.Main.Preferences.LC.INUSEMESSAGE), current.Name);
                    PELDEBEXMessageBox.Show(message, title, MessageBoxButtons.OK);
                }
                else
                {
                    // The index is read before DeleteRow, because the row no longer maps to a
                    // data-source index once it is deleted.
                    int deletedIndex = gridView.GetDataSourceRowIndex(gridView.GetSelectedRows()[i]);
                    gridView.DeleteRow(gridView.GetSelectedRows()[i]);
                    // Rows after the deleted one move down by one index. For example, with the
                    // default at 4, deleting index 1 shifts it to 3, while deleting index 4 itself
                    // leaves no default.
                    if (deletedIndex == _currentlyChecked)
                        _currentlyChecked = -1;
                    else if (deletedIndex >= 0 && deletedIndex < _currentlyChecked)
                        _currentlyChecked--;
                    deleteList[current.Id] = true;
                    // Whichever set held the id loses it, so SaveRecords does not save or update a
                    // currency it also deletes.
                    if (dirtyList.ContainsKey(current.Id))
                        dirtyList.Remove(current.Id);
                    else if (newList.ContainsKey(current.Id))
                        newList.Remove(current.Id);
                }
            }
        }
        #endregion
        #region Inherited Methods
        /// <summary>
        /// Retrieve the currencies from the database.
        /// </summary>
        private void LoadPreferences()
        {
            // Request all currencies from db.
            currencyList = _server.CurrencyDB.LoadAll().ToDictionary(currency => currency.Id);
            // The table is rebuilt on every load, and the tracking sets are reset, so all pending
            // changes are discarded.
            dt = new DataTable();
            dt.Columns.Add("Id", typeof(Guid));
            dt.Columns.Add("Name", typeof(String));
            dt.Columns.Add("IsDefault", typeof(bool));
            dirtyList = new Dictionary<Guid, bool>();
            newList = new Dictionary<Guid, bool>();
            deleteList = new Dictionary<Guid, bool>();
            DataRow dr;
            if (currencyList != null)
            {
                // Rows are added in the dictionary's enumeration order, which fixes the
                // data-source indexes that _currentlyChecked refers to.
                foreach (Currency currency in currencyList.Values)
                {
                    dr = dt.NewRow();
                    dr["Id"] = currency.Id;
                    dr["Name"] = currency.Name;
                    dr["IsDefault"] = currency.IsDefault;
                    dt.Rows.Add(dr);
                }
            }
            gcCurrency.DataSource = dt;
            colName.SortOrder = ColumnSortOrder.Ascending;

            //Set the index to the current default currency.
            _currentlyChecked = -1;
            // Only the first row marked IsDefault is tracked; if no row is marked,
            // _currentlyChecked stays -1.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr1 = dt.Rows[i];
                if ((bool)dr1["IsDefault"])
                {
                    _currentlyChecked = i;
                    return;
                }
            }
        }

        public override PreferenceType PreferenceType { get { return PreferenceType.Opportunity; } }

        private void LanguageServices_LanguageChanged(object sender, String language)
        {
            // LanguageChanged may be raised off the UI thread, so the call is passed to the
            // control's thread with BeginInvoke.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(LanguageServices_LanguageChanged));
            else
                LanguageServices_LanguageChanged();
        }

        private void LanguageServices_LanguageChanged()
        {
        }

        /// <summary>
        /// Changes the hidden info text to mark the control as changed.
        /// </summary>
        private void DirtyFlag()
        {
            // Clearing the text first means the value really changes on every call, even when it
            // already holds a single space.
            this.lblInfo.Text = "";
            this.lblInfo.Text = " ";
        }

        /// <summary>
        /// Called when saving data.
        /// </summary>
        /// <returns></returns>
        protected override bool SaveChanges()
        {
            try
            {
                // Validate
                bool valid = ValidateData();
                // Nothing is written to the server unless validation passes.
                if (!valid) return false;
                // Save
                bool saved = SaveRecords();
                if (!saved) return false;
                // Success
                return true;
            }
            catch (Exception err)
            {
                // Any exception from validation, the server calls or the reload is logged and
                // reported as a failed save.
                _logger.Error(err);
                return false;
            }
        }

        /// <summary>
        /// Validates that a default currency is selected.
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // This counts the in-memory Currency objects, not the grid rows, leaving out any
            // currency deleted from the grid but still held in currencyList.
            int checkCount = currencyList.Values.Count(property => property.IsDefault && !deleteList.ContainsKey(property.Id));

            bool result = true;
            string message = string.Empty;
            string title = LanguageService.GetString(PELDEBEX.Main.Preferences.LC.VALIDATEERRORTITLE);

            // Both zero defaults and more than one default fail. For example, two checked
            // currencies give a checkCount of 2 and show the warning.
            if (checkCount != 1)
            {
                result = false;
                message = string.Format(LanguageService.GetString(PELDEBEX.Main.Preferences.LC.DEFAULTPROPERTYERROR), LanguageService.GetString(PELDEBEX.Main.Preferences.LC.CURRENCYHEADER));
            }
            if (!result)
            {
                PELDEBEXMessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return result;
        }

        /// <summary>
        /// Save new, changed and deleted currencies to the database.
        /// </summary>
        /// <returns></returns>
        private bool SaveRecords()
        {
            // Committing any open cell edit first keeps a half-typed value from being missed.
            gvCurrency.CloseEditor();
            //Add new currencies
            foreach (Guid id in newList.Keys)
                _server.CurrencyDB.Save(currencyList[id]);
            //Update existing currencies
            foreach (Guid id in dirtyList.Keys)
                _server.CurrencyDB.Update(currencyList[id]);
            //Delete removed currencies
            foreach (Guid id in deleteList.Keys)
                _server.CurrencyDB.Delete(id);

            // Reloading after the writes replaces the local state with the server's and empties
            // the tracking sets.
            LoadPreferences();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // LanguageService.LanguageChanged is unsubscribed here, so the event no longer
                // refers to this control.
                LanguageService.LanguageChanged -= LanguageServices_LanguageChanged;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
