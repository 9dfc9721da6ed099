/*
 * Checks small pages whose settings live in client config singletons. Each test sets controls,
 * applies, reloads the config with LoadConfig and compares. Some tests also reopen the page to see
 * the saved values shown. The last test checks that filling controls during load is not counted as
 * a user change.
 */
using DevExpress.XtraEditors;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Preference;
using Xunit;

namespace Preference.Tests
{
	public class LocalPageTests : PageTest
	{
		[Fact]
		public void MapSavesItsChoicesAndRouteNeedsMyAddress()
		{
			CtrlMap page = Open(new CtrlMap());
			var address = Field<CheckEdit>(page, "chkShowMyAddress");
			var route = Field<CheckEdit>(page, "chkShowRoute");
			// Route is enabled only while my-address is checked, and unchecking address also
			// clears route.
			Assert.False(route.Enabled);
			address.Checked = true;
			Assert.True(route.Enabled);
			route.Checked = true;
			Field<CheckEdit>(page, "chkTrafficLayer").Checked = true;
			// Index 1 is stored as kilpmeters.
			Field<ComboBoxEdit>(page, "cbDistanceUnits").SelectedIndex = 1;
			Assert.True(page.IfModified);
			Assert.True(page.Apply());

			Map.InstanceOf().LoadConfig();
			Assert.True(Map.ShowTraffic && Map.ShowMyAddress && Map.ShowRoute);
			Assert.Equal(Map.DistanceUnits.kilpmeters, Map.DistanceUnit);

			// Setting miles in memory and reopening shows index 0, so the page reads the current
			// config value.
			Map.DistanceUnit = Map.DistanceUnits.miles;
			CtrlMap reloaded = Open(new CtrlMap());
			Assert.Equal(0, Field<ComboBoxEdit>(reloaded, "cbDistanceUnits").SelectedIndex);
			Assert.True(Field<CheckEdit>(reloaded, "chkShowRoute").Checked);
			Field<CheckEdit>(reloaded, "chkShowMyAddress").Checked = false;
			Assert.False(Field<CheckEdit>(reloaded, "chkShowRoute").Checked);
		}

		[Fact]
		public void DocumentGeneralSavesThePrompt()
		{
			CtrlDocumentGeneral page = Open(new CtrlDocumentGeneral());
			var prompt = Field<CheckEdit>(page, "m_chkPromptCheckedOutDocument");
			// The prompt starts checked.
			Assert.True(prompt.Checked);
			prompt.Checked = false;
			Assert.True(page.Apply());

			DocumentGeneral.InstanceOf().LoadConfig();
			Assert.False(DocumentGeneral.InstanceOf().PromptCheckedOutDocument);
		}

		[Fact]
		public void ProjectSettingSavesShowCompleted()
		{
			CtrlProjectSetting page = Open(new CtrlProjectSetting());
			Field<CheckEdit>(page, "m_chkShowCompleted").Checked = false;
			Assert.True(page.Apply());

			ProjectConfig.InstanceOf().LoadConfig();
			Assert.False(ProjectConfig.InstanceOf().ShowCompleted);
		}

		[Fact]
		public void ActivityLogSavesDaysAndRefusesOutOfRange()
		{
			CtrlActivityLog page = Open(new CtrlActivityLog());
			var calendar = Field<SpinEdit>(page, "m_xseCalendarActivityLog");
			calendar.Value = 30;
			calendar.Value = -1;
			// Values below zero or as large as 100000 are refused, and the spin keeps 30.
			Assert.Equal(30m, calendar.Value);
			calendar.Value = 100000;
			Assert.Equal(30m, calendar.Value);
			Field<SpinEdit>(page, "m_xseScansActivityLog").Value = 7;
			Assert.True(page.Apply());

			ActivityLog.InstanceOf().LoadConfig();
			Assert.Equal(30, ActivityLog.CalendarDaysToKeep);
			Assert.Equal(7, ActivityLog.ScanDaysToKeep);
		}

		[Fact]
		public void ValuesSetWhileLoadingDoNotMarkThePageModified()
		{
			// Saving false first means loading must set the checkbox, and that must not count as a
			// modification.
			ProjectConfig.InstanceOf().ShowCompleted = false;
			ProjectConfig.InstanceOf().SaveConfig();
			CtrlProjectSetting page = Open(new CtrlProjectSetting());
			var modified = 0;
			page.OnModified += (s, e) => modified++;
			var showCompleted = Field<CheckEdit>(page, "m_chkShowCompleted");
			Assert.False(showCompleted.Checked);
			Assert.False(page.IfModified);

			showCompleted.Checked = true;
			showCompleted.Checked = false;
			Assert.True(page.IfModified);
			// Two toggles leave the page modified but raise OnModified only once.
			Assert.Equal(1, modified);
		}
	}
}
