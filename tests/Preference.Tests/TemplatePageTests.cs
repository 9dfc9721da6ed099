/*
 * Adds Word and email templates through the template control's New button and the open-file
 * dialog, then checks what Apply stored in the template database. MakeDocx writes minimal .docx
 * files into a folder that all tests share. AddTemplate fills in and confirms the dialog from
 * inside WithDialog. The tests then go on to field mapping, editing, setting a default and
 * deleting.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Common;
using Xunit;

namespace Preference.Tests
{
	/// <summary>The Word and email template pages.</summary>
	public class TemplatePageTests : DocumentTest
	{
		/// <summary>
		/// Where the user's template files are: one folder for all tests, as the file dialog opens in
		/// the folder it was last used in.
		/// </summary>
		private static readonly string s_files = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "peldebex-test-templates")).FullName;

		/// <summary>Writes a .docx whose text holds merge fields: the first a simple field, the others complex ones.</summary>
		private string MakeDocx(string name, params string[] fields)
		{
			// The archive holds only word/document.xml; the first field is written as a fldSimple
			// and every further one as begin, instruction, separate, result and end runs.
			string path = Path.Combine(s_files, name + ".docx");
			var body = new StringBuilder("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p>");
			body.Append("<w:fldSimple w:instr=\" MERGEFIELD " + fields[0] + " \"><w:r><w:t>«" + fields[0] + "»</w:t></w:r></w:fldSimple>");
			foreach (string field in fields.Skip(1))
			{
				body.Append("<w:r><w:fldChar w:fldCharType=\"begin\"/></w:r><w:r><w:instrText> MERGEFIELD " + field + " \\* MERGEFORMAT </w:instrText></w:r>"
					+ "<w:r><w:fldChar w:fldCharType=\"separate\"/></w:r><w:r><w:t>«" + field + "»</w:t></w:r><w:r><w:fldChar w:fldCharType=\"end\"/></w:r>");
			}
			body.Append("</w:p></w:body></w:document>");
			using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			using (var writer = new StreamWriter(zip.CreateEntry("word/document.xml").Open()))
			{
				writer.Write(body);
			}
			return path;
		}

		/// <summary>Clicks New, types the file's name in the (Mono) file dialog and clicks Open.</summary>
		private static void AddTemplate(CtrlTemplate templates, string file)
		{
			// Mono's file dialog opens in the folder last used, which an earlier test may have deleted.
			Field<OpenFileDialog>(templates, "openFileDialog").InitialDirectory = s_files;
			WithDialog<Form>(Field<SimpleButton>(templates, "_cmdNew").PerformClick, form =>
			{
				// The editable combo box is the file name box.
				form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				Button open = form.Controls.OfType<Button>().First(b => b.Text == "Open");
				// The Open click is posted with BeginInvoke, so it runs after this callback
				// returns rather than inside it.
				form.BeginInvoke(new Action(open.PerformClick));
			});
		}

		[Fact]
		public void WordTemplateIsAddedAndOneFieldMapped()
		{
			Guid client = ServerProvider.Server.MSWordFieldDB.Insert(new MSWordField { FieldName = "Client" });
			CtrlDocumentTemplate page = Open(new CtrlDocumentTemplate());
			var templates = Field<CtrlTemplate>(page, "m_ctrlWordTemplate");
			AddTemplate(templates, MakeDocx("Offer", "Client", "Amount"));
			Assert.True(page.Apply());
			MSWordTemplate stored = ServerProvider.Server.MSWordTemplateDB.ReadAll(MSWordTemplateType.Document).Single();
			Assert.Equal("Offer", stored.TemplateName);
			// The only template becomes the default.
			Assert.True(stored.IsDefault);
			Field<SimpleButton>(templates, "_cmdNew").PerformClick();
			// A second New is answered by exactly one message, permit-3-word-license.
			Assert.Equal("permit-3-word-license", m_messages.Single());

			WithDialog<FrmFieldMapping>(Field<SimpleButton>(templates, "_cmdMappings").PerformClick, dialog =>
			{
				var rows = Field<XtraScrollableControl>(dialog, "m_panelContainer").Controls.OfType<CtrlFieldMapping>().ToList();
				// The mapping dialog lists both merge fields, the simple one and the complex one;
				// they are sorted for the comparison.
				Assert.Equal(new[] { "Amount", "Client" }, rows.Select(r => r.MSWordField).OrderBy(n => n));
				// Index 1 picks the stored field, so the mapping saved for Client carries that
				// field's Id.
				Field<ComboBoxEdit>(rows.Single(r => r.MSWordField == "Client"), "cboMSWordField").SelectedIndex = 1;
				Field<SimpleButton>(dialog, "m_btnOK").PerformClick();
			});
			Assert.True(page.Apply());
			MSWordMapping mapping = ServerProvider.Server.MSWordTemplateDB.ReadAll(MSWordTemplateType.Document).Single().Mappings.Single();
			Assert.Equal("Client", mapping.MSWordFieldName);
			Assert.Equal(client, mapping.FieldId);

			// Edit opens the file in Word; closing it there marks the page changed.
			Field<SimpleButton>(templates, "_cmdEdit").PerformClick();
			// Edit opens a window titled with the file name whose text shows «Amount»; closing it
			// must set IfModified.
			Form word = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Offer.docx");
			Assert.Contains("«Amount»", word.Controls[0].Text);
			word.Close();
			Assert.True(page.IfModified);
			Assert.True(page.Apply());
		}
	

		[Fact]
		public void EmailTemplatesAreEditedAndDeletingTheDefaultPromotesAnother()
		{
			CtrlEmailTemplate page = Open(new CtrlEmailTemplate());
			var templates = Field<CtrlTemplate>(page, "m_ctrlEmailTemplate");
			foreach (string name in new[] { "Welcome", "Reminder" })
			{
				string file = Path.Combine(s_files, name + ".html");
				File.WriteAllText(file, "<p>" + name + "</p>");
				AddTemplate(templates, file);
			}
			Assert.True(page.Apply());
			var list = Field<TreeList>(templates, "_lstTemplates");
			// Templates are listed by name; Welcome, added first and so the default, carries state
			// image 0 and Reminder -1.
			Assert.Equal(new[] { "Reminder", "Welcome" }, list.Nodes.Select(n => (string)n[0]));
			Assert.Equal(new[] { -1, 0 }, list.Nodes.Select(n => n.StateImageIndex));

			list.FocusedNode = list.Nodes[0];
			// Reminder is made the default and its HTML is replaced through the editor; the file
			// at the stored TempLoc must then hold the new text.
			Field<SimpleButton>(templates, "m_cmdSetAsDefault").PerformClick();
			WithDialog<SimpleEditorForm>(Field<SimpleButton>(templates, "_cmdEdit").PerformClick, editor =>
			{
				Assert.Equal("<p>Reminder</p>", editor.Html);
				editor.Html = "<p>Pay now</p>";
				editor.AcceptButton.PerformClick();
			});
			Assert.True(page.Apply());
			IMSWordTemplateDB store = ServerProvider.Server.MSWordTemplateDB;
			MSWordTemplate reminder = store.ReadAll(MSWordTemplateType.Email).Single(t => t.IsDefault);
			Assert.Equal("Reminder", reminder.TemplateName);
			Assert.Equal("<p>Pay now</p>", File.ReadAllText(store.Read(reminder.Id).TempLoc));

			// Deleting the default reaches the store at once, without Apply, and Welcome is
			// promoted to default.
			Field<SimpleButton>(templates, "_cmdDelete").PerformClick();
			MSWordTemplate left = store.ReadAll(MSWordTemplateType.Email).Single();
			Assert.Equal("Welcome", left.TemplateName);
			Assert.True(left.IsDefault);
		}
	}
}
