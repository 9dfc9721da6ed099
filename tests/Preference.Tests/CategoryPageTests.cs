/*
 * Checks the company, contact and project pages that store a default category. A category chosen
 * in the picker dialog is saved, the root entry "All categories" is refused, and clearing or
 * deleting the category resets the id to Guid.Empty. The picker is modal and the click does not
 * return until it closes, so Pick arms a timer before clicking. The timer finds the visible
 * picker, chooses the entry and presses OK. ChangeCategories edits the data store directly and
 * reconnects, standing in for a change made by another client.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Category;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Server;
using Xunit;

namespace Preference.Tests
{
	public class CategoryPageTests : PageTest
	{
		/// <summary>The category a fresh server holds under the root.</summary>
		private readonly Guid m_customers = new Guid("5c1e0b7a-3d2f-4e61-8a90-1b2c3d4e5f02");

		/// <summary>Changes the stored categories as another client would, then reconnects.</summary>
		private void ChangeCategories(Action<System.Collections.Generic.List<Category>> change)
		{
			// The store is opened in the test's data folder; the change is written only by Save,
			// and the reconnect follows so later reads use a new connection.
			DataStore store = DataStore.Open(DataFolder);
			change(store.Table<Category>());
			store.Save();
			ServerProvider.Connect();
		}

		/// <summary>Clicks a page's button that opens the category picker, and picks the category at this path there.
		/// The licence hides the pages' category groups, so their buttons are clicked through their handlers.</summary>
		private static void Pick(BasePreference page, string button, string path)
		{
			// The 20 ms timer polls until a visible picker exists and is disposed on the first
			// hit, so it answers only once.
			var timer = new Timer { Interval = 20 };
			timer.Tick += (s, e) =>
			{
				FrmSelectCategory picker = Application.OpenForms.OfType<FrmSelectCategory>().FirstOrDefault(f => f.Visible);
				if (picker == null)
				{
					return;
				}
				timer.Dispose();
				var list = Field<ListBox>(picker, "m_lstCategories");
				// Single throws unless exactly one entry has this path, so a mistyped or
				// duplicated path fails the test.
				list.SelectedItem = list.Items.Cast<CategoryItem>().Single(c => c.FullPathWithoutAllCategories == path);
				Field<Button>(picker, "m_btnOK").PerformClick();
			};
			timer.Start();
			Click(Field<SimpleButton>(page, button));
		}

		/// <summary>Clicks a button, also one the licence hides with its group.</summary>
		private static void Click(Button button)
		{
			// OnClick is protected, so reflection calls it directly; Button.PerformClick only
			// raises Click on a control that can be selected.
			typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void CompanySettingSavesThePickedCategoryAndRefusesTheRoot()
		{
			string warning = null;
			// The message text is captured so the test can see that picking the root raised a
			// warning.
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => { warning = text; return DialogResult.OK; };
			CtrlCompanySetting page = Open(new CtrlCompanySetting());
			Pick(page, "btnSelectCompany", "Customers");
			Assert.Equal("Customers", Field<LabelControl>(page, "txtCompanyName").Text);
			Assert.True(page.IfModified);
			// Picking the root only warns; the saved id stays m_customers, as the assertions after
			// Apply show.
			Pick(page, "btnSelectCompany", "All categories");
			Assert.NotNull(warning);
			Assert.True(page.Apply());
			CompanySettingConfig.InstanceOf().LoadConfig();
			Assert.Equal(m_customers, CompanySettingConfig.InstanceOf().DefaultCategoryId);

			// After Customers is deleted from the store, merely opening the page is expected to
			// clear the stored default.
			ChangeCategories(categories => categories.RemoveAll(c => c.Id == m_customers));
			Open(new CtrlCompanySetting());
			CompanySettingConfig.InstanceOf().LoadConfig();
			Assert.Equal(Guid.Empty, CompanySettingConfig.InstanceOf().DefaultCategoryId);
		}

		[Fact]
		public void ContactSettingSavesThePickedCategoryAndRefusesTheRoot()
		{
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => DialogResult.OK;
			CtrlContactSetting page = Open(new CtrlContactSetting());
			Pick(page, "m_btnCategory", "Customers");
			// The root pick that follows Customers must leave the label on Customers.
			Pick(page, "m_btnCategory", "All categories");
			Assert.Equal("Customers", Field<LabelControl>(page, "lblCategoryName").Text);
			Assert.True(page.Apply());
			ContactSettingConfig.InstanceOf().LoadConfig();
			Assert.Equal(m_customers, ContactSettingConfig.InstanceOf().DefaultCategoryId);

			// Assigning page inside the Open call makes the following Apply act on this reopened
			// page.
			Click(Field<SimpleButton>(Open(page = new CtrlContactSetting()), "m_btnClearCategory"));
			Assert.True(page.Apply());
			ContactSettingConfig.InstanceOf().LoadConfig();
			Assert.Equal(Guid.Empty, ContactSettingConfig.InstanceOf().DefaultCategoryId);
		}

		[Fact]
		public void ProjectGeneralSavesThePickedCategoryAndRefusesTheRoot()
		{
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => DialogResult.OK;
			CtrlProjectGeneral page = Open(new CtrlProjectGeneral());
			Pick(page, "m_btnSelectCategory", "Customers");
			Pick(page, "m_btnSelectCategory", "All categories");
			Assert.True(page.Apply());
			ProjectConfig.InstanceOf().LoadConfig();
			Assert.Equal(m_customers, ProjectConfig.InstanceOf().DefaultCategoryId);
			// A newly opened page shows the saved category's name.
			Assert.Equal("Customers", Field<LabelControl>(Open(new CtrlProjectGeneral()), "lblCategory").Text);
		}
	}
}
