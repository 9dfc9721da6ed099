/*
 * Shows a preference panel where the logged-in user sets two calendar flags and picks which other
 * users may see their calendar. LoadControls reads the stored flags and lists every cached user
 * except the login user, sorted by name. Users returned as current subscribers are pre-checked,
 * and that server list becomes the OrigSharedUsers baseline. While the user edits,
 * SharedUsers_ItemCheck records originally shared users who get unchecked in UnshareUsers.
 * SaveChanges writes the flags, unshares those recorded users, shares newly checked ones and then
 * reloads the baseline. Captions are reloaded from the language service whenever the language
 * changes.
 */
namespace PELDEBEX.Client.Main.Preference
{
    using Microsoft.Extensions.Logging;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using PELDEBEX.Client.Access.Proxy;
    using PELDEBEX.Client.Config;
    using PELDEBEX.Client.Framework.Business;
    using PELDEBEX.Client.Global;
    using PELDEBEX.Client.Language;
    using PELDEBEX.Utils.Common;
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// The calendar sharing preference control.
    /// </summary>
    public class CtrlCalendarSharing : BasePreference
    {
        private static readonly ILogger m_logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Subscriber ids read from the server at load and again after each save; both the check
        /// handler and SaveChanges compare against this baseline rather than against the list's
        /// current state.
        /// </summary>
        private IList<Guid> OrigSharedUsers;
        /// <summary>
        /// Ids that are in OrigSharedUsers but have been unchecked since the last load or save;
        /// each one becomes an UnshareCalendar call in SaveChanges.
        /// </summary>
        private IList<Guid> UnshareUsers;
        private IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit cbPrivateByDefault;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckedListBoxControl cblSharedUsers;
        private DevExpress.XtraEditors.CheckEdit cbAlwaysRespondToUser;

        /// <summary>
        /// Instantiates an instance of the calendar preference control.
        /// </summary>
        public CtrlCalendarSharing()
        {
            // InitializeComponent must run first, because LoadLanguage writes captions into
            // controls it creates and SetupEventHandlers attaches to cblSharedUsers.
            InitializeComponent();
            SetupControls();
            SetupEventHandlers();
        }

        /// <summary>
        /// Sets up the controls on the calendar panel.
        /// </summary>
        private void SetupControls()
        {
            this.SuspendLayout();

            // Starts both lists empty so the check handler and SaveChanges find no null lists
            // before LoadControls has run.
            this.OrigSharedUsers = new List<Guid>();
            UnshareUsers = new List<Guid>();

            this.LoadLanguage();

            this.ResumeLayout();
        }

        /// <summary>
        /// Hooks up the event handlers for the controls on the calendar panel.
        /// </summary>
        private void SetupEventHandlers()
        {
            // LanguageService.LanguageChanged is static, so it keeps a reference to this control
            // until the handler is removed in Dispose.
            LanguageService.LanguageChanged += new LanguageChangedDlg(this.LanguageChanged);
            this.cblSharedUsers.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.SharedUsers_ItemCheck);
        }

        /// <summary>
        /// Disposes the instance of the calendar panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate removes the earlier one because delegate equality compares target
                // and method.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(this.LanguageChanged);
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles when a check item has changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments about the event.</param>
        private void SharedUsers_ItemCheck(object? sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            try
            {
                // The item's Value is the UserItem passed to Items.Add in LoadControls.
                UserItem item = (UserItem)cblSharedUsers.Items[e.Index].Value;
                // Only originally shared users are tracked here; newly checked users are found at
                // save time by scanning check states. For example, if A was shared, unchecking A
                // puts A in UnshareUsers, and re-checking A takes it out again, so saving makes no
                // call for A.
                if (e.State == System.Windows.Forms.CheckState.Unchecked && this.OrigSharedUsers.Contains(item.Id))
                {
                    // We currently share this calendar, but they're trying to unshare
                    UnshareUsers.Add(item.Id);
                }
                else if (e.State == System.Windows.Forms.CheckState.Checked && this.OrigSharedUsers.Contains(item.Id) && this.UnshareUsers.Contains(item.Id))
                {
                    // This is an already shared calendar, and they've decided not to unshare the calendar
                    UnshareUsers.Remove(item.Id);
                }
            }
            catch (Exception err)
            {
                // The error is logged and not rethrown, so it does not escape the event handler.
                m_logger.LogError(err, "Couldn't handle check state change");
            }
        }

        /// <summary>
        /// Loads the controls on the panel.
        /// </summary>
        protected override void LoadControls()
        {
            base.LoadControls();

            CalendarSharing config = CalendarSharing.InstanceOf();
            // Loads the stored values before they are copied into the two checkboxes.
            config.LoadConfig();

            cbPrivateByDefault.Checked = config.AppointmentsPrivateByDefault;
            cbAlwaysRespondToUser.Checked = config.AlwaysSendMeetingResponsesToUser;

            IList<UserItem> users = Access.Cache.Shared.UserDB.ReadAll();
            for (int i = 0; i < users.Count; i++)
            {
                // Drops the login user from the list so the user cannot share a calendar with
                // themselves; the break stops after the first match, so only one entry is removed.
                if (users[i].Id == Global.LoginUserId)
                {
                    users.RemoveAt(i);
                    break;
                }
            }

            // OrderBy is a stable sort, so users with equal names keep their cache order.
            List<UserItem> sortedUsers = users.OrderBy(x => x.Name).ToList();

            // Now determine if we have any shared users...
            this.OrigSharedUsers = ServerProvider.Server.CalendarDB.GetSubscriberIDs(Global.LoginUserId);

            foreach (UserItem user in sortedUsers)
            {
                string description = user.Name;
                CheckState check = this.OrigSharedUsers.Contains(user.Id) ? CheckState.Checked : CheckState.Unchecked;
                // The UserItem itself is stored as the item's value, which SharedUsers_ItemCheck
                // and SaveChanges cast back.
                this.cblSharedUsers.Items.Add(user, description, check, true);
            }
        }

