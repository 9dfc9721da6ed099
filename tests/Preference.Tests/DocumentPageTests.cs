/*
 * Drives the document preference pages through their own controls: each test opens a page, clicks
 * its buttons, types into list editors or fills its dialogs, then calls Apply. A refused Apply is
 * checked by the message recorded through the DocumentTest message-box hook. An accepted one is
 * checked by reading the server services back, sometimes through a freshly opened page. Folder
 * dialogs are answered through WithDialog, which fills them from their own message loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Client.Main.Preference.Document;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace Preference.Tests
{
	/// <summary>The document pages.</summary>
	public class DocumentPageTests : DocumentTest
	{
		[Fact]
		public void WordFieldsAreAddedAndBlankOrDuplicateNamesRefused()
		{
			CtrlDocumentMSField page = Open(new CtrlDocumentMSField());
			var list = Field<TreeList>(page, "m_lstTypes");
			// The blank name " " goes into the new row, and Apply must refuse it with
			// Document_CodeEmpty.
			AddRow(page, "btnAdd", list, " ");
			Assert.False(page.Apply());
			Assert.Equal("Document_CodeEmpty", m_messages.Last());
			// Retype edits the focused row, here the blank one, so the rows become "Client" and
			// then "client". These differ only in case, which the page still counts as a
			// duplicate.
			Retype(list, "Client");
			AddRow(page, "btnAdd", list, "client");
			Assert.False(page.Apply());
			Assert.Equal("Document_Duplicated", m_messages.Last());
			Retype(list, "Amount");
			Assert.True(page.IfModified);
			Assert.True(page.Apply());

			// The service's order isn't part of the check, so names are sorted before comparing.
			Assert.Equal(new[] { "Amount", "Client" }, ServerProvider.Server.MSWordFieldDB.LoadAll().Select(f => f.FieldName).OrderBy(n => n));
			CtrlDocumentMSField reloaded = Open(new CtrlDocumentMSField());
			var reloadedList = Field<TreeList>(reloaded, "m_lstTypes");
			// The reloaded page focuses "Amount", so Remove deletes it and only "Client" stays
			// stored.
			Assert.Equal("Amount", reloadedList.FocusedNode[0]);
			Field<SimpleButton>(reloaded, "btnRemove").PerformClick();
			Assert.True(reloaded.Apply());
			Assert.Equal("Client", ServerProvider.Server.MSWordFieldDB.LoadAll().Single().FieldName);
		}

		[Fact]
		public void DocumentTypesAreAddedAndDuplicatesRefused()
		{
			CtrlDocumentType page = Open(new CtrlDocumentType());
			var list = Field<TreeList>(page, "m_lstTypes");
			AddRow(page, "btnAdd", list, "Contract");
			AddRow(page, "btnAdd", list, "CONTRACT");
			Assert.False(page.Apply());
			Assert.Equal("MsgCatDocumentErrCatNameDuplicate", m_messages.Last());
			// A refused Apply stores none of the rows, not even the valid "Contract".
			Assert.Empty(ServerProvider.Server.DocumentTypeDB.ReadAll());
			Retype(list, "Invoice");
			Assert.True(page.Apply());

			Assert.Equal(new[] { "Contract", "Invoice" }, ServerProvider.Server.DocumentTypeDB.ReadAll().Select(t => t.Name).OrderBy(n => n));
		}
	

		[Fact]
		public void FoldersAreAddedUnderAnotherRenamedAndBadNamesRefused()
		{
			CtrlDocumentFolder page = Open(new CtrlDocumentFolder());
			var newFolder = Field<BarButtonItem>(page, "m_btnNewCategory");
			WithDialog<FrmAddDocumentFolder>(newFolder.PerformClick, dialog =>
			{
				Field<ImageComboBoxEdit>(dialog, "imageListCombox").SelectedIndex = 0;
				// Each refused answer adds a message and leaves the dialog open, so the next
				// Answer fills the same dialog until "Contracts" is accepted.
				Answer(dialog, " ");
				Answer(dialog, "a/b");
				Assert.True(dialog.Visible);
				Answer(dialog, "Contracts");
			});
			// Exactly these two messages, so accepting "Contracts" raised none.
			Assert.Equal(new[] { "NEED_INPUT_NAME", "CONTAINS_INVALID_CHARACTER" }, m_messages);
			WithDialog<FrmAddDocumentFolder>(newFolder.PerformClick, dialog =>
			{
				Field<ImageComboBoxEdit>(dialog, "imageListCombox").SelectedIndex = 1;
				Answer(dialog, "Letters");
			});
			// The reload expects the renamed folder "Mail" under "Contracts", so "Letters" was
			// added under the selected folder and Edit renamed it.
			WithDialog<FrmAddDocumentFolder>(Field<BarButtonItem>(page, "m_btnEdit").PerformClick, dialog => Answer(dialog, "Mail"));
			Assert.True(page.Apply());

			CtrlDocumentFolder reloaded = Open(new CtrlDocumentFolder());
			Node root = (Node)Field<TreeControl>(reloaded, "m_ctrlDocumentFolderTree").Nodes[0];
			Assert.Equal("Contracts", root.Nodes[0].Text);
			Assert.Equal("Mail", root.Nodes[0].Nodes[0].Text);
			Assert.Equal(2, root.Nodes[0].Nodes[0].ImageIndex);
		}
	

		[Fact]
		public void FoldersAddedAndDeletedBeforeApplyAreSavedAsTheTreeShows()
		{
			CtrlDocumentFolder page = Open(new CtrlDocumentFolder());
			var tree = Field<TreeControl>(page, "m_ctrlDocumentFolderTree");
			void NewFolder(string name) => WithDialog<FrmAddDocumentFolder>(Field<BarButtonItem>(page, "m_btnNewCategory").PerformClick, dialog =>
			{
				Field<ImageComboBoxEdit>(dialog, "imageListCombox").SelectedIndex = 0;
				Answer(dialog, name);
			});
			NewFolder("Contracts");
			NewFolder("Letters");
			// Selects the first folder under the root for the rename. "Drafts" is then added and
			// deleted before Apply, so it must not reach the store.
			tree.SelectedNode = (Node)tree.Nodes[0].Nodes[0];
			WithDialog<FrmAddDocumentFolder>(Field<BarButtonItem>(page, "m_btnEdit").PerformClick, dialog => Answer(dialog, "Mail"));
			NewFolder("Drafts");
			Field<BarButtonItem>(page, "m_btnDelete").PerformClick();
			Assert.True(page.Apply());

			DocumentCategory[] stored = ServerProvider.Server.DocumentCategoryDB.ReadAll().ToArray();
			// Skip(1) leaves out the first stored record, the root. The rest must be "Letters" and
			// "Mail" (the renamed "Contracts"), with "Letters" still under it.
			Assert.Equal(new[] { "Letters", "Mail" }, stored.Skip(1).Select(f => f.CategoryName).OrderBy(n => n));
			Assert.Equal("Mail", stored.Single(f => f.Id == stored.Single(c => c.CategoryName == "Letters").ParentId).CategoryName);
		}

		[Fact]
		public void APastedFolderIsSavedWithItsSubFolder()
		{
			DocumentCategoryService folders = ServerProvider.Server.DocumentCategoryDB;
			Guid root = folders.ReadAll().Single().Id;
			// Insert returns the new folder's id, used here as the parent of "Sent".
			Guid letters = folders.Insert(new DocumentCategory { ParentId = root, CategoryName = "Letters", IconIndex = 1 });
			folders.Insert(new DocumentCategory { ParentId = letters, CategoryName = "Sent", IconIndex = 2 });
			folders.Insert(new DocumentCategory { ParentId = root, CategoryName = "Archive", IconIndex = 1 });
			CtrlDocumentFolder page = Open(new CtrlDocumentFolder());
			var tree = Field<TreeControl>(page, "m_ctrlDocumentFolderTree");
			tree.SelectedNode = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "Letters");
			Field<BarButtonItem>(page, "m_btnCopy").PerformClick();
			tree.SelectedNode = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "Archive");
			// Pasting onto "Archive" adds a copy of "Letters" with its sub-folder. The copy is
			// told from the original by its parent not being the root.
			Field<BarButtonItem>(page, "m_btnPaste").PerformClick();
			Assert.True(page.Apply());

			DocumentCategory copy = folders.ReadAll().Single(f => f.CategoryName == "Letters" && f.ParentId != root);
			Assert.Equal("Archive", folders.ReadAll().Single(f => f.Id == copy.ParentId).CategoryName);
			// The copied sub-folder keeps the icon index 2 it was stored with.
			Assert.Equal(2, folders.ReadAll().Single(f => f.ParentId == copy.Id && f.CategoryName == "Sent").IconIndex);

			// Pasted into itself, a folder gets one copy of what it held.
			tree.SelectedNode = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "Letters");
			Field<BarButtonItem>(page, "m_btnCopy").PerformClick();
			Field<BarButtonItem>(page, "m_btnPaste").PerformClick();
			Assert.True(page.Apply());
			// Single fails if the paste left more than one "Letters" under the original.
			DocumentCategory inner = folders.ReadAll().Single(f => f.ParentId == letters && f.CategoryName == "Letters");
			Assert.Equal(new[] { "Sent" }, folders.ReadAll().Where(f => f.ParentId == inner.Id).Select(f => f.CategoryName));
		}

		/// <summary>Clicks the row of a field in a naming tab's field list.</summary>
		private static void ClickField(TreeList list, string name)
		{
			list.FocusedNode = list.Nodes.Single(n => (string)n["Name"] == name);
			// Control.OnClick is protected, so it is called by reflection after the row is
			// focused; the naming unit is expected to take the click as choosing that field.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void NamingPatternIsSavedAndUnknownFieldsRefused()
		{
			// "Shoe" is stored as a contact meta field first, so the page can offer it in the
			// entity field list.
			ServerProvider.Server.ContactMetaDB.Save(new ContactMeta { Id = Guid.NewGuid(), Name = "Shoe", DataType = DataType.Text });
			CtrlDocumentAutoNaming page = Open(new CtrlDocumentAutoNaming());
			var units = Field<IList<CtrlDocumentAutoNamingUnit>>(page, "m_Setters");
			CtrlDocumentAutoNamingUnit contact = units[0];
			Field<CheckEdit>(contact, "m_ckRequired").Checked = true;
			ClickField(Field<TreeList>(contact, "m_lvwDocumentFields"), "Date");
			ClickField(Field<TreeList>(contact, "m_lvwEntityFields"), "Shoe");
			Assert.True(page.Apply());

			// LoadConfig re-reads the stored rules, so the asserts see what Apply saved rather
			// than the page's state.
			DocumentAutoNaming.InstanceOf().LoadConfig();
			Assert.True(DocumentAutoNaming.Rules[EntityType.Contact].Enabled);
			Assert.Equal(" $Date(yyyy-MM-dd)$  #Shoe# ", DocumentAutoNaming.Rules[EntityType.Contact].FormatString);

			Field<MemoEdit>(units[1], "m_txtFormat").Text = "#Shoe#";
			// A pattern of only an entity field is refused. Single also checks that no other
			// message was recorded earlier in the test.
			Assert.False(page.Apply());
			Assert.Equal("IDS_INVALID_DOC_NAME_FORMAT", m_messages.Single());
		}
	}
}
