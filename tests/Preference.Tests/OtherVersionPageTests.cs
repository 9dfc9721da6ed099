/*
 * Drives older-style preference pages and a few standalone forms through their controls, which it
 * reads by private field name through PageTest.Field. Each test seeds the server store or leaves
 * it empty, then opens a page with Open and acts on it as a user would. It then calls Apply and
 * either reloads the config singleton or rereads the database, so the checks see what was stored
 * rather than the page's memory. Tests that expect confirmation prompts set
 * PELDEBEXMessageBox.Answer first, and PageTest.Dispose clears it again after the test.
 */
using DevExpress.XtraEditors;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Preference;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Task;
using PELDEBEX.ServerCluster.Module;
using System.Linq;
using Xunit;

namespace Preference.Tests
{
	/// <summary>Rules that only the other-version pages carry (they have no node in the dialog).</summary>
	public class OtherVersionPageTests : PageTest
	{
		[Fact]
		public void OldMapSavesTheProviderAndShowsTheUnitOnlyForGoogleMapFull()
		{
			// Open hosts the page in a fresh form and pumps messages once, so the page has loaded
			// its stored settings before the combo boxes are read.
			ctrlMap page = Open(new ctrlMap());
			var provider = Field<ComboBoxEdit>(page, "m_cboProvider");
			var unit = Field<ComboBoxEdit>(page, "m_cboDistanceUnit");
			// With nothing stored, both combos start at index 0, and the unit box is hidden for
			// that first provider.
			Assert.Equal(0, provider.SelectedIndex);
			Assert.Equal(0, unit.SelectedIndex);
			Assert.False(unit.Visible);
			// Index 1 is the provider that loads back below as GoogleMapFull; choosing it reveals
			// the unit box and the restart warning.
			provider.SelectedIndex = 1;
			Assert.True(unit.Visible);
			Assert.True(Field<LabelControl>(page, "m_lblRestartWarning").Visible);
			unit.SelectedIndex = 1;
			Assert.True(page.Apply());

			// LoadConfig rereads the stored map settings, so the checks that follow see what Apply
			// wrote.
			Map.InstanceOf().LoadConfig();
			Assert.Equal(Map.ProviderType.GoogleMapFull, Map.Provider);
			Assert.Equal(Map.DistanceUnits.kilpmeters, Map.DistanceUnit);
			// A freshly opened page must show the saved unit again at index 1.
			Assert.Equal(1, Field<ComboBoxEdit>(Open(new ctrlMap()), "m_cboDistanceUnit").SelectedIndex);
		}

		[Fact]
		public void OldAdministrationKeepsContactFieldsWithTheMainPageAndSavesRightsAndConnector()
		{
			ctrlAdministration page = Open(new ctrlAdministration());
			// Ticking last name and sharing must store exactly one mandatory field and one
			// permission; Assert.Single fails if Apply wrote more.
			Field<CheckEdit>(page, "m_chkLastName").Checked = true;
			Field<CheckEdit>(page, "m_chkAllowSharing").Checked = true;
			// The URL holds '=' and ';', so the round trip shows these characters survive storage
			// unchanged.
			Field<TextEdit>(page, "m_txtConnectorURL").Text = "https://connector.example/a=b;c";
			Assert.True(page.Apply());

			Administration.InstanceOf().LoadConfig();
			Assert.Equal(MandatoryField.ContactLastNameField, Assert.Single(Administration.MandatoryFields.Values));
			Assert.Equal(Permission.AllowShareCategory, Assert.Single(Administration.Permissions.Values));
			Assert.Equal("https://connector.example/a=b;c", Administration.Connector[Connector.URL].Value);
			// The contact mandatory field page reads the same stored flags, and its m_chkLastDate
			// box is expected to be ticked.
			Assert.True(Field<CheckEdit>(Open(new CtrlContactMandatoryField()), "m_chkLastDate").Checked);
		}

