/*
 * Lets the user edit the tree of document categories as a preference page. New, edit, delete, copy
 * and paste change the tree control at once, and each change except copy also queues a
 * CategoryOperationUnit in m_operationList. Nothing reaches the database until SaveChanges replays
 * that queue in order through DocumentCategoryDB, clears it and raises a folder-icon-changed
 * event. New and pasted folders carry a client-made Guid until their insert runs. syncInsertItem
 * then puts the server's id into the queued units and the tree, so later updates, deletes and
 * child inserts target the right row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using PELDEBEX.Client.Framework.DragDrop;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Default;
using PELDEBEX.ServerCluster.Document;
namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Summary description for ctrlDocumentCategory.
	/// </summary>
	public class ctrlDocumentCategory : PELDEBEX.Client.Main.Preference.BasePreference
	{
		/// <summary>
		/// Method stack operation items list. 
		/// </summary>
		private ArrayList m_operationList = new ArrayList();

        /// <summary>
        /// Tree item picked by Copy, held by reference and not cloned, so a paste reads its name
        /// and children as they are at paste time. It stays null until the first copy and is kept
        /// across pastes, so one copy can be pasted several times.
        /// </summary>
        private PELDEBEX.Client.Framework.Business.DocumentCategoryItem m_copyItem = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ctrlDocumentCategory()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Initialize controls.
			initControls();
			// Initialize events.
			initEvents();
		}
		/// <summary>
		/// Initializes all controls.
		/// </summary>
		private void initControls()
		{
			//
			// Assign bar manager's images
			//
			m_barManager.Images = PELDEBEX.Client.Icon.ControlIconList.ImageList;
			m_mnuEdit.ImageIndex = PELDEBEX.Client.Icon.ControlIconList.Edit;
			m_mnuDelete.ImageIndex = PELDEBEX.Client.Icon.ControlIconList.Remove;
			m_mnuNew.ImageIndex = PELDEBEX.Client.Icon.ControlIconList.FolderNew;
			m_mnuCopy.ImageIndex = PELDEBEX.Client.Icon.ControlIconList.Copy;
			m_mnuPaste.ImageIndex = PELDEBEX.Client.Icon.ControlIconList.Paste;

			// Replaces the designer's English captions only when the language service is enabled.
			changeUILanguage();
			// Load items 
			loadItems();
			//
			// Bind bar manager with popup menu and DotNetMagic tree control.
			//
			m_barManager.SetPopupContextMenu(m_ctrlTreeView, m_ppuMain);
		}
		/// <summary>
		/// Load items to tree controls. 
		/// </summary>
		private void loadItems()
		{
			//
			// Read document category from database and load them to tree control.
			//                   
			PELDEBEX.Client.Framework.Business.IItemTree itemTree = PELDEBEX.Client.Access.Cache.Shared.DocumentCategoryDB.ReadTree();
			m_ctrlTreeView.loadItems( itemTree );
		}
		/// <summary>
		/// Initializes all events.
		/// </summary>
		private void initEvents()
		{
			//
			// Binds controls with relevant  events
			//
			LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
			m_ppuMain.BeforePopup += new System.ComponentModel.CancelEventHandler(m_ppuMain_BeforePopup);
			// Change notifications from the tree control itself mark the preference page as
			// modified.
			m_ctrlTreeView.OnModified += (sender, e) => SetModified();
			// All five menu items share one handler, which tells them apart by e.Item.
			m_mnuEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(itemButtons_ItemClick);
			m_mnuDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(itemButtons_ItemClick);
			m_mnuNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(itemButtons_ItemClick);
			m_mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(itemButtons_ItemClick);
			m_mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(itemButtons_ItemClick);
		}

		/// <summary>
		/// Gets preference type.
		/// </summary>
		public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
		{
			get
			{
				// Documnet Category
				return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.DocumentCategory;
			}
		}

		/// <summary>
		/// Left empty; the tree is filled once, from the constructor through initControls and
		/// loadItems.
		/// </summary>
		protected override void LoadControls()
		{

		}
		/// <summary>
		/// Save changes to database through web service.
		/// </summary>
		/// <returns></returns>
		protected override bool SaveChanges()
		{
            // Units are replayed in the order they were queued, and that order matters: an Insert
            // rewrites ids in the units after it. For example, with [Insert A (temp T), Update A
            // (T)], the update is sent with the server's id.
            for (int i = 0; i < m_operationList.Count; i++)
            {
                CategoryOperationUnit operationUnit = m_operationList[i] as CategoryOperationUnit;
                if (operationUnit.Operation == ItemOperationType.Delete)
                {
                    syncDeleteItem(operationUnit.Item);
                }
                else if (operationUnit.Operation == ItemOperationType.Update)
                {
                    syncUpdateItem(operationUnit.Item);
                }
                else if (operationUnit.Operation == ItemOperationType.Insert)
                {
                    syncInsertItem(operationUnit.Item);
                }
            }
            // Cleared only after every unit has been sent, so a later save does not resend them;
            // an exception from a DB call leaves the queue intact.
            m_operationList.Clear();
            // Raised once per save, even when the queue was empty.
            PELDEBEX.Client.Framework.ModuleInfoCollection.DefaultModule.RaiseSupportedEvent("Default.EventKeys.FolderIconChanged", this, null);
			return true;
		}

		/// <summary>
		/// Save delete operation to database through web service.
		/// </summary>
		/// <param name="item"></param>
		private void syncDeleteItem(PELDEBEX.Client.Framework.Business.DocumentCategoryItem item)
		{

            // If this folder was inserted in the same save, its id has already been switched from
            // the temporary Guid to the server's.
            PELDEBEX.Client.Access.Cache.Shared.DocumentCategoryDB.Delete(this, item.CategoryId);
		}
		/// <summary>
		/// Save update operation to database through web service.
		/// </summary>
		/// <param name="item"></param>
		private void syncUpdateItem(PELDEBEX.Client.Framework.Business.DocumentCategoryItem item)
		{
            PELDEBEX.Client.Access.Cache.Shared.DocumentCategoryDB.Update(this, item);
		}

		/// <summary>
		/// Save insert operation to database through web service.
		/// </summary>
		/// <param name="item"></param>
		private void syncInsertItem(PELDEBEX.Client.Framework.Business.DocumentCategoryItem item)
		{

			// oldId is the temporary Guid given in addItem or pasteItem.
			Guid oldId = item.CategoryId;
		    // The node is looked up by the temporary id before the insert; it is null when the
		    // folder was removed from the tree after being added.
		    DocumentCategoryItem cItem = this.m_ctrlTreeView.getItem(oldId);

            // The parent is captured now so the node can be re-added under the same parent once
            // its id changes.
            DocumentCategoryItem parentItem = cItem == null ? null : m_ctrlTreeView.getItem(cItem.ParentId);
            // The returned newId is the id assigned by the database side and replaces oldId
            // everywhere below.
            Guid newId = PELDEBEX.Client.Access.Cache.Shared.DocumentCategoryDB.Insert(this, item.Clone() as DocumentCategoryItem);
			
		    // Scans the whole queue, including units already sent and the current one, so the
		    // current unit's item gets newId too.
		    for (int i = 0; i < m_operationList.Count; i++)
			{
				CategoryOperationUnit operationUnit = m_operationList[i] as CategoryOperationUnit;
                DocumentCategoryItem item2 = operationUnit.Item;
                // Example: a folder added then deleted before saving gives [Insert (T), Delete
                // (T)]. Here cItem is null, so the Delete unit is just rewritten to newId S, and
                // Delete(S) then removes the row just inserted.
                if (item2.CategoryId == oldId)
                {
                    item2.CategoryId = newId;
                    // A folder deleted before the save has no node left to move.
                    if (cItem == null)
                        continue;
                    // The node is re-keyed by removing it, changing its id and adding it back
                    // under the captured parent; this happens once for each queued unit that
                    // refers to oldId.
                    m_ctrlTreeView.removeItem(cItem);
                    cItem.CategoryId = newId;
                    m_ctrlTreeView.addItem(cItem, parentItem);
				}
                // Children queued after their parent get newId as ParentId before their own turn.
                // For example, with [Insert A (T), Insert B (parent T)], B is sent with parent S.
                if (item2.ParentId == oldId)    // Is Current item's parent
				{
                    item2.ParentId = newId;
                    // The child's tree node is found by its own id, which may still be temporary,
                    // and its ParentId is updated to match the queue.
                    DocumentCategoryItem childItem = m_ctrlTreeView.getItem(item2.CategoryId);
                    if (childItem != null)
                        childItem.ParentId = newId;
				}
			}
		}
		#region Dispose and InitializeComponent
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A new delegate built from the same target and method compares equal, so this
				// removes the subscription made in initEvents. Without it, the language service
				// would keep calling into a disposed control.
				LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_ctrlTreeView = new ctrlTreeView();
			this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.m_mnuEdit = new DevExpress.XtraBars.BarButtonItem();
			this.m_mnuNew = new DevExpress.XtraBars.BarButtonItem();
			this.m_mnuDelete = new DevExpress.XtraBars.BarButtonItem();
			this.m_ppuMain = new DevExpress.XtraBars.PopupMenu(this.components);
			this.m_grpTreeView = new DevExpress.XtraEditors.GroupControl();
			this.m_mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.m_mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ppuMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grpTreeView)).BeginInit();
			this.m_grpTreeView.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ctrlTreeView
			// 
			this.m_ctrlTreeView.AllowDrop = true;
			this.m_ctrlTreeView.AutoEdit = false;
			this.m_ctrlTreeView.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.Single;
			this.m_ctrlTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlTreeView.FocusNode = null;
			this.m_ctrlTreeView.HotBackColor = System.Drawing.Color.Empty;
			this.m_ctrlTreeView.HotForeColor = System.Drawing.Color.Empty;
			this.m_ctrlTreeView.Location = new System.Drawing.Point(0, 0);
			this.m_ctrlTreeView.Name = "m_ctrlTreeView";
			this.m_ctrlTreeView.SelectedNode = null;
			this.m_ctrlTreeView.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.m_ctrlTreeView.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.Multiple;
			this.m_ctrlTreeView.Size = new System.Drawing.Size(490, 490);
			this.m_ctrlTreeView.TabIndex = 0;
			this.m_ctrlTreeView.Text = "ctrlTreeView1";
			// 
			// m_barManager
			// 
			this.m_barManager.DockControls.Add(this.barDockControlTop);
			this.m_barManager.DockControls.Add(this.barDockControlBottom);
			this.m_barManager.DockControls.Add(this.barDockControlLeft);
			this.m_barManager.DockControls.Add(this.barDockControlRight);
			this.m_barManager.Form = this;
			this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																				   this.m_mnuEdit,
																				   this.m_mnuNew,
																				   this.m_mnuDelete,
																				   this.m_mnuCopy,
																				   this.m_mnuPaste});
			this.m_barManager.MaxItemId = 5;
			// 
			// m_mnuEdit
			// 
			this.m_mnuEdit.Caption = "&Edit";
			this.m_mnuEdit.Id = 0;
			this.m_mnuEdit.Name = "m_mnuEdit";
			// 
			// m_mnuNew
			// 
			this.m_mnuNew.Caption = "&New Folder";
			this.m_mnuNew.Id = 1;
			this.m_mnuNew.Name = "m_mnuNew";
			// 
			// m_mnuDelete
			// 
			this.m_mnuDelete.Caption = "&Delete";
			this.m_mnuDelete.Id = 2;
			this.m_mnuDelete.Name = "m_mnuDelete";
			// 
			// m_ppuMain
			// 
			this.m_ppuMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																								   new DevExpress.XtraBars.LinkPersistInfo(this.m_mnuEdit),
																								   new DevExpress.XtraBars.LinkPersistInfo(this.m_mnuDelete),
																								   new DevExpress.XtraBars.LinkPersistInfo(this.m_mnuNew),
																								   new DevExpress.XtraBars.LinkPersistInfo(this.m_mnuCopy, true),
																								   new DevExpress.XtraBars.LinkPersistInfo(this.m_mnuPaste)});
			this.m_ppuMain.Manager = this.m_barManager;
			this.m_ppuMain.Name = "m_ppuMain";
			// 
			// m_grpTreeView
			// 
			this.m_grpTreeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_grpTreeView.Controls.Add(this.m_ctrlTreeView);
			this.m_grpTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_grpTreeView.Location = new System.Drawing.Point(0, 0);
			this.m_grpTreeView.Name = "m_grpTreeView";
			this.m_grpTreeView.Size = new System.Drawing.Size(490, 490);
			this.m_grpTreeView.TabIndex = 5;
			// 
			// m_mnuCopy
			// 
			this.m_mnuCopy.Caption = "&Copy";
			this.m_mnuCopy.Id = 3;
			this.m_mnuCopy.Name = "m_mnuCopy";
			// 
			// m_mnuPaste
			// 
			this.m_mnuPaste.Caption = "&Paste";
			this.m_mnuPaste.Id = 4;
			this.m_mnuPaste.Name = "m_mnuPaste";
			// 
			// ctrlDocumentCategory
			// 
			this.Controls.Add(this.m_grpTreeView);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ctrlDocumentCategory";
			((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ppuMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grpTreeView)).EndInit();
			this.m_grpTreeView.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Popup Menu Events
		/// <summary>
		/// Show popup menu event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ppuMain_BeforePopup( object sender, EventArgs e )
		{
			Node node = PELDEBEX.Library.FormLibrary.Common.FindTreeNode(m_ctrlTreeView, System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y, true);
            TreeViewParam param;
            if (node == null)
            {
                param = new TreeViewParam();
            }
            else
            {
                param = new TreeViewParam(node);
            }
            
			// Menu state is recomputed each time the menu opens, from the current selection.
			setButtons();
		}

		#endregion
		#region Item Button Event
		/// <summary>
		/// Sets properties of buttons on popup menu.
		/// </summary>
		private void setButtons()
		{
			m_barManager.BeginUpdate();
			try
			{
				// Every action reads SelectedCategories[0], so the items are shown only when
				// exactly one node is selected; with none or several, the menu shows nothing.
				if ( m_ctrlTreeView.SelectedNodes.Count != 1 )
				{
					//
					// Hide all buttons.
					//
					m_mnuDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
					m_mnuEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
					m_mnuNew.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
					m_mnuCopy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
					m_mnuPaste.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				}
				else
				{
					//
					// Show all buttons.
					//
					m_mnuDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
					m_mnuEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
					m_mnuNew.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
					m_mnuCopy.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
					m_mnuPaste.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

					// Nodes[0] is the root: it cannot be deleted or renamed, but New, Copy and
					// Paste stay enabled on it.
					if ( m_ctrlTreeView.SelectedNode == m_ctrlTreeView.Nodes[0] )
					{
						//
						// Disable delete and edit when selecte top node.
						//
						m_mnuDelete.Enabled = false;
						m_mnuEdit.Enabled = false;
					}
					else
					{
						m_mnuDelete.Enabled = true;
						m_mnuEdit.Enabled = true;
					}
				}
			}
			finally
			{
				m_barManager.EndUpdate();
			}
		}
		/// <summary>
		/// Handles button click event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void itemButtons_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if ( e.Item == m_mnuNew )
			{
				addItem();
			}
			else if (e.Item == m_mnuEdit )
			{
				editItem();
			}
			else if (e.Item == m_mnuDelete )
			{
				removeItem();
			}
            else if (e.Item == m_mnuCopy)
            {
                copyItem();
            }
            else if (e.Item == m_mnuPaste)
            {
                pasteItem();
            }
		}
		/// <summary>
		/// Adds a new category to selected parent category. 
		/// </summary>
		private void addItem()
		{
            // setButtons guarantees exactly one selection here, so index 0 is the chosen parent.
            DocumentCategoryItem[] parentItems = m_ctrlTreeView.SelectedCategories;
            DocumentCategoryItem parentItem = parentItems[0];

            // Names of the new folder's future siblings go to the dialog as NameList; the Equals
            // check drops the parent itself if getChildItems returns it.
            DocumentCategoryItem[] items = m_ctrlTreeView.getChildItems(parentItem.CategoryId);
            ArrayList list = new ArrayList();
            foreach (DocumentCategoryItem item in items)
            {
                if (!item.Equals(parentItem))
                {
                    list.Add(item.ToString());
                }
            }
            using (frmCategory frm = new frmCategory())
            {
                frm.Title = LanguageService.GetString("Form.Main.Preference.frmDocumentCategory.Title.New");
                frm.NameList = list;
                if ( frm.ShowDialog(this) == DialogResult.OK )
                {
                    DocumentCategory category = new DocumentCategory();
                    category.CategoryName = frm.CategoryName;
                    category.ParentId = parentItem.CategoryId;
                    category.IconIndex = frm.IconIndex;
                    // Temporary client-side id, replaced with the server's id by syncInsertItem
                    // during the save.
                    category.Id = Guid.NewGuid();
                    DocumentCategoryItem item = new DocumentCategoryItem(category);
                    // The node is added to the tree first. The queued unit holds item.Clone(), so
                    // syncInsertItem later updates both the queue item and the tree node.
                    m_ctrlTreeView.addItem(item, parentItem);
                    m_ctrlTreeView.selectItem(item);
                    //
                    // Maintain operation unit.
                    //                            
                    m_operationList.Add(new CategoryOperationUnit(item.Clone() as DocumentCategoryItem, ItemOperationType.Insert));
                }
            }		
		}
		/// <summary>
		/// Eidts the selected category.
		/// </summary>
		private void editItem()
		{
            DocumentCategoryItem[] selectItems = m_ctrlTreeView.SelectedCategories;
            DocumentCategoryItem selectedItem = selectItems[0];
            //
			// Get child items of selected item's parent item.
			//
            DocumentCategoryItem[] items = m_ctrlTreeView.getChildItems(selectedItem.ParentId);
			
            ArrayList list = new ArrayList();
            foreach (DocumentCategoryItem item in items)
            {
                if (!item.Equals(selectedItem))
                {
                    list.Add(item.ToString());
                }
            }
            using (frmCategory frm = new frmCategory())
            {
                frm.Title = LanguageService.GetString("Form.Main.Preference.frmDocumentCategory.Title.Edit");
                frm.CategoryName = selectedItem.CategoryName;
                frm.IconIndex = selectedItem.IconIndex;
                frm.NameList = list;
                // A unit is queued only when OK was pressed and the name or icon actually changed,
                // so an unchanged OK adds nothing.
                if ( frm.ShowDialog(this) == DialogResult.OK && 
                    (selectedItem.CategoryName != frm.CategoryName || selectedItem.IconIndex != frm.IconIndex ))
                {
                    // Text and the image indexes are set along with the category fields so the
                    // node shows the new values at once.
                    selectedItem.CategoryName = selectedItem.Text = frm.CategoryName;
                    selectedItem.SelectedImageIndex = selectedItem.ImageIndex = selectedItem.IconIndex = frm.IconIndex;
                    m_ctrlTreeView.updateItem(selectedItem);
                    m_ctrlTreeView.selectItem(selectedItem);
                    // Maintain operation unit.
                    m_operationList.Add(new CategoryOperationUnit(selectedItem.Clone() as DocumentCategoryItem, ItemOperationType.Update));
                }
            }
		}
		/// <summary>
		/// Deletes the selected item.
		/// </summary>
		private void removeItem()
		{
            DocumentCategoryItem[] items = m_ctrlTreeView.SelectedCategories;
            DocumentCategoryItem item = items[0];

			// The folder leaves the tree now; its deletion reaches the database only on save.
			m_ctrlTreeView.removeItem(item);
			// Maintain operation unit.
			m_operationList.Add(new CategoryOperationUnit(item.Clone() as DocumentCategoryItem, ItemOperationType.Delete));
		}

        private void copyItem()
        {
            m_copyItem = m_ctrlTreeView.SelectedCategories[0];
        }

        private void pasteItem()
        {
            // Paste before any copy does nothing.
            if (m_copyItem == null)
            {
                return;
            }
            DocumentCategoryItem selectedItem = m_ctrlTreeView.SelectedCategories[0];

            // Only direct children of the target are compared, by Text; on a clash the whole paste
            // is abandoned with a warning.
            DocumentCategoryItem[] items = m_ctrlTreeView.getChildItems(selectedItem.CategoryId);
            foreach (DocumentCategoryItem item in items)
            {
                if (item.Text == m_copyItem.Text)
                {
                    PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString("Message.Category.2"), m_copyItem.Text), LanguageService.GetString("Common.Message.1"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The two stacks move in step: stack holds source folders and stack2 holds the new
            // folder each copy goes under. Example: pasting A (children B, C) into X pops A and
            // creates A' under X, pushes B and C paired with A', then creates C' and B' under A'.
            Stack<DocumentCategoryItem> stack = new Stack<DocumentCategoryItem>();
            stack.Push(m_copyItem);
            Stack<DocumentCategoryItem> stack2 = new Stack<DocumentCategoryItem>();
            stack2.Push(selectedItem);
            HashSet<Guid> pastedIds = new HashSet<Guid>();
            while (stack.Count != 0)
            {
                DocumentCategoryItem item = stack.Pop();
                DocumentCategoryItem item1 = stack2.Pop();

                DocumentCategory category = new DocumentCategory();
                category.CategoryName = item.CategoryName;
                category.ParentId = item1.CategoryId;
                category.IconIndex = item.IconIndex;
                // Pasted folders get a temporary client-side id, as new ones do, so the tree and
                // the queue tell them apart until syncInsertItem replaces it with the server's.
                category.Id = Guid.NewGuid();
                DocumentCategoryItem item2 = new DocumentCategoryItem(category);

                this.m_ctrlTreeView.addItem(item2, item1);
                // Records every folder made by this paste so the walk below never copies its own
                // output.
                pastedIds.Add(item2.CategoryId);
                //
                // Maintain operation unit.
                //                            
                m_operationList.Add(new CategoryOperationUnit(item2.Clone() as DocumentCategoryItem, ItemOperationType.Insert));

                // Children are read from the source subtree, not from the new copy. This makes the
                // walk cover the whole copied subtree, and each child is queued after its new
                // parent. Folders this paste added are skipped, so a paste into the copied
                // subtree copies it as it was.
                DocumentCategoryItem[] items2 = m_ctrlTreeView.getChildItems(item.CategoryId);
                // Pasting A into A itself makes A' a child of A; without the skip, A' would be
                // found among A's children and copied again.
                foreach (DocumentCategoryItem index in items2)
                {
                    if (pastedIds.Contains(index.CategoryId))
                        continue;
                    stack.Push(index);
                    stack2.Push(item2);
                }
            }
        }

		#endregion
		#region UI Language Helper
        private delegate void changeUILanguageDlg();
        /// <summary>
        /// Handles LanguageService.OnLanguageChanged event. Updates UI language.
        /// </summary>
        /// <param name="sender"></param>
        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The language event may arrive on another thread, so the caption update is marshalled
            // to the control's UI thread with BeginInvoke.
            if (this.InvokeRequired)
            {
                BeginInvoke(new changeUILanguageDlg(changeUILanguage));
            }
            else
            {
                changeUILanguage();
            }
        }

		/// <summary>
		/// Changes UI language.
		/// </summary>
		private void changeUILanguage()
		{
			// With the service disabled, the captions keep their current values.
			if (!LanguageService.Enabled)
				return;
			m_mnuDelete.Caption = LanguageService.GetString("Common.Menu.Delete");
			m_mnuEdit.Caption = LanguageService.GetString("Common.Menu.Edit");
			m_mnuNew.Caption = LanguageService.GetString("Form.Document.Depot.ctrlDocumentDepot.Menu.NewFolder");
		}
		#endregion
		#region Members

		private System.ComponentModel.IContainer components;
		private ctrlTreeView m_ctrlTreeView;

		private DevExpress.XtraBars.BarManager m_barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu m_ppuMain;
		private DevExpress.XtraBars.BarButtonItem m_mnuEdit;
		private DevExpress.XtraBars.BarButtonItem m_mnuNew;
		private DevExpress.XtraBars.BarButtonItem m_mnuDelete;
		private DevExpress.XtraEditors.GroupControl m_grpTreeView;
        private DevExpress.XtraBars.BarButtonItem m_mnuCopy;
        private DevExpress.XtraBars.BarButtonItem m_mnuPaste;
		#endregion
	}
	

}
