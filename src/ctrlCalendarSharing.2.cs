/*
 * Edits calendar preferences on two tabs: whether appointments are private by default, which users
 * may see the login user's calendar, and the calendar categories. LoadControls fills the checked
 * user list and stores the current subscribers in m_sharedUserIDs. The ItemCheck handler queues
 * unchecked subscribers in m_unsharedUserIDs, and SaveChanges unshares those, shares newly checked
 * users, then reloads the subscribers. Category edits reach CategoryChanges from the BindingList's
 * ListChanged event and the child control's delete event, and SaveChanges replays them as insert,
 * update or delete calls. The constructor must create these collections before any handler runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using log4net;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Access.Cache;
using PELDEBEX.ServerCluster.Calendar;
using System.Reflection;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Control to edit calendar sharing and calendar category preferences
    /// </summary>
    public partial class ctrlCalendarSharing : BasePreference
    {
        #region Private Bariables
        /// <summary>
        /// Errors from the check handler and from the category save loop are logged here and not
        /// rethrown.
        /// </summary>
        private static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        //sharing tab variables
        private List<Guid> m_sharedUserIDs;
        /// <summary>
        /// Holds users who were subscribers at load time and have since been unchecked. SaveChanges
        /// calls UnshareCalendar for each one and then replaces the list.
        /// </summary>
        private List<Guid> m_unsharedUserIDs;
        #endregion

        #region Public Variables
        /// <summary>
        /// Rebuilt from the server in each LoadControls call and handed to ctrlCalendarCategories1,
        /// so edits made there raise ListChanged on this list.
        /// </summary>
        private BindingList<CalendarCategory> Categories { get; set; }

        /// <summary>
        /// Holds one pending operation per category object. The value chooses Insert, Update or
        /// Delete in SaveChanges.
        /// </summary>
        private Dictionary<CalendarCategory, ListChangedType> CategoryChanges { get; set; }
        #endregion

        #region UI Forms
        /// <summary>
        /// Public class constructor.
        /// </summary>
        public ctrlCalendarSharing()
        {
            InitializeComponent();
            // Runs before InitEvents, so the lists and the dictionary exist before any handler can
            // reach them.
            InitControls();
            InitEvents();
        }

        /// <summary>
        /// init status and value
        /// </summary>
        private void InitControls()
        {
            SuspendLayout();
            m_tpgCalendarSharing.Image = ControlIconList.ImageList.Images[ControlIconList.CalendarShare];
            // Created only here; LoadControls replaces Categories but never resets this
            // dictionary.
            CategoryChanges = new Dictionary<CalendarCategory, ListChangedType>();
            m_sharedUserIDs = new List<Guid>();
            m_unsharedUserIDs = new List<Guid>();
            ChangeUILanguage();
            ResumeLayout();
        }

        /// <summary>
        /// Init UI event hander.
        /// </summary>
        private void InitEvents()
        {
            LanguageService.OnLanguageChanged += LanguageService_OnLanguageChanged;
            ctrlCalendarCategories1.CalendarCategoryDeleted += List_CategoryDeleted;
            m_lstUsers.ItemCheck += m_lstUsers_ItemCheck;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The event is reached through the type, so without this removal the service would
                // keep a reference to this control after disposal.
                LanguageService.OnLanguageChanged -= LanguageService_OnLanguageChanged;

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Private Events

        void m_lstUsers_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            try
            {
                // If the value is not a UserItem, item is null, item.Id throws, and the exception
                // is only logged.
                UserItem item = m_lstUsers.Items[e.Index].Value as UserItem;

                // e.State is the new state. Only current subscribers need tracking, since
                // SaveChanges shares non-subscribers from their checked state. For example, if
                // subscriber A is unchecked and then rechecked, A is added and then removed, so
                // nothing is sent for A.
                if (e.State == CheckState.Unchecked && m_sharedUserIDs.Contains(item.Id))
                {
                    m_unsharedUserIDs.Add(item.Id);
                }
                else if (e.State == CheckState.Checked && m_sharedUserIDs.Contains(item.Id) && m_unsharedUserIDs.Contains(item.Id))
                {
                    m_unsharedUserIDs.Remove(item.Id);
                }
            }
            catch (Exception ex)
            {
                m_logger.Error(ex);
            }
        }

        /// <summary>
        /// Method to call when a value has changed.  Will eventually fire the OnChange event at the main Preference form.
        /// </summary>
        private void OnChange()
        {
            // The two assignments make the text really change on every call, even when it already
            // holds a space, so a listener on this hidden box is always notified.
            m_txtForApply.Text = "";
            m_txtForApply.Text = " ";
        }

        protected override void LoadControls()
        {
            base.LoadControls();

            // When the feature is off, the sharing tab is removed and m_lstUsers stays empty.
            // SaveChanges checks the same flag, so it also skips sharing.
            if (Global.Global.IsEnabled(ServerCluster.License.ClientFeatureType.CalendarSharing))
            {
                //load general properties
                CalendarSharing sharing = CalendarSharing.InstanceOf();
                sharing.LoadConfig();
                m_chkPrivate.Checked = sharing.AppointmentsPrivateByDefault;
                m_chkAlwaysSendResponses.Checked = sharing.AlwaysSendMeetingResponsesToUser;

                //load user list
                IList<UserItem> users = Access.Cache.Shared.UserDB.ReadAll();
                // Removes the login user so that user cannot share with themselves. Only the first
                // match is removed, then the loop stops.
                for (int i = 0; i < users.Count; i++)
                    if (users[i].Id == Global.Global.LoginUserId)
                    {
                        users.RemoveAt(i);
                        break;
                    }
                // This snapshot is the baseline that both the check handler and SaveChanges
                // compare against.
                m_sharedUserIDs = new List<Guid>(ServerProvider.Server.CalendarDB.GetSubscriberIDs(Global.Global.LoginUserId));
                foreach (var user in users)
                    m_lstUsers.Items.Add(user, user.Name, (m_sharedUserIDs.Contains(user.Id) ? CheckState.Checked : CheckState.Unchecked), true);
            }
            else
            {
                m_tclFields.TabPages.Remove(m_tpgCalendarSharing);
            }

            //load categories
            Categories = new BindingList<CalendarCategory>(ServerProvider.Server.CalendarCategoryDB.ReadAll().ToList());
            // The handler is attached after the list is built, so the loaded items are not
            // recorded as additions.
            Categories.ListChanged += List_ListChanged;
            ctrlCalendarCategories1.CalendarCategories = Categories;
            ctrlCalendarCategories1.SetIconImageList(ControlIconList.CalendarCategoryIcons);
        }

        /// <summary>
        /// Capture the Deleted events.
        /// </summary>
        private void List_CategoryDeleted(CalendarCategory calendarCategory)
        {
            // Deletes arrive only through this event, because List_ListChanged has no ItemDeleted
            // case. A category marked ItemAdded and then deleted is dropped entirely, so it is
            // never inserted. One marked ItemChanged becomes ItemDeleted.
            if (!CategoryChanges.ContainsKey(calendarCategory))
                CategoryChanges.Add(calendarCategory, ListChangedType.ItemDeleted);
            else
            {
                if (CategoryChanges[calendarCategory] == ListChangedType.ItemAdded)
                    CategoryChanges.Remove(calendarCategory);
                else
                    CategoryChanges[calendarCategory] = ListChangedType.ItemDeleted;
            }
        }

        /// <summary>
        /// Capture the ListChanged event that the BindingList fires
        /// </summary>
        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            BindingList<CalendarCategory> list = (BindingList<CalendarCategory>)sender;

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // An existing entry is kept, so a category already recorded keeps its first
                    // change type.
                    CalendarCategory added = list[e.NewIndex];
                    if (!CategoryChanges.ContainsKey(added))
                        CategoryChanges.Add(added, ListChangedType.ItemAdded);
                    break;

                case ListChangedType.ItemChanged:
                    CalendarCategory modified = list[e.NewIndex];
                    // A category already marked ItemAdded stays that way. For example, adding a
                    // category and then renaming it leads to a single Insert carrying the new
                    // name.
                    if (!CategoryChanges.ContainsKey(modified))
                        CategoryChanges.Add(modified, ListChangedType.ItemChanged);
                    break;
            }


            // Runs for every change type, including ones the switch ignores.
            OnChange();
        }
        #endregion

        #region "Public Members"
        /// <summary>
        /// Save the changes to the database.
        /// </summary>
        /// <returns>True if successfull; false otherwise.</returns>
        protected override bool SaveChanges()
        {
            if (Global.Global.IsEnabled(ServerCluster.License.ClientFeatureType.CalendarSharing))
            {
                //save general properties
                CalendarSharing sharing = CalendarSharing.InstanceOf();
                sharing.AppointmentsPrivateByDefault = m_chkPrivate.Checked;
                sharing.AlwaysSendMeetingResponsesToUser = m_chkAlwaysSendResponses.Checked;
                sharing.SaveConfig();

                //save share list
                foreach (Guid id in m_unsharedUserIDs)
                {
                    // Unshares run before shares. These calls are outside the try below, so an
                    // exception here leaves SaveChanges without returning.
                    ServerProvider.Server.CalendarDB.UnshareCalendar(Global.Global.LoginUserId, id);
                }
                for (int i = 0; i < m_lstUsers.Items.Count; i++)
                {
                    UserItem user = (UserItem)m_lstUsers.Items[i].Value;
                    // Only users who are checked and not yet subscribers get ShareCalendar. For
                    // example, newly checked B is shared, while subscriber A, still checked, gets
                    // no call.
                    if (!m_sharedUserIDs.Contains(user.Id) && m_lstUsers.Items[i].CheckState == CheckState.Checked)
                        ServerProvider.Server.CalendarDB.ShareCalendar(Global.Global.LoginUserId, user.Id);
                }
                // Resetting the queue and reloading the subscribers sets a new baseline, so the
                // next save does not repeat these calls.
                m_unsharedUserIDs = new List<Guid>();
                m_sharedUserIDs = new List<Guid>(ServerProvider.Server.CalendarDB.GetSubscriberIDs(Global.Global.LoginUserId));
            }

            try
            {
                // Changes are applied in dictionary order, so a failure partway stops the loop,
                // leaves the earlier calls done, and returns false. After a successful save the
                // sent entries are cleared.
                foreach (CalendarCategory category in CategoryChanges.Keys)
                {
                    switch (CategoryChanges[category])
                    {
                        case ListChangedType.ItemAdded:
                            ServerProvider.Server.CalendarCategoryDB.Insert(category);
                            break;

                        case ListChangedType.ItemChanged:
                            ServerProvider.Server.CalendarCategoryDB.Update(category);
                            break;

                        case ListChangedType.ItemDeleted:
                            ServerProvider.Server.CalendarCategoryDB.Delete(category);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_logger.Error(ex);
                return false;
            }
            // This line is reached only when every call succeeded. After a failure all entries
            // remain, so the next save sends them again, including those already applied.
            CategoryChanges.Clear();

            // The category result is not combined here; after a clean category save the base class
            // result decides the return value.
            return base.SaveChanges();
        }
        #endregion

        #region UI Forms
        /// <summary>
        /// Used by BeginInvoke to run ChangeUILanguage on the control's thread.
        /// </summary>
        delegate void ChangeUILanguageDlg();

        /// <summary>
        /// Language changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newLanguage"></param>
        void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // BeginInvoke queues the refresh without waiting when the event is raised on another
            // thread.
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        /// <summary>
        /// Refresh all UI strings
        /// </summary>
        private void ChangeUILanguage()
        {
            // When the service is disabled, the designer's English text stays.
            if (!LanguageService.Enabled)
                return;

            //sharing tab
            m_tpgCalendarSharing.Text = LanguageService.GetString("Form.Main.Preference.ctrlCalendarSharing.txtTabName");
            m_chkPrivate.Text = LanguageService.GetString("Form.Main.Preference.ctrlCalendarSharing.chkPrivate");
            m_lblCheckUsers.Text = LanguageService.GetString("Form.Main.Preference.ctrlCalendarSharing.lblCheckUsers");

            //categories tab
            m_tpgCategories.Text = LanguageService.GetString("Form.Main.Preference.ctrlCalendarSharing.tpgCategories");
            lblCategoryInfo.Text = LanguageService.GetString("Form.Main.Preference.ctrlCalendarSharing.lblCategoryInfo");
        }
        #endregion
    }
}