        private IList<UserItem> FilterUserItems(IList<UserItem> users, Guid userId)
        {
            // Returns a new list of the users whose Id equals userId, or an empty list if none
            // match.
            return users.Where(u => u.Id == userId).ToList();
        }

        /// <summary>
        /// Handles the action to save all changes on the calendar preferences.
        /// </summary>
        protected override bool SaveChanges()
        {
            // The two flags are saved before any sharing call is made.
            CalendarSharing config = CalendarSharing.InstanceOf();
            config.AppointmentsPrivateByDefault = this.cbPrivateByDefault.Checked;
            config.AlwaysSendMeetingResponsesToUser = this.cbAlwaysRespondToUser.Checked;
            config.SaveConfig();

            // Save data on who has to unshare.
            foreach (Guid id in this.UnshareUsers)
            {
                // Each id recorded by the check handler is unshared for the login user.
                ServerProvider.Server.CalendarDB.UnshareCalendar(Global.LoginUserId, id);
            }

            for (int i = 0; i < this.cblSharedUsers.Items.Count; i++)
            {
                UserItem user = (UserItem)cblSharedUsers.Items[i].Value;
                // If we don't have this user share, and they want to be shared, then share
                if (!this.OrigSharedUsers.Contains(user.Id) && this.cblSharedUsers.Items[i].CheckState == CheckState.Checked)
                {
                    ServerProvider.Server.CalendarDB.ShareCalendar(Global.LoginUserId, user.Id);
                }
            }

            // Reset the user ids...
            this.UnshareUsers = new List<Guid>();
            // The baseline is rebuilt from the server and UnshareUsers is cleared, so later edits
            // are compared against what has just been saved.
            this.OrigSharedUsers = new List<Guid>(ServerProvider.Server.CalendarDB.GetSubscriberIDs(Global.LoginUserId));

            return base.SaveChanges();
        }

        /// <summary>
        /// Handles when the language changes.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="language">The new language.</param>
        private void LanguageChanged(object? sender, string language)
        {
            // The language event may be raised on another thread; BeginInvoke queues LoadLanguage
            // onto the control's UI thread without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new System.Action(LoadLanguage));
            }
            else
            {
                LoadLanguage();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Loads the correct language for the controls based on the language service.
        /// </summary>
        private void LoadLanguage()
        {
            // Overwrites the designer's default captions; this runs from SetupControls and again
            // after each language change.
            this.cbAlwaysRespondToUser.Properties.Caption = LanguageService.GetString("STR_CALENDAR_SHARING_ALWAYS_SEND_REPLIES");
            this.cbPrivateByDefault.Text = LanguageService.GetString("STR_CALENDAR_SHARING_PRIVATE_DEFAULT");
            this.label1.Text = LanguageService.GetString("STR_CALENDAR_SHARING_ALLOWED_TO_SEE_LABEL");
        }

        /// <summary>
        /// Initializes the components on the panel
        /// </summary>
        private void InitializeComponent()
        {
            this.cbAlwaysRespondToUser = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.cblSharedUsers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.cbPrivateByDefault = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlwaysRespondToUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblSharedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrivateByDefault.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            //
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // cbAlwaysRespondToUser
            //
            this.cbAlwaysRespondToUser.Location = new System.Drawing.Point(13, 545);
            this.cbAlwaysRespondToUser.Margin = new System.Windows.Forms.Padding(20, 10, 20, 0);
            this.cbAlwaysRespondToUser.Name = "cbAlwaysRespondToUser";
            this.cbAlwaysRespondToUser.Properties.Caption = "Send meeting responses to the meeting organizer";
            this.cbAlwaysRespondToUser.Size = new System.Drawing.Size(501, 19);
            this.cbAlwaysRespondToUser.TabIndex = 1;
            this.cbAlwaysRespondToUser.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 66);
            this.label1.Margin = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select the users which this calender will be shared with.";
            // 
            // cblSharedUsers
            // 
            this.cblSharedUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cblSharedUsers.CheckOnClick = true;
            this.cblSharedUsers.Cursor = System.Windows.Forms.Cursors.Default;
            this.cblSharedUsers.Location = new System.Drawing.Point(18, 89);
            this.cblSharedUsers.Margin = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.cblSharedUsers.MultiColumn = true;
            this.cblSharedUsers.Name = "cblSharedUsers";
            this.cblSharedUsers.Size = new System.Drawing.Size(500, 466);
            this.cblSharedUsers.TabIndex = 2;
            // 
            // cbPrivateByDefault
            // 
            this.cbPrivateByDefault.Location = new System.Drawing.Point(16, 37);
            this.cbPrivateByDefault.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.cbPrivateByDefault.Name = "cbPrivateByDefault";
            this.cbPrivateByDefault.Properties.Caption = "Make appointments and meetings private by default";
            this.cbPrivateByDefault.Size = new System.Drawing.Size(501, 19);
            this.cbPrivateByDefault.TabIndex = 0;
            // 
            // CtrlCalendarSharing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAlwaysRespondToUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cblSharedUsers);
            this.Controls.Add(this.cbPrivateByDefault);
            this.Name = "CtrlCalendarSharing";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.cbPrivateByDefault, 0);
            this.Controls.SetChildIndex(this.cblSharedUsers, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbAlwaysRespondToUser, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlwaysRespondToUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblSharedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrivateByDefault.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