		[Fact]
		public void OldTaskStatusesAllowOnlyOneCompleted()
		{
			// Done is already the completed status, so ticking IsCompleted on row 1 must be
			// refused: the editor reverts to false.
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Done", PropertyType = TaskPropertyType.Status, IsCompleted = true });
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Closed", PropertyType = TaskPropertyType.Status, OrderIndex = 1 });
			ctrlTasks page = Open(new ctrlTasks());
			// The status grid lives inside the tskStatus child control, so the field lookup goes
			// two levels deep.
			GridView view = Field<GridView>(Field<ctrlTaskProperties>(page, "tskStatus"), "gridView1");
			view.FocusedRowHandle = 1;
			view.FocusedColumn = view.Columns["IsCompleted"];
			view.ShowEditor();
			view.ActiveEditor.EditValue = true;
			Assert.Equal(false, view.ActiveEditor.EditValue);
		}

		[Fact]
		public void OldPropertyPageDeletesTheLastProperty()
		{
			// Every confirmation answers Yes, so the removal goes through without a visible box.
			PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Answer = (text, caption, buttons) => System.Windows.Forms.DialogResult.Yes;
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Design", PropertyType = TaskPropertyType.Project });
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Build", PropertyType = TaskPropertyType.Project, OrderIndex = 1 });
			CtrlTaskProperty page = Open(new CtrlTaskProperty());
			var unit = Field<CtrlTaskPropertyUnit>(page, "ctrlTaskPropertyUnit");
			Field<GridView>(unit, "gridViewTaskProperty").FocusedRowHandle = 0;
			Field<SimpleButton>(unit, "removeTaskPropertyButton").PerformClick();
			// Removing row 0 and applying must leave exactly one stored property, Design.
			Assert.True(page.Apply());
			Assert.Equal("Design", Assert.Single(ServerProvider.Server.TaskPropertyDB.LoadAll()).Name);
		}

		[Fact]
		public void OldPropertyPageKeepsOneDefaultAfterADeletion()
		{
			PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Answer = (text, caption, buttons) => System.Windows.Forms.DialogResult.Yes;
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Alpha", PropertyType = TaskPropertyType.Project });
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Beta", PropertyType = TaskPropertyType.Project, IsDefault = true, OrderIndex = 1 });
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Gamma", PropertyType = TaskPropertyType.Project, OrderIndex = 2 });
			CtrlTaskProperty page = Open(new CtrlTaskProperty());
			var unit = Field<CtrlTaskPropertyUnit>(page, "ctrlTaskPropertyUnit");
			GridView view = Field<GridView>(unit, "gridViewTaskProperty");
			view.FocusedRowHandle = 0;
			Field<SimpleButton>(unit, "removeTaskPropertyButton").PerformClick();
			// Ticking IsDefault on row 1 after the deletion must leave Gamma as the only default,
			// so Beta's flag is cleared when another row takes it.
			Assert.True(Edit(view, 1, "IsDefault", true));
			Assert.True(page.Apply());
			Assert.Equal("Gamma", Assert.Single(ServerProvider.Server.TaskPropertyDB.LoadAll(), p => p.IsDefault).Name);
		}

		[Fact]
		public void OldTaskPageSavesARenamedStatus()
		{
			ServerProvider.Server.TaskPropertyDB.Insert(new TaskProperty { Name = "Done", PropertyType = TaskPropertyType.Status, IsCompleted = true });
			ctrlTasks page = Open(new ctrlTasks());
			Assert.True(Edit(Field<GridView>(Field<ctrlTaskProperties>(page, "tskStatus"), "gridView1"), 0, "Name", "Finished"));
			// The rename through the grid must set IfModified, or Apply would have nothing to
			// save.
			Assert.True(page.IfModified);
			Assert.True(page.Apply());
			Assert.Equal("Finished", ServerProvider.Server.TaskPropertyDB.ReadAll().Single().Name);
		}

