/*
 * Exercises the folder tree and Word template preference pages against the server's document
 * services. Folder tests seed categories through DocumentCategoryDB, act through the page's bar
 * menu items and the folder dialog, and call Apply. They then read the stored parent links to
 * check the tree's shape. The template test stores minimal .docx files, made by Docx, through
 * AddTemplate. It checks that default choices land in the local MSWordTemplate config and that
 * deleting the default template is refused.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Crownwood.DotNetMagic.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Document;
using Xunit;
using MSWordTemplateConfig = PELDEBEX.Client.Config.MSWordTemplate;

namespace Preference.Tests
{
	/// <summary>Rules that only the other-version document pages carry (they have no node in the dialog).</summary>
	public class OtherVersionDocumentTests : DocumentTest
	{
		[Fact]
		public void OldFolderPageSavesAPastedFolderWithItsSubFolder()
		{
			DocumentCategoryService folders = ServerProvider.Server.DocumentCategoryDB;
			// A fresh store holds one folder, the root, which Single relies on.
			Guid root = folders.ReadAll().Single().Id;
			Guid letters = folders.Insert(new DocumentCategory { ParentId = root, CategoryName = "Letters", IconIndex = 1 });
			folders.Insert(new DocumentCategory { ParentId = letters, CategoryName = "Sent", IconIndex = 2 });
			folders.Insert(new DocumentCategory { ParentId = root, CategoryName = "Archive", IconIndex = 1 });
			ctrlDocumentCategory page = Open(new ctrlDocumentCategory());
			var tree = Field<ctrlTreeView>(page, "m_ctrlTreeView");
			// The assertions below show that child 1 of the root is Letters and child 0 is
			// Archive, so Letters is copied into Archive.
			tree.SelectedNode = (Node)tree.Nodes[0].Nodes[1];
			Field<BarButtonItem>(page, "m_mnuCopy").PerformClick();
			tree.SelectedNode = (Node)tree.Nodes[0].Nodes[0];
			Field<BarButtonItem>(page, "m_mnuPaste").PerformClick();
			Assert.True(page.Apply());

			DocumentCategory copy = folders.ReadAll().Single(f => f.CategoryName == "Letters" && f.ParentId != root);
			Assert.Equal("Archive", folders.ReadAll().Single(f => f.Id == copy.ParentId).CategoryName);
			// The sub-folder is copied along with its icon index.
			Assert.Equal(2, folders.ReadAll().Single(f => f.ParentId == copy.Id && f.CategoryName == "Sent").IconIndex);

			tree.SelectedNode = (Node)tree.Nodes[0].Nodes[1];
			Field<BarButtonItem>(page, "m_mnuCopy").PerformClick();
			// Pasting Letters into itself copies only the sub-folders it had before the paste, so
			// the inner copy holds just Sent.
			Field<BarButtonItem>(page, "m_mnuPaste").PerformClick();
			Assert.True(page.Apply());
			DocumentCategory inner = folders.ReadAll().Single(f => f.ParentId == letters && f.CategoryName == "Letters");
			Assert.Equal(new[] { "Sent" }, folders.ReadAll().Where(f => f.ParentId == inner.Id).Select(f => f.CategoryName));
		}

		[Fact]
		public void OldFolderPageSavesFoldersAddedRenamedAndDeletedBeforeApplyAsTheTreeShows()
		{
			ctrlDocumentCategory page = Open(new ctrlDocumentCategory());
			var tree = Field<ctrlTreeView>(page, "m_ctrlTreeView");
			// Opens the folder dialog from a menu item, picks the first icon, names the folder and
			// confirms.
			void Folder(string menu, string name) => WithDialog<frmCategory>(Field<BarButtonItem>(page, menu).PerformClick, dialog =>
			{
				Field<ImageComboBoxEdit>(dialog, "m_cboIcon").SelectedIndex = 0;
				Field<TextEdit>(dialog, "m_txtName").Text = name;
				Field<SimpleButton>(dialog, "m_cmdOK").PerformClick();
			});
			Folder("m_mnuNew", "Contracts");
			Folder("m_mnuNew", "Letters");
			// This is the first folder made; the assertions show Letters was made under it, and
			// the rename turns it into Mail.
			tree.SelectedNode = (Node)tree.Nodes[0].Nodes[0];
			Folder("m_mnuEdit", "Mail");
			Folder("m_mnuNew", "Drafts");
			// The delete removes Drafts, leaving Letters and Mail as the stored folders besides
			// the root.
			Field<BarButtonItem>(page, "m_mnuDelete").PerformClick();
			Assert.True(page.Apply());

			DocumentCategory[] stored = ServerProvider.Server.DocumentCategoryDB.ReadAll().ToArray();
			// Skip(1) drops the first stored row, taken to be the root; the names are sorted
			// because store order isn't what is checked.
			Assert.Equal(new[] { "Letters", "Mail" }, stored.Skip(1).Select(f => f.CategoryName).OrderBy(n => n));
			Assert.Equal("Mail", stored.Single(f => f.Id == stored.Single(c => c.CategoryName == "Letters").ParentId).CategoryName);
		}

		private static string Docx(string name)
		{
			// A fresh folder for each file keeps the file name equal to the template name without
			// clashes between calls.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name + ".docx");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			using (var writer = new StreamWriter(zip.CreateEntry("word/document.xml").Open()))
			{
				// The package holds only the main document part, with an empty body.
				writer.Write("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body/></w:document>");
			}
			return path;
		}

		private static Guid AddTemplate(string name, MSWordTemplateType type)
		{
			// TempLoc points the service at the local .docx to store with the template.
			return ServerProvider.Server.MSWordTemplateDB.Insert(new MSWordTemplateLong { Template = new MSWordTemplate { TemplateName = name, TemplateType = type }, TempLoc = Docx(name) });
		}

		[Fact]
		public void OldTemplatePageKeepsDefaultsInLocalSettingsAndRefusesDeletingTheDefault()
		{
			Guid letter = AddTemplate("Letter", MSWordTemplateType.Document);
			AddTemplate("Memo", MSWordTemplateType.Document);
			AddTemplate("Welcome", MSWordTemplateType.Email);
			Guid reminder = AddTemplate("Reminder", MSWordTemplateType.Email);
			ctrlMSWordTemplates page = Open(new ctrlMSWordTemplates());
			// Without the letters licence the Word tab lists one template and makes it the default.
			Assert.Single(Field<TreeList>(Field<ctrlTemplateBase>(page, "m_templateWord"), "m_lstTemplates").Nodes);
			MSWordTemplateConfig.InstanceOf().LoadConfig();
			// The loaded config must hold the first Word template as its default.
			Assert.Equal(letter, MSWordTemplateConfig.InstanceOf().MSWordTemplateId);

			Field<DevExpress.XtraTab.XtraTabControl>(page, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(page, "tabEmail");
			var email = Field<ctrlTemplateBase>(page, "m_templateEmail");
			var list = Field<TreeList>(email, "m_lstTemplates");
			list.FocusedNode = list.Nodes.Single(n => (string)n[0] == "Reminder");
			Field<SimpleButton>(email, "m_cmdSetAsDefault").PerformClick();
			Assert.True(page.Apply());
			MSWordTemplateConfig.InstanceOf().LoadConfig();
			Assert.Equal(reminder, MSWordTemplateConfig.InstanceOf().HTMLTemplateId);

			// Deleting the email default must be refused with that message, and both email
			// templates must remain.
			Field<SimpleButton>(email, "m_cmdDeleteTemplate").PerformClick();
			Assert.Equal("Form.Main.Preference.ctrlMsWordTemplates.Message3", m_messages.Last());
			Assert.Equal(2, ServerProvider.Server.MSWordTemplateDB.ReadAll(MSWordTemplateType.Email).Count);
		}
	}
}
