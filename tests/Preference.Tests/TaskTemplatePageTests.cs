/*
 * Tests the task workflow page, the task template dialog and the project automatic item page,
 * where dialogs open modally from within a click. Handlers are queued with WhenShown before the
 * click that opens a dialog. A timer then finds the dialog from inside its modal loop and acts on
 * it, and ClickLater posts button clicks so they run from that loop. Results are read back from
 * the server's template, status and auto item services after Apply and a reconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace Preference.Tests
{
	/// <summary>
	/// The task workflow page with its template dialogs, and the project automatic item page, on the server stand-in.
	/// </summary>
	public class TaskTemplatePageTests : PageTest
	{
		private readonly List<string> m_messages = new List<string>();

		public TaskTemplatePageTests()
		{
			// The user says Yes to a question; Save and close asks none (checked after the dialogs).
			PELDEBEXMessageBox.Answer = (text, caption, buttons) =>
			{
				m_messages.Add(text);
				return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
			};
		}

		/// <summary>Acts on the first shown form of a type each time one appears, until act returns true.</summary>
		private static void WhenShown<T>(Func<T, bool> act) where T : Form
		{
			// A Windows Forms timer ticks on the UI thread, so it keeps firing every 20 ms while a
			// modal dialog runs its own message loop.
			var timer = new Timer { Interval = 20 };
			timer.Tick += (s, e) =>
			{
				// LastOrDefault picks the newest visible form of the type; returning false from
				// act keeps polling, while true disposes the timer.
				T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
				if (form != null && act(form))
				{
					timer.Dispose();
				}
			};
			timer.Start();
		}

		/// <summary>Clicks a bar button later, from the message loop, as a click would.</summary>
		private static void ClickLater(Form form, BarItem button)
		{
			// BeginInvoke queues the click, so it runs after the current tick returns rather than
			// nesting a modal loop inside the timer handler.
			form.BeginInvoke(new Action(button.PerformClick));
		}

		[Fact]
		public void WorkflowIsSavedWithTheTemplateMadeInItsDialogs()
		{
			CtrlTaskWorkFlow page = Open(new CtrlTaskWorkFlow());
			Field<SimpleButton>(page, "m_cmdNew").PerformClick();
			// Both handlers are registered before RaiseClick, which does not return until the
			// dialogs close.
			WhenShown<FrmTaskTemplate>(form =>
			{
				Field<TextEdit>(form, "txtSubject").EditValue = "Call the client";
				ClickLater(form, Field<BarButtonItem>(form, "btnSaveAndClose"));
				return true;
			});
			bool added = false;
			WhenShown<FrmTaskTemplateList>(form =>
			{
				// On the first visit, New is clicked in the list dialog, which opens the template
				// dialog, and polling continues.
				if (!added)
				{
					added = true;
					form.BeginInvoke(new Action(Field<Button>(form, "m_btnNew").PerformClick));
					return false;
				}
				// Once the saved template is back in the list, OK closes the dialog and the
				// handler stops.
				if (form.EditTaskTemplateList.TaskTemplates.Count == 1)
				{
					Field<Button>(form, "m_btnOK").PerformClick();
					return true;
				}
				return false;
			});
			Field<RepositoryItemButtonEdit>(page, "mRepRealName").RaiseClick();
			// Save and close must not have asked to confirm closing.
			Assert.DoesNotContain("PPCAP_CONFIRM_CLOSE", m_messages);
			Assert.True(page.Apply());

			ServerProvider.Connect();
			TaskTemplateList stored = ServerProvider.Server.TaskTemplateListDB.LoadAll().Single();
			TaskTemplate template = stored.TaskTemplates.Single();
			Assert.Equal("Call the client", template.Subject);
			// The status and start date type were never set in the dialog, so the stored template
			// carries the defaults it filled in.
			Assert.Equal("Not started", template.Status.Name);
			Assert.Equal(TaskTemplateDateType.FIRST_TASK, template.StartDateType);
		}

		[Fact]
		public void StoredTemplateShowsItsTypePriorityAndStatusAgain()
		{
			TaskTemplate stored = ServerProvider.Server.TaskTemplateDB.Save(new TaskTemplate
			{
				Subject = "Visit",
				Status = ServerProvider.Server.TaskStatusDB.LoadAll().Single(s => s.IsCompleted),
				Priority = ServerProvider.Server.TaskPriorityDB.LoadAll().Last(),
				Type = ServerProvider.Server.TaskTypeDB.LoadAll().Last(),
			});
			using (var form = new FrmTaskTemplate())
			{
				form.Edit(stored.Id);
				form.Show();
				// The expected names show that the last priority is High and the last type is
				// Meeting on a fresh server. The ?. operator turns an empty combo into null, so
				// the assertion reports it instead of throwing.
				Assert.Equal(new[] { "Completed", "High", "Meeting" },
					new[] { "cboStatus", "cboPriority", "cboType" }.Select(name => ((IName)((ImageComboBoxItem)Field<ImageComboBoxEdit>(form, name).SelectedItem)?.Value)?.Name));
			}
		}

		[Fact]
		public void TemplateDialogRefusesMissingDefaultsNoSubjectAndGapsOutOfOrder()
		{
			using (var form = new FrmTaskTemplate())
			{
				form.New("");
				form.Show();
				// The end date type combo must offer three distinct choices.
				Assert.Equal(3, Field<ImageComboBoxEdit>(form, "cboEndDateType").Properties.Items.Cast<ImageComboBoxItem>().Select(item => item.Description).Distinct().Count());
				var save = Field<BarButtonItem>(form, "btnSaveAndClose");
				save.PerformClick();
				Assert.Contains("PPARGUNOSUBJECT", m_messages);
				Assert.True(form.Visible);

				Field<TextEdit>(form, "txtSubject").EditValue = "Visit";
				// Index 1 on both combos, with the end gap of 2 below the start gap of 3, puts the
				// end before the start.
				Field<ImageComboBoxEdit>(form, "cboStartDateType").SelectedIndex = 1;
				Field<ImageComboBoxEdit>(form, "cboEndDateType").SelectedIndex = 1;
				Field<SpinEdit>(form, "spnStartDateGap").EditValue = 3m;
				Field<SpinEdit>(form, "spnEndDateGap").EditValue = 2m;
				save.PerformClick();
				Assert.Contains("PPTASK_DATE_NOT_SEQ", m_messages);
				Assert.True(form.Visible);

				// Equal gaps are accepted, so the dialog closes with OK.
				Field<SpinEdit>(form, "spnEndDateGap").EditValue = 3m;
				save.PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal(3, form.Template.EndDateGap);
			}
			TaskStatus status = ServerProvider.Server.TaskStatusDB.LoadAll().Single(s => s.IsDefault);
			// With no default status left, starting a new template must throw.
			status.IsDefault = false;
			ServerProvider.Server.TaskStatusDB.Update(status);
			using (var form = new FrmTaskTemplate())
			{
				Assert.Throws<InvalidOperationException>(() => form.New("Visit"));
			}
		}

		[Fact]
		public void AutoItemIsSavedWithItsProjectTypeAndADuplicateNameRefused()
		{
			var residential = new ProjectType { Name = "Residential" };
			ServerProvider.Server.ProjectTypeDB.Save(residential);
			ServerProvider.Server.ProjectAutoItemDB.Save(new ProjectAutoItem { ItemName = "Checklist", ItemType = ItemType.DynamicTemplate });
			CtrlProjectAutoItem page = Open(new CtrlProjectAutoItem());
			var unit = Field<CtrlAutoItemUnit<ProjectAutoItem>>(page, "m_ctrlAutoItemUnit");
			var tree = Field<TreeList>(unit, "treeList");
			Field<SimpleButton>(unit, "btnAdd").PerformClick();
			// The added node is the one that is not the stored Checklist item.
			TreeListNode added = tree.Nodes.Single(n => ((ProjectAutoItem)n.Tag).ItemName != "Checklist");

			tree.SetFocusedNode(added);
			tree.FocusedColumn = tree.Columns["Name"];
			tree.ShowEditor();
			// A name that differs from Checklist only by case is refused. The editor stays open,
			// as the next assert checks, and the valid name is typed into it.
			tree.ActiveEditor.EditValue = "checklist";
			tree.CloseEditor();
			Assert.NotNull(tree.ActiveEditor);
			tree.ActiveEditor.EditValue = "Site visit";
			tree.CloseEditor();
			tree.FocusedColumn = tree.Columns["MetaType"];
			tree.ShowEditor();
			// The project type cell takes the type's id as a string.
			tree.ActiveEditor.EditValue = residential.Id.ToString();
			tree.CloseEditor();

			// The stored dynamic template item opens the task template dialog from its link cell.
			WhenShown<FrmTaskTemplate>(form =>
			{
				// The handler changes nothing, so the task template saved from the link cell is
				// expected to carry the item's name as its subject.
				ClickLater(form, Field<BarButtonItem>(form, "btnSaveAndClose"));
				return true;
			});
			tree.SetFocusedNode(tree.Nodes.Single(n => ((ProjectAutoItem)n.Tag).ItemName == "Checklist"));
			tree.FocusedColumn = tree.Columns["Link"];
			tree.ShowEditor();
			Field<RepositoryItemButtonEdit>(unit, "metaButton").RaiseClick();
			Assert.True(page.Apply());

			ServerProvider.Connect();
			IList<ProjectAutoItem> stored = ServerProvider.Server.ProjectAutoItemDB.LoadAll();
			ProjectAutoItem visit = stored.Single(i => i.ItemName == "Site visit");
			Assert.Equal(residential.Id, visit.MetaTypes.Single().Id);
			ProjectAutoItem checklist = stored.Single(i => i.ItemName == "Checklist");
			// ItemId of the dynamic template item points at the task template saved from the
			// dialog.
			Assert.Equal("Checklist", ServerProvider.Server.TaskTemplateDB.Load(checklist.ItemId).Subject);
		}

		[Fact]
		public void AutoItemTypeListOffersEachTypeOnceAfterApplies()
		{
			CtrlProjectAutoItem page = Open(new CtrlProjectAutoItem());
			var unit = Field<CtrlAutoItemUnit<ProjectAutoItem>>(page, "m_ctrlAutoItemUnit");
			// Two rounds of add then Apply, to catch entries added to the type list on each apply.
			for (int i = 0; i < 2; i++)
			{
				Field<SimpleButton>(unit, "btnAdd").PerformClick();
				Assert.True(page.Apply());
			}
			// Only one item type may be offered after both rounds.
			Assert.Single(Field<RepositoryItemComboBox>(unit, "itemType").Items);
		}
	}
}
