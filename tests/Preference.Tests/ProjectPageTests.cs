/*
 * Exercises the project status and priority pages against each test's own data folder. Rows are
 * added through New and the tree editor, saved with Apply, and checked by reloading the stored
 * project properties of one type. Refusals are detected through the message texts that the
 * constructor's Answer handler records. To put a property in use, AddProject writes a project
 * through a second host on the same folder, then reconnects ServerProvider before the page is
 * reopened.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Server;
using Xunit;

namespace Preference.Tests
{
	/// <summary>
	/// The project status, priority and automatic item pages on the server stand-in.
	/// </summary>
	public class ProjectPageTests : PageTest
	{
		private readonly List<string> m_messages = new List<string>();

		public ProjectPageTests()
		{
			// Records every message and answers Yes to YesNo prompts and OK to all others, so
			// removals are confirmed.
			PELDEBEXMessageBox.Answer = (text, caption, buttons) =>
			{
				m_messages.Add(text);
				return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
			};
		}

		/// <summary>Clicks New and types a name into the new row's editor.</summary>
		private static void AddRow(BasePreference page, string button, string tree, string name)
		{
			Field<SimpleButton>(page, button).PerformClick();
			Field<TreeList>(page, tree).ActiveEditor.EditValue = name;
		}

		private List<ProjectProperty> Stored(ProjectPropertyType type)
		{
			ServerProvider.Connect();
			return ServerProvider.Server.ProjectPropertyDB.LoadAll().Values.Where(p => p.PropertyType == type).ToList();
		}

		private void AddProject(ProjectRecord project)
		{
			ServerHost other = ServerHost.Connect(DataFolder);
			other.Store.Table<ProjectRecord>().Add(project);
			other.Store.Save();
			ServerProvider.Connect();
		}

		[Fact]
		public void StatusIsSavedAndAnEmptyOrUsedOneRefused()
		{
			CtrlProjectStatus page = Open(new CtrlProjectStatus());
			AddRow(page, "m_btnNew", "m_lstStatuses", "Open");
			Assert.True(page.Apply());
			ProjectProperty open = Stored(ProjectPropertyType.Status).Single();
			Assert.Equal("Open", open.Name);

			page = Open(new CtrlProjectStatus());
			AddRow(page, "m_btnNew", "m_lstStatuses", "");
			// A row with an empty name makes Apply fail with MSG_NOCONTENT, and the store still
			// holds just Open.
			Assert.False(page.Apply());
			Assert.Contains("MSG_NOCONTENT", m_messages);
			Assert.Single(Stored(ProjectPropertyType.Status));

			AddProject(new ProjectRecord { StatusId = open.Id });
			page = Open(new CtrlProjectStatus());
			var tree = Field<TreeList>(page, "m_lstStatuses");
			// Removing a status that a project references is refused with MSG_STATUS_INUSE, and
			// the node stays in the tree.
			tree.SetFocusedNode(tree.Nodes[0]);
			Field<SimpleButton>(page, "m_btnRemove").PerformClick();
			Assert.Contains("MSG_STATUS_INUSE", m_messages);
			Assert.Single(tree.Nodes);
		}

		[Fact]
		public void StatusRenamedWhileTwoAreSelectedIsSaved()
		{
			CtrlProjectStatus page = Open(new CtrlProjectStatus());
			AddRow(page, "m_btnNew", "m_lstStatuses", "Open");
			AddRow(page, "m_btnNew", "m_lstStatuses", "Done");
			Assert.True(page.Apply());
			page = Open(new CtrlProjectStatus());
			var tree = Field<TreeList>(page, "m_lstStatuses");
			// One node is focused and the other also selected; the rename must change exactly one
			// stored name, which gives Closed and Done once sorted.
			tree.SetFocusedNode(tree.Nodes[1]);
			tree.SelectNode(tree.Nodes[0]);
			tree.FocusedColumn = tree.Columns["Status"];
			tree.ShowEditor();
			tree.ActiveEditor.EditValue = "Closed";
			tree.CloseEditor();
			Assert.True(page.Apply());
			Assert.Equal(new[] { "Closed", "Done" }, Stored(ProjectPropertyType.Status).Select(p => p.Name).OrderBy(n => n));
		}

		[Fact]
		public void PriorityIsSavedAndAUsedOneKept()
		{
			CtrlProjectPriority page = Open(new CtrlProjectPriority());
			AddRow(page, "cbAdd", "m_lstPriorities", "High");
			Assert.True(page.Apply());
			ProjectProperty high = Stored(ProjectPropertyType.Priority).Single();
			Assert.Equal("High", high.Name);

			AddProject(new ProjectRecord { PriorityId = high.Id });
			page = Open(new CtrlProjectPriority());
			var tree = Field<TreeList>(page, "m_lstPriorities");
			tree.SetFocusedNode(tree.Nodes[0]);
			Field<SimpleButton>(page, "cbDelete").PerformClick();
			// The priority page refuses with its own message, PROJECT_PROPERTY_IN_USE.
			Assert.Contains("PROJECT_PROPERTY_IN_USE", m_messages);
			Assert.Single(tree.Nodes);
		}
	}
}
