/*
 * Runs one add, rename, move and save sequence over many list preference pages, then checks each
 * list's own rules. Those rules are filled and unique names, a single default, rows in use, move
 * button states, and the currency, tax and SMS template specifics. The Pages table ties each page
 * name to a factory, a read of the stored list and an optional step run before saving; PageNames
 * feeds its keys to the theory. Grid, Click and Names reach the page's grid and buttons through
 * Field. Every message box is answered by the constructor's handler and logged in m_messages, so
 * tests assert on what the user would have been told.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Server;
using Xunit;

namespace Preference.Tests
{
	/// <summary>
	/// The list pages (types, statuses, priorities, currencies, taxes …) on the server stand-in.
	/// </summary>
	public class ListPageTests : PageTest
	{
		/// <summary>
		/// Filled in order by the message box answer; each test gets a new list because xUnit
		/// creates a new instance of the class per test.
		/// </summary>
		private readonly List<string> m_messages = new List<string>();

		public ListPageTests()
		{
			// Answers Yes to every question and OK to anything else, so confirmations go ahead and
			// the text is kept for the asserts.
			PELDEBEXMessageBox.Answer = (text, caption, buttons) =>
			{
				m_messages.Add(text);
				return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
			};
		}

		/// <summary>Each page, how to read its list back from the server, and what it needs before it saves.</summary>
		private static readonly Dictionary<string, (Func<BasePreference> Page, Func<IEnumerable<IName>> Stored, Action<GridView> Prepare)> Pages =
			new Dictionary<string, (Func<BasePreference>, Func<IEnumerable<IName>>, Action<GridView>)>
			{
				// Each factory call gives a fresh control, so the page reopened at the end of the
				// theory loads again from the server.
				["TaskType"] = (() => new CtrlTaskType(), () => ServerProvider.Server.TaskTypeDB.LoadAll(), null),
				["TaskStatus"] = (() => new CtrlTaskStatus(), () => ServerProvider.Server.TaskStatusDB.LoadAll(), null),
				["TaskPriority"] = (() => new CtrlTaskPriority(), () => ServerProvider.Server.TaskPriorityDB.LoadAll(), null),
				["Tax"] = (() => new CtrlTax(), () => ServerProvider.Server.TaxDB.LoadAll(), null),
				["InvoiceDiscount"] = (() => new CtrlInvoiceDiscount(), () => ServerProvider.Server.InvoiceDiscountDB.LoadAll(), null),
				["InvoicePaymentMethod"] = (() => new CtrlInvoicePaymentMethod(), () => ServerProvider.Server.InvoicePaymentMethodDB.LoadAll(), null),
				["InvoiceProduct"] = (() => new CtrlInvoiceProduct(), () => ServerProvider.Server.InvoiceProductDB.LoadAll(), null),
				["InvoiceTerm"] = (() => new CtrlInvoiceTerm(), () => ServerProvider.Server.InvoiceTermDB.LoadAll(), null),
				["NoteType"] = (() => new CtrlNoteType(), () => ServerProvider.Server.NoteTypeDB.LoadAll(), null),
				["OpportunityType"] = (() => new CtrlOpportunityType(), () => ServerProvider.Server.OpportunityTypeDB.LoadAll(), null),
				["OpportunityStage"] = (() => new CtrlOpportunityStage(), () => ServerProvider.Server.OpportunityStageDB.LoadAll(),
					view => Assert.True(Edit(view, 0, "IsCompletedWon", true) && Edit(view, 1, "IsCompletedLost", true))),
				["ProjectType"] = (() => new CtrlProjectType(), () => ServerProvider.Server.ProjectTypeDB.LoadAll(), null),
				["TicketCategory"] = (() => new CtrlTicketCategory(), () => ServerProvider.Server.TicketCategoryDB.LoadAll(), null),
				["TicketStatus"] = (() => new CtrlTicketStatus(), () => ServerProvider.Server.TicketStatusDB.LoadAll(), null),
				["PhoneStage"] = (() => new CtrlPhoneStage(), () => ServerProvider.Server.PhoneStageDB.LoadAll(), null),
				["UserGroup"] = (() => new CtrlUserGroup(), () => ServerProvider.Server.UserGroupDB.LoadAll(), null),
				["SMSTemplate"] = (() => new CtrlSMSTemplate(), () => ServerProvider.Server.SMSTemplateDB.LoadAll(), null),
			};

		/// <summary>
		/// Yields one object array per key, so the theory runs once for each page name.
		/// </summary>
		public static IEnumerable<object[]> PageNames
		{
			get { return Pages.Keys.Select(name => new object[] { name }); }
		}

		[Theory]
		[MemberData(nameof(PageNames))]
		public void PageAddsRenamesMovesAndSaves(string name)
		{
			// Task and ticket statuses have no column for the completed or closing flag: a fresh
			// server's list holds that status.
			BasePreference page = Open(Pages[name].Page());
			GridView view = Grid(page);
			// Rows already on a fresh server's list are skipped, so only the two new rows are
			// compared.
			int first = view.RowCount;
			Click(page, "m_cmdNew");
			Click(page, "m_cmdNew");
			Assert.Equal(new[] { "Untitled 1", "Untitled 2" }, Names(view).Skip(first));
			// Edit leaves row first + 1 focused, so MoveUp moves the renamed row above Untitled 1.
			Assert.True(Edit(view, first + 1, "Name", "Second"));
			Click(page, "m_cmdMoveUp");
			Assert.Equal(new[] { "Second", "Untitled 1" }, Names(view).Skip(first));
			// Only OpportunityStage has a prepare step; the other pages pass null.
			Pages[name].Prepare?.Invoke(view);
			Assert.True(page.Apply());
			// An empty log means Apply saved without asking or warning.
			Assert.Empty(m_messages);

			ServerProvider.Connect();
			// Order matters: the stored names must come back in grid order.
			Assert.Equal(Names(view), Pages[name].Stored().Select(item => item.Name));
			Assert.Equal(Names(view), Names(Grid(Open(Pages[name].Page()))));
		}

		[Fact]
		public void CurrencyPageSetsTheDefaultAndOrder()
		{
			CtrlInvoiceCurrency page = Open(new CtrlInvoiceCurrency());
			GridView view = Grid(page);
			// The currency page has no visible New button, and its name cell refuses edits.
			Assert.False(Field<SimpleButton>(page, "m_cmdNew").Visible);
			Assert.False(Edit(view, 1, "Name", "GBP"));
			// The default moves from row 0 to row 1, then MoveUp puts that row first, so USD, EUR
			// becomes EUR, USD with EUR as the default.
			Assert.True(Edit(view, 0, "IsDefault", false) && Edit(view, 1, "IsDefault", true));
			Click(page, "m_cmdMoveUp");
			Assert.True(page.Apply());

			ServerProvider.Connect();
			List<Currency> stored = ServerProvider.Server.CurrencyDB.LoadAll();
			Assert.Equal(new[] { "EUR", "USD" }, stored.Select(currency => currency.Name));
			Assert.True(stored[0].IsDefault && !stored[1].IsDefault);
		}

		[Fact]
		public void NamesMustBeFilledAndUnique()
		{
			CtrlNoteType page = Open(new CtrlNoteType());
			GridView view = Grid(page);
			Click(page, "m_cmdNew");
			Click(page, "m_cmdNew");
			// A blank name and a copy of row 0's name are both refused; Edit returns false because
			// the cell keeps its old value.
			Assert.False(Edit(view, 0, "Name", " "));
			Assert.False(Edit(view, 1, "Name", "Untitled 1"));
			Assert.True(Edit(view, 1, "Name", "Other"));
			Assert.Equal(new[] { "Untitled 1", "Other" }, Names(view));
		}

		[Fact]
		public void ExactlyOneDefaultIsSaved()
		{
			CtrlNoteType page = Open(new CtrlNoteType());
			GridView view = Grid(page);
			Click(page, "m_cmdNew");
			Click(page, "m_cmdNew");
			// The first new row becomes the default on its own; the second does not.
			Assert.Equal(new object[] { true, false }, new[] { 0, 1 }.Select(row => view.GetRowCellValue(row, view.Columns["IsDefault"])));
			Assert.True(Edit(view, 1, "IsDefault", true));
			// Two defaults make Apply fail with a single message.
			Assert.False(page.Apply());
			Assert.Single(m_messages);
			Assert.True(Edit(view, 0, "IsDefault", false));
			Assert.True(Edit(view, 1, "IsDefault", false));
			// Having no default at all also fails, and nothing is written to the server.
			Assert.False(page.Apply());
			Assert.Empty(ServerProvider.Server.NoteTypeDB.LoadAll());
			Assert.True(Edit(view, 0, "IsDefault", true));
			Assert.True(page.Apply());
			Assert.Single(ServerProvider.Server.NoteTypeDB.LoadAll(), type => type.IsDefault);
		}

		[Fact]
		public void OpportunityCurrenciesKeepOneDefaultWhenTheDefaultIsDeleted()
		{
			CtrlOpportunityCurrency page = Open(new CtrlOpportunityCurrency());
			GridView view = Field<GridView>(page, "gvCurrency");
			// Row 1 is USD, the default; deleting it leaves EUR without a default, so Apply must
			// fail until EUR is marked.
			view.FocusedRowHandle = 1;
			Assert.Equal("USD", view.GetFocusedRowCellValue(view.Columns["Name"]));
			Click(page, "btnDelete");
			Assert.False(page.Apply());
			Assert.True(Edit(view, 0, "IsDefault", true));
			Assert.True(page.Apply());
			Currency stored = Assert.Single(ServerProvider.Server.CurrencyDB.LoadAll());
			Assert.True(stored.Name == "EUR" && stored.IsDefault);
		}

		[Fact]
		public void AnItemInUseIsNotRemoved()
		{
			CtrlNoteType page = Open(new CtrlNoteType());
			Click(page, "m_cmdNew");
			Click(page, "m_cmdNew");
			Assert.True(page.Apply());
			List<NoteType> types = ServerProvider.Server.NoteTypeDB.LoadAll();
			// A note referencing the first type is written through a second host on the same data
			// folder, then the provider reconnects to see it.
			ServerHost other = ServerHost.Connect(DataFolder);
			other.Store.Table<NoteRecord>().Add(new NoteRecord { Id = Guid.NewGuid(), TypeId = types[0].Id });
			other.Store.Save();
			ServerProvider.Connect();

			GridView view = Grid(page);
			view.FocusedRowHandle = 0;
			// Removing the type in use logs two messages and keeps the row; the unused row is then
			// removed.
			Click(page, "m_cmdRemove");
			Assert.Equal(2, m_messages.Count);
			view.FocusedRowHandle = 1;
			Click(page, "m_cmdRemove");
			Assert.Equal(new[] { "Untitled 1" }, Names(view));
			Assert.True(page.Apply());
			Assert.Equal(new[] { types[0].Id }, ServerProvider.Server.NoteTypeDB.LoadAll().Select(type => type.Id));
		}

		[Fact]
		public void MovesKeepTheirOrder()
		{
			CtrlNoteType page = Open(new CtrlNoteType());
			GridView view = Grid(page);
			var up = Field<SimpleButton>(page, "m_cmdMoveUp");
			var down = Field<SimpleButton>(page, "m_cmdMoveDown");
			Click(page, "m_cmdNew");
			Click(page, "m_cmdNew");
			Click(page, "m_cmdNew");
			// With three rows, the last row can only move up and the first can only move down.
			view.FocusedRowHandle = 2;
			Assert.True(up.Enabled && !down.Enabled);
			up.PerformClick();
			view.FocusedRowHandle = 0;
			Assert.True(!up.Enabled && down.Enabled);
			down.PerformClick();
			// Trace: [1,2,3] → up on row 2 → [1,3,2] → down on row 0 → [3,1,2].
			Assert.Equal(new[] { "Untitled 3", "Untitled 1", "Untitled 2" }, Names(view));
			Assert.True(page.Apply());
			Assert.Equal(Names(view), ServerProvider.Server.NoteTypeDB.LoadAll().Select(type => type.Name));
			Click(page, "m_cmdRemove");
			Click(page, "m_cmdRemove");
			Click(page, "m_cmdRemove");
			// With no rows left, MoveDown stays disabled.
			Assert.True(view.RowCount == 0 && !down.Enabled);
		}

		[Fact]
		public void TaxPageShowsTheSystemFlag()
		{
			ServerHost other = ServerHost.Connect(DataFolder);
			// A system tax is stored directly in the server's table rather than made through the
			// page, and the grid must show its flag.
			other.Store.Table<Tax>().Add(new Tax { Id = Guid.NewGuid(), Name = "VAT", IsDefault = true, IsSystem = true });
			other.Store.Save();
			ServerProvider.Connect();
			CtrlTax page = Open(new CtrlTax());
			Assert.Equal(true, Grid(page).GetRowCellValue(0, Field<GridColumn>(page, "m_colIsSystem")));
		}

		[Fact]
		public void SMSTemplateDialogNeedsNameAndText()
		{
			var template = new MessageTemplate { Name = "Greeting", Body = "Hello" };
			using (var form = new FrmSMSTemplate { MessageTemplate = template })
			{
				form.Show();
				Field<TextEdit>(form, "m_txtSMSTemplateName").Text = "";
				// An empty name gives one message and leaves the template unchanged.
				Field<SimpleButton>(form, "m_btnOk").PerformClick();
				Assert.Single(m_messages);
				Assert.Equal("Greeting", template.Name);
				// Surrounding spaces are expected to be trimmed when OK copies the name back to
				// the template.
				Field<TextEdit>(form, "m_txtSMSTemplateName").Text = " Welcome ";
				Field<MemoEdit>(form, "m_txtSMSMessageText").Text = "Hi there";
				Field<SimpleButton>(form, "m_btnOk").PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal(("Welcome", "Hi there"), (template.Name, template.Body));
			}
		}

		private static GridView Grid(BasePreference page)
		{
			return Field<GridView>(page, "m_grvMain");
		}

		private static void Click(BasePreference page, string button)
		{
			Field<SimpleButton>(page, button).PerformClick();
		}

		private static IEnumerable<string> Names(GridView view)
		{
			// Rows are cast to IName, and ToList snapshots the names so later grid changes don't
			// alter a result already taken.
			return Enumerable.Range(0, view.RowCount).Select(row => ((IName)view.GetRow(row)).Name).ToList();
		}
	}
}
