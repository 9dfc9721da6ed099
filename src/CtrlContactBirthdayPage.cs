/*
 * Provides a preference page where the logged-in user chooses a daily contact birthday reminder
 * time and one of two notification types, stored in the shared birthday configuration.
 * LoadControls reloads that configuration and shows the user's stored time of day on today's date,
 * or midnight if the user has no entry. SaveChanges reloads it again, writes the time of day and
 * local time zone under the user's id, writes the notification type, and saves. Editing either
 * control rewrites a hidden text box. Labels are refreshed whenever the language changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Main;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference;

public class CtrlContactBirthdayPage : BasePreference
{
    private static readonly ILogger s_logger;

    private System.ComponentModel.IContainer components;

    private SimpleButton m_btnRight;

    private SimpleButton m_btnLeft;

    private LabelControl m_lblDescription;

    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox m_repImageComboBox;

    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repCheckEdit;

    private GroupControl m_grpReminder;

    private LabelControl m_lblReminderTime;

    private TimeEdit m_timeReminder;

    private LabelControl m_lblNotificationType;

    private RadioGroup m_rdgNotificationType;

    private TextEdit m_txtChangeTrigger;

    public CtrlContactBirthdayPage()
    {
        InitializeComponent();
        InitializeControls();
        RegisterEvents();
    }

    private void RegisterEvents()
    {
        LanguageService.LanguageChanged += OnLanguageChanged;
        m_timeReminder.EditValueChanged += OnReminderTimeChanged;
        m_rdgNotificationType.EditValueChanged += OnNotificationTypeChanged;
    }

    private void OnNotificationTypeChanged(object sender, EventArgs e)
    {
        MarkChanged();
    }

    private void OnReminderTimeChanged(object sender, EventArgs e)
    {
        MarkChanged();
    }

    /// <summary>
    /// Clearing first means the second assignment always changes the text, even when the box
    /// already held that same value.
    /// </summary>
    private void MarkChanged()
    {
        m_txtChangeTrigger.Text = "";
        m_txtChangeTrigger.Text = ProtectedStrings.Get(190);
    }

    private void InitializeControls()
    {
        UpdateTexts();
    }

    protected override void LoadControls()
    {
        ContactBirthdayConfig.InstanceOf().LoadConfig();
        BirthdaySetting birthdaySetting = ContactBirthdayConfig.InstanceOf().BirthdaySetting;
        TimeSpan value;
        DateTime today;
        // Only the time of day is stored per user, so it is added to today's midnight; a stored
        // 07:30 becomes today at 07:30.
        if (birthdaySetting.ReminderTimes.TryGetValue(Global.Global.LoginUserId, out value))
        {
            TimeEdit timeEdit = m_timeReminder;
            today = DateTime.Now;
            today = today.Date;
            timeEdit.EditValue = new DateTime(today.Ticks + value.Ticks);
        }
        else
        {
            TimeEdit timeEdit2 = m_timeReminder;
            today = DateTime.Now;
            today = today.Date;
            timeEdit2.EditValue = new DateTime(today.Ticks);
        }
        // The enum's integer value is used as the radio index, so item 0 and item 1 must stay in
        // the same order as the enum values.
        m_rdgNotificationType.SelectedIndex = (int)birthdaySetting.NotificationType;
    }

    protected override bool SaveChanges()
    {
        try
        {
            // Reloads before writing so this user's entries are set on the settings as currently
            // stored.
            ContactBirthdayConfig.InstanceOf().LoadConfig();
            BirthdaySetting birthdaySetting = ContactBirthdayConfig.InstanceOf().BirthdaySetting;
            // Any date part is dropped and only TimeOfDay is kept; a failed cast lands in the
            // catch below.
            birthdaySetting.ReminderTimes[Global.Global.LoginUserId] = ((DateTime)m_timeReminder.EditValue).TimeOfDay;
            birthdaySetting.TimeZoneInfos[Global.Global.LoginUserId] = TimeZoneInfo.Local;
            birthdaySetting.NotificationType = (BirthdaySetting.NotificationUserType)m_rdgNotificationType.SelectedIndex;
            ContactBirthdayConfig.InstanceOf().SaveConfig();
            return true;
        }
        catch (Exception exception)
        {
            // Any failure while loading, writing or saving is logged and reported as false instead
            // of being thrown.
            s_logger.LogError(exception, ProtectedStrings.Get(12348));
            return false;
        }
    }

    public override Framework.Preference.Types.PreferenceType PreferenceType => global::PELDEBEX.Client.Framework.Preference.Types.PreferenceType.ContactBirthdayPage;

    private void OnLanguageChanged(object sender, string language)
    {
        // The language event may be raised off the UI thread, so the label update is queued onto
        // it without blocking.
        if (InvokeRequired)
        {
            BeginInvoke(new Action(UpdateTexts));
        }
        else
        {
            UpdateTexts();
        }
    }

    private void UpdateTexts()
    {
        m_lblDescription.Text = LanguageService.GetString(ProtectedStrings.Get(15388), EntityName.Contact);
        m_lblReminderTime.Text = LanguageService.GetString(ProtectedStrings.Get(15478));
        m_lblNotificationType.Text = LanguageService.GetString(ProtectedStrings.Get(15582));
        // Items 0 and 1 are the two radio items added in InitializeComponent.
        m_rdgNotificationType.Properties.Items[0].Description = LanguageService.GetString(ProtectedStrings.Get(15686));
        m_rdgNotificationType.Properties.Items[1].Description = LanguageService.GetString(ProtectedStrings.Get(15768));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Detaches from the language event so the service no longer calls into this page after
            // it is disposed.
            LanguageService.LanguageChanged -= OnLanguageChanged;
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout; the hidden change-trigger box is added to the page but never shown.
    /// </summary>
    private void InitializeComponent()
    {
        m_btnRight = new DevExpress.XtraEditors.SimpleButton();
        m_btnLeft = new DevExpress.XtraEditors.SimpleButton();
        m_lblDescription = new DevExpress.XtraEditors.LabelControl();
        m_grpReminder = new DevExpress.XtraEditors.GroupControl();
        m_rdgNotificationType = new DevExpress.XtraEditors.RadioGroup();
        m_lblNotificationType = new DevExpress.XtraEditors.LabelControl();
        m_timeReminder = new DevExpress.XtraEditors.TimeEdit();
        m_lblReminderTime = new DevExpress.XtraEditors.LabelControl();
        m_txtChangeTrigger = new DevExpress.XtraEditors.TextEdit();
        ((System.ComponentModel.ISupportInitialize)m_picTitle).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_grpReminder).BeginInit();
        m_grpReminder.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)m_rdgNotificationType.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_timeReminder.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_txtChangeTrigger.Properties).BeginInit();
        SuspendLayout();
        m_lblTitle.Appearance.Font = new System.Drawing.Font(ProtectedStrings.Get(104), 8.25f, System.Drawing.FontStyle.Bold);
        m_lblTitle.Appearance.Options.UseFont = true;
        m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
        m_pnlTitleLine.Appearance.Options.UseBackColor = true;
        m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
        m_btnRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        m_btnRight.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        m_btnRight.ImageLocation = global::DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        m_btnRight.Location = new System.Drawing.Point(485, 66);
        m_btnRight.Name = ProtectedStrings.Get(13270);
        m_btnRight.Size = new System.Drawing.Size(34, 20);
        m_btnRight.TabIndex = 31;
        m_btnLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        m_btnLeft.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        m_btnLeft.ImageLocation = global::DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        m_btnLeft.Location = new System.Drawing.Point(445, 66);
        m_btnLeft.Name = ProtectedStrings.Get(13300);
        m_btnLeft.Size = new System.Drawing.Size(34, 20);
        m_btnLeft.TabIndex = 30;
        m_lblDescription.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        m_lblDescription.Location = new System.Drawing.Point(15, 37);
        m_lblDescription.Name = ProtectedStrings.Get(11908);
        m_lblDescription.Size = new System.Drawing.Size(493, 13);
        m_lblDescription.TabIndex = 32;
        m_lblDescription.Text = ProtectedStrings.Get(15806);
        m_lblDescription.UseWaitCursor = true;
        m_grpReminder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        m_grpReminder.Controls.Add(m_rdgNotificationType);
        m_grpReminder.Controls.Add(m_lblNotificationType);
        m_grpReminder.Controls.Add(m_timeReminder);
        m_grpReminder.Controls.Add(m_lblReminderTime);
        m_grpReminder.Location = new System.Drawing.Point(16, 66);
        m_grpReminder.Name = ProtectedStrings.Get(15872);
        m_grpReminder.Size = new System.Drawing.Size(502, 88);
        m_grpReminder.TabIndex = 33;
        m_grpReminder.Text = ProtectedStrings.Get(15916);
        m_rdgNotificationType.Location = new System.Drawing.Point(269, 57);
        m_rdgNotificationType.Name = ProtectedStrings.Get(15936);
        m_rdgNotificationType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        m_rdgNotificationType.Properties.Appearance.Options.UseBackColor = true;
        m_rdgNotificationType.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        m_rdgNotificationType.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.RadioGroupItem[2]
        {
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(null, ProtectedStrings.Get(15982)),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(null, ProtectedStrings.Get(16006))
        });
        m_rdgNotificationType.Size = new System.Drawing.Size(212, 20);
        m_rdgNotificationType.TabIndex = 12;
        m_lblNotificationType.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        m_lblNotificationType.Location = new System.Drawing.Point(24, 60);
        m_lblNotificationType.Margin = new System.Windows.Forms.Padding(0);
        m_lblNotificationType.Name = ProtectedStrings.Get(16036);
        m_lblNotificationType.Size = new System.Drawing.Size(83, 13);
        m_lblNotificationType.TabIndex = 11;
        m_lblNotificationType.Text = ProtectedStrings.Get(16082);
        m_timeReminder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        m_timeReminder.EditValue = new System.DateTime(2017, 2, 17, 0, 0, 0, 0);
        m_timeReminder.Location = new System.Drawing.Point(269, 33);
        m_timeReminder.Name = ProtectedStrings.Get(16122);
        m_timeReminder.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        m_timeReminder.Properties.Mask.EditMask = ProtectedStrings.Get(16170);
        m_timeReminder.Size = new System.Drawing.Size(212, 20);
        m_timeReminder.TabIndex = 10;
        m_lblReminderTime.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        m_lblReminderTime.Location = new System.Drawing.Point(24, 36);
        m_lblReminderTime.Margin = new System.Windows.Forms.Padding(0);
        m_lblReminderTime.Name = ProtectedStrings.Get(16190);
        m_lblReminderTime.Size = new System.Drawing.Size(83, 13);
        m_lblReminderTime.TabIndex = 9;
        m_lblReminderTime.Text = ProtectedStrings.Get(16236);
        m_txtChangeTrigger.Location = new System.Drawing.Point(260, 276);
        m_txtChangeTrigger.Name = ProtectedStrings.Get(900);
        m_txtChangeTrigger.Size = new System.Drawing.Size(14, 20);
        m_txtChangeTrigger.TabIndex = 36;
        m_txtChangeTrigger.Visible = false;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoScroll = true;
        base.Controls.Add(m_txtChangeTrigger);
        base.Controls.Add(m_grpReminder);
        base.Controls.Add(m_lblDescription);
        base.Controls.Add(m_btnRight);
        base.Controls.Add(m_btnLeft);
        base.Name = ProtectedStrings.Get(16276);
        base.Size = new System.Drawing.Size(534, 573);
        base.Controls.SetChildIndex(m_lblTitle, 0);
        base.Controls.SetChildIndex(m_pnlTitleLine, 0);
        base.Controls.SetChildIndex(m_picTitle, 0);
        base.Controls.SetChildIndex(m_btnLeft, 0);
        base.Controls.SetChildIndex(m_btnRight, 0);
        base.Controls.SetChildIndex(m_lblDescription, 0);
        base.Controls.SetChildIndex(m_grpReminder, 0);
        base.Controls.SetChildIndex(m_txtChangeTrigger, 0);
        ((System.ComponentModel.ISupportInitialize)m_picTitle).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_grpReminder).EndInit();
        m_grpReminder.ResumeLayout(false);
        m_grpReminder.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)m_rdgNotificationType.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_timeReminder.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_txtChangeTrigger.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    static CtrlContactBirthdayPage()
    {
        // The logger category is taken from the declaring type at run time.
        s_logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
    }
}
