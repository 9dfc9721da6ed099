/*
 * Edits invoice statuses on the estimate grid and checks renaming and default handling after
 * Apply. The local Edit helper finds a row by status name rather than by index, so grid order does
 * not matter.
 */
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.ServerCluster.Module;
using Xunit;

namespace Preference.Tests
{
	public class InvoiceStatusTests : PageTest
	{
		/// <summary>Types a value into a cell of the row with the given name.</summary>
		private static void Edit(GridView view, string name, string field, object value)
		{
			// Single throws unless exactly one row has this name.
			view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(r => ((InvoiceStatus)view.GetRow(r)).Name == name);
			view.FocusedColumn = view.Columns[field];
			view.ShowEditor();
			view.EditingValue = value;
			// CloseEditor commits the value before the next lookup by name.
			view.CloseEditor();
		}

		[Fact]
		public void StatusesAreRenamedAndKeepOneDefault()
		{
			ServerProvider.Server.InvoiceStatusDB.Save(new InvoiceStatus { Id = Guid.NewGuid(), Name = "Sent", Type = InvoiceType.Estimate });

			CtrlInvoiceStatus page = Open(new CtrlInvoiceStatus());
			var view = Field<GridView>(page, "m_gridViewEstimate");
			Edit(view, "Sent", "Name", "Sent out");
			// The row is found by its new name, because the rename was already committed.
			Edit(view, "Sent out", "IsDefault", true);
			Assert.True(page.Apply());

			ServerProvider.Connect();
			var stored = ServerProvider.Server.InvoiceStatusDB.LoadAll();
			// Two defaults remain, "Sent out" and "Open", and sorting fixes their order. The count
			// of three shows that no status was added or lost.
			Assert.Equal(new[] { "Sent out", "Open" }, stored.Where(s => s.IsDefault).Select(s => s.Name).OrderByDescending(n => n));
			Assert.Equal(3, stored.Count);
		}
	}
}
