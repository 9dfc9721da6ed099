/*
 * Shows the document category tree as a preference page. Its right-click menu adds, renames,
 * deletes, copies and pastes categories. Each edit changes the tree at once, but is only queued in
 * m_itemList as an Insert, Update or Delete, and SaveChanges replays that queue in order against
 * DocumentCategoryDB. New and pasted categories carry local ids until their Insert runs;
 * InsertItem then rewrites that id, and the parent links that point to it, in the rest of the
 * queue and in the tree. The Sync button runs a server category sync on a background task behind a
 * wait form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.DragDrop;
using static PELDEBEX.Client.Framework.ModuleInfoCollection;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.Utils.Common;
using Microsoft.Extensions.Logging;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlDocumentFolder : BasePreference
	{
		private static readonly ILogger _logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
		private readonly IClientImpl _server = ServerProvider.Server;
		private System.ComponentModel.IContainer components;
		private CtrlDocumentFolderTreeView m_ctrlDocumentFolderTree;
		private DevExpress.XtraBars.BarManager m_barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private SplashScreenManager splashScreenManager;
		private PopupMenu m_popupMenu;
		private BarButtonItem m_btnEdit;
		private BarButtonItem m_btnNewCategory;
		private BarButtonItem m_btnDelete;
		private BarButtonItem m_btnCopy;
		private BarButtonItem m_btnPaste;
		/// <summary>
		/// Pending DocumentFolderOperationUnit entries in the order the user made them. Order
		/// matters: a parent's Insert must come before anything that refers to its id.
		/// </summary>
		private ArrayList m_itemList = new ArrayList();
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private SimpleButton btnSync;
		/// <summary>
		/// The tree item picked by Copy, held as a reference. Its subtree is read from the live
		/// tree only when Paste runs.
		/// </summary>
		private DocumentCategoryItem m_copyCategory;

		public CtrlDocumentFolder()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it touches the bar items and the tree that
			// are created there.
			InitControlImage();
			InitEvent();
		}

		private void InitControlImage()
		{
			m_barManager.Images = ControlIconList.ImageList;
			m_btnEdit.ImageIndex = ControlIconList.Edit;
			m_btnDelete.ImageIndex = ControlIconList.Remove;
			m_btnNewCategory.ImageIndex = ControlIconList.FolderNew;
			m_btnCopy.ImageIndex = ControlIconList.Copy;
			m_btnPaste.ImageIndex = ControlIconList.Paste;

			UpdateLanguage();
			// Fills the tree from the category store, so the page starts from the stored state
			// with an empty queue.
			ResetTreeNodes();

			// Attaches the popup menu to the tree, so a right click anywhere in the tree opens it.
			m_barManager.SetPopupContextMenu(m_ctrlDocumentFolderTree, m_popupMenu);
		}

		private void ResetTreeNodes()
		{
			IItemTree itemTree = DocumentCategoryDB.ReadTree();
			m_ctrlDocumentFolderTree.loadItems(itemTree);
		}

		private void InitEvent()
		{
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageChanged);
            m_popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(OnBeforePopup);
			// All five menu items share one handler, which tells them apart by e.Item.
			m_btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(m_barManager_ItemClick);
			m_btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(m_barManager_ItemClick);
			m_btnNewCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(m_barManager_ItemClick);
			m_btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(m_barManager_ItemClick);
			m_btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(m_barManager_ItemClick);
			btnSync.Click += BtnSync_Click;
			// Changes made directly in the tree control are marked as modified too, not only those
			// made from the menu.
			m_ctrlDocumentFolderTree.OnModified += (sender, e) => SetModified();
		}

		public override PreferenceType PreferenceType
		{
			get
			{
				return PreferenceType.DocumentCategory;
			}
		}

        protected override void LoadControls()
        {
            
        }

		protected override bool SaveChanges()
		{
			// Replays the queue in the order it was built. InsertItem rewrites the ids of later
			// entries, so an Update or Delete on a new folder reaches the store under its server
			// id.
			for (int i = 0; i < m_itemList.Count; ++i)
			{
				DocumentFolderOperationUnit tUnit =
					(DocumentFolderOperationUnit)m_itemList[i];

				if (tUnit.Operation == ItemOperationType.Delete)
					DeleteItem(tUnit.Item);
				else if (tUnit.Operation == ItemOperationType.Update)
					UpdateItem(tUnit.Item);
				else if (tUnit.Operation == ItemOperationType.Insert)
					InsertItem(tUnit.Item);
			}
			// Cleared only after every entry has run. If one throws, the queue is left as it was.
			m_itemList.Clear();
			// Raises the ShowDocument module event so other modules can react to the changed
			// categories. The method returns true whenever the loop finishes.
			DefaultModule.RaiseSupportedEvent(
				ModuleSupportType.ShowDocument.ToString(), this, null);

			return true;
		}

		private void DeleteItem(DocumentCategoryItem category)
		{
			DocumentCategoryDB.Delete(this, category.CategoryId);
		}

		private void UpdateItem(DocumentCategoryItem category)
		{
			DocumentCategoryDB.Update(this, category);
		}

		private void InsertItem(DocumentCategoryItem ptCategory)
		{
			// The local id given when the folder was made in NewCategory or PasteCategory.
			Guid nodeId = ptCategory.CategoryId;
			// Despite its name, this is the tree node of the folder itself, and term is that
			// node's parent.
			DocumentCategoryItem parentCategory = m_ctrlDocumentFolderTree.getItem(nodeId);
			DocumentCategoryItem term = parentCategory == null ? null : m_ctrlDocumentFolderTree.getItem(parentCategory.ParentId);

			// The store returns the id it gave the folder, and later entries and tree nodes are
			// moved over to it.
			Guid newNodeId = (Guid)DocumentCategoryDB.Insert(
				this, (DocumentCategoryItem)ptCategory.Clone());

			// Example: a queue of Insert A (local a), Insert B (parent a) becomes, after A is
			// stored as s, Insert A with id s and Insert B with parent s. B's Insert then sends a
			// real parent id.
			for (int i = 0; i < m_itemList.Count; ++i)
			{
				DocumentCategoryItem tCategory = ((DocumentFolderOperationUnit)m_itemList[i]).Item;
				if (tCategory.CategoryId == nodeId)
				{
					tCategory.CategoryId = newNodeId;

					// A folder deleted before the save has no node left to move.
					if (parentCategory == null)
						continue;
					// The node is removed and added again under its parent, so the tree holds it
					// under its new id.
					m_ctrlDocumentFolderTree.removeItem(parentCategory);
					parentCategory.CategoryId = newNodeId;
					m_ctrlDocumentFolderTree.addItem(parentCategory, term);

				}

				// Children queued after their parent are linked to the new id, both in the queue
				// and in the tree, so a later paste or edit sees the right parent.
				if (tCategory.ParentId == nodeId)
				{
					tCategory.ParentId = newNodeId;
					DocumentCategoryItem childCategory = m_ctrlDocumentFolderTree.getItem(tCategory.CategoryId);
					if (childCategory != null)
						childCategory.ParentId = newNodeId;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                // LanguageService.LanguageChanged is static. Unsubscribing stops it from keeping
                // this control alive after disposal.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageChanged);
                if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
			this.m_ctrlDocumentFolderTree = new PELDEBEX.Client.Main.Preference.CtrlDocumentFolderTreeView();
			this.m_barManager = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.m_btnEdit = new DevExpress.XtraBars.BarButtonItem();
			this.m_btnNewCategory = new DevExpress.XtraBars.BarButtonItem();
			this.m_btnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.m_btnCopy = new DevExpress.XtraBars.BarButtonItem();
			this.m_btnPaste = new DevExpress.XtraBars.BarButtonItem();
			this.m_popupMenu = new DevExpress.XtraBars.PopupMenu();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.btnSync = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_popupMenu)).BeginInit();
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
			// m_ctrlDocumentFolderTree
			// 
			this.m_ctrlDocumentFolderTree.AllowDrop = true;
			this.m_ctrlDocumentFolderTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_ctrlDocumentFolderTree.AutoEdit = false;
			this.m_ctrlDocumentFolderTree.FocusNode = null;
			this.m_ctrlDocumentFolderTree.HotBackColor = System.Drawing.Color.Empty;
			this.m_ctrlDocumentFolderTree.HotForeColor = System.Drawing.Color.Empty;
			this.m_ctrlDocumentFolderTree.Location = new System.Drawing.Point(16, 86);
			this.m_ctrlDocumentFolderTree.Name = "m_ctrlDocumentFolderTree";
			this.m_ctrlDocumentFolderTree.SelectedNode = null;
			this.m_ctrlDocumentFolderTree.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.m_ctrlDocumentFolderTree.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.Multiple;
			this.m_ctrlDocumentFolderTree.Size = new System.Drawing.Size(502, 499);
			this.m_ctrlDocumentFolderTree.TabIndex = 0;
			this.m_ctrlDocumentFolderTree.Text = "ctrlDocumentFolderTree1";
			// 
			// m_barManager
			// 
			this.m_barManager.DockControls.Add(this.barDockControlTop);
			this.m_barManager.DockControls.Add(this.barDockControlBottom);
			this.m_barManager.DockControls.Add(this.barDockControlLeft);
			this.m_barManager.DockControls.Add(this.barDockControlRight);
			this.m_barManager.Form = this;
			this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_btnEdit,
            this.m_btnNewCategory,
            this.m_btnDelete,
            this.m_btnCopy,
            this.m_btnPaste});
			this.m_barManager.MaxItemId = 5;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.m_barManager;
			this.barDockControlTop.Size = new System.Drawing.Size(534, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 588);
			this.barDockControlBottom.Manager = this.m_barManager;
			this.barDockControlBottom.Size = new System.Drawing.Size(534, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.m_barManager;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 588);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(534, 0);
			this.barDockControlRight.Manager = this.m_barManager;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 588);
			// 
			// m_btnEdit
			// 
			this.m_btnEdit.Caption = "Edit";
			this.m_btnEdit.Id = 0;
			this.m_btnEdit.Name = "m_btnEdit";
			// 
			// m_btnNewCategory
			// 
			this.m_btnNewCategory.Caption = "New SubCategory";
			this.m_btnNewCategory.Id = 1;
			this.m_btnNewCategory.Name = "m_btnNewCategory";
			// 
			// m_btnDelete
			// 
			this.m_btnDelete.Caption = "Delete";
			this.m_btnDelete.Id = 2;
			this.m_btnDelete.Name = "m_btnDelete";
			// 
			// m_btnCopy
			// 
			this.m_btnCopy.Caption = "Copy";
			this.m_btnCopy.Id = 3;
			this.m_btnCopy.Name = "m_btnCopy";
			// 
			// m_btnPaste
			// 
			this.m_btnPaste.Caption = "Paste";
			this.m_btnPaste.Id = 4;
			this.m_btnPaste.Name = "m_btnPaste";
			// 
			// m_popupMenu
			// 
			this.m_popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_btnNewCategory),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_btnCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_btnPaste)});
			this.m_popupMenu.Manager = this.m_barManager;
			this.m_popupMenu.Name = "m_popupMenu";
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.Location = new System.Drawing.Point(16, 37);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(502, 26);
			this.labelControl1.TabIndex = 1;
			this.labelControl1.Text = "<size=9>Right Click to Edit Document Categories</size>";
			// 
			// btnSync
			// 
			this.btnSync.Location = new System.Drawing.Point(443, 57);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(75, 23);
			this.btnSync.TabIndex = 10;
			this.btnSync.Text = "Sync";
			// 
			// splashScreenManager
			// 
			this.splashScreenManager.ClosingDelay = 500;
			// 
			// CtrlDocumentFolder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.btnSync);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.m_ctrlDocumentFolderTree);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "CtrlDocumentFolder";
			this.Size = new System.Drawing.Size(534, 588);
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.m_lblTitle, 0);
			this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
			this.Controls.SetChildIndex(this.m_picTitle, 0);
			this.Controls.SetChildIndex(this.m_ctrlDocumentFolderTree, 0);
			this.Controls.SetChildIndex(this.labelControl1, 0);
			this.Controls.SetChildIndex(this.btnSync, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_popupMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Runs before each popup, so the menu always reflects the current selection.
		/// </summary>
		private void OnBeforePopup(object sender, EventArgs e)
		{
			Node node = PELDEBEX.Library.FormLibrary.Common.FindTreeNode(
				m_ctrlDocumentFolderTree, Control.MousePosition.X, Control.MousePosition.Y, true);

			TreeViewParam param;
			if (node != null)
				param = new TreeViewParam(node);
			else
				param = new TreeViewParam();

			UpdateMenuStatus();
		}

		private void UpdateMenuStatus()
		{
			m_barManager.BeginUpdate();
			try
			{
				// Any selection other than exactly one node hides every item, so the handlers can
				// always use SelectedCategories[0].
				if (m_ctrlDocumentFolderTree.SelectedNodes.Count != 1)
				{
					m_btnDelete.Visibility = BarItemVisibility.Never;
					m_btnEdit.Visibility = BarItemVisibility.Never;
					m_btnNewCategory.Visibility = BarItemVisibility.Never;
					m_btnCopy.Visibility = BarItemVisibility.Never;
					m_btnPaste.Visibility = BarItemVisibility.Never;
				}
                else
				{
					m_btnDelete.Visibility = BarItemVisibility.Always;
					m_btnEdit.Visibility = BarItemVisibility.Always;
					m_btnNewCategory.Visibility = BarItemVisibility.Always;
					m_btnCopy.Visibility = BarItemVisibility.Always;
					m_btnPaste.Visibility = BarItemVisibility.Always;

					// Nodes[0] is the root, which may get children and may be copied or pasted
					// into, but cannot be renamed or deleted.
					if (m_ctrlDocumentFolderTree.SelectedNode == m_ctrlDocumentFolderTree.Nodes[0])
					{
						m_btnDelete.Enabled = false;
						m_btnEdit.Enabled = false;
					}

					else
					{
						m_btnDelete.Enabled = true;
						m_btnEdit.Enabled = true;
					}
				}
			}
            finally
			{
				m_barManager.EndUpdate();
			}
		}

		private void m_barManager_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (e.Item == m_btnNewCategory)
				NewCategory();

			else if (e.Item == m_btnEdit)
				EditItem();

			else if (e.Item == m_btnDelete)
				DeleteItem();

			else if (e.Item == m_btnCopy)
				CopyCategory();

			else if (e.Item == m_btnPaste)
				PasteCategory();
		}

		private void NewCategory()
		{
			// The new folder goes under the single selected node, as UpdateMenuStatus ensures.
			DocumentCategoryItem parentCategory = m_ctrlDocumentFolderTree.SelectedCategories[0];
			DocumentCategoryItem[] categoryItems = m_ctrlDocumentFolderTree.getChildItems(parentCategory.CategoryId);
			// The names of the selected node's other children are handed to the dialog as
			// NameList.
			ArrayList nameList = new ArrayList();
			foreach (DocumentCategoryItem item in categoryItems)
			{
				if (!item.Equals(parentCategory))
					nameList.Add(item.ToString());
			}
			using (FrmAddDocumentFolder dlg = new FrmAddDocumentFolder())
			{
				dlg.Title = LanguageService.GetString(LanguageString.DocumentFolderNewCategory);
				dlg.NameList = nameList;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					DocumentCategory newDocumentCategory = new DocumentCategory();
					newDocumentCategory.CategoryName = dlg.CategoryName;
					newDocumentCategory.ParentId = parentCategory.CategoryId;
					newDocumentCategory.IconIndex = dlg.IconIndex;
					// A local id only. InsertItem replaces it with the store's id on save.
					newDocumentCategory.Id = Guid.NewGuid();
					DocumentCategoryItem term = new DocumentCategoryItem(newDocumentCategory);
					m_ctrlDocumentFolderTree.addItem(term, parentCategory);
					m_ctrlDocumentFolderTree.selectItem(term);
					// The tree already shows the folder; the queued Insert is what makes it reach
					// the store on save.
					m_itemList.Add(
						new DocumentFolderOperationUnit((DocumentCategoryItem)term.Clone(),
						ItemOperationType.Insert));
				}
			}
		}

		private async void BtnSync_Click(object sender, EventArgs e)
		{
            // The wait form is placed by hand, offset from the centre of this control on screen,
            // instead of at the default spot.
            var location = this.PointToScreen(Location);
            Point center = new Point(location.X + Width / 2, location.Y + Height / 2);
            Point position = new Point(center.X - 123, center.Y - 36);
		    splashScreenManager.SplashFormStartPosition = SplashFormStartPosition.Manual;
		    splashScreenManager.SplashFormLocation = position;
            splashScreenManager.ShowWaitForm();
          
			splashScreenManager.SetWaitFormCaption(LanguageService.GetString(LanguageString.TextSynchronizing));
			splashScreenManager.SetWaitFormDescription(LanguageService.GetString(LanguageString.TextSynchronizeCalendarItems));

			
			try
			{
                var cts = new CancellationTokenSource();	
				var token = cts.Token;
				var ctrlProgress = new FrmProgress(cts, true);
                // StartNew runs the blocking Sync on a thread-pool thread, so the UI thread stays
                // free while awaiting. The token comes from a source also handed to FrmProgress.
                await System.Threading.Tasks.Task.Factory.StartNew(() =>
                    _server.DocumentCategoryDB.Sync(ctrlProgress, token), token);
				
			}
			catch (Exception ex)
			{
                // A failed sync is logged, not shown. Control still reaches the finally block.
                _logger.LogError(ex, LanguageService.GetString(LanguageString.MessageSyncMessageFailed));
			}
            finally
            {
                // Closes the wait form whether the sync succeeded or threw.
                splashScreenManager.CloseWaitForm();
                
            }
          
		}

		private void EditItem()
		{
			DocumentCategoryItem term = m_ctrlDocumentFolderTree.SelectedCategories[0];
			// Siblings are the children of the node's parent, and the node itself is left out of
			// the name list.
			DocumentCategoryItem[] categoryItems = m_ctrlDocumentFolderTree.getChildItems(term.ParentId);
			ArrayList nameList = new ArrayList();
			foreach (DocumentCategoryItem item in categoryItems)
			{
				if (!item.Equals(term))
					nameList.Add(item.ToString());
			}
			using (FrmAddDocumentFolder dlg = new FrmAddDocumentFolder())
			{
				dlg.Title = LanguageService.GetString(LanguageString.DocumentFolderEditCategory);
				dlg.CategoryName = term.CategoryName;
				dlg.IconIndex = term.IconIndex;
				dlg.NameList = nameList;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// An OK with no change to name or icon queues nothing.
					if (term.CategoryName != dlg.CategoryName || term.IconIndex != dlg.IconIndex)
					{
						// Text and the image indices are set along with the category fields, so
						// the tree shows the new name and icon.
						term.CategoryName = term.Text = dlg.CategoryName;
						term.IconIndex = term.ImageIndex = term.SelectedImageIndex = dlg.IconIndex;
						m_ctrlDocumentFolderTree.updateItem(term);
						m_ctrlDocumentFolderTree.selectItem(term);
						m_itemList.Add(
							new DocumentFolderOperationUnit((DocumentCategoryItem)term.Clone(),
							ItemOperationType.Update));
					}
				}
			}
		}

		private void DeleteItem()
		{
			// Deleting a folder whose Insert is still queued leaves that Insert in place. On save
			// the Insert runs first, then the Delete runs with the rewritten id.
			DocumentCategoryItem term = m_ctrlDocumentFolderTree.SelectedCategories[0];
			m_ctrlDocumentFolderTree.removeItem(term);
			m_itemList.Add(
				new DocumentFolderOperationUnit(
				(DocumentCategoryItem)term.Clone(),
				ItemOperationType.Delete));
		}

		private void CopyCategory()
		{
			m_copyCategory = m_ctrlDocumentFolderTree.SelectedCategories[0];
		}

		private void PasteCategory()
		{
			if (m_copyCategory == null)
				return;

			DocumentCategoryItem parentItem = m_ctrlDocumentFolderTree.SelectedCategories[0];

			DocumentCategoryItem[] childItems = m_ctrlDocumentFolderTree.getChildItems(parentItem.CategoryId);

			// A paste is refused when the target already has a child whose text matches the copied
			// folder's.
			foreach (DocumentCategoryItem childItem in childItems)
			{
				if (childItem.Text == m_copyCategory.Text)
				{
					PELDEBEXMessageBox.Show(string.Format(
						LanguageService.GetString(LanguageString.DocumentFolderCannotCopySameCategory), m_copyCategory.Text),
						LanguageService.GetString(LanguageString.DocumentFolderCategoryExists),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}

			// Two stacks pushed in pairs: each source item is popped together with the new node it
			// must go under. Example: copy A (children B, C) onto X gives A' under X, then C' and
			// B' under A'. This queues A' first, which InsertItem needs in order to rewrite its
			// children's parent id.
			Stack<DocumentCategoryItem> stack = new Stack<DocumentCategoryItem>();
			stack.Push(m_copyCategory);

			Stack<DocumentCategoryItem> parentStack = new Stack<DocumentCategoryItem>();
			parentStack.Push(parentItem);
			HashSet<Guid> pastedIds = new HashSet<Guid>();

			// Runs until every node of the copied subtree has been copied once.
			while (stack.Count != 0)
			{
				DocumentCategoryItem itemCopy = stack.Pop();
				DocumentCategoryItem parentItemItem = parentStack.Pop();

				DocumentCategory newDocumentCategory = new DocumentCategory();
				newDocumentCategory.CategoryName = itemCopy.CategoryName;
				newDocumentCategory.ParentId = parentItemItem.CategoryId;
				newDocumentCategory.IconIndex = itemCopy.IconIndex;
				// Pasted nodes get a temporary local id, as new ones do; the real id comes from
				// the server when the queued Insert is flushed.
				newDocumentCategory.Id = Guid.NewGuid();

				DocumentCategoryItem term2 = new DocumentCategoryItem(newDocumentCategory);
				m_ctrlDocumentFolderTree.addItem(term2, parentItemItem);
				pastedIds.Add(term2.CategoryId);

				m_itemList.Add(
					new DocumentFolderOperationUnit((DocumentCategoryItem)term2.Clone(),
					ItemOperationType.Insert));

				// Children are read from the copied node's id in the live tree. Nodes this paste
				// added are skipped, so a paste into the copied subtree copies it as it was.
				foreach (DocumentCategoryItem childItemItem in m_ctrlDocumentFolderTree.getChildItems(itemCopy.CategoryId))
				{
					if (pastedIds.Contains(childItemItem.CategoryId))
						continue;
					stack.Push(childItemItem);
					parentStack.Push(term2);
				}
			}
		}

		private void LanguageChanged(object sender, string language)
		{
			// The event can arrive off the UI thread. BeginInvoke posts the caption update to the
			// UI thread without blocking the caller.
			if (InvokeRequired)
			{
				BeginInvoke(new Action(UpdateLanguage));
				return;
			}
			UpdateLanguage();
		}

		/// <summary>
		/// Also run once from InitControlImage, so the first captions come from the current
		/// language. Copy and Paste keep their designer captions.
		/// </summary>
		private void UpdateLanguage()
		{
			m_btnDelete.Caption = LanguageService.GetString(LanguageString.PhoneMenuDelete);
			m_btnEdit.Caption = LanguageService.GetString(LanguageString.DialogEdit);
			m_btnNewCategory.Caption = LanguageService.GetString(LanguageString.AddressMenuNew, LanguageService.GetString(LanguageString.TextSubCategory));
			labelControl1.Text = LanguageService.GetString(LanguageString.TextDocumentRightClick);
		}
	}
}
