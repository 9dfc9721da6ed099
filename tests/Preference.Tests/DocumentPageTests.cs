using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference.Document;
using PELDEBEX.Library.FormLibrary;
using Xunit;

namespace Preference.Tests
{
	/// <summary>The document pages; message boxes are answered Yes and recorded.</summary>
	public class DocumentPageTests : PageTest
	{
		private readonly List<string> m_messages = new List<string>();

		public DocumentPageTests()
		{
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => { m_messages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes; };
		}

		/// <summary>Clicks Add and types a name in the new row's editor.</summary>
		private static void AddRow(object page, string button, TreeList list, string name)
		{
			Field<SimpleButton>(page, button).PerformClick();
			list.ActiveEditor.EditValue = name;
		}

		/// <summary>Types a new value in the focused cell.</summary>
		private static void Retype(TreeList list, string name)
		{
			list.ShowEditor();
			list.ActiveEditor.EditValue = name;
		}

		[Fact]
		public void WordFieldsAreAddedAndBlankOrDuplicateNamesRefused()
		{
			CtrlDocumentMSField page = Open(new CtrlDocumentMSField());
			var list = Field<TreeList>(page, "m_lstTypes");
			AddRow(page, "btnAdd", list, " ");
			Assert.False(page.Apply());
			Assert.Equal("Document_CodeEmpty", m_messages.Last());
			Retype(list, "Client");
			AddRow(page, "btnAdd", list, "client");
			Assert.False(page.Apply());
			Assert.Equal("Document_Duplicated", m_messages.Last());
			Retype(list, "Amount");
			Assert.True(page.IfModified);
			Assert.True(page.Apply());

			Assert.Equal(new[] { "Amount", "Client" }, ServerProvider.Server.MSWordFieldDB.LoadAll().Select(f => f.FieldName).OrderBy(n => n));
			CtrlDocumentMSField reloaded = Open(new CtrlDocumentMSField());
			var reloadedList = Field<TreeList>(reloaded, "m_lstTypes");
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
			Assert.Empty(ServerProvider.Server.DocumentTypeDB.ReadAll());
			Retype(list, "Invoice");
			Assert.True(page.Apply());

			Assert.Equal(new[] { "Contract", "Invoice" }, ServerProvider.Server.DocumentTypeDB.ReadAll().Select(t => t.Name).OrderBy(n => n));
		}
	}
}
