/*
 * Builds preference panels on demand and keeps one instance per PreferenceType in a dictionary, so
 * later requests for the same type return that same panel. GetPanel looks in the cache first and
 * only constructs a panel when the type is absent. Unload detaches and disposes every cached
 * panel, then empties the cache, so the next GetPanel for a type creates a fresh instance.
 * GetAllPanels returns a snapshot of whatever has been built so far. All three go through one lock
 * object, so the dictionary is never read and changed at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public class PanelCache
    {
        /// <summary>
        /// Shared by all instances, with its category taken from the declaring type found by
        /// reflection. Its only use here is logging a panel that fails to detach or dispose in
        /// Unload.
        /// </summary>
        private static readonly ILogger _logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Guards m_items. Every public method takes it, and GetPanel also constructs new panels
        /// while holding it.
        /// </summary>
        private readonly object _lock;

        /// <summary>
        /// Holds only panels that have been requested since construction or the last Unload; types
        /// never asked for have no entry.
        /// </summary>
        private IDictionary<PreferenceType, BasePreference> m_items;

        public PanelCache()
        {
            _lock = new object();
            InitPanel();
        }

        private void InitPanel()
        {
            m_items = new Dictionary<PreferenceType, BasePreference>();
        }

        public void Unload()
        {
            // The lock is held for the whole teardown, so a concurrent GetPanel cannot hand out a
            // panel that is partway through being disposed.
            lock (_lock)
            {
                // The dictionary is cleared after the loop, so GetPanel builds new panels for
                // those types instead of handing back disposed ones.
                foreach (var item in m_items)
                {
                    // Each panel gets its own try block, so an exception from one is logged and
                    // the loop moves on to the rest. The failed panel is still dropped by the
                    // Clear below.
                    try
                    {
                        var panel = item.Value;
                        // A panel that was never hosted has no parent and skips this step. One
                        // that is hosted is taken out of its container's control collection before
                        // it is disposed.
                        if (panel.Parent != null) panel.Parent.Controls.Remove(panel);
                        panel.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged with the class and method name and otherwise
                        // swallowed, so Unload itself does not throw for a panel failure.
                        _logger.LogError(ex, $"{nameof(PanelCache)}.{nameof(Unload)} error");
                    }
                }
                m_items.Clear();
            }
        }

        /// <summary>
        /// Returns the cached panel for type, creating and caching it on the first request. Returns
        /// null for a type the switch does not handle.
        /// </summary>
        public BasePreference GetPanel(PreferenceType type)
        {
            lock (_lock)
            {
                // A cache hit returns the same instance every time, so any state the panel holds
                // from earlier use is still there.
                if (m_items.TryGetValue(type, out var panel)) return panel;

                // Maps each handled PreferenceType to its panel class; for example,
                // PreferenceType.UserGroup yields a new CtrlUserGroup. A type with no case leaves
                // panel at the null that the failed TryGetValue assigned.
                switch (type)
                {
                    case PreferenceType.General:
                        panel = new CtrlGeneral();
                        break;
                    case PreferenceType.ActivityLog:
                        panel = new CtrlActivityLog();
                        break;
                    case PreferenceType.Linking:
                        panel = new CtrlLinking();
                        break;
                    case PreferenceType.ContactMandatoryField:
                        panel = new CtrlContactMandatoryField();
                        break;
                    case PreferenceType.ContactBirthday:
                        panel = new CtrlContactBirthdayPage();
                        break;
                    case PreferenceType.CompanyMandatoryField:
                        panel = new CtrlCompanyMandatoryField();
                        break;
                    case PreferenceType.Notification:
                        panel = new CtrlNotification();
                        break;
                    case PreferenceType.PostureDoc:
                        panel = new CtrlPostureDoc();
                        break;
                    case PreferenceType.InvoiceCurrency:
                        panel = new CtrlInvoiceCurrency();
                        break;
                    case PreferenceType.Tax:
                        panel = new CtrlTax();
                        break;
                    case PreferenceType.SearchOption:
                        panel = new CtrlSearchOptions();
                        break;
                    case PreferenceType.UserGroup:
                        panel = new CtrlUserGroup();
                        break;
                    case PreferenceType.CalendarSharing:
                        panel = new CtrlCalendarSharing();
                        break;
                    case PreferenceType.CalendarCategory:
                        panel = new CtrlCalendarCategory();
                        break;
                    case PreferenceType.CompanySetting:
                        panel = new CtrlCompanySetting();
                        break;
                    case PreferenceType.CompanySummaryPage:
                        panel = new CtrlCompanySummaryPage();
                        break;
                    case PreferenceType.CompanyCustomField:
                        panel = new CtrlCompanyCustomField();
                        break;
                    case PreferenceType.ContactSetting:
                        panel = new CtrlContactSetting();
                        break;
                    case PreferenceType.ContactSummaryPage:
                        panel = new CtrlContactSummaryPage();
                        break;
                    case PreferenceType.ContactCustomField:
                        panel = new CtrlContactCustomField();
                        break;
                    case PreferenceType.DocumentGeneral:
                        panel = new CtrlDocumentGeneral();
                        break;
                    case PreferenceType.DocumentFolder:
                        panel = new CtrlDocumentFolder();
                        break;
                    case PreferenceType.DocumentTemplate:
                        panel = new CtrlDocumentTemplate();
                        break;
                    case PreferenceType.DocumentMSField:
                        // These two panel classes are qualified with Document, unlike the other
                        // cases.
                        panel = new Document.CtrlDocumentMSField();
                        break;
                    case PreferenceType.DocumentType:
                        panel = new Document.CtrlDocumentType();
                        break;
                    case PreferenceType.DocumentAutoNaming:
                        panel = new CtrlDocumentAutoNaming();
                        break;
                    case PreferenceType.EmailTemplate:
                        panel = new CtrlEmailTemplate();
                        break;
                    case PreferenceType.Map:
                        panel = new CtrlMap();
                        break;
                    case PreferenceType.OpportunityType:
                        panel = new CtrlOpportunityType();
                        break;
                    case PreferenceType.OpportunityStage:
                        panel = new CtrlOpportunityStage();
                        break;
                    case PreferenceType.OpportunityField:
                        panel = new CtrlOpportunityFields();
                        break;
                    case PreferenceType.OpportunityCustomField:
                        panel = new CtrlOpportunityCustomField();
                        break;
                    case PreferenceType.InvoiceSetting:
                        panel = new CtrlInvoiceSetting();
                        break;
                    case PreferenceType.InvoiceCompanyInformation:
                        panel = new CtrlInvoiceCompanyInformation();
                        break;
                    case PreferenceType.InvoiceStatus:
                        panel = new CtrlInvoiceStatus();
                        break;
                    case PreferenceType.InvoiceProduct:
                        panel = new CtrlInvoiceProduct();
                        break;
                    case PreferenceType.InvoiceTerm:
                        panel = new CtrlInvoiceTerm();
                        break;
                    case PreferenceType.InvoiceDiscount:
                        panel = new CtrlInvoiceDiscount();
                        break;
                    case PreferenceType.InvoicePaymentMethod:
                        panel = new CtrlInvoicePaymentMethod();
                        break;
                    case PreferenceType.InvoiceField:
                        panel = new CtrlInvoiceFields();
                        break;
                    case PreferenceType.InvoiceTemplate:
                        panel = new CtrlInvoiceTemplate();
                        break;
                    case PreferenceType.Notes:
                        panel = new CtrlNoteSettings();
                        break;
                    case PreferenceType.NoteType:
                        panel = new CtrlNoteType();
                        break;
                    case PreferenceType.ProjectSummaryPage:
                        panel = new CtrlProjectSummaryPage();
                        break;
                    case PreferenceType.ProjectGeneral:
                        panel = new CtrlProjectGeneral();
                        break;
                    case PreferenceType.ProjectSetting:
                        panel = new CtrlProjectSetting();
                        break;
                    case PreferenceType.ProjectType:
                        panel = new CtrlProjectType();
                        break;
                    case PreferenceType.ProjectStatus:
                        panel = new CtrlProjectStatus();
                        break;
                    case PreferenceType.ProjectPriority:
                        panel = new CtrlProjectPriority();
                        break;
                    case PreferenceType.ProjectField:
                        panel = new CtrlProjectFields();
                        break;
                    case PreferenceType.ProjectCustomField:
                        panel = new CtrlProjectCustomField();
                        break;
                    case PreferenceType.ProjectAutoItem:
                        panel = new CtrlProjectAutoItem();
                        break;
                    case PreferenceType.TaskType:
                        panel = new CtrlTaskType();
                        break;
                    case PreferenceType.TaskStatus:
                        panel = new CtrlTaskStatus();
                        break;
                    case PreferenceType.TaskPriority:
                        panel = new CtrlTaskPriority();
                        break;
                    case PreferenceType.TaskField:
                        panel = new CtrlTaskFields();
                        break;
                    case PreferenceType.TaskCustomField:
                        panel = new CtrlTaskCustomField();
                        break;
                    case PreferenceType.TaskWorkFlow:
                        panel = new CtrlTaskWorkFlow();
                        break;
                    case PreferenceType.TicketCategory:
                        panel = new CtrlTicketCategory();
                        break;
                    case PreferenceType.TicketStatus:
                        panel = new CtrlTicketStatus();
                        break;
                    case PreferenceType.TicketField:
                        panel = new CtrlTicketFields();
                        break;
                    case PreferenceType.SMSTemplate:
                        panel = new CtrlSMSTemplate();
                        break;
                    case PreferenceType.PhoneStage:
                        panel = new CtrlPhoneStage();
                        break;
                }

                // Unhandled types are not stored, so asking for one again repeats the lookup and
                // the switch and returns null again.
                if (panel == null)
                    return null;

                // The store happens inside the same lock as the lookup, so two threads asking for
                // the same type cannot both create and cache a panel.
                m_items[type] = panel;
                return panel;
            }
        }

        /// <summary>
        /// Empty before any GetPanel call and again right after Unload.
        /// </summary>
        public BasePreference[] GetAllPanels()
        {
            lock (_lock)
            {
                // The values are copied into a new array under the lock, so callers can iterate
                // the result while other threads call GetPanel or Unload. The order follows
                // Dictionary enumeration, not PreferenceType order, and panels removed by Unload
                // no longer appear.
                return m_items.Values.ToArray();
            }
        }
    }
}
