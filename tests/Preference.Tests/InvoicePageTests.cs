/*
 * Drives the invoice preference pages as a user would, then checks what reached the local config
 * and the server store. Each test opens a page with Open, sets its private controls through Field
 * and calls Apply. It then reconnects with ServerProvider.Connect before reading back, so stored
 * rows rather than the page's own objects are compared. Reopening a fresh page after saving checks
 * the load path as well. Rows a page must cope with losing are removed through a second ServerHost
 * on the same DataFolder, saved, and the provider then reconnects.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Server;
using Xunit;

namespace Preference.Tests
{
	public class InvoicePageTests : PageTest
	{
		[Fact]
		public void InvoiceSettingSavesOptionsAndKeepsTheNextNumbers()
		{
			CtrlInvoiceSetting page = Open(new CtrlInvoiceSetting());
			// Index 1 of the tax option combo is expected to be stored as INCLUSIVE.
			Field<ImageComboBoxEdit>(page, "m_cboTaxOption").SelectedIndex = 1;
			Field<TextEdit>(page, "m_txtInvoiceNumber").Text = "1001";
			Field<TextEdit>(page, "m_txtCreditMemoNumber").Text = "7";
			Field<CheckEdit>(page, "m_chkShowLogo").Checked = true;
			Field<SpinEdit>(page, "m_spnQuantityDecimalDigits").Value = 3;
			Field<CheckEdit>(page, "m_chkUseInfoFloPay").Checked = true;
			Field<TextEdit>(page, "m_txtSubdomain").Text = "shop";
			Assert.True(page.Apply());

			// The config is reloaded from disk so the assertions read what Apply wrote, not values
			// the page left in memory.
			InvoiceSettingConfig.InstanceOf().LoadConfig();
			Assert.Equal(InvoiceTaxOption.INCLUSIVE, InvoiceSettingConfig.InvoiceSetting.InvoiceTaxOption);
			Assert.True(InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowLogo);
			Assert.Equal(3, InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.QuantityDecimalDigits);
			Assert.Equal("shop", InvoiceSettingConfig.InvoiceSetting.InfoFloPaySubdomain);
			// Reconnecting makes the server read its store afresh before the invoice number row is
			// checked.
			ServerProvider.Connect();
			Assert.Equal(1001, ServerProvider.Server.InvoiceNumberDB.LoadAll().Single(n => n.Type == InvoiceType.INVOICE).Number);

			CtrlInvoiceSetting reloaded = Open(new CtrlInvoiceSetting());
			Assert.Equal("1001", Field<TextEdit>(reloaded, "m_txtInvoiceNumber").Text);
			Assert.Equal("7", Field<TextEdit>(reloaded, "m_txtCreditMemoNumber").Text);
			// A non-numeric next number must make Apply fail and leave the stored 1001 untouched.
			Field<TextEdit>(reloaded, "m_txtInvoiceNumber").Text = "x";
			Assert.False(reloaded.Apply());
			Assert.Equal(1001, ServerProvider.Server.InvoiceNumberDB.LoadAll().Single(n => n.Type == InvoiceType.INVOICE).Number);
		}

		[Fact]
		public void CompanyInformationSavesTheFieldsAndTheZoomedLogo()
		{
			CtrlInvoiceCompanyInformation page = Open(new CtrlInvoiceCompanyInformation());
			Field<TextEdit>(page, "txtCompanyNewName").Text = "Acme";
			Field<PictureEdit>(page, "picLogo").Image = new Bitmap(40, 30);
			// A 40×30 logo at zoom 150 is expected to save as 40·150/100 = 60 by 30·150/100 = 45
			// pixels.
			Field<TrackBarControl>(page, "tkbResize").Value = 150;
			Assert.True(page.Apply());

			ServerProvider.Connect();
			InvoiceCompany company = ServerProvider.Server.InvoiceCompanyDB.Get();
			Assert.Equal("Acme", company.CompanyName);
			using (var logo = Image.FromStream(new MemoryStream(ServerProvider.Server.BinaryFileTransferImpl.OpenStreamFile(company.LogoId))))
			{
				Assert.Equal(new Size(60, 45), logo.Size);
			}

			CtrlInvoiceCompanyInformation reloaded = Open(new CtrlInvoiceCompanyInformation());
			Assert.Equal("Acme", Field<TextEdit>(reloaded, "txtCompanyNewName").Text);
			Assert.NotNull(Field<PictureEdit>(reloaded, "picLogo").Image);
			// Saving other fields must keep the logo's stored id. Two Applies are checked, so a
			// logo uploaded again on every save would change the id.
			Field<TextEdit>(reloaded, "txtCompanyNewPhone").Text = "555";
			Assert.True(reloaded.Apply());
			Guid logoId = ServerProvider.Server.InvoiceCompanyDB.Get().LogoId;
			Assert.Equal(company.LogoId, logoId);
			Field<TextEdit>(reloaded, "txtCompanyNewFax").Text = "556";
			Assert.True(reloaded.Apply());
			Assert.Equal(logoId, ServerProvider.Server.InvoiceCompanyDB.Get().LogoId);
			Assert.NotEqual(Guid.Empty, logoId);

			// Wheeled far down, the zoom stops at the track bar's minimum and the logo still saves.
			PictureEdit picture = Field<PictureEdit>(reloaded, "picLogo");
			picture.Image = new Bitmap(400, 300);
			for (int notch = 0; notch < 6; notch++)
			{
				// OnMouseWheel is protected, so reflection raises it directly; each call is one
				// notch of −120, scrolling down.
				typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
			}
			Assert.True(reloaded.Apply());
			// Clearing the picture and applying must leave the company with Guid.Empty as its logo
			// id.
			Field<SimpleButton>(reloaded, "btnClear").PerformClick();
			Assert.True(reloaded.Apply());
			Assert.Equal(Guid.Empty, ServerProvider.Server.InvoiceCompanyDB.Get().LogoId);
		}

		[Theory]
		[InlineData(InvoiceType.INVOICE)]
		[InlineData(InvoiceType.CREDIT_MEMO)]
		public void InvoiceSettingLoadsAndSavesWhenANumberRowIsMissing(InvoiceType missing)
		{
			// The show-logo option is saved to the config before the page opens, so the page must
			// read it back from there.
			InvoiceSettingConfig.InstanceOf().LoadConfig();
			InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowLogo = true;
			InvoiceSettingConfig.InstanceOf().SaveConfig();
			ServerHost other = ServerHost.Connect(DataFolder);
			// Removing the rows of one type leaves exactly one number row, which the Single calls
			// below rely on.
			other.Store.Table<InvoiceNumber>().RemoveAll(number => number.Type == missing);
			other.Store.Save();
			ServerProvider.Connect();
			InvoiceNumber kept = ServerProvider.Server.InvoiceNumberDB.LoadAll().Single();

			CtrlInvoiceSetting page = Open(new CtrlInvoiceSetting());
			Assert.True(Field<CheckEdit>(page, "m_chkShowLogo").Checked);
			// The surviving row's number must appear in whichever text box matches its type.
			Assert.Equal(kept.Number.ToString(), Field<TextEdit>(page, kept.Type == InvoiceType.INVOICE ? "m_txtInvoiceNumber" : "m_txtCreditMemoNumber").Text);
			Field<CheckEdit>(page, "m_chkShowComment").Checked = true;
			Assert.True(page.Apply());
			// Apply must neither fail nor add back the missing row.
			Assert.Equal(kept.Number, ServerProvider.Server.InvoiceNumberDB.LoadAll().Single().Number);
		}

		[Fact]
		public void TemplateIsUploadedAndNeedsOneDefault()
		{
			string message = null;
			// The answer records the message text and presses OK, so the failed Apply can be
			// checked by its message.
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => { message = text; return DialogResult.OK; };
			string file = Path.Combine(DataFolder, "invoice.html");
			File.WriteAllText(file, "<html>invoice</html>");
			CtrlInvoiceTemplate page = Open(new CtrlInvoiceTemplate());
			var view = Field<GridView>(page, "m_gridView");
			Field<SimpleButton>(page, "btnNew").PerformClick();
			// The new row gets only a name; with no default chosen, Apply must refuse.
			view.EditingValue = "Standard";
			view.CloseEditor();
			Assert.False(page.Apply());
			Assert.Equal("MUSTBESELECTEDONIFALLBLANKS", message);

			// Setting IsDefault needs the column focused and its editor shown before the value
			// takes.
			view.FocusedColumn = view.Columns["IsDefault"];
			view.ShowEditor();
			view.EditingValue = true;
			view.CloseEditor();
			Field<ButtonEdit>(page, "fileEdit").EditValue = file;
			Field<SimpleButton>(page, "btnUpload").PerformClick();
			Assert.True(page.Apply());
			// Upload is expected to load the chosen file's text into the preview string.
			Assert.Equal("<html>invoice</html>", InvoiceGlobal.InvoicePreviewString);

			ServerProvider.Connect();
			InvoiceTemplate template = ServerProvider.Server.InvoiceTemplateDB.LoadAll().Single();
			Assert.True(template.Name == "Standard" && template.IsDefault);
		}
	}
}