		[Fact]
		public void OldTaskPageDeletesAStatusAddedAndAppliedBefore()
		{
			PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Answer = (text, caption, buttons) => System.Windows.Forms.DialogResult.Yes;
			ctrlTasks page = Open(new ctrlTasks());
			Field<DevExpress.XtraTab.XtraTabControl>(page, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(page, "tabStatus");
			var statuses = Field<ctrlTaskProperties>(page, "tskStatus");
			GridView view = Field<GridView>(statuses, "gridView1");
			Field<SimpleButton>(statuses, "cmdAdd").PerformClick();
			// Add leaves an editor open on the new row, so the name is typed straight into
			// ActiveEditor and committed with CloseEditor.
			view.ActiveEditor.EditValue = "Review";
			view.CloseEditor();
			// The first Apply stores Review, so the second Apply below must delete a row that
			// already exists in the store rather than only a pending one.
			Assert.True(page.Apply());
			Assert.Contains(ServerProvider.Server.TaskPropertyDB.ReadAll(), p => p.Name == "Review");
			// The row is found by its name instead of being assumed last, since the test doesn't
			// fix the grid's order after saving.
			view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(row => Equals(view.GetRowCellValue(row, view.Columns["Name"]), "Review"));
			Field<SimpleButton>(statuses, "cmdDelete").PerformClick();
			Assert.True(page.Apply());
			Assert.DoesNotContain(ServerProvider.Server.TaskPropertyDB.ReadAll(), p => p.Name == "Review");
		}

		[Fact]
		public void OldOpportunityPageNeedsOneWonStageAndSavesTypesAndStages()
		{
			PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Answer = (text, caption, buttons) => System.Windows.Forms.DialogResult.OK;
			ServerProvider.Server.OpportunityTypeDB.Save(new OpportunityType { Name = "New", IsDefault = true });
			ServerProvider.Server.OpportunityStageDB.Save(new OpportunityStage { Name = "Won", IsDefault = true, IsCompletedWon = true });
			ServerProvider.Server.OpportunityStageDB.Save(new OpportunityStage { Name = "Lost", IsCompletedLost = true, OrderIndex = 1 });
			ctrlOppotunityProperties page = Open(new ctrlOppotunityProperties());
			page.FindForm().Size = new System.Drawing.Size(900, 900);
			Field<DevExpress.XtraTab.XtraTabControl>(page, "m_tbcProjectProperties").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(page, "m_tbpStageList");
			// Add opens an editor on the new stage's name; Closed is then also marked as won,
			// which gives two won stages with Won.
			Field<SimpleButton>(page, "m_cmdAddStage").PerformClick();
			GridView stages = Field<GridView>(page, "m_gvwStages");
			stages.ActiveEditor.EditValue = "Closed";
			stages.CloseEditor();
			stages.FocusedColumn = stages.Columns["IsCompletedWon"];
			stages.ShowEditor();
			stages.ActiveEditor.EditValue = true;
			stages.CloseEditor();
			// Two won stages are refused; once the flag on Closed is cleared Apply passes, and the
			// new stage is stored after Won and Lost.
			Assert.False(page.Apply());

			stages.ShowEditor();
			stages.ActiveEditor.EditValue = false;
			stages.CloseEditor();
			Assert.True(page.Apply());
			Assert.Equal(new[] { "Won", "Lost", "Closed" }, ServerProvider.Server.OpportunityStageDB.LoadAll().Select(s => s.Name));
		}
		[Fact]
		public void OldOpportunityPageSavesADefaultStageInPlaceOfADeletedOne()
		{
			// YesNo prompts, such as the removal confirmation, get Yes; every other box gets OK.
			PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Answer = (text, caption, buttons) => buttons == System.Windows.Forms.MessageBoxButtons.YesNo ? System.Windows.Forms.DialogResult.Yes : System.Windows.Forms.DialogResult.OK;
			ServerProvider.Server.OpportunityTypeDB.Save(new OpportunityType { Name = "New", IsDefault = true });
			ServerProvider.Server.OpportunityStageDB.Save(new OpportunityStage { Name = "Open", IsDefault = true });
			ServerProvider.Server.OpportunityStageDB.Save(new OpportunityStage { Name = "Won", IsCompletedWon = true, OrderIndex = 1 });
			ServerProvider.Server.OpportunityStageDB.Save(new OpportunityStage { Name = "Lost", IsCompletedLost = true, OrderIndex = 2 });
			ctrlOppotunityProperties page = Open(new ctrlOppotunityProperties());
			page.FindForm().Size = new System.Drawing.Size(900, 900);
			Field<DevExpress.XtraTab.XtraTabControl>(page, "m_tbcProjectProperties").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(page, "m_tbpStageList");
			GridView stages = Field<GridView>(page, "m_gvwStages");
			stages.FocusedRowHandle = 0;
			Field<SimpleButton>(page, "m_cmdRemoveStage").PerformClick();
			// Once Open, the default, is removed, the stage now at row 0 is ticked as default, and
			// the store must then hold Won as the only default.
			Assert.True(Edit(stages, 0, "IsDefaultStage", true));
			Assert.True(page.Apply());
			Assert.Equal("Won", ServerProvider.Server.OpportunityStageDB.LoadAll().Single(s => s.IsDefault).Name);
		}

		[Fact]
		public void OldCustomFieldValuesTypedOnePerLineAreSeparate()
		{
			using (var form = new frmDataValues(""))
			{
				form.Show();
				Field<MemoEdit>(form, "m_txtDataValues").Text = "Red\n Blue\n\n";
				// Each line becomes one value: the leading space of " Blue" is dropped, the two
				// empty lines add nothing, and the result is "Red;Blue;".
				Assert.Equal("Red;Blue;", form.GetDataValues());
			}
		}

		[Fact]
		public void OldCustomFieldNameFollowsItsTextOnlyUntilSaved()
		{
			ctrlCustomFields page = Open(new ctrlCustomFields());
			var unit = Field<ctrlCustomFieldsUnit<PELDEBEX.ServerCluster.MetaData.ContactMeta>>(page, "m_ctrlContactFields");
			var tree = Field<DevExpress.XtraTreeList.TreeList>(unit, "m_lstCustomFields");
			// Focuses the first node's description cell and commits the text through the editor,
			// as a user would.
			void Describe(string text)
			{
				tree.SetFocusedNode(tree.Nodes[0]);
				tree.FocusedColumn = Field<DevExpress.XtraTreeList.Columns.TreeListColumn>(unit, "m_colDescription");
				tree.ShowEditor();
				tree.ActiveEditor.EditValue = text;
				tree.CloseEditor();
			}
			Field<SimpleButton>(unit, "m_cmdAdd").PerformClick();
			Describe("Region code");
			Assert.True(page.Apply());
			Describe("Area");
			Assert.True(page.Apply());

			var stored = Assert.Single(ServerProvider.Server.ContactMetaDB.LoadAll());
			// The name is made once from the first description, "Region code" becoming
			// "Regioncode"; the later rename to "Area" changes only the description, and the type
			// stays Text.
			Assert.Equal(("Area", "Regioncode", PELDEBEX.ServerCluster.MetaData.DataType.Text), (stored.Description, stored.Name, stored.DataType));
		}
		[Fact]
		public void OldCustomFieldUnitNumbersEachCreatedField()
		{
			using var unit = new CtrlCustomFieldUnit<PELDEBEX.ServerCluster.MetaData.ContactMeta>();
			// Loading an empty list makes numbering start at Column1, and each Create adds the
			// next number to Added.
			unit.LoadControls(new PELDEBEX.ServerCluster.MetaData.ContactMeta[0]);
			var create = Field<SimpleButton>(unit, "m_CreateButton");
			create.PerformClick();
			Assert.Equal("Column1", unit.Added.Single().Name);
			create.PerformClick();
			Assert.Equal("Column2", unit.Added[1].Name);
		}
		[Fact]
		public void AddEntityDialogHandsBackTheTickedEntitiesAndWantsOne()
		{
			var messages = new System.Collections.Generic.List<string>();
			PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Answer = (text, caption, buttons) => { messages.Add(text); return System.Windows.Forms.DialogResult.OK; };
			using (var dialog = new FrmAddEntity())
			{
				dialog.Show();
				var list = (System.Windows.Forms.CheckedListBox)Field<System.Windows.Forms.Panel>(dialog, "pnlSelectEntity").Controls[0];
				var ok = Field<SimpleButton>(dialog, "btnOK");
				// OK with nothing ticked shows exactly one message and leaves the dialog open.
				ok.PerformClick();
				Assert.Single(messages);
				Assert.True(dialog.Visible);

				// The entity is found by its displayed text, because its index in the list isn't
				// fixed here.
				int user = list.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == "user");
				list.SetItemChecked(user, true);
				ok.PerformClick();
				Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
				// Only the ticked entity comes back, and the dialog closes with DialogResult.OK.
				Assert.Equal("user", Assert.Single(dialog.SelectedEntities).ToString());
			}
		}
	}
}
