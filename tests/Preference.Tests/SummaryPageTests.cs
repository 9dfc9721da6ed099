/*
 * Checks the three summary layout pages with the same two theories. Pages pairs each page factory
 * with the private names of its block and statistic grids, its visible and max column names, its
 * up button and a loader of the stored layout, and PageNames turns the keys into theory data. Each
 * test edits the grids through FieldPageTests.Edit, moves rows with the up button and calls Apply.
 * It then compares the reloaded config with what the grid shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Preference;
using Xunit;

namespace Preference.Tests
{
	/// <summary>
	/// The summary layout pages: show, hide, size and order the blocks and statistics.
	/// </summary>
	public class SummaryPageTests : PageTest
	{
		/// <summary>Each page, its block and statistic grids, their visible and max columns, its up button and the stored layout.</summary>
		private static readonly Dictionary<string, (Func<BasePreference> Page, string General, string Items, string Visible, string Max, string Up, Func<(List<GeneralUnit>, List<ItemUnit>)> Stored)> Pages =
			new Dictionary<string, (Func<BasePreference>, string, string, string, string, string, Func<(List<GeneralUnit>, List<ItemUnit>)>)>
			{
				// The names differ per page; the contact page, for example, keeps its max in
				// LimitNumber and moves rows with btnGenInfoTop.
				["Company"] = (() => new CtrlCompanySummaryPage(), "m_gvwGeneral", "m_gvwItems", "Visible", "Max", "m_scUp", () => Stored<CompanySummaryConfig>()),
				["Contact"] = (() => new CtrlContactSummaryPage(), "gridGeneralUnits", "gridItemUnits", "Visible", "LimitNumber", "btnGenInfoTop", () => Stored<ContactSummaryConfig>()),
				["Project"] = (() => new CtrlProjectSummaryPage(), "m_gvwGeneral", "m_gvwItems", "IsVisible", "Max", "m_btnUp", () => Stored<ProjectSummaryConfig>()),
			};

		public static IEnumerable<object[]> PageNames
		{
			get { return Pages.Keys.Select(name => new object[] { name }); }
		}

		/// <summary>
		/// Reloads the config singleton before reading, so the lists reflect what Apply saved.
		/// </summary>
		private static (List<GeneralUnit>, List<ItemUnit>) Stored<T>() where T : SummaryConfig<T>, new()
		{
			T config = ConfigBase<T>.InstanceOf();
			config.LoadConfig();
			return (config.GetGeneralUnitsList(), config.GetItemUnitsList());
		}

		[Theory]
		[MemberData(nameof(PageNames))]
		public void PageHidesSizesAndMovesUnitsButNotTheMaxOfAnUncountedOne(string name)
		{
			var page = Pages[name];
			BasePreference control = Open(page.Page());
			GridView general = Field<GridView>(control, page.General);
			GridView items = Field<GridView>(control, page.Items);
			// Row 0's Max is refused, while row 1 is hidden and given a max of 9.
			Assert.False(FieldPageTests.Edit(general, 0, page.Max, 7));
			Assert.True(FieldPageTests.Edit(general, 1, page.Visible, false));
			Assert.True(FieldPageTests.Edit(general, 1, page.Max, 9));
			// Up is fired by invoking the protected Button.OnClick, which moves the still-focused
			// row 1 to the top.
			typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Button>(control, page.Up), new object[] { EventArgs.Empty });
			Assert.True(FieldPageTests.Edit(items, 0, page.Visible, false));
			Assert.True(control.Apply());

			(List<GeneralUnit> blocks, List<ItemUnit> statistics) = page.Stored();
			// The moved block now comes first with Visible false and Max 9; the block whose Max
			// was refused follows, visible, with int.MinValue stored as its Max.
			Assert.Equal(new[] { false, true }, blocks.Take(2).Select(b => b.Visible));
			Assert.Equal(new[] { 9, int.MinValue }, blocks.Take(2).Select(b => b.Max));
			Assert.False(statistics[0].Visible);
		}

		[Theory]
		[MemberData(nameof(PageNames))]
		public void TwoMovesUpAreStoredAsTheGridShowsThem(string name)
		{
			var page = Pages[name];
			BasePreference control = Open(page.Page());
			GridView general = Field<GridView>(control, page.General);
			int last = general.RowCount - 1;
			string moved = (string)general.GetDataRow(last)["Id"];
			// Two Up clicks take the last block from index last to last - 2, and the stored Id
			// order must match the grid rows exactly.
			general.FocusedRowHandle = last;
			Field<Button>(control, page.Up).PerformClick();
			Field<Button>(control, page.Up).PerformClick();
			Assert.True(control.Apply());

			List<string> shown = Enumerable.Range(0, general.RowCount).Select(row => (string)general.GetDataRow(row)["Id"]).ToList();
			Assert.Equal(moved, shown[last - 2]);
			Assert.Equal(shown, page.Stored().Item1.Select(block => block.Id));
		}
	}
}
