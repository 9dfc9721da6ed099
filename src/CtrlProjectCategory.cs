/*
 * Preference page for editing three lists held on the server (project categories, status
 * properties and priority properties) plus one local display option. Each list is shown in a tree.
 * Every node's cells come from a DataTable row, and its Tag holds the entity. For each list,
 * dictionaries record which entities were loaded, added or deleted since the last load. Icon picks
 * are written to the entity at once. Names stay in the cells until SaveChanges copies them back,
 * validates every row, sends the updates, saves and deletes to the server, and then reloads. Each
 * edit calls OnChange to signal that there is something to apply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Icon;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Overrides SaveChanges from BasePreference. It returns false when validation fails or an
	/// exception is caught, and true only when the categories and both property lists were written.
	/// </summary>
	public class CtrlProjectCategory : BasePreference
	{
		private DevExpress.XtraEditors.LabelControl m_lblInfo;
		private DevExpress.XtraTab.XtraTabControl m_tbcProjectProperties;
		private DevExpress.XtraTab.XtraTabPage m_tbpCategoryList;
		private DevExpress.XtraTreeList.TreeList m_lstCategories;
		private DevExpress.XtraTreeList.Columns.TreeListColumn m_colCategoryName;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
		private DevExpress.XtraTreeList.Columns.TreeListColumn m_colCategoryIcon;
		private DevExpress.XtraTab.XtraTabPage m_tbpStatusList;
		private DevExpress.XtraEditors.SimpleButton m_cmdAddCategory;
		private DevExpress.XtraEditors.SimpleButton m_cmdDeleteCategory;
		/// <summary>
		/// Hidden text box that carries no data; OnChange rewrites it on every edit.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit m_txtForApply;
		private DevExpress.XtraEditors.SimpleButton m_cmdRemoveStatus;
		private DevExpress.XtraEditors.SimpleButton m_cmdAddStatus;
		private DevExpress.XtraTreeList.TreeList m_lstStatuses;
		private DevExpress.XtraTreeList.Columns.TreeListColumn m_colStatusName;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn m_colStatusIcon;
		private DevExpress.XtraTab.XtraTabPage m_tbpPriorityList;
		private DevExpress.XtraEditors.SimpleButton m_cmdRemovePriority;
		private DevExpress.XtraEditors.SimpleButton m_cmdAddPriority;
		private DevExpress.XtraTreeList.TreeList m_lstPriorities;
		private DevExpress.XtraTreeList.Columns.TreeListColumn m_colPriorityName;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn m_colPriorityIcon;
		private DevExpress.XtraTab.XtraTabPage m_tbpAdvanced;
		private DevExpress.XtraEditors.CheckEdit m_chkShowCompleted;
		private DevExpress.XtraEditors.LabelControl m_lblAdvancedInfo1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Taken once, when the control is constructed; every load, save, delete and in-use check
		/// below goes through it.
		/// </summary>
		private readonly IClientImpl m_server = ServerProvider.Server;
		/// <summary>
		/// Categories from the most recent LoadCategories call, in server order before the tree
		/// sorts them.
		/// </summary>
		private IList<ProjectCategory> m_categories;

		/// <summary>
		/// Keys are all categories loaded from the server. The flag turns true after an icon edit,
		/// but SaveChanges sends Update for every key whatever its flag.
		/// </summary>
		private Dictionary<ProjectCategory, bool> m_changed = new Dictionary<ProjectCategory, bool>();
		/// <summary>
		/// Loaded categories the user removed; they are sent to Delete by Id on save.
		/// </summary>
		private Dictionary<ProjectCategory, bool> m_deleted = new Dictionary<ProjectCategory, bool>();
		/// <summary>
		/// Categories created with New since the last load; on save each is passed to Save and
		/// given the returned Id.
		/// </summary>
		private Dictionary<ProjectCategory, bool> m_added = new Dictionary<ProjectCategory, bool>();
		/// <summary>
		/// Backing rows for the category tree, with columns in the same order as the tree's name
		/// and icon columns.
		/// </summary>
		private System.Data.DataTable m_data;

		/// <summary>
		/// Image combo used as the category icon editor; it is built in InitializeControls, not by
		/// the designer.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox item;
		/// <summary>
		/// Every property from the server, both statuses and priorities, keyed by Guid; refreshed
		/// by LoadProperties.
		/// </summary>
		private IDictionary<Guid, ProjectProperty> m_properties;

		/// <summary>
		/// Same roles as the three category dictionaries, but one set is shared by the status and
		/// priority lists.
		/// </summary>
		private Dictionary<ProjectProperty, bool> m_propertyChanged = new Dictionary<ProjectProperty, bool>();
		private Dictionary<ProjectProperty, bool> m_propertyDeleted = new Dictionary<ProjectProperty, bool>();
		private Dictionary<ProjectProperty, bool> m_propertyAdded = new Dictionary<ProjectProperty, bool>();
		private System.Data.DataTable m_statusData;
		private System.Data.DataTable m_priorityData;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox statusItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox priorityItem;

		private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private delegate void ChangeUILanguageDlg();

		/// <summary>
		/// The designer controls must exist before InitializeControls fills them. Events are wired
		/// last, so no handler is attached while the initial load runs.
		/// </summary>
		public CtrlProjectCategory()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			InitializeControls();
			InitialEvents();
		}

		/// <summary>
		/// The language subscription is on a static service and is removed again in Dispose. The
		/// priority and status name editors are reached through their columns' ColumnEdit, and the
		/// category name editor through its field.
		/// </summary>
		private void InitialEvents()
		{
			LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);

			item.SelectedValueChanged += new EventHandler(m_cmbCategoryIcon_SelectedValueChanged);
			statusItem.SelectedValueChanged += new EventHandler(statusItem_SelectedValueChanged);
			priorityItem.SelectedValueChanged += new EventHandler(priorityItem_SelectedValueChanged);
			m_cmdAddCategory.Click += new EventHandler(m_cmdAddCategory_Click);
			m_cmdDeleteCategory.Click += new EventHandler(m_cmdDeleteCategory_Click);
			m_cmdAddStatus.Click += new EventHandler(m_cmdAddStatus_Click);
			m_cmdRemoveStatus.Click += new EventHandler(m_cmdRemoveStatus_Click);
			m_cmdAddPriority.Click += new EventHandler(m_cmdAddPriority_Click);
			m_cmdRemovePriority.Click += new EventHandler(m_cmdRemovePriority_Click);
			m_colPriorityName.ColumnEdit.EditValueChanged += new EventHandler(m_colPriorityName_EditValueChanged);
			m_colStatusName.ColumnEdit.EditValueChanged += new EventHandler(m_colStatusName_EditValueChanged);
			repositoryItemTextEdit.EditValueChanged += new EventHandler(repositoryItemTextEdit_EditValueChanged);
		}

		private void m_colStatusName_EditValueChanged(object sender, System.EventArgs e)
		{
			// The name editor is shared by every row, so the edit is tied to the focused node,
			// whose cell the editor is on.
			if (m_lstStatuses.FocusedNode == null)
				return;

			// Only properties loaded from the server are in m_propertyChanged, so a new row is
			// left alone. The name itself stays in the cell until SaveProperties reads it.
			ProjectProperty property = (ProjectProperty)m_lstStatuses.FocusedNode.Tag;
			if (m_propertyChanged.ContainsKey(property))
				m_propertyChanged[property] = true;

			OnChange();
		}

		private void m_colPriorityName_EditValueChanged(object sender, System.EventArgs e)
		{
			if (m_lstPriorities.FocusedNode == null)
				return;

			ProjectProperty property = (ProjectProperty)m_lstPriorities.FocusedNode.Tag;
			if (m_propertyChanged.ContainsKey(property))
				m_propertyChanged[property] = true;

			OnChange();
		}

		/// <summary>
		/// Same steps as status removal, with the priority list and its own not-allowed message
		/// keys.
		/// </summary>
		private void m_cmdRemovePriority_Click(object sender, System.EventArgs e)
		{
			if (m_lstPriorities.Selection == null || m_lstPriorities.Selection.Count == 0)
				return;

			string message = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteGeneral");
			string caption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.Delete");
			DialogResult res = PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.YesNo,
																			MessageBoxIcon.Warning);
			if (res != DialogResult.Yes)
				return;

			List<TreeListNode> nodes = new List<TreeListNode>();
			ProjectProperty property;
			// Nodes are only collected during this loop. Deleting them here would change the
			// Selection collection being enumerated.
			foreach (TreeListNode node in m_lstPriorities.Selection)
			{
				property = (ProjectProperty)node.Tag;
				// The server in-use check runs only for properties with a non-empty Id. A property
				// in use is kept and reported by name, and the rest of the selection is still
				// processed.
				if (property.Id != Guid.Empty && m_server.ProjectPropertyDB.IsInUse(property.Id))
				{
					caption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteNotAllowed1.Caption");
					message = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteNotAllowed1.Message"), property.Name);
					PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.OK);
				}
				else
				{
					// A loaded property is queued for deletion. One added since the last load is
					// dropped from m_propertyAdded, so it never reaches the server.
					if (m_propertyChanged.ContainsKey(property)) m_propertyDeleted.Add(property, true);
					else if (m_propertyAdded.ContainsKey(property)) m_propertyAdded.Remove(property);

					nodes.Add(node);
					OnChange();
				}
			}

			foreach (var node in nodes)
			{
				m_lstPriorities.DeleteNode(node);
			}

			// Removal turns itself off once the list is empty; the matching Add handler turns it
			// back on.
			if (m_lstPriorities.Nodes.Count == 0)
			{
				m_cmdRemovePriority.Enabled = false;
			}
		}

		private void m_cmdRemoveStatus_Click(object sender, System.EventArgs e)
		{
			// Delete selected nodes

			if (m_lstStatuses.Selection == null || m_lstStatuses.Selection.Count == 0)
				return;

			string message = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteGeneral");
			string caption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.Delete");
			DialogResult res = PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.YesNo,
																			MessageBoxIcon.Warning);
			if (res != DialogResult.Yes)
				return;

			List<TreeListNode> nodes = new List<TreeListNode>();
			ProjectProperty property;
			foreach (TreeListNode node in m_lstStatuses.Selection)
			{
				property = (ProjectProperty)node.Tag;
				if (property.Id != Guid.Empty && m_server.ProjectPropertyDB.IsInUse(property.Id))
				{
					caption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteNotAllowed2.Caption");
					message = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DeleteNotAllowed2.Message"), property.Name);
					PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.OK);
				}
				else
				{
					if (m_propertyChanged.ContainsKey(property)) m_propertyDeleted.Add(property, true);
					else if (m_propertyAdded.ContainsKey(property)) m_propertyAdded.Remove(property);

					nodes.Add(node);
					OnChange();
				}
			}

			foreach (var node in nodes)
			{
				m_lstStatuses.DeleteNode(node);
			}

			if (m_lstStatuses.Nodes.Count == 0)
			{
				m_cmdRemoveStatus.Enabled = false;
			}
		}

		/// <summary>
		/// Appends an unnamed priority with icon value 1, which is the first item of the icon
		/// combo. It then focuses the row and opens the editor on it.
		/// </summary>
		private void m_cmdAddPriority_Click(object sender, System.EventArgs e)
		{
			// Commits any cell edit still open before the new row changes the list.
			m_lstPriorities.CloseEditor();

			var newProperty = new ProjectProperty();
			newProperty.Name = string.Empty;
			newProperty.IconIndex = 1;
			newProperty.PropertyType = ProjectPropertyType.Priority;
			var newRow = m_priorityData.Rows.Add(new object[] { string.Empty, 1 });
			m_lstPriorities.BeginUnboundLoad();
			TreeListNode newNode = m_lstPriorities.AppendNode(newRow, null);
			m_lstPriorities.EndUnboundLoad();
			// The Tag is set after the unbound load closes. Everything that casts node.Tag relies
			// on it being a ProjectProperty.
			newNode.Tag = newProperty;
			m_propertyAdded.Add(newProperty, true);
			m_lstPriorities.SetFocusedNode(newNode);
			m_lstPriorities.ShowEditor();
			m_cmdRemovePriority.Enabled = true;
			OnChange();
		}

		/// <summary>
		/// Same as adding a priority, but the property type is Status and the row goes to
		/// m_statusData.
		/// </summary>
		private void m_cmdAddStatus_Click(object sender, System.EventArgs e)
		{
			m_lstStatuses.CloseEditor();

			var newProperty = new ProjectProperty();
			newProperty.Name = string.Empty;
			newProperty.IconIndex = 1;
			newProperty.PropertyType = ProjectPropertyType.Status;
			var newRow = m_statusData.Rows.Add(new object[] { string.Empty, 1 });
			m_lstStatuses.BeginUnboundLoad();
			TreeListNode newNode = m_lstStatuses.AppendNode(newRow, null);
			m_lstStatuses.EndUnboundLoad();
			newNode.Tag = newProperty;
			m_propertyAdded.Add(newProperty, true);
			m_lstStatuses.SetFocusedNode(newNode);
			m_lstStatuses.ShowEditor();
			m_cmdRemoveStatus.Enabled = true;
			OnChange();
		}


		/// <summary>
		/// The chosen icon is written straight to the entity, so SaveProperties only has to send
		/// it. Names, by contrast, are copied from the cells at save time.
		/// </summary>
		private void priorityItem_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_lstPriorities.Selection == null || m_lstPriorities.Selection.Count == 0)
				return;

			TreeListNode node = m_lstPriorities.FocusedNode;
			// The combo's EditValue is the item value from 1 to the icon count. For example,
			// picking the third item gives "3" and then IconIndex 3.
			object obj_new = ((ComboBoxEdit)(m_lstPriorities.ActiveEditor)).EditValue.ToString();
			ProjectProperty property = (ProjectProperty)node.Tag;
			property.IconIndex = Convert.ToInt32(obj_new);
			if (m_propertyAdded.ContainsKey(property)) m_propertyAdded[property] = true;
			else if (m_propertyChanged.ContainsKey(property)) m_propertyChanged[property] = true;
			OnChange();
		}

		private void statusItem_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_lstStatuses.Selection == null || m_lstStatuses.Selection.Count == 0)
				return;

			TreeListNode node = m_lstStatuses.FocusedNode;
			object obj_new = ((ComboBoxEdit)(m_lstStatuses.ActiveEditor)).EditValue.ToString();
			ProjectProperty property = (ProjectProperty)node.Tag;
			property.IconIndex = Convert.ToInt32(obj_new);
			if (m_propertyAdded.ContainsKey(property)) m_propertyAdded[property] = true;
			else if (m_propertyChanged.ContainsKey(property)) m_propertyChanged[property] = true;
			OnChange();
		}

		/// <summary>
		/// Builds one image combo per list. Item i, for i from 1 to the icon count, has value i and
		/// shows the image ControlIconList maps it to. Each combo is registered with its tree and
		/// becomes the icon column's editor before the data is loaded.
		/// </summary>
		private void InitializeControls()
		{
			item = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			item.SmallImages = ControlIconList.ImageList;
			int count = ControlIconList.ProjectTypeIconCount;
			for (int i = 1; i <= count; i++)
			{
				int icon_index = ControlIconList.GetProjectTypeIconIndex(i, false);
				ImageComboBoxItem item_combo = new ImageComboBoxItem(null, i, icon_index);
				item.Items.Add(item_combo);
			}
			m_lstCategories.RepositoryItems.Add(item);
			m_colCategoryIcon.ColumnEdit = item;

			statusItem = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			statusItem.SmallImages = ControlIconList.ImageList;
			int statusCount = ControlIconList.ProjectStatusIconCount;
			for (int i = 1; i <= statusCount; i++)
			{
				int icon_index = ControlIconList.GetStatusIconIndex(i);
				ImageComboBoxItem item_combo = new ImageComboBoxItem(null, i, icon_index);
				statusItem.Items.Add(item_combo);
			}
			m_lstStatuses.RepositoryItems.Add(statusItem);
			m_colStatusIcon.ColumnEdit = statusItem;

			priorityItem = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			priorityItem.SmallImages = ControlIconList.ImageList;
			int priorityCount = ControlIconList.ProjectPriorityIconCount;
			for (int i = 1; i <= priorityCount; i++)
			{
				int icon_index = ControlIconList.GetPriorityIconIndex(i);
				ImageComboBoxItem item_combo = new ImageComboBoxItem(null, i, icon_index);
				priorityItem.Items.Add(item_combo);
			}
			m_lstPriorities.RepositoryItems.Add(priorityItem);
			m_colPriorityIcon.ColumnEdit = priorityItem;

			LoadCategories();
			LoadProperties();

			// The check box starts from the local config; SaveChanges writes it back.
			m_chkShowCompleted.Checked = ProjectConfig.InstanceOf().ShowCompleted;

			// Runs once here for the initial texts; later calls come from the language event.
			ChangeUILanguage();
		}

		/// <summary>
		/// Replaces both tables and all three property trackers, so edits that were never saved are
		/// dropped. Statuses and priorities are split by PropertyType into their own trees.
		/// </summary>
		private void LoadProperties()
		{
			m_properties = m_server.ProjectPropertyDB.LoadAll();
			m_lstStatuses.ClearNodes();
			m_statusData = new DataTable();
			m_statusData.Columns.Add("StatusName", typeof(string));
			m_statusData.Columns.Add("StatusIcon", typeof(int));

			m_lstPriorities.ClearNodes();
			m_priorityData = new DataTable();
			m_priorityData.Columns.Add("PriorityName", typeof(string));
			m_priorityData.Columns.Add("PriorityIcon", typeof(int));

			m_propertyChanged = new Dictionary<ProjectProperty, bool>();
			m_propertyAdded = new Dictionary<ProjectProperty, bool>();
			m_propertyDeleted = new Dictionary<ProjectProperty, bool>();

			// Both trees stay in unbound-load mode for the whole loop, since each property may go
			// to either of them.
			m_lstStatuses.BeginUnboundLoad();
			m_lstPriorities.BeginUnboundLoad();

			foreach (ProjectProperty property in m_properties.Values)
			{
				TreeListNode node = null;
				DataRow newRow = null;

				if (property.PropertyType == ProjectPropertyType.Status)
				{
					newRow = m_statusData.Rows.Add(new object[] { property.Name, property.IconIndex });
					node = m_lstStatuses.AppendNode(newRow, null);
					node.Tag = property;
				}
				else if (property.PropertyType == ProjectPropertyType.Priority)
				{
					newRow = m_priorityData.Rows.Add(new object[] { property.Name, property.IconIndex });
					node = m_lstPriorities.AppendNode(newRow, null);
					node.Tag = property;
				}
				// Every loaded property is recorded here with false, including one whose type
				// matches neither list and so has no node.
				m_propertyChanged.Add(property, false);
			}
			m_lstPriorities.EndUnboundLoad();
			m_lstStatuses.EndUnboundLoad();

            // Column 1 is the icon column, so a list with no sort of its own is ordered by icon
            // value.
            if (m_lstPriorities.SortedColumnCount == 0) m_lstPriorities.Columns[1].SortOrder = System.Windows.Forms.SortOrder.Ascending;
            if (m_lstStatuses.SortedColumnCount == 0) m_lstStatuses.Columns[1].SortOrder = System.Windows.Forms.SortOrder.Ascending;

		}


		/// <summary>
		/// Load categories
		/// </summary>
		private void LoadCategories()
		{
			m_lstCategories.ClearNodes();
			m_data = new DataTable();
			m_data.Columns.Add("CategoryName", typeof(string));
			m_data.Columns.Add("CategoryIcon", typeof(int));

			m_changed = new Dictionary<ProjectCategory, bool>();
			m_added = new Dictionary<ProjectCategory, bool>();
			m_deleted = new Dictionary<ProjectCategory, bool>();

			m_categories = m_server.ProjectCategoryDB.LoadAll();

			m_lstCategories.BeginUnboundLoad();

		    TreeListNode firstNode = null;
            foreach(ProjectCategory category in m_categories)
			{
				DataRow newRow = m_data.Rows.Add(new object[] { category.CategoryName, category.IconIndex });
				TreeListNode node =  m_lstCategories.AppendNode(newRow, null);				
				node.Tag = category;
                if (firstNode == null) firstNode = node;

				m_changed.Add(category, false);

			}
			m_lstCategories.EndUnboundLoad();

            if (firstNode != null)
            {
                m_lstCategories.SetFocusedNode(firstNode);
                m_cmdDeleteCategory.Enabled = true;
            }
			else
			{
				m_cmdDeleteCategory.Enabled = false;
			}

            // Sorts by the icon column, as for the property lists, unless a sort is already set.
            if (m_lstCategories.SortedColumnCount == 0) m_lstCategories.Columns[1].SortOrder = System.Windows.Forms.SortOrder.Ascending;
		}

		/// <summary>
		/// Clearing the text first makes sure the Text really changes, even when it already held a
		/// space, so anything watching the hidden box sees every edit.
		/// </summary>
		private void OnChange()
		{
			m_txtForApply.Text = "";
			m_txtForApply.Text = " ";
		}

		/// <summary>
		/// Fires from the category icon combo. It sets the entity's icon at once and flags it in
		/// whichever tracker holds it.
		/// </summary>
		private void m_cmbCategoryIcon_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_lstCategories.Selection == null || m_lstCategories.Selection.Count == 0)
				return;

			TreeListNode node = m_lstCategories.FocusedNode;
			object obj_new = ((ComboBoxEdit)(m_lstCategories.ActiveEditor)).EditValue.ToString();
			ProjectCategory category = (ProjectCategory)node.Tag;
			category.IconIndex = Convert.ToInt32(obj_new);
			if (m_added.ContainsKey(category)) m_added[category] = true;
			else if (m_changed.ContainsKey(category)) m_changed[category] = true;
			OnChange();
		}

		/// <summary>
		/// The language event may be raised off the UI thread. In that case the update is posted to
		/// the control's thread with BeginInvoke and does not wait.
		/// </summary>
		private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
			}
			else
			{
				ChangeUILanguage();
			}
		}

		/// <summary>
		/// Only the info label, the category buttons and the category column captions are
		/// translated. Tab, status, priority and advanced texts keep their designer values.
		/// </summary>
		private void ChangeUILanguage()
		{
			if (!LanguageService.Enabled)
				return;

			m_lblInfo.Text = string.Format(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.m_lblInfo"),
							EntityName.BusinessEntityProjectNameSingle, EntityName.BusinessEntityProjectName);
			m_cmdAddCategory.Text = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.m_cmdAddCategory");
			m_cmdDeleteCategory.Text = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.m_cmdDeleteCategory");

			m_colCategoryIcon.Caption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.m_colIcon.Caption");
			m_colCategoryName.Caption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.m_colName.Caption");
		}

		/// <summary>
		/// Same steps as adding a status. The new category's Id is set to Guid.Empty here, and it
		/// goes into m_added.
		/// </summary>
		private void m_cmdAddCategory_Click(object sender, System.EventArgs e)
		{
			m_lstCategories.CloseEditor();

			ProjectCategory obj = new ProjectCategory();
			obj.CategoryName = string.Empty;
			obj.IconIndex = 1;
			obj.Id = Guid.Empty;
			DataRow newRow = m_data.Rows.Add(new object[] { string.Empty, 1 });
			m_lstCategories.BeginUnboundLoad();
			TreeListNode newNode = m_lstCategories.AppendNode(newRow, null);
			m_lstCategories.EndUnboundLoad();
			newNode.Tag = obj;
			m_added.Add(obj, true);
			m_lstCategories.SetFocusedNode(newNode);
			m_lstCategories.ShowEditor();
			
			m_cmdDeleteCategory.Enabled = true;
            
			OnChange();
		}

		/// <summary>
		/// Unlike status and priority removal, no in-use check is made here, and every selected
		/// node is removed.
		/// </summary>
		private void m_cmdDeleteCategory_Click(object sender, System.EventArgs e)
		{
			if (m_lstCategories.Selection == null || m_lstCategories.Selection.Count == 0)
				return;

			string message = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.Delete");
			string caption = LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.Delete");
			DialogResult res = PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.YesNo,
																			MessageBoxIcon.Warning);
			if (res != DialogResult.Yes)
				return;

			foreach (TreeListNode node in m_lstCategories.Selection)
			{
				ProjectCategory obj = (ProjectCategory)node.Tag;
				// A loaded category is queued in m_deleted. One added since the last load is just
				// dropped from m_added, so it never reaches the server.
				if (m_changed.ContainsKey(obj)) m_deleted.Add(obj, true);
				else if (m_added.ContainsKey(obj)) m_added.Remove(obj);
				OnChange();
			}

			// Done after the loop, so Selection is not changed while it is being enumerated.
			m_lstCategories.DeleteSelectedNodes();
			if (m_lstCategories.Nodes.Count == 0)
			{
				m_cmdDeleteCategory.Enabled = false;
			}
		}

		protected override bool SaveChanges()
		{
			try
			{
				// Commits an open name edit, so the cell text read below is current.
				m_lstCategories.CloseEditor();

				// Every row is validated before any server call, so a bad name aborts with nothing
				// written.
				foreach (TreeListNode node in m_lstCategories.Nodes)
				{
					ProjectCategory obj = (ProjectCategory)node.Tag;

					// Names move from the cell into the entity only here. A new row starts as
					// string.Empty, so one that was never edited fails the next check.
					obj.CategoryName = node[m_colCategoryName].ToString();
					if (obj.CategoryName == string.Empty)
					{
						PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.InvalidName"),
							LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.InvalidName"),
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}

					// A row counts as a duplicate only when both name and icon match another row.
					if (IsDuplicate(node) == true)
					{
						PELDEBEXMessageBox.Show(
							string.Format(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.Duplicate"),
								node[m_colCategoryName].ToString()),
							LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.Duplicate"),
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}

				// Server writes go in a fixed order: updates for loaded categories, then saves for
				// new ones, then deletes.
				foreach (ProjectCategory category in m_changed.Keys)
				{
					m_server.ProjectCategoryDB.Update(category);
				}
				foreach (ProjectCategory category in m_added.Keys)
				{
					category.Id = m_server.ProjectCategoryDB.Save(category);
				}
				foreach (ProjectCategory category in m_deleted.Keys)
				{
					m_server.ProjectCategoryDB.Delete(category.Id);
				}

				// Reload categories.
				LoadCategories();

				// Categories are already written and reloaded at this point. If property
				// validation fails, those category changes stay saved and false is returned.
				bool result = SaveProperties();

				// The display option is saved whatever SaveProperties returned.
				ProjectConfig.InstanceOf().ShowCompleted = m_chkShowCompleted.Checked;
				ProjectConfig.InstanceOf().SaveConfig();

				return result;
			}
			catch (Exception e1)
			{
				// Any exception from a cell read or server call is logged and reported as false.
				// Writes completed before it are not undone here.
				m_logger.Error(e1);
				return false;
			}
		}

		/// <summary>
		/// Validates the status list and then the priority list, and stops at the first empty or
		/// duplicate name. Duplicates are checked only within one list, so a status and a priority
		/// may share a name. After validation it sends updates, saves and deletes, and reloads.
		/// </summary>
		private bool SaveProperties()
		{
			m_lstStatuses.CloseEditor();
			foreach (TreeListNode node in m_lstStatuses.Nodes)
			{
				ProjectProperty obj = (ProjectProperty)node.Tag;

				obj.Name = node[m_colStatusName].ToString();
				if (obj.Name == string.Empty)
				{
					PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.InvalidName3"),
						LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.InvalidName"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				if (IsDuplicateProperty(m_lstStatuses, m_colStatusName, node) == true)
				{
					PELDEBEXMessageBox.Show(
						string.Format(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DuplicateStatus"),
							node[m_colStatusName].ToString()),
						LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DuplicateStatus.Caption"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}

			m_lstPriorities.CloseEditor();
			foreach (TreeListNode node in m_lstPriorities.Nodes)
			{
				ProjectProperty obj = (ProjectProperty)node.Tag;

				obj.Name = node[m_colPriorityName].ToString();
				if (obj.Name == string.Empty)
				{
					PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.InvalidName2"),
						LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Caption.InvalidName"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				if (IsDuplicateProperty(m_lstPriorities, m_colPriorityName, node) == true)
				{
					PELDEBEXMessageBox.Show(
						string.Format(LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DuplicatePriority"),
							node[m_colPriorityName].ToString()),
						LanguageService.GetString("Form.Main.Preference.ctrlProjectCategory.Message.DuplicatePriority.Caption"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}

			foreach (ProjectProperty property in m_propertyChanged.Keys)
			{
				m_server.ProjectPropertyDB.Update(property);
			}
			foreach (ProjectProperty property in m_propertyAdded.Keys)
			{
				property.Id = m_server.ProjectPropertyDB.Save(property);
			}
			foreach (ProjectProperty property in m_propertyDeleted.Keys)
			{
				m_server.ProjectPropertyDB.Delete(property.Id);
			}

			// Reload
			LoadProperties();

			// Reached only after all writes and the reload, which replaces the trackers and
			// tables.
			return true;
		}

		/// <summary>
		/// Compares the given row against every other category row by the text of both cells, using
		/// exact, case-sensitive string equality. For example, "Web" with icon 2 and "Web" with
		/// icon 3 are not duplicates, while two rows of "Web" with icon 2 both are.
		/// </summary>
		private bool IsDuplicate(TreeListNode node)
		{
			string name = (node[m_colCategoryName]).ToString();
			string icon = (node[m_colCategoryIcon]).ToString();

			foreach (TreeListNode n in m_lstCategories.Nodes)
			{
				if (n != node)
				{
					string temp_name = (n[m_colCategoryName]).ToString();
					string temp_icon = (n[m_colCategoryIcon]).ToString();
					if (temp_name == name && temp_icon == icon) return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Shared by the status and priority lists. It matches on the name column alone, with
		/// exact, case-sensitive comparison, so "High" and "high" pass.
		/// </summary>
		private bool IsDuplicateProperty(TreeList lstTreeList, TreeListColumn col, TreeListNode node)
		{
			string name = (node[col]).ToString();

			foreach (TreeListNode n in lstTreeList.Nodes)
			{
				if (n != node)
				{
					string temp_name = (n[col]).ToString();
					if (temp_name == name) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Category name edits only signal a change; SaveChanges later reads the name from the
		/// cell.
		/// </summary>
		private void repositoryItemTextEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			OnChange();
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Removing the handler from the static language service stops it from keeping this control
		/// alive. A new delegate instance works for removal because delegates match by target and
		/// method.
		/// </summary>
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
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out four tabs: Types, Statuses, Priorities and Advanced. Each list tree is
		/// multi-select with a text-edited name column first and an icon column second. The apply
		/// box is created hidden.
		/// </summary>
		private void InitializeComponent()
		{
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlProjectCategory));
			this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
			this.m_tbcProjectProperties = new DevExpress.XtraTab.XtraTabControl();
			this.m_tbpCategoryList = new DevExpress.XtraTab.XtraTabPage();
			this.m_cmdDeleteCategory = new DevExpress.XtraEditors.SimpleButton();
			this.m_cmdAddCategory = new DevExpress.XtraEditors.SimpleButton();
			this.m_lstCategories = new DevExpress.XtraTreeList.TreeList();
			this.m_colCategoryName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.m_colCategoryIcon = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.m_tbpStatusList = new DevExpress.XtraTab.XtraTabPage();
			this.m_cmdRemoveStatus = new DevExpress.XtraEditors.SimpleButton();
			this.m_cmdAddStatus = new DevExpress.XtraEditors.SimpleButton();
			this.m_lstStatuses = new DevExpress.XtraTreeList.TreeList();
			this.m_colStatusName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.m_colStatusIcon = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.m_tbpPriorityList = new DevExpress.XtraTab.XtraTabPage();
			this.m_cmdRemovePriority = new DevExpress.XtraEditors.SimpleButton();
			this.m_cmdAddPriority = new DevExpress.XtraEditors.SimpleButton();
			this.m_lstPriorities = new DevExpress.XtraTreeList.TreeList();
			this.m_colPriorityName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.m_colPriorityIcon = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.m_tbpAdvanced = new DevExpress.XtraTab.XtraTabPage();
			this.m_lblAdvancedInfo1 = new DevExpress.XtraEditors.LabelControl();
			this.m_chkShowCompleted = new DevExpress.XtraEditors.CheckEdit();
			this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.m_tbcProjectProperties)).BeginInit();
			this.m_tbcProjectProperties.SuspendLayout();
			this.m_tbpCategoryList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_lstCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
			this.m_tbpStatusList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_lstStatuses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.m_tbpPriorityList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_lstPriorities)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			this.m_tbpAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_chkShowCompleted.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lblInfo
			// 
			this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_lblInfo.Location = new System.Drawing.Point(16, 16);
			this.m_lblInfo.Name = "m_lblInfo";
			this.m_lblInfo.Size = new System.Drawing.Size(552, 26);
			this.m_lblInfo.TabIndex = 20;
			this.m_lblInfo.Text = "Please define project types, statuses and priority lists. You can assign type, s" +
    "tatus and priority to a new or existing project.";
			// 
			// m_tbcProjectProperties
			// 
			this.m_tbcProjectProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_tbcProjectProperties.Location = new System.Drawing.Point(16, 63);
			this.m_tbcProjectProperties.Name = "m_tbcProjectProperties";
			this.m_tbcProjectProperties.SelectedTabPage = this.m_tbpCategoryList;
			this.m_tbcProjectProperties.Size = new System.Drawing.Size(552, 435);
			this.m_tbcProjectProperties.TabIndex = 21;
			this.m_tbcProjectProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tbpCategoryList,
            this.m_tbpStatusList,
            this.m_tbpPriorityList,
            this.m_tbpAdvanced});
			// 
			// m_tbpCategoryList
			// 
			this.m_tbpCategoryList.Controls.Add(this.m_cmdDeleteCategory);
			this.m_tbpCategoryList.Controls.Add(this.m_cmdAddCategory);
			this.m_tbpCategoryList.Controls.Add(this.m_lstCategories);
			this.m_tbpCategoryList.Name = "m_tbpCategoryList";
			this.m_tbpCategoryList.Size = new System.Drawing.Size(546, 407);
			this.m_tbpCategoryList.Text = "Types";
			// 
			// m_cmdDeleteCategory
			// 
			this.m_cmdDeleteCategory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_cmdDeleteCategory.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDeleteCategory.Image")));
			this.m_cmdDeleteCategory.Location = new System.Drawing.Point(119, 12);
			this.m_cmdDeleteCategory.Name = "m_cmdDeleteCategory";
			this.m_cmdDeleteCategory.Size = new System.Drawing.Size(101, 20);
			this.m_cmdDeleteCategory.TabIndex = 15;
			this.m_cmdDeleteCategory.Text = "Remove";
			// 
			// m_cmdAddCategory
			// 
			this.m_cmdAddCategory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_cmdAddCategory.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddCategory.Image")));
			this.m_cmdAddCategory.ImageLocation = DevExpress.XtraEditors.ImageLocation.BeforeText;
			this.m_cmdAddCategory.Location = new System.Drawing.Point(12, 12);
			this.m_cmdAddCategory.Name = "m_cmdAddCategory";
			this.m_cmdAddCategory.Size = new System.Drawing.Size(101, 20);
			this.m_cmdAddCategory.TabIndex = 13;
			this.m_cmdAddCategory.Text = "New";
			// 
			// m_lstCategories
			// 
			this.m_lstCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lstCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.m_colCategoryName,
            this.m_colCategoryIcon});
			this.m_lstCategories.Location = new System.Drawing.Point(12, 38);
			this.m_lstCategories.Name = "m_lstCategories";
			this.m_lstCategories.OptionsMenu.EnableColumnMenu = false;
			this.m_lstCategories.OptionsMenu.EnableFooterMenu = false;
			this.m_lstCategories.OptionsSelection.MultiSelect = true;
			this.m_lstCategories.OptionsView.ShowRoot = false;
			this.m_lstCategories.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit});
			this.m_lstCategories.Size = new System.Drawing.Size(502, 346);
			this.m_lstCategories.TabIndex = 12;
			// 
			// m_colCategoryName
			// 
			this.m_colCategoryName.Caption = "Category Name";
			this.m_colCategoryName.ColumnEdit = this.repositoryItemTextEdit;
			this.m_colCategoryName.FieldName = "CategoryName";
			this.m_colCategoryName.Name = "m_colCategoryName";
			this.m_colCategoryName.OptionsColumn.AllowMove = false;
			this.m_colCategoryName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.m_colCategoryName.OptionsColumn.ShowInCustomizationForm = false;
			this.m_colCategoryName.Visible = true;
			this.m_colCategoryName.VisibleIndex = 0;
			this.m_colCategoryName.Width = 316;
			// 
			// repositoryItemTextEdit
			// 
			this.repositoryItemTextEdit.AutoHeight = false;
			this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
			// 
			// m_colCategoryIcon
			// 
			this.m_colCategoryIcon.Caption = "Category Icon";
			this.m_colCategoryIcon.FieldName = "CategoryIcon";
			this.m_colCategoryIcon.Name = "m_colCategoryIcon";
			this.m_colCategoryIcon.Visible = true;
			this.m_colCategoryIcon.VisibleIndex = 1;
			this.m_colCategoryIcon.Width = 133;
			// 
			// m_tbpStatusList
			// 
			this.m_tbpStatusList.Controls.Add(this.m_cmdRemoveStatus);
			this.m_tbpStatusList.Controls.Add(this.m_cmdAddStatus);
			this.m_tbpStatusList.Controls.Add(this.m_lstStatuses);
			this.m_tbpStatusList.Name = "m_tbpStatusList";
			this.m_tbpStatusList.Size = new System.Drawing.Size(546, 407);
			this.m_tbpStatusList.Text = "Statuses";
			// 
			// m_cmdRemoveStatus
			// 
			this.m_cmdRemoveStatus.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_cmdRemoveStatus.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRemoveStatus.Image")));
			this.m_cmdRemoveStatus.Location = new System.Drawing.Point(119, 12);
			this.m_cmdRemoveStatus.Name = "m_cmdRemoveStatus";
			this.m_cmdRemoveStatus.Size = new System.Drawing.Size(101, 20);
			this.m_cmdRemoveStatus.TabIndex = 18;
			this.m_cmdRemoveStatus.Text = "Remove";
			// 
			// m_cmdAddStatus
			// 
			this.m_cmdAddStatus.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_cmdAddStatus.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddStatus.Image")));
			this.m_cmdAddStatus.ImageLocation = DevExpress.XtraEditors.ImageLocation.BeforeText;
			this.m_cmdAddStatus.Location = new System.Drawing.Point(12, 12);
			this.m_cmdAddStatus.Name = "m_cmdAddStatus";
			this.m_cmdAddStatus.Size = new System.Drawing.Size(101, 20);
			this.m_cmdAddStatus.TabIndex = 17;
			this.m_cmdAddStatus.Text = "New";
			// 
			// m_lstStatuses
			// 
			this.m_lstStatuses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lstStatuses.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.m_colStatusName,
            this.m_colStatusIcon});
			this.m_lstStatuses.Location = new System.Drawing.Point(12, 38);
			this.m_lstStatuses.Name = "m_lstStatuses";
			this.m_lstStatuses.OptionsMenu.EnableColumnMenu = false;
			this.m_lstStatuses.OptionsMenu.EnableFooterMenu = false;
			this.m_lstStatuses.OptionsSelection.MultiSelect = true;
			this.m_lstStatuses.OptionsView.ShowRoot = false;
			this.m_lstStatuses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
			this.m_lstStatuses.Size = new System.Drawing.Size(502, 346);
			this.m_lstStatuses.TabIndex = 16;
			// 
			// m_colStatusName
			// 
			this.m_colStatusName.Caption = "Name";
			this.m_colStatusName.ColumnEdit = this.repositoryItemTextEdit1;
			this.m_colStatusName.FieldName = "StatusName";
			this.m_colStatusName.Name = "m_colStatusName";
			this.m_colStatusName.OptionsColumn.AllowMove = false;
			this.m_colStatusName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.m_colStatusName.OptionsColumn.ShowInCustomizationForm = false;
			this.m_colStatusName.Visible = true;
			this.m_colStatusName.VisibleIndex = 0;
			this.m_colStatusName.Width = 316;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// m_colStatusIcon
			// 
			this.m_colStatusIcon.Caption = "Icon";
			this.m_colStatusIcon.FieldName = "StatusIcon";
			this.m_colStatusIcon.Name = "m_colStatusIcon";
			this.m_colStatusIcon.Visible = true;
			this.m_colStatusIcon.VisibleIndex = 1;
			this.m_colStatusIcon.Width = 133;
			// 
			// m_tbpPriorityList
			// 
			this.m_tbpPriorityList.Controls.Add(this.m_cmdRemovePriority);
			this.m_tbpPriorityList.Controls.Add(this.m_cmdAddPriority);
			this.m_tbpPriorityList.Controls.Add(this.m_lstPriorities);
			this.m_tbpPriorityList.Name = "m_tbpPriorityList";
			this.m_tbpPriorityList.Size = new System.Drawing.Size(546, 407);
			this.m_tbpPriorityList.Text = "Priorities";
			// 
			// m_cmdRemovePriority
			// 
			this.m_cmdRemovePriority.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_cmdRemovePriority.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRemovePriority.Image")));
			this.m_cmdRemovePriority.Location = new System.Drawing.Point(119, 12);
			this.m_cmdRemovePriority.Name = "m_cmdRemovePriority";
			this.m_cmdRemovePriority.Size = new System.Drawing.Size(101, 20);
			this.m_cmdRemovePriority.TabIndex = 21;
			this.m_cmdRemovePriority.Text = "Remove";
			// 
			// m_cmdAddPriority
			// 
			this.m_cmdAddPriority.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_cmdAddPriority.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddPriority.Image")));
			this.m_cmdAddPriority.ImageLocation = DevExpress.XtraEditors.ImageLocation.BeforeText;
			this.m_cmdAddPriority.Location = new System.Drawing.Point(12, 12);
			this.m_cmdAddPriority.Name = "m_cmdAddPriority";
			this.m_cmdAddPriority.Size = new System.Drawing.Size(101, 20);
			this.m_cmdAddPriority.TabIndex = 20;
			this.m_cmdAddPriority.Text = "New";
			// 
			// m_lstPriorities
			// 
			this.m_lstPriorities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lstPriorities.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.m_colPriorityName,
            this.m_colPriorityIcon});
			this.m_lstPriorities.Location = new System.Drawing.Point(12, 38);
			this.m_lstPriorities.Name = "m_lstPriorities";
			this.m_lstPriorities.OptionsMenu.EnableColumnMenu = false;
			this.m_lstPriorities.OptionsMenu.EnableFooterMenu = false;
			this.m_lstPriorities.OptionsSelection.MultiSelect = true;
			this.m_lstPriorities.OptionsView.ShowRoot = false;
			this.m_lstPriorities.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2});
			this.m_lstPriorities.Size = new System.Drawing.Size(502, 346);
			this.m_lstPriorities.TabIndex = 19;
			// 
			// m_colPriorityName
			// 
			this.m_colPriorityName.Caption = "Name";
			this.m_colPriorityName.ColumnEdit = this.repositoryItemTextEdit2;
			this.m_colPriorityName.FieldName = "PriorityName";
			this.m_colPriorityName.Name = "m_colPriorityName";
			this.m_colPriorityName.OptionsColumn.AllowMove = false;
			this.m_colPriorityName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.m_colPriorityName.OptionsColumn.ShowInCustomizationForm = false;
			this.m_colPriorityName.Visible = true;
			this.m_colPriorityName.VisibleIndex = 0;
			this.m_colPriorityName.Width = 316;
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AutoHeight = false;
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			// 
			// m_colPriorityIcon
			// 
			this.m_colPriorityIcon.Caption = "Icon";
			this.m_colPriorityIcon.FieldName = "PriorityIcon";
			this.m_colPriorityIcon.Name = "m_colPriorityIcon";
			this.m_colPriorityIcon.Visible = true;
			this.m_colPriorityIcon.VisibleIndex = 1;
			this.m_colPriorityIcon.Width = 133;
			// 
			// m_tbpAdvanced
			// 
			this.m_tbpAdvanced.Controls.Add(this.m_lblAdvancedInfo1);
			this.m_tbpAdvanced.Controls.Add(this.m_chkShowCompleted);
			this.m_tbpAdvanced.Name = "m_tbpAdvanced";
			this.m_tbpAdvanced.Size = new System.Drawing.Size(546, 407);
			this.m_tbpAdvanced.Text = "Advanced";
			// 
			// m_lblAdvancedInfo1
			// 
			this.m_lblAdvancedInfo1.Location = new System.Drawing.Point(14, 57);
			this.m_lblAdvancedInfo1.Name = "m_lblAdvancedInfo1";
			this.m_lblAdvancedInfo1.Size = new System.Drawing.Size(365, 13);
			this.m_lblAdvancedInfo1.TabIndex = 2;
			this.m_lblAdvancedInfo1.Text = "Please note that you need to restart InfoFlo for the changes to take effect.";
			// 
			// m_chkShowCompleted
			// 
			this.m_chkShowCompleted.Location = new System.Drawing.Point(12, 32);
			this.m_chkShowCompleted.Name = "m_chkShowCompleted";
			this.m_chkShowCompleted.Properties.Caption = "Show Projects that are 100% complete.";
			this.m_chkShowCompleted.Size = new System.Drawing.Size(515, 19);
			this.m_chkShowCompleted.TabIndex = 1;
			// 
			// m_txtForApply
			// 
			this.m_txtForApply.Location = new System.Drawing.Point(568, 504);
			this.m_txtForApply.Name = "m_txtForApply";
			this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
			this.m_txtForApply.TabIndex = 23;
			this.m_txtForApply.Visible = false;
			// 
			// CtrlProjectCategory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_txtForApply);
			this.Controls.Add(this.m_tbcProjectProperties);
			this.Controls.Add(this.m_lblInfo);
			this.Name = "CtrlProjectCategory";
			this.Size = new System.Drawing.Size(585, 527);
			((System.ComponentModel.ISupportInitialize)(this.m_tbcProjectProperties)).EndInit();
			this.m_tbcProjectProperties.ResumeLayout(false);
			this.m_tbpCategoryList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_lstCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
			this.m_tbpStatusList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_lstStatuses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.m_tbpPriorityList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_lstPriorities)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			this.m_tbpAdvanced.ResumeLayout(false);
			this.m_tbpAdvanced.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_chkShowCompleted.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
