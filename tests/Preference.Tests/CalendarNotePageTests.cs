/*
 * Drives three calendar preference pages the way a user would, commits each one with Apply, then
 * checks the result. It reads the result back from the server or the config singletons, and again
 * from a newly opened page. Controls are reached by their field names through Field, and Open
 * supplies each page. ServerProvider.Connect runs before several server reads, so those reads go
 * through a new connection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.ServerCluster.Module;
using Xunit;

namespace Preference.Tests
{
	public class CalendarNotePageTests : PageTest
	{
		[Fact]
		public void NoteSettingsSavesTheChosenNotes()
		{
			CtrlNoteSettings page = Open(new CtrlNoteSettings());
			Field<CheckEdit>(page, "checkBox_SMS").Checked = true;
			Field<CheckEdit>(page, "checkBox_Email").Checked = true;
			Field<CheckEdit>(page, "checkBox_CallOut").Checked = true;
			// CallOn stays disabled even with the other three notes on, and the stored setting
			// must show it off.
			Assert.False(Field<CheckEdit>(page, "checkBox_CallOn").Enabled);
			Assert.True(page.Apply());

			ServerProvider.Connect();
			NoteSettings settings = ServerProvider.Server.NoteSettingsDB.Get();
			Assert.True(settings.SMSNote && settings.EmailNote && settings.CallOutNote);
			Assert.False(settings.CallOnNote);
			// A second page instance must load the saved choices rather than carry over the first
			// page's state.
			CtrlNoteSettings reloaded = Open(new CtrlNoteSettings());
			Assert.True(Field<CheckEdit>(reloaded, "checkBox_SMS").Checked && Field<CheckEdit>(reloaded, "checkBox_CallOut").Checked);
			Assert.False(Field<CheckEdit>(reloaded, "checkBox_CallOn").Enabled);
		}

		[Fact]
		public void CalendarSharingSharesAndUnsharesWithOtherUsers()
		{
			CtrlCalendarSharing page = Open(new CtrlCalendarSharing());
			var users = Field<CheckedListBoxControl>(page, "cblSharedUsers");
			// The sharing list is expected to hold exactly one other user, "user", so index 0
			// below refers to that entry.
			Assert.Equal(new[] { "user" }, users.Items.Select(i => i.Description));
			users.SetItemChecked(0, true);
			Field<CheckEdit>(page, "cbPrivateByDefault").Checked = true;
			Assert.True(page.Apply());

			// LoadConfig rereads the stored config, so the singleton reflects what Apply saved.
			CalendarSharing.InstanceOf().LoadConfig();
			Assert.True(CalendarSharing.InstanceOf().AppointmentsPrivateByDefault);
			// Sharing with the one user yields exactly one subscriber for the signed-in user.
			Assert.Single(ServerProvider.Server.CalendarDB.GetSubscriberIDs(PELDEBEX.Client.Global.Global.LoginUserId));

			CtrlCalendarSharing reloaded = Open(new CtrlCalendarSharing());
			users = Field<CheckedListBoxControl>(reloaded, "cblSharedUsers");
			Assert.Equal(System.Windows.Forms.CheckState.Checked, users.Items[0].CheckState);
			// Unchecking the same user and applying must remove the subscription, leaving no
			// subscribers.
			users.SetItemChecked(0, false);
			Assert.True(reloaded.Apply());
			ServerProvider.Connect();
			Assert.Empty(ServerProvider.Server.CalendarDB.GetSubscriberIDs(PELDEBEX.Client.Global.Global.LoginUserId));
		}

		[Fact]
		public void CalendarCategoriesAreAddedRenamedAndRemoved()
		{
			// Every message box is answered Yes, so any confirmation the page raises does not
			// block the test.
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => DialogResult.Yes;
			CtrlCalendarCategory page = Open(new CtrlCalendarCategory());
			var view = Field<GridView>(page, "gridView");
			Field<SimpleButton>(page, "btnAdd").PerformClick();
			// An empty name is refused: after CloseEditor the editor is still open.
			view.EditingValue = "";
			view.CloseEditor();
			Assert.True(view.IsEditing);
			view.EditingValue = "Holiday";
			view.CloseEditor();
			// The second new row keeps its default name, which the server then stores as
			// "CalendarType_NewType".
			Field<SimpleButton>(page, "btnAdd").PerformClick();
			view.CloseEditor();
			Assert.True(page.Apply());

			ServerProvider.Connect();
			// Categories come back in the order they were added.
			Assert.Equal(new[] { "Holiday", "CalendarType_NewType" }, ServerProvider.Server.CalendarCategoryDB.ReadAll().Select(c => c.Name));
			page = Open(new CtrlCalendarCategory());
			view = Field<GridView>(page, "gridView");
			// Focusing and selecting only row 1 makes Remove act on "CalendarType_NewType" and
			// leave "Holiday".
			view.FocusedRowHandle = 1;
			view.ClearSelection();
			view.SelectRow(1);
			Field<SimpleButton>(page, "btnRemove").PerformClick();
			Assert.True(page.Apply());
			Assert.Equal(new[] { "Holiday" }, ServerProvider.Server.CalendarCategoryDB.ReadAll().Select(c => c.Name));
		}
	}
}
