/*
 * Runs one theory over the field-label pages. Row 0 of each grid is renamed and, where allowed,
 * hidden, and the locked row must refuse to be hidden. The stored labels are read back after
 * Apply. Each dictionary entry names the page, its grid and column fields and its locked row.
 * Reload returns the config singleton after rereading its storage.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Preference;
using Xunit;

namespace Preference.Tests
{
	/// <summary>
	/// The field-label pages: rename and hide a field, and the fields whose visibility is locked.
	/// </summary>
	public class FieldPageTests : PageTest
	{
		/// <summary>Each page, its grid, display-name and visible columns, the row of a locked field (the first on the ticket page, whose fields are all locked), and the stored labels.</summary>
		private static readonly Dictionary<string, (Func<BasePreference> Page, string View, string Display, string Visible, int Locked, Func<IList<FieldLabelConfig>> Stored)> Pages =
			new Dictionary<string, (Func<BasePreference>, string, string, string, int, Func<IList<FieldLabelConfig>>)>
			{
				// Invoice and InvoiceItem share one page but use different grids and configs.
				["Opportunity"] = (() => new CtrlOpportunityFields(), "m_gridView", "DisplayName", "IsVisible", 1, () => Reload<OpportunityFieldsConfig>().GetOpportunityFieldsList()),
				["Invoice"] = (() => new CtrlInvoiceFields(), "m_gridViewInvoice", "DisplayName", "IsVisible", 1, () => Reload<InvoiceFieldsConfig>().GetInvoiceFieldsList()),
				["InvoiceItem"] = (() => new CtrlInvoiceFields(), "m_gridViewInvoiceItem", "DisplayName", "IsVisible", 1, () => Reload<InvoiceItemFieldsConfig>().GetInvoiceItemFieldsList()),
				["Project"] = (() => new CtrlProjectFields(), "m_gridView", "Name", "IsVisible", 1, () => Reload<ProjectFieldsConfig>().GetProjectFieldsList()),
				["Task"] = (() => new CtrlTaskFields(), "m_gridView", "DISPLAYNAME", "IS_VISIBLE", 9, () => Reload<TaskFieldsConfig>().GetTaskFieldsList()),
				["Ticket"] = (() => new CtrlTicketFields(), "m_gridView", "DisplayName", "IsVisible", 0, () => Reload<TicketFieldsConfig>().GetTicketFieldsList()),
			};

		public static IEnumerable<object[]> PageNames
		{
			// Yields one argument array per key for MemberData, six runs in all.
			get { foreach (string name in Pages.Keys) yield return new object[] { name }; }
		}

		private static T Reload<T>() where T : ConfigBase<T>, new()
		{
			// LoadConfig rereads the stored config, so the assertions see what Apply saved.
			T config = ConfigBase<T>.InstanceOf();
			config.LoadConfig();
			return config;
		}

		[Theory]
		[MemberData(nameof(PageNames))]
		public void PageRenamesAndHidesAFieldButNotALockedOne(string name)
		{
			var page = Pages[name];
			BasePreference control = Open(page.Page());
			GridView view = Field<GridView>(control, page.View);
			Assert.True(Edit(view, 0, page.Display, "Renamed"));
			// Row 0 can be hidden only when it is not the locked row: Ticket has Locked 0, so Edit
			// is refused, while Task with Locked 9 accepts it.
			Assert.Equal(page.Locked != 0, Edit(view, 0, page.Visible, false));
			Assert.False(Edit(view, page.Locked, page.Visible, false));
			Assert.True(control.IfModified);
			Assert.True(control.Apply());

			IList<FieldLabelConfig> stored = page.Stored();
			Assert.Equal("Renamed", stored[0].DisplayName);
			// So row 0 is stored hidden on every page except Ticket, and the locked row stays
			// visible everywhere.
			Assert.Equal(page.Locked == 0, stored[0].IsVisible);
			Assert.True(stored[page.Locked].IsVisible);
		}
	}
}
