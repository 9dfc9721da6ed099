/*
 * Preference page for editing opportunity types, stages and currencies that are loaded from the
 * server into three DataTables bound to grids. Each grid edit is written straight onto the
 * OpportunityProperty or Currency object found through the row's Id column, and that object is
 * recorded in an added, changed or deleted set. SaveChanges checks the edited state, writes the
 * sets to the server in the order added, changed, deleted, and then reloads everything, which also
 * empties the sets. Each edit ends in OnChange, which touches a hidden text editor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Property;


using DevExpress.XtraEditors.DXErrorProvider;
using PELDEBEX.Library.FormLibrary;

using DevExpress.XtraGrid.Columns;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlOppotunityProperties : BasePreference
    {
        private static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Server proxy used for loading, for the in-use checks before a delete, and for every
        /// save.
        /// </summary>
        private readonly IClientImpl m_server = ServerProvider.Server;
        /// <summary>
        /// All loaded types and stages keyed by Id, plus any added in this session; rows in both
        /// the type and stage grids find their object here through their Id column.
        /// </summary>
        private IDictionary<Guid, OpportunityProperty> m_properties;
        private IDictionary<Guid, Currency> m_currencies;
        /// <summary>
        /// The bool values are always true, so these dictionaries work as sets. A property is never
        /// in both added and changed: the edit handlers skip the changed set for added properties,
        /// because the insert already carries their current values.
        /// </summary>
        private Dictionary<OpportunityProperty, bool> m_propertyChanged = new Dictionary<OpportunityProperty, bool>();
        private Dictionary<OpportunityProperty,bool> m_propertyDeleted = new Dictionary<OpportunityProperty, bool>();
        private Dictionary<OpportunityProperty, bool> m_propertyAdded = new Dictionary<OpportunityProperty, bool>();

        /// <summary>
        /// Same added, changed and deleted sets for currencies, kept under the same rule.
        /// </summary>
        private Dictionary<Currency, bool> m_currencyChanged = new Dictionary<Currency, bool>();
        private Dictionary<Currency, bool> m_currencyDeleted = new Dictionary<Currency, bool>();
        private Dictionary<Currency, bool> m_currencyAdded = new Dictionary<Currency, bool>();

        /// <summary>
        /// Grid data sources; a row's Id column is the key into m_properties or m_currencies, and
        /// its other columns mirror the object's fields.
        /// </summary>
        DataTable m_stagesData;
        DataTable m_typeData;
        DataTable m_currencyData;

        private delegate void ChangeUILanguageDlg();

        /// <summary>
        /// Data is loaded and bound before InitEvents attaches any handler, so no change tracking
        /// runs while the grids are first filled.
        /// </summary>
        public ctrlOppotunityProperties()
        {
            InitializeComponent();
            InitControls();
            InitEvents();
        }

        private void InitEvents()
        {
            LanguageService.OnLanguageChanged += LanguageService_OnLanguageChanged;
            m_cmdAddType.Click += m_cmdAddType_Click;

            // The handler is attached to the column's repository editor, so it fires for edits in
            // any cell of that column.
            m_colTypeName.ColumnEdit.EditValueChanged += m_colTypeName_ColumnEdit_EditValueChanged;
            m_repIsDefaultType.CheckedChanged += m_repIsDefaultType_CheckedChanged;
            m_cmdDeleteType.Click += m_cmdDeleteType_Click;

            m_cmdAddStage.Click += m_cmdAddStage_Click;
            m_cmdRemoveStage.Click += m_cmdRemoveStage_Click;
            m_colStageName.ColumnEdit.EditValueChanged += m_colStageName_ColumnEdit_EditValueChanged;
            m_repIsDefaultStage.CheckedChanged += m_repIsDefaultStage_CheckedChanged;
            m_repCompletedWon.CheckedChanged += m_repCompletedWon_CheckedChanged;
            m_repCompletedLost.CheckedChanged += m_repCompletedLost_CheckedChanged;
            m_gvwStages.RowClick +=new RowClickEventHandler(m_gvwStages_RowClick);

            m_cmdAddCurrency.Click += m_cmdAddCurrency_Click;
            m_cmdRemoveCurrency.Click += m_cmdRemoveCurrency_Click;
            m_colCurrencyName.ColumnEdit.EditValueChanged += m_colCurrencyName_ColumnEdit_EditValueChanged;
            m_repIsDefaultCurrency.CheckedChanged += m_repIsDefaultCurrency_CheckedChanged;

            m_cmdMoveUp.Click += m_cmdMoveUp_Click;
            m_cmdMoveDown.Click += m_cmdMoveDown_Click;
            
        }

        /// <summary>
        /// Enables both move buttons together, and only when the clicked stage's Order is not -1.
        /// </summary>
        private void m_gvwStages_RowClick(object sender, RowClickEventArgs e)
        {
            // Multi-select is on in the grid, but this handler acts only when exactly one row is
            // selected.
            if (m_gvwStages.GetSelectedRows() == null || m_gvwStages.GetSelectedRows().Length != 1)
                return;

            DataRow dr = m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            
            OpportunityProperty p = m_properties[id];
            bool enabled = p.Order != -1;
            m_cmdMoveDown.Enabled = enabled;
            m_cmdMoveUp.Enabled = enabled;
        }

        /// <summary>
        /// Copies the checkbox's pending value from the open editor onto the focused currency.
        /// Other currencies are not unchecked here, so several can be marked default until
        /// ValidateChanges requires exactly one.
        /// </summary>
        private void m_repIsDefaultCurrency_CheckedChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwCurrency.GetDataRow(m_gvwCurrency.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwCurrency.GetDataRow(m_gvwCurrency.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            Currency c = m_currencies[id];
            c.IsDefault = (bool)m_gvwCurrency.EditingValue;


            if (!m_currencyAdded.ContainsKey(c))
                m_currencyChanged[c] = true;

            OnChange();
        }

        /// <summary>
        /// Copies the text being typed onto the currency's Name; an added currency stays only in
        /// the added set.
        /// </summary>
        private void m_colCurrencyName_ColumnEdit_EditValueChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwCurrency.GetDataRow(m_gvwCurrency.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwCurrency.GetDataRow(m_gvwCurrency.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            Currency c = m_currencies[id];
            c.Name = (string)m_gvwCurrency.EditingValue;


            if (!m_currencyAdded.ContainsKey(c))
                m_currencyChanged[c] = true;
            
            OnChange();
            
        }

        private void m_cmdRemoveCurrency_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected, even though the grid allows
            // multi-select.
            if (m_gvwCurrency.GetSelectedRows() == null || m_gvwCurrency.GetSelectedRows().Length != 1) return;

            DeleteCurrencyFromGridView(m_gvwCurrency);
            OnChange();

            // Once the grid is empty the Remove button is disabled; adding a currency enables it
            // again.
            if (m_gvwCurrency.RowCount == 0)
            {
                m_cmdRemoveCurrency.Enabled = false;
            }
        }

        /// <summary>
        /// Closes any open cell editor first so the pending edit is finished before a new row is
        /// added.
        /// </summary>
        private void m_cmdAddCurrency_Click(object sender, EventArgs e)
        {
            m_gvwCurrency.CloseEditor();
            Currency p = new Currency();
            p.Name = string.Empty;
            p.Id = Guid.NewGuid();
            p.IsDefault = false;
            m_currencies[p.Id] = p;
            // The values must follow the table's column order: Id, CurrencyName,
            // IsDefaultCurrency.
            DataRow row = m_currencyData.Rows.Add(new object[] { p.Id, string.Empty, false });
            m_gvwCurrency.RefreshData();

            // The grid is sorted by name ascending, so the new row with an empty name sorts ahead
            // of rows with non-empty names; the name editor is then opened on it.
            m_gvwCurrency.FocusedRowHandle = 0;
            m_gvwCurrency.FocusedColumn = m_colCurrencyName;
            m_gvwCurrency.ShowEditor();

            m_cmdRemoveCurrency.Enabled = true;

            // Recording the currency as added makes SaveCurrencies call Save for it.
            m_currencyAdded.Add(p,true);
            OnChange();
        }

        private void m_cmdRemoveStage_Click(object sender, EventArgs e)
        {
            // Deletion needs exactly one selected stage row; the same check is repeated inside
            // DeleteProrertyFromGridView.
            if (m_gvwStages.GetSelectedRows() == null || m_gvwStages.GetSelectedRows().Length != 1) return;

            DeleteProrertyFromGridView(m_gvwStages);
            OnChange();

            if (m_gvwStages.RowCount == 0)
            {
                m_cmdRemoveStage.Enabled = false;
            }
        }

        private void m_cmdDeleteType_Click(object sender, EventArgs e)
        {
            if (m_gvwTypes.GetSelectedRows() == null || m_gvwTypes.GetSelectedRows().Length != 1) return;

            // Types and stages share the same delete routine because both live in m_properties.
            DeleteProrertyFromGridView(m_gvwTypes);
            OnChange();

            if (m_gvwTypes.RowCount == 0)
            {
                m_cmdDeleteType.Enabled = false;
            }
        }

        /// <summary>
        /// Asks once for confirmation, then for each selected row checks with the server whether
        /// the currency is in use. A currency in use stays in the grid and the user sees its name;
        /// any other is removed from the grid and queued for deletion. With the exactly-one-row
        /// guard the loop runs once.
        /// </summary>
        private void DeleteCurrencyFromGridView(GridView gridView)
        {
            if (gridView.GetSelectedRows() == null || gridView.GetSelectedRows().Length != 1) return;

            //Ask to Delete
            string strMessage = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteGeneral");
            string strCaption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.Delete");
            if (PELDEBEXMessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return;

            for (int i = 0; i < gridView.SelectedRowsCount; i++)
            {
                //Check if currency is in use
                DataRow dr = gridView.GetDataRow(gridView.GetSelectedRows()[i]);
                Guid id = (Guid)dr["Id"];
                

                Currency c = m_currencies[id];
                // The server is asked about the currency's Id.
                if (m_server.CurrencyDB.IsUsed(c.Id))
                {           
                    //Notify to users
                    strCaption = LanguageService.GetString("Form.Main.Preference.ctrlOpportunity.Message.DeleteNotAllowed2.Caption");
                    strMessage = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlOpportunity.Message.DeleteNotAllowed3"), c.Name);
                    PELDEBEXMessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK);

                    continue;
                }

                //Delete from grid
                gridView.DeleteRow(gridView.GetSelectedRows()[i]);
                // The currency is queued for a server delete and taken out of the changed set, or
                // else out of the added set, so no update or insert is sent for it.
                m_currencyDeleted[c] = true;
                if (m_currencyChanged.ContainsKey(c))
                    m_currencyChanged.Remove(c);
                else if (m_currencyAdded.ContainsKey(c))
                    m_currencyAdded.Remove(c);
            }
        }

        /// <summary>
        /// Property counterpart of DeleteCurrencyFromGridView, used for both the type and stage
        /// grids; it uses the in-use check of OpportunityPropertyDB and a message that names the
        /// property.
        /// </summary>
        private void DeleteProrertyFromGridView(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            if (gridView.GetSelectedRows() == null || gridView.GetSelectedRows().Length != 1) return;

            //Ask to Delete
            string strMessage = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteGeneral");
            string strCaption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.Delete");
            if (PELDEBEXMessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return;

            for (int i = 0; i < gridView.SelectedRowsCount; i++)
            {
                //Check if property is in use
                DataRow dr = gridView.GetDataRow(gridView.GetSelectedRows()[i]);
                Guid id = (Guid)dr["Id"];
                OpportunityProperty p = m_properties[id];
                if (m_server.OpportunityPropertyDB.IsInUse(p.Id))
                {
                    //If in use => cannot delete
                    //Notify to users
                    strCaption = LanguageService.GetString("Form.Main.Preference.ctrlOpportunity.Message.DeleteNotAllowed2.Caption");
                    strMessage = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlOpportunity.Message.DeleteNotAllowed2.Message"), p.Name);
                    PELDEBEXMessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK);

                    continue;
                }

                //Delete from grid
                gridView.DeleteRow(gridView.GetSelectedRows()[i]);
                // Queued for a server delete and taken out of the changed set, or else the added
                // set, so no update or insert for it runs before the delete.
                m_propertyDeleted[p] = true;
                if (m_propertyChanged.ContainsKey(p))
                    m_propertyChanged.Remove(p);
                else if (m_propertyAdded.ContainsKey(p))
                    m_propertyAdded.Remove(p);
            }
        }

        /// <summary>
        /// Sets the lost flag from the open checkbox. Won and lost can both be checked here;
        /// ValidateChanges counts such a stage only as won.
        /// </summary>
        private void m_repCompletedLost_CheckedChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            OpportunityProperty p = m_properties[id];
            p.IsCompletedLost = (bool)m_gvwStages.EditingValue;


            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;
            
            OnChange();
            
        }

        /// <summary>
        /// Sets the won flag from the open checkbox; it does not clear the flag on other stages,
        /// and validation later demands exactly one won stage.
        /// </summary>
        private void m_repCompletedWon_CheckedChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            OpportunityProperty p = m_properties[id];
            p.IsCompletedWon = (bool)m_gvwStages.EditingValue;


            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;
            
            OnChange();
            
        }

        /// <summary>
        /// Marks or unmarks the focused stage as default; exactly one default stage is enforced
        /// only when saving.
        /// </summary>
        private void m_repIsDefaultStage_CheckedChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            OpportunityProperty p = m_properties[id];
            p.IsDefault = (bool) m_gvwStages.EditingValue;

            
            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;
            
            OnChange();
            
        }

        /// <summary>
        /// Copies the name being typed onto the focused stage.
        /// </summary>
        private void m_colStageName_ColumnEdit_EditValueChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwStages.GetDataRow(m_gvwStages.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            OpportunityProperty p = m_properties[id];
            p.Name = (string) m_gvwStages.EditingValue;


            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;
            
            OnChange();
            
        }

        /// <summary>
        /// Swaps the Order value of the focused stage with the row above it, then copies both new
        /// values onto their property objects.
        /// </summary>
        private void m_cmdMoveUp_Click(object sender, EventArgs e)
        {
            if (m_gvwStages.GetSelectedRows() == null || m_gvwStages.GetSelectedRows().Length != 1) return;

            //Record
            int index = m_gvwStages.FocusedRowHandle;
 
            // The top row has nothing above it. A negative handle, such as when no data row is
            // focused, also stops here.
            if(index <= 0)
                return;
            
            //Swap order
            DataRow drCurrent = m_gvwStages.GetDataRow(index);
            DataRow drUp = m_gvwStages.GetDataRow(index-1);
            
            // Example: focused handle 2 holds Order 5 and handle 1 holds Order 3; after the swap
            // the focused row holds 3 and the row above holds 5.
            object tempOrder = drCurrent["Order"];
            object tempOrderUp = drUp["Order"];
            drCurrent["Order"] = tempOrderUp;
            drUp["Order"] = tempOrder;
            // Focus moves up with the stage, so repeated clicks keep moving the same stage.
            m_gvwStages.FocusedRowHandle = index-1;

            //Change
            //Current 
            drCurrent = m_gvwStages.GetDataRow(index);
            Guid id = (Guid)drCurrent["Id"];
            OpportunityProperty p = m_properties[id];
            p.Order = (int)drCurrent["Order"];
            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;
            
            
            //Up Property
            drUp = m_gvwStages.GetDataRow(index - 1);
            id = (Guid)drUp["Id"];
            p = m_properties[id];
            p.Order = (int)drUp["Order"];
            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;

            OnChange();
        }

        /// <summary>
        /// Mirror of m_cmdMoveUp_Click that swaps the focused stage's Order with the row below it.
        /// </summary>
        private void m_cmdMoveDown_Click(object sender, EventArgs e)
        {
            if (m_gvwStages.GetSelectedRows() == null || m_gvwStages.GetSelectedRows().Length != 1) return;

            //Record
            int index = m_gvwStages.FocusedRowHandle;

            // The last row cannot move down; the limit comes from the row count of the stage
            // table.
            if (index >= m_stagesData.Rows.Count-1)
                return;
            

            //Swap order
            DataRow drCurrent = m_gvwStages.GetDataRow(index);
            DataRow drDown = m_gvwStages.GetDataRow(index + 1);

            object tempOrder = drCurrent["Order"];
            object tempOrderDown = drDown["Order"];
            drCurrent["Order"] = tempOrderDown;
            drDown["Order"] = tempOrder;
            // Focus follows the stage down to its new position.
            m_gvwStages.FocusedRowHandle = index + 1;

            //Change
            //Current 
            drCurrent = m_gvwStages.GetDataRow(index);
            Guid id = (Guid)drCurrent["Id"];
            OpportunityProperty p = m_properties[id];
            p.Order = (int)drCurrent["Order"];
            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;


            //Down Property
            drDown = m_gvwStages.GetDataRow(index + 1);
            id = (Guid)drDown["Id"];
            p = m_properties[id];
            p.Order = (int)drDown["Order"];
            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;

            OnChange();
        }

        /// <summary>
        /// Highest stage Order seen so far. New stages get the next value: after loading orders 1,
        /// 2 and 5 it is 5, so the next added stage gets 6. LoadProperties only raises it and never
        /// resets it.
        /// </summary>
        int m_order = 0;
        private void m_cmdAddStage_Click(object sender, EventArgs e)
        {
            // Closes any open editor before adding, as when adding a currency.
            m_grdStages.MainView.CloseEditor();
            OpportunityProperty p = new OpportunityProperty();
            p.Name = string.Empty;
            p.PropertyType = OpportunityPropertyType.OpportunityStage;
            p.Id = Guid.NewGuid();
            p.Order = ++m_order;
            m_properties[p.Id] = p;
            // The values must follow the stage table's column order: Id, Order, StageName,
            // IsDefaultStage, IsCompletedWon, IsCompletedLost.
            DataRow row = m_stagesData.Rows.Add(new object[] { p.Id, p.Order, string.Empty, false, false, false });
            m_grdStages.MainView.RefreshData();

            // Stages are sorted by Order ascending and the new stage has the highest Order, so it
            // is focused in the last row.
            m_gvwStages.FocusedRowHandle = m_gvwStages.RowCount - 1;
            m_gvwStages.FocusedColumn = m_colStageName;
            m_gvwStages.ShowEditor();

            m_cmdRemoveStage.Enabled = true;

            m_propertyAdded.Add(p,true);
            OnChange();
        }

        /// <summary>
        /// Marks or unmarks the focused type as default; other types keep their flag until
        /// validation checks that exactly one is set.
        /// </summary>
        private void m_repIsDefaultType_CheckedChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwTypes.GetDataRow(m_gvwTypes.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwTypes.GetDataRow(m_gvwTypes.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            OpportunityProperty p = m_properties[id];
            p.IsDefault = (bool)m_gvwTypes.EditingValue;


            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;
            
            OnChange();
            
        }

        /// <summary>
        /// Copies the type name being typed onto the focused property.
        /// </summary>
        private void m_colTypeName_ColumnEdit_EditValueChanged(object sender, EventArgs e)
        {
            //Notify change
            if (m_gvwTypes.GetDataRow(m_gvwTypes.FocusedRowHandle) == null) return;
            DataRow dr = m_gvwTypes.GetDataRow(m_gvwTypes.FocusedRowHandle);
            Guid id = (Guid)dr["Id"];
            OpportunityProperty p = m_properties[id];
            p.Name = (string)m_gvwTypes.EditingValue;


            if (!m_propertyAdded.ContainsKey(p))
                m_propertyChanged[p] = true;
            
            OnChange();
            
        }

        /// <summary>
        /// Creates an empty type with a new Id, shows it in the grid, opens its name editor and
        /// records it as added.
        /// </summary>
        private void m_cmdAddType_Click(object sender, EventArgs e)
        {
            m_grdTypes.MainView.CloseEditor();
            OpportunityProperty p = new OpportunityProperty();
            p.Name = string.Empty;
            p.PropertyType = OpportunityPropertyType.OpportunityType;
            p.Id = Guid.NewGuid();
            m_properties[p.Id] = p;
            DataRow row = m_typeData.Rows.Add(new object[] { p.Id, string.Empty, false });
            m_grdTypes.MainView.RefreshData();

            // The type grid is sorted by name ascending, so the new empty name sorts ahead of
            // non-empty names in the first row.
            m_gvwTypes.FocusedRowHandle = 0;
            m_gvwTypes.FocusedColumn = m_colTypeName;
            m_gvwTypes.ShowEditor();

            m_cmdDeleteType.Enabled = true;

            m_propertyAdded.Add(p,true);
            OnChange();
        }

        private void InitControls()
        {
            LoadProperties();
            LoadCurrency();

            // Called once here so the page takes the current language at start, not only on a
            // later language change.
            ChangeUILanguage();
              
        }

        /// <summary>
        /// Rebuilds the currency table and the three currency sets from the server. It runs at
        /// start and after every save, so any unsaved tracking is dropped.
        /// </summary>
        private void LoadCurrency()
        {
            // ToDictionary throws if two loaded currencies share an Id.
            m_currencies = m_server.CurrencyDB.LoadAll().ToDictionary(currency => currency.Id);

            //Create Dataholder
            m_currencyData = new DataTable();
            m_currencyData.Columns.Add("Id", typeof(Guid));
            m_currencyData.Columns.Add("CurrencyName", typeof(string));
            m_currencyData.Columns.Add("IsDefaultCurrency", typeof(bool));

            m_currencyChanged = new Dictionary<Currency, bool>();
            m_currencyAdded = new Dictionary<Currency, bool>();
            m_currencyDeleted = new Dictionary<Currency, bool>();

            if (m_currencies != null)
            {
                DataRow row;
                foreach (Currency c in m_currencies.Values)
                {
                    row = m_currencyData.NewRow();
                    row["Id"] = c.Id;
                    row["CurrencyName"] = c.Name;
                    row["IsDefaultCurrency"] = c.IsDefault;
                    m_currencyData.Rows.Add(row);
                }
            }

            // Replacing the data source rebinds the grid to the newly built table.
            m_grdCurrency.DataSource = m_currencyData;
            m_colCurrencyName.SortOrder = ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// Reloads all properties and splits them into the type and stage tables. A property of any
        /// other PropertyType stays in m_properties but appears in neither grid. The tracking sets
        /// are reset here too.
        /// </summary>
        private void LoadProperties()
        {
            //Load all property
            m_properties = m_server.OpportunityPropertyDB.LoadAll();
            //Create Dataholder
            m_stagesData = new DataTable();
            m_stagesData.Columns.Add("Id", typeof(Guid));
            m_stagesData.Columns.Add("Order", typeof(int));
            m_stagesData.Columns.Add("StageName", typeof(string));
            m_stagesData.Columns.Add("IsDefaultStage", typeof(bool));
            m_stagesData.Columns.Add("IsCompletedWon", typeof(bool));
            m_stagesData.Columns.Add("IsCompletedLost", typeof(bool));

            m_typeData = new DataTable();
            m_typeData.Columns.Add("Id", typeof(Guid));
            m_typeData.Columns.Add("TypeName", typeof(string));
            m_typeData.Columns.Add("IsDefaultType", typeof(bool));

            m_propertyChanged = new Dictionary<OpportunityProperty, bool>();
            m_propertyAdded  = new Dictionary<OpportunityProperty, bool>();
            m_propertyDeleted =  new Dictionary<OpportunityProperty,bool>();

            if (m_properties != null)
            {
                DataRow row;
                foreach (OpportunityProperty p in m_properties.Values)
                {
                    //Bind to grid
                    if (p.PropertyType == OpportunityPropertyType.OpportunityType)
                    {
                        row = m_typeData.NewRow();
                        row["Id"] = p.Id;
                        row["TypeName"] = p.Name;
                        row["IsDefaultType"] = p.IsDefault;
                        m_typeData.Rows.Add(row);
                    }
                    else if (p.PropertyType == OpportunityPropertyType.OpportunityStage)
                    {
                        row = m_stagesData.NewRow();
                        row["StageName"] = p.Name;
                        row["IsDefaultStage"] = p.IsDefault;
                        row["IsCompletedWon"] = p.IsCompletedWon;
                        row["IsCompletedLost"] = p.IsCompletedLost;
                        row["Id"] = p.Id;
                        row["Order"] = p.Order;
                        m_stagesData.Rows.Add(row);
                        // Raises m_order to the highest stage Order loaded, so new stages are
                        // numbered after it.
                        if (p.Order > m_order)
                            m_order = p.Order;
                    }
                        
                }
            }

            m_grdTypes.DataSource = m_typeData;
            m_grdStages.DataSource = m_stagesData;
            m_colTypeName.SortOrder = ColumnSortOrder.Ascending;
            // Sorting stages by Order keeps grid handles in Order sequence, which the move buttons
            // rely on when they swap a row with its neighbour.
            m_colOrder.SortOrder = ColumnSortOrder.Ascending;
        }

        #region BasePreference Impl

        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.Opportunity; }
        }

        #endregion

        #region TranslateRegion
        /// <summary>
        /// The language event may arrive on another thread, so the update is posted to the
        /// control's UI thread with BeginInvoke, which does not wait for it.
        /// </summary>
        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else ChangeUILanguage();

        }

        /// <summary>
        /// Returns at once when the language service is disabled.
        /// </summary>
        private void ChangeUILanguage()
        {
            if (!LanguageService.Enabled) return;
        }
        #endregion


        /// <summary>
        /// Setting the text to empty and then to a space makes the hidden editor's text change on
        /// every call, even when it already held a space.
        /// </summary>
        private void OnChange()
        {
            m_txtForApply.Text = "";
            m_txtForApply.Text = " ";
        }

        /// <summary>
        /// A failed validation returns false before any write. Properties are saved before
        /// currencies, so if the currency save throws, the property writes have already reached the
        /// server. Any exception is logged and reported as false.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                //Validate
                bool validate = ValidateChanges();
                if (!validate) return false;
                //Save To DataBase
                bool propertyResult = SaveProperties();
                bool currencyResult = SaveCurrencies();


                return propertyResult && currencyResult;
    
            }
            catch (Exception exception)
            {
                m_logger.Error(exception);
                return false;
            }
        }

        /// <summary>
        /// Counts, over the objects not queued for deletion, the default types, default stages, won
        /// stages, lost stages and default currencies, and requires exactly one of each. Only the
        /// first rule that fails is shown to the user, in the order stage, type, won, lost,
        /// currency.
        /// </summary>
        private bool ValidateChanges()
        {
            //For Properties
            int defaultStageNumber = 0;
            int defaultTypeNumber = 0;
            int completedWonStageNumber = 0;
            int completedLostStageNumber = 0;
            int defaultCurrencyNumber = 0;


            foreach (var v in m_properties.Values)
            {
                // A deleted property must not count toward any rule.
                if (m_propertyDeleted.ContainsKey(v)) continue;
                if (v.PropertyType == OpportunityPropertyType.OpportunityType)
                {
                    //Number of default type
                    if (v.IsDefault) defaultTypeNumber++;
                }
                else if (v.PropertyType == OpportunityPropertyType.OpportunityStage)
                {
                    //Number of default Stage
                    if (v.IsDefault) defaultStageNumber++;
                    // Because of the else, a stage flagged both won and lost adds only to the won
                    // count. For example, one stage with both flags and no other lost stage fails
                    // the lost rule.
                    if (v.IsCompletedWon) completedWonStageNumber++;
                    else if (v.IsCompletedLost) completedLostStageNumber++;

                }
                    
            }

            //For Currency
            foreach (var v in m_currencies.Values)
                if (v.IsDefault && !m_currencyDeleted.ContainsKey(v)) defaultCurrencyNumber++;

            
            //For messages
            bool validated = true;
            string message = string.Empty;
            string header = LanguageService.GetString("Main.Preferences.ctrlOppotunities.Caption1");
            string messageFormat = "Main.Preferences.ctrlOppotunities.Message1";


            // Zero and two both fail: with two default stages defaultStageNumber is 2, and the
            // message names the default-stage rule.
            if (defaultStageNumber != 1)
            {
                validated = false;
                // The localized format receives the localized name of the rule that failed.
                message = string.Format(LanguageService.GetString(messageFormat), LanguageService.GetString("Main.Preferences.ctrlOppotunities.DefaultStage"));
            }
            else if(defaultTypeNumber != 1)
            {
                validated = false;
                message = string.Format(LanguageService.GetString(messageFormat), LanguageService.GetString("Main.Preferences.ctrlOppotunities.DefaultType"));
            }
            else if(completedWonStageNumber != 1)
            {
                validated = false;
                message = string.Format(LanguageService.GetString(messageFormat), LanguageService.GetString("Main.Preferences.ctrlOppotunities.WonStage"));
            }
            else if(completedLostStageNumber != 1)
            {
                validated = false;
                message = string.Format(LanguageService.GetString(messageFormat), LanguageService.GetString("Main.Preferences.ctrlOppotunities.LostStage"));
            }
            else if(defaultCurrencyNumber != 1)
            {
                validated = false;
                message = string.Format(LanguageService.GetString(messageFormat), LanguageService.GetString("Main.Preferences.ctrlOppotunities.DefaultCurrency"));
            }

            if (!validated)
            {
                PELDEBEXMessageBox.Show(message, header, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
            return validated;
        }

        /// <summary>
        /// Ends any open type or stage editor, then sends inserts, updates and deletes to the
        /// server in that order.
        /// </summary>
        private bool SaveProperties()
        {
            //Save Property
            m_gvwTypes.CloseEditor();
            m_gvwStages.CloseEditor();

            foreach (OpportunityProperty p in m_propertyAdded.Keys)
            {
                // The Id returned by the server replaces the Id made on the client.
                p.Id = m_server.OpportunityPropertyDB.Insert(p);
            }

            foreach (OpportunityProperty p in m_propertyChanged.Keys)
            {
                m_server.OpportunityPropertyDB.Update(p);
            }

            foreach (OpportunityProperty p in m_propertyDeleted.Keys)
            {
                m_server.OpportunityPropertyDB.Delete(p.Id);
            }
            

            // Reloading rebuilds the tables and clears the three property sets, so the next save
            // starts from the server's state. This method returns true in every case; failures
            // surface as exceptions caught in SaveChanges.
            LoadProperties();
            return true;
        }

        /// <summary>
        /// Same sequence as SaveProperties for currencies, using Save for new ones. No Id is taken
        /// back from the server.
        /// </summary>
        private bool SaveCurrencies()
        {
            //Save Currency
            m_gvwCurrency.CloseEditor();

            foreach (Currency c in m_currencyAdded.Keys)
            {
                m_server.CurrencyDB.Save(c);
            }

            foreach (Currency c in m_currencyChanged.Keys)
            {
                m_server.CurrencyDB.Update(c);
            }

            foreach (Currency c in m_currencyDeleted.Keys)
            {
                m_server.CurrencyDB.Delete(c.Id);
            }


            // Reloads currencies from the server and empties the currency sets.
            LoadCurrency();
            return true;
        }

        
    }
}
