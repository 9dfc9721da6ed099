/*
 * Covers more local settings pages, each edited through its controls, applied and checked against
 * the reloaded config. Most tests also reopen the page to see the saved state shown again. Several
 * tests check dependent controls: a spin disabled along with its switch, device lists that start
 * disabled, and a label that follows a track bar. The search page keeps its controls in an inner
 * module, reached through its _module field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Main.Preference;
using Xunit;

namespace Preference.Tests
{
	public class LocalSettingsPageTests : PageTest
	{
		[Fact]
		public void NotificationSavesItsChoicesAndCountsOnlyWhileOn()
		{
			CtrlNotification page = Open(new CtrlNotification());
			var email = Field<CheckEdit>(page, "m_chkEmailNotificationOn");
			var emails = Field<SpinEdit>(page, "m_spnEmailMaxNumber");
			Assert.True(email.Checked && emails.Enabled);
			email.Checked = false;
			// Turning e-mail notification off disables its count, and the reopened page shows it
			// disabled again.
			Assert.False(emails.Enabled);
			var tasks = Field<SpinEdit>(page, "m_spnTaskMaxNumber");
			tasks.Value = 9;
			// The value 9 is refused for the task count, leaving 5, which is what gets stored.
			Assert.Equal(5m, tasks.Value);
			Assert.True(page.Apply());

			NotificationsConfig.InstanceOf().LoadConfig();
			Assert.False(NotificationsConfig.InstanceOf().EmailNotificationOn);
			Assert.Equal(5, NotificationsConfig.InstanceOf().TaskMaxNumber);
			CtrlNotification reloaded = Open(new CtrlNotification());
			Assert.False(Field<SpinEdit>(reloaded, "m_spnEmailMaxNumber").Enabled);
		}

		[Fact]
		public void SearchOptionsEditsWhatTheSearchModuleShows()
		{
			CtrlSearchOptions page = Open(new CtrlSearchOptions());
			// The option checks and width spins live in the module, keyed by entity name and
			// listed by column order.
			object module = Field<IModule>(page, "_module");
			var options = Field<Dictionary<string, CheckEdit>>(module, "m_optionEdits");
			Assert.True(options["Contact"].Checked);
			options["Contact"].Checked = false;
			Field<List<SpinEdit>>(module, "m_widthEdits")[0].Value = 200;
			Assert.True(page.Apply());

			SearchConfig.InstanceOf().LoadConfig();
			Assert.DoesNotContain("Contact", SearchConfig.SearchOptions);
			Assert.Contains("Company", SearchConfig.SearchOptions);
			// Only the first width was changed, so the second keeps 100.
			Assert.Equal(new[] { 200, 100 }, SearchConfig.FieldWidths);
			object reloaded = Field<IModule>(Open(new CtrlSearchOptions()), "_module");
			Assert.False(Field<Dictionary<string, CheckEdit>>(reloaded, "m_optionEdits")["Contact"].Checked);
		}

		[Fact]
		public void LinkingSavesEachRule()
		{
			CtrlLinking page = Open(new CtrlLinking());
			// Index 0 allows a link; each radio group writes its own Linking entry.
			Field<RadioGroup>(page, "m_radContactToCompany").SelectedIndex = 0;
			Field<RadioGroup>(page, "m_radProjectCompanyToContact").SelectedIndex = 0;
			Assert.True(page.Apply());

			Administration.InstanceOf().LoadConfig();
			Assert.True(Administration.LinkingSettings[Linking.AllowShareContactsCompanies].IsAllowed);
			Assert.True(Administration.LinkingSettings[Linking.AllowShareProjectContacts].IsAllowed);
			// A group left untouched stays not allowed, and the reopened page shows it as index 1
			// for company to contact.
			Assert.False(Administration.LinkingSettings[Linking.AllowShareCompanysContacts].IsAllowed);
			CtrlLinking reloaded = Open(new CtrlLinking());
			Assert.Equal(0, Field<RadioGroup>(reloaded, "m_radContactToCompany").SelectedIndex);
			Assert.Equal(1, Field<RadioGroup>(reloaded, "m_radCompanyToContact").SelectedIndex);
		}

		[Fact]
		public void MandatoryFieldsOfCompaniesAndContactsAreKeptApart()
		{
			CtrlContactMandatoryField contact = Open(new CtrlContactMandatoryField());
			// Contact e-mail is checked first; the company page must not show it as its own
			// e-mail.
			Field<CheckEdit>(contact, "m_chkEmail").Checked = true;
			Assert.True(contact.Apply());
			CtrlCompanyMandatoryField company = Open(new CtrlCompanyMandatoryField());
			Assert.False(Field<CheckEdit>(company, "chkCompanyEmail").Checked);
			Field<CheckEdit>(company, "chkCompanyWebsite").Checked = true;
			Assert.True(company.Apply());

			Administration.InstanceOf().LoadConfig();
			// Both pages write into one MandatoryFields collection, in the order applied.
			Assert.Equal(new[] { MandatoryField.ContactEmailField, MandatoryField.CompanyWebsiteField }, Administration.MandatoryFields.Values);
			CtrlContactMandatoryField reloaded = Open(new CtrlContactMandatoryField());
			Assert.True(Field<CheckEdit>(reloaded, "m_chkEmail").Checked);
			Assert.False(Field<CheckEdit>(reloaded, "m_chkWebsite").Checked);
		}

		[Fact]
		public void BirthdayReminderIsKeptForTheSignedInUser()
		{
			CtrlContactBirthdayPage page = Open(new CtrlContactBirthdayPage());
			// 8.5 hours past midnight is 08:30 today, stored as a TimeSpan of 8 h 30 min.
			Field<TimeEdit>(page, "m_timeReminder").EditValue = DateTime.Today.AddHours(8.5);
			Field<RadioGroup>(page, "m_rdgNotificationType").SelectedIndex = 1;
			Assert.True(page.Apply());

			ContactBirthdayConfig.InstanceOf().LoadConfig();
			BirthdaySetting setting = ContactBirthdayConfig.InstanceOf().BirthdaySetting;
			// Reminder time and time zone are kept per user, under the signed-in user's id.
			Assert.Equal(TimeSpan.FromHours(8.5), setting.ReminderTimes[PELDEBEX.Client.Global.Global.LoginUserId]);
			Assert.Equal(TimeZoneInfo.Local.BaseUtcOffset, setting.TimeZoneInfos[PELDEBEX.Client.Global.Global.LoginUserId].BaseUtcOffset);
			// Radio index 1 maps to NotificationUserType.Second.
			Assert.Equal(BirthdaySetting.NotificationUserType.Second, setting.NotificationType);
			CtrlContactBirthdayPage reloaded = Open(new CtrlContactBirthdayPage());
			Assert.Equal(DateTime.Today.AddHours(8.5), Field<TimeEdit>(reloaded, "m_timeReminder").EditValue);
			Assert.Equal(1, Field<RadioGroup>(reloaded, "m_rdgNotificationType").SelectedIndex);
		}

		[Fact]
		public void PostureDocSavesTrimmedTextsUnitsAndOptions()
		{
			CtrlPostureDoc page = Open(new CtrlPostureDoc());
			// Leading and trailing spaces are trimmed on save.
			Field<TextEdit>(page, "tbClinicName").Text = "  Spine Clinic ";
			// Checking rdIn stores MeasurementType.In.
			Field<RadioButton>(page, "rdIn").Checked = true;
			Field<CheckBox>(page, "chkShowAnalysisHelp").Checked = true;
			Assert.True(page.Apply());

			PostureDocConfig.InstanceOf().LoadConfig();
			Assert.Equal("Spine Clinic", PostureDocConfig.InstanceOf().ClinicName);
			Assert.Equal(MeasurementType.In, PostureDocConfig.InstanceOf().Measurements);
			Assert.True(PostureDocConfig.InstanceOf().ShowAnalysisHelp);
			CtrlPostureDoc reloaded = Open(new CtrlPostureDoc());
			Assert.True(Field<RadioButton>(reloaded, "rdIn").Checked);
			Assert.True(Field<CheckBox>(reloaded, "chkShowAnalysisHelp").Checked);
		}

		[Fact]
		public void TelephonySavesGainsAndPromptsWithoutSoundDevices()
		{
			CtrlTelephony page = Open(new CtrlTelephony());
			// Both device lists start disabled.
			Assert.False(Field<CheckedListBoxControl>(page, "comboBoxRecordDevice").Enabled);
			Assert.False(Field<CheckedListBoxControl>(page, "comboBoxPlaybackDevice").Enabled);
			Field<TrackBarControl>(page, "micTrackBarControl").Value = 39;
			// The label follows the track bar as a percentage, and 39 is stored as 0.39f.
			Assert.Equal("39%", Field<LabelControl>(page, "labelMicPercent").Text);
			Field<CheckEdit>(page, "checkMonitorInCom").Checked = true;
			Assert.True(page.Apply());

			Telephony.InstanceOf().LoadConfig();
			Assert.Equal(0.39f, Telephony.MicGainLevel);
			// The untouched speaker gain is stored as 1f, and reopening turns 0.39 back into 39.
			Assert.Equal(1f, Telephony.SpeakerGainLevel);
			Assert.True(Telephony.MonitorIncomingCall);
			Assert.Equal(39, Field<TrackBarControl>(Open(new CtrlTelephony()), "micTrackBarControl").Value);
		}

		[Fact]
		public void TextToSpeechSavesTheHotKeys()
		{
			CtrlTextToSpeech page = Open(new CtrlTextToSpeech());
			// Key 1 is checked and F5 picked for play, and key 3 is checked for stop.
			Field<CheckEdit>(page, "m_chkPlayKey1").Checked = true;
			Field<ComboBoxEdit>(page, "m_cboPlayKey").SelectedItem = "F5";
			Field<CheckEdit>(page, "m_chkStopKey3").Checked = true;
			Assert.True(page.Apply());

			TTS.InstanceOf().LoadConfig();
			// Play keys hold the checked key's stored code first, then "F5"; the stop keys hold a
			// single code.
			Assert.Equal(new[] { "76720", "F5" }, TTS.InstanceOf().PlayKeys);
			Assert.Equal(new[] { "76746" }, TTS.InstanceOf().StopKeys);
			CtrlTextToSpeech reloaded = Open(new CtrlTextToSpeech());
			Assert.True(Field<CheckEdit>(reloaded, "m_chkPlayKey1").Checked);
			Assert.Equal("F5", Field<ComboBoxEdit>(reloaded, "m_cboPlayKey").Text);
			Assert.True(Field<CheckEdit>(reloaded, "m_chkStopKey3").Checked);
		}
	}
}
