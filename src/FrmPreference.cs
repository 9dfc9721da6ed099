/*
 * Builds and runs a preferences dialog: a two-level tree of categories on the left and the
 * settings panel for the focused category on the right. CreateComponents adds nodes according to
 * PermissionDB.AllowSystemConfig() and Global.Global.IsEnabled feature flags, and stores a
 * PreferenceType in each node's Tag. When a node gains focus, a BasePreference panel is fetched
 * from a PanelCache by that type and docked into m_pnlCache, and the panel's OnModified event
 * enables the Apply button. That button's Enabled state serves as the unsaved-changes flag that
 * OK, Apply and closing act on through ApplyAll. A type received through the registered request
 * action is kept until Load and then preselected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Preference.EventArgs;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Main.Preference.Properties;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Modal preferences form. The tree and its captions are built once in the constructor, while
	/// panels are created lazily by the PanelCache and released when the form closes.
	/// </summary>
	[Module("Preference.Modules.frmPreference")]
	public sealed class FrmPreference : BaseForm
	{
		/// <summary>
		/// Supplies one BasePreference per PreferenceType. Its panels are reused across tree
		/// selections, applied together by ApplyAll and unloaded in OnFormClosed.
		/// </summary>
		private PanelCache m_panelCache;
		/// <summary>
		/// Category to select on Load. It is written only by OnRequestAction, so it keeps the
		/// enum's default value unless that action arrives before the form loads.
		/// </summary>
		private PreferenceType m_preferenceType;
		/// <summary>
		/// Container that owns designer-created components such as m_imgKey, and is disposed in
		/// Dispose.
		/// </summary>
		private IContainer components;
		private ImageList m_imgKey;
		private DevExpress.XtraEditors.PanelControl m_pnlTitle;
		private DevExpress.XtraEditors.LabelControl m_lblDescription;
		private PictureBox m_pctIcon;
		private DevExpress.XtraEditors.LabelControl m_lblPropertyName;
		/// <summary>
		/// Host for the one visible preference panel. OnTreeFocusedNodeChanged treats Controls[0]
		/// as that panel.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl m_pnlCache;
		/// <summary>
		/// Besides being a button, its Enabled state marks pending edits. OnPanelModified sets it,
		/// ApplyAll clears it only on full success, and OnFormClosing reads it.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton m_btnApply;
		private DevExpress.XtraEditors.SimpleButton m_btnOK;
		private DevExpress.XtraEditors.SimpleButton m_btnCancel;
		/// <summary>
		/// Category tree with a single column. Column 0 of each node holds the caption, and Tag
		/// holds the PreferenceType.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList m_treList;

		/// <summary>
		/// The order of these calls matters. Controls must exist before CreateComponents fills the
		/// tree and disables Apply. Handlers are attached only afterwards, so building the tree
		/// loads no panel; the first panel is loaded in OnFormLoad.
		/// </summary>
		public FrmPreference()
		{
			InitializeComponent();
			CreateComponents();
			AttachEvents();
			RegisterHandlers();
		}

		/// <summary>
		/// Creates the panel cache and the tree's only column, then appends every category node the
		/// current user and licence allow. Top-level nodes carry a category icon and second-level
		/// nodes a dot icon. Captions written here are provisional; LocalizeControls at the end
		/// replaces them for every type LocalizeNode handles.
		/// </summary>
		private void CreateComponents()
		{
			m_panelCache = new PanelCache();
			// Paired with ResumeLayout(false) at the end, so the tree rebuild triggers no
			// intermediate layout passes.
			SuspendLayout();
			// BeginUpdate/EndUpdate brackets the column change, and the finally block restores
			// painting even if adding the column throws.
			m_treList.BeginUpdate();
			try
			{
				// Every caption is read and written through node[0], so this must stay the first
				// and only column.
				DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn = m_treList.Columns.Add();
				nameColumn.Name = "colName";
				nameColumn.Caption = "Name";
				nameColumn.VisibleIndex = 0;
			}
			finally
			{
				m_treList.EndUpdate();
			}
			// Batches all AppendNode calls. EndUnboundLoad sits in the finally block so the tree
			// is not left in load mode if a permission or feature check throws.
			m_treList.BeginUnboundLoad();
			try
			{
				// Node StateImageIndex values index this list. OnTreeFocusedNodeChanged later
				// reads ControlIconList.ImageList.Images with the same indexes for the panel title
				// icon.
				m_treList.StateImageList = ControlIconList.ImageList;
				// A parent of -1 appends at root level. Passing an existing node as the parent, as
				// done further down, makes a child.
				DevExpress.XtraTreeList.Nodes.TreeListNode generalNode = m_treList.AppendNode(new object[]
				{
					"GENERAL"
				}, -1);
				generalNode.StateImageIndex = ControlIconList.LookAndFeel;
				generalNode.Tag = PreferenceType.General;
				DevExpress.XtraTreeList.Nodes.TreeListNode filterNode = m_treList.AppendNode(new object[]
				{
					"FILTER"
				}, -1);
				filterNode.StateImageIndex = ControlIconList.Filter;
				filterNode.Tag = PreferenceType.Filter;
				// Top-level nodes such as this one appear only for users allowed system
				// configuration. General, Filter, Desktop Notification, Search and Personal Info
				// need no check.
				if (PermissionDB.AllowSystemConfig())
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode webNode = m_treList.AppendNode(new object[]
					{
						"Web"
					}, -1);
					webNode.StateImageIndex = ControlIconList.Link;
					webNode.Tag = PreferenceType.Web;
				}
				DevExpress.XtraTreeList.Nodes.TreeListNode notificationNode = m_treList.AppendNode(new object[]
				{
					"DESKTOP NOTIFICATION"
				}, -1);
				notificationNode.StateImageIndex = ControlIconList.DesktopNotifications;
				notificationNode.Tag = PreferenceType.DesktopNotification;
				if (PermissionDB.AllowSystemConfig())
				{
					// Needs both system-config permission and at least one of the two features.
					// Either feature alone is enough.
					if (Global.Global.IsEnabled(ClientFeatureType.Opportunity) || Global.Global.IsEnabled(ClientFeatureType.Accounting))
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode currencyNode = m_treList.AppendNode(new object[]
						{
							"ACCOUNTING CURRENCY"
						}, -1);
						currencyNode.StateImageIndex = ControlIconList.Currency;
						currencyNode.Tag = PreferenceType.AccountingCurrency;
					}
				}
				if (PermissionDB.AllowSystemConfig())
				{
					if (Global.Global.IsEnabled(ClientFeatureType.Tax) || Global.Global.IsEnabled(ClientFeatureType.Accounting))
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode taxNode = m_treList.AppendNode(new object[]
						{
							"AMEYO"
						}, -1);
						taxNode.StateImageIndex = ControlIconList.Tax;
						taxNode.Tag = PreferenceType.Tax;
					}
				}
				DevExpress.XtraTreeList.Nodes.TreeListNode searchNode = m_treList.AppendNode(new object[]
				{
					"SEARCH"
				}, -1);
				searchNode.StateImageIndex = ControlIconList.SearchConfig;
				searchNode.Tag = PreferenceType.Search;
				DevExpress.XtraTreeList.Nodes.TreeListNode personalInfoNode = m_treList.AppendNode(new object[]
				{
					"PERSONAL INFO"
				}, -1);
				personalInfoNode.StateImageIndex = ControlIconList.User;
				personalInfoNode.Tag = PreferenceType.PersonalInfo;
				// Computed once here and combined below with the personal-calendar right.
				bool allowSystemConfig = PermissionDB.AllowSystemConfig();
				// True only when the personal calendar feature is on and the user holds Full
				// access on a calendar owned by the logged-in user. The calendar object is built
				// here solely for the permission check.
				bool allowPersonalCalendar = Global.Global.IsEnabled(ClientFeatureType.PersonalCalendar) && PermissionDB.IsAuthorized(new PELDEBEX.ServerCluster.Calendar.Calendar
				{
					OwnerId = Global.Global.LoginUserId
				}, AccessRight.Full);
				// The Calendar parent is added only when at least one child will follow, so it is
				// never empty. For example, with no system config but personal access, the result
				// is Calendar with the single child Personal Calendar.
				if (Global.Global.IsEnabled(ClientFeatureType.Calendar))
				{
					if (allowSystemConfig || allowPersonalCalendar)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode calendarNode = m_treList.AppendNode(new object[]
						{
							"Calendar"
						}, -1);
						calendarNode.StateImageIndex = ControlIconList.Calendar;
						calendarNode.Tag = PreferenceType.Calendar;
						if (allowSystemConfig)
						{
							DevExpress.XtraTreeList.Nodes.TreeListNode companyCalendarNode = m_treList.AppendNode(new object[]
							{
								"Company Calendar"
							}, calendarNode);
							companyCalendarNode.StateImageIndex = ControlIconList.Dot;
							companyCalendarNode.Tag = PreferenceType.CompanyCalendar;
						}
						if (allowPersonalCalendar)
						{
							DevExpress.XtraTreeList.Nodes.TreeListNode personalCalendarNode = m_treList.AppendNode(new object[]
							{
								"Personal Calendar"
							}, calendarNode);
							personalCalendarNode.StateImageIndex = ControlIconList.Dot;
							personalCalendarNode.Tag = PreferenceType.PersonalCalendar;
						}
					}
				}
				// Company is always shown. Its Email child is unconditional, so the node always
				// has at least one child for the panel fallback in OnTreeFocusedNodeChanged.
				DevExpress.XtraTreeList.Nodes.TreeListNode companyNode = m_treList.AppendNode(new object[]
				{
					"COMPANY"
				}, -1);
				companyNode.StateImageIndex = ControlIconList.Company;
				companyNode.Tag = PreferenceType.Company;
				// The General child needs both system config and the Hook feature. Without it,
				// Email becomes the first child.
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.Hook))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode companyGeneralNode = m_treList.AppendNode(new object[]
					{
						"GENERAL"
					}, companyNode);
					companyGeneralNode.StateImageIndex = ControlIconList.Dot;
					companyGeneralNode.Tag = PreferenceType.CompanyGeneral;
				}
				DevExpress.XtraTreeList.Nodes.TreeListNode companyEmailNode = m_treList.AppendNode(new object[]
				{
					"EMAIL"
				}, companyNode);
				companyEmailNode.StateImageIndex = ControlIconList.Dot;
				companyEmailNode.Tag = PreferenceType.CompanyEmail;
				if (PermissionDB.AllowSystemConfig())
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode companyAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, companyNode);
					companyAccountingNode.StateImageIndex = ControlIconList.Dot;
					companyAccountingNode.Tag = PreferenceType.CompanyAccounting;
					DevExpress.XtraTreeList.Nodes.TreeListNode companyPostureNode = m_treList.AppendNode(new object[]
					{
						"POSTURE"
					}, companyNode);
					companyPostureNode.StateImageIndex = ControlIconList.Dot;
					companyPostureNode.Tag = PreferenceType.CompanyPosture;
				}
				// Contact follows the same pattern as Company: General and the Accounting/Posture
				// pair are gated, while Email and Document are always added.
				DevExpress.XtraTreeList.Nodes.TreeListNode contactNode = m_treList.AppendNode(new object[]
				{
					"CONTACT"
				}, -1);
				contactNode.StateImageIndex = ControlIconList.Contact;
				contactNode.Tag = PreferenceType.Contact;
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.Hook))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode contactGeneralNode = m_treList.AppendNode(new object[]
					{
						"GENERAL"
					}, contactNode);
					contactGeneralNode.StateImageIndex = ControlIconList.Dot;
					contactGeneralNode.Tag = PreferenceType.ContactGeneral;
				}
				DevExpress.XtraTreeList.Nodes.TreeListNode contactEmailNode = m_treList.AppendNode(new object[]
				{
					"EMAIL"
				}, contactNode);
				contactEmailNode.StateImageIndex = ControlIconList.Dot;
				contactEmailNode.Tag = PreferenceType.ContactEmail;
				if (PermissionDB.AllowSystemConfig())
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode contactAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, contactNode);
					contactAccountingNode.StateImageIndex = ControlIconList.Dot;
					contactAccountingNode.Tag = PreferenceType.ContactAccounting;
					DevExpress.XtraTreeList.Nodes.TreeListNode contactPostureNode = m_treList.AppendNode(new object[]
					{
						"POSTURE"
					}, contactNode);
					contactPostureNode.StateImageIndex = ControlIconList.Dot;
					contactPostureNode.Tag = PreferenceType.ContactPosture;
				}
				DevExpress.XtraTreeList.Nodes.TreeListNode contactDocumentNode = m_treList.AppendNode(new object[]
				{
					"DOCUMENT"
				}, contactNode);
				contactDocumentNode.StateImageIndex = ControlIconList.Dot;
				contactDocumentNode.Tag = PreferenceType.ContactDocument;
				// Document always gets its General child. The remaining children require system
				// config, and Microsoft Office additionally needs OfficeIntegration.
				DevExpress.XtraTreeList.Nodes.TreeListNode documentNode = m_treList.AppendNode(new object[]
				{
					"DOCUMENT"
				}, -1);
				documentNode.StateImageIndex = ControlIconList.Document;
				documentNode.Tag = PreferenceType.Document;
				DevExpress.XtraTreeList.Nodes.TreeListNode documentGeneralNode = m_treList.AppendNode(new object[]
				{
					"GENERAL"
				}, documentNode);
				documentGeneralNode.StateImageIndex = ControlIconList.Dot;
				documentGeneralNode.Tag = PreferenceType.DocumentGeneral;
				if (PermissionDB.AllowSystemConfig())
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode documentCustomNode = m_treList.AppendNode(new object[]
					{
						"CUSTOM"
					}, documentNode);
					documentCustomNode.StateImageIndex = ControlIconList.Dot;
					documentCustomNode.Tag = PreferenceType.DocumentCustom;
					DevExpress.XtraTreeList.Nodes.TreeListNode documentEmailNode = m_treList.AppendNode(new object[]
					{
						"EMAIL"
					}, documentNode);
					documentEmailNode.StateImageIndex = ControlIconList.Dot;
					documentEmailNode.Tag = PreferenceType.DocumentEmail;
					DevExpress.XtraTreeList.Nodes.TreeListNode documentPostureNode = m_treList.AppendNode(new object[]
					{
						"POSTURE"
					}, documentNode);
					documentPostureNode.StateImageIndex = ControlIconList.Dot;
					documentPostureNode.Tag = PreferenceType.DocumentPosture;
					DevExpress.XtraTreeList.Nodes.TreeListNode documentAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, documentNode);
					documentAccountingNode.StateImageIndex = ControlIconList.Dot;
					documentAccountingNode.Tag = PreferenceType.DocumentAccounting;
					if (Global.Global.IsEnabled(ClientFeatureType.OfficeIntegration))
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode documentOfficeNode = m_treList.AppendNode(new object[]
						{
							"MICROSOFT OFFICE"
						}, documentNode);
						documentOfficeNode.StateImageIndex = ControlIconList.Dot;
						documentOfficeNode.Tag = PreferenceType.DocumentOffice;
					}
				}
				// The Email category and its single child appear whenever the EmailClient feature
				// is on, regardless of permission.
				if (Global.Global.IsEnabled(ClientFeatureType.EmailClient))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode emailNode = m_treList.AppendNode(new object[]
					{
						"EMAIL"
					}, -1);
					emailNode.StateImageIndex = ControlIconList.Email;
					emailNode.Tag = PreferenceType.Email;
					DevExpress.XtraTreeList.Nodes.TreeListNode emailGeneralNode = m_treList.AppendNode(new object[]
					{
						"EMAIL"
					}, emailNode);
					emailGeneralNode.StateImageIndex = ControlIconList.Dot;
					emailGeneralNode.Tag = PreferenceType.EmailGeneral;
				}
				// Map has no children. If the cache has no panel for it, focusing it shows
				// nothing.
				if (Global.Global.IsEnabled(ClientFeatureType.GoogleMap))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode mapNode = m_treList.AppendNode(new object[]
					{
						"MAP"
					}, -1);
					mapNode.StateImageIndex = ControlIconList.Map;
					mapNode.Tag = PreferenceType.Map;
				}
				// From here on, most categories (Opportunity, Invoice, Note, Project, Task,
				// Ticket, SMS, Phone) are built only for users allowed system configuration, and
				// most also require their feature flag.
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.Opportunity))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode opportunityNode = m_treList.AppendNode(new object[]
					{
						"OPPORTUNITY"
					}, -1);
					opportunityNode.StateImageIndex = ControlIconList.Opportunity;
					opportunityNode.Tag = PreferenceType.Opportunity;
					DevExpress.XtraTreeList.Nodes.TreeListNode opportunityAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, opportunityNode);
					opportunityAccountingNode.StateImageIndex = ControlIconList.Dot;
					opportunityAccountingNode.Tag = PreferenceType.OpportunityAccounting;
					DevExpress.XtraTreeList.Nodes.TreeListNode opportunityGeneralNode = m_treList.AppendNode(new object[]
					{
						"GENERAL"
					}, opportunityNode);
					opportunityGeneralNode.StateImageIndex = ControlIconList.Dot;
					opportunityGeneralNode.Tag = PreferenceType.OpportunityGeneral;
					DevExpress.XtraTreeList.Nodes.TreeListNode opportunityTemplateNode = m_treList.AppendNode(new object[]
					{
						"TEMPLATE"
					}, opportunityNode);
					opportunityTemplateNode.StateImageIndex = ControlIconList.Dot;
					opportunityTemplateNode.Tag = PreferenceType.OpportunityTemplate;
					DevExpress.XtraTreeList.Nodes.TreeListNode opportunityPostureNode = m_treList.AppendNode(new object[]
					{
						"POSTURE"
					}, opportunityNode);
					opportunityPostureNode.StateImageIndex = ControlIconList.Dot;
					opportunityPostureNode.Tag = PreferenceType.OpportunityPosture;
				}
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.Accounting))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode invoiceNode = m_treList.AppendNode(new object[]
					{
						"INVOICE"
					}, -1);
					invoiceNode.StateImageIndex = ControlIconList.Invoice;
					invoiceNode.Tag = PreferenceType.Invoice;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoiceGeneralNode = m_treList.AppendNode(new object[]
					{
						"GENERAL"
					}, invoiceNode);
					invoiceGeneralNode.StateImageIndex = ControlIconList.Dot;
					invoiceGeneralNode.Tag = PreferenceType.InvoiceGeneral;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoiceEmailNode = m_treList.AppendNode(new object[]
					{
						"EMAIL"
					}, invoiceNode);
					invoiceEmailNode.StateImageIndex = ControlIconList.Dot;
					invoiceEmailNode.Tag = PreferenceType.InvoiceEmail;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoiceCustomNode = m_treList.AppendNode(new object[]
					{
						"CUSTOM"
					}, invoiceNode);
					invoiceCustomNode.StateImageIndex = ControlIconList.Dot;
					invoiceCustomNode.Tag = PreferenceType.InvoiceCustom;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoiceAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, invoiceNode);
					invoiceAccountingNode.StateImageIndex = ControlIconList.Dot;
					invoiceAccountingNode.Tag = PreferenceType.InvoiceAccounting;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoicePostureNode = m_treList.AppendNode(new object[]
					{
						"POSTURE"
					}, invoiceNode);
					invoicePostureNode.StateImageIndex = ControlIconList.Dot;
					invoicePostureNode.Tag = PreferenceType.InvoicePosture;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoicePaymentNode = m_treList.AppendNode(new object[]
					{
						"PAYMENT"
					}, invoiceNode);
					invoicePaymentNode.StateImageIndex = ControlIconList.Dot;
					invoicePaymentNode.Tag = PreferenceType.InvoicePayment;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoiceNumberingNode = m_treList.AppendNode(new object[]
					{
						"NUMBERING"
					}, invoiceNode);
					invoiceNumberingNode.StateImageIndex = ControlIconList.Dot;
					invoiceNumberingNode.Tag = PreferenceType.InvoiceNumbering;
					DevExpress.XtraTreeList.Nodes.TreeListNode invoiceTemplateNode = m_treList.AppendNode(new object[]
					{
						"TEMPLATE"
					}, invoiceNode);
					invoiceTemplateNode.StateImageIndex = ControlIconList.Dot;
					invoiceTemplateNode.Tag = PreferenceType.InvoiceTemplate;
				}
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.Note))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode noteNode = m_treList.AppendNode(new object[]
					{
						"NOTE"
					}, -1);
					noteNode.StateImageIndex = ControlIconList.Note;
					noteNode.Tag = PreferenceType.Note;
					DevExpress.XtraTreeList.Nodes.TreeListNode noteExportNode = m_treList.AppendNode(new object[]
					{
						"EXPORT"
					}, noteNode);
					noteExportNode.StateImageIndex = ControlIconList.Dot;
					noteExportNode.Tag = PreferenceType.NoteExport;
					DevExpress.XtraTreeList.Nodes.TreeListNode noteAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, noteNode);
					noteAccountingNode.StateImageIndex = ControlIconList.Dot;
					noteAccountingNode.Tag = PreferenceType.NoteAccounting;
				}
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.Project))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode projectNode = m_treList.AppendNode(new object[]
					{
						"PROJECT"
					}, -1);
					projectNode.StateImageIndex = ControlIconList.Project;
					projectNode.Tag = PreferenceType.Project;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectGeneralNode = m_treList.AppendNode(new object[]
					{
						"GENERAL"
					}, projectNode);
					projectGeneralNode.StateImageIndex = ControlIconList.Dot;
					projectGeneralNode.Tag = PreferenceType.ProjectGeneral;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectDocumentNode = m_treList.AppendNode(new object[]
					{
						"DOCUMENT"
					}, projectNode);
					projectDocumentNode.StateImageIndex = ControlIconList.Dot;
					projectDocumentNode.Tag = PreferenceType.ProjectDocument;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectEmailNode = m_treList.AppendNode(new object[]
					{
						"EMAIL"
					}, projectNode);
					projectEmailNode.StateImageIndex = ControlIconList.Dot;
					projectEmailNode.Tag = PreferenceType.ProjectEmail;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, projectNode);
					projectAccountingNode.StateImageIndex = ControlIconList.Dot;
					projectAccountingNode.Tag = PreferenceType.ProjectAccounting;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectCustomNode = m_treList.AppendNode(new object[]
					{
						"CUSTOM"
					}, projectNode);
					projectCustomNode.StateImageIndex = ControlIconList.Dot;
					projectCustomNode.Tag = PreferenceType.ProjectCustom;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectLayoutNode = m_treList.AppendNode(new object[]
					{
						"LAYOUT"
					}, projectNode);
					projectLayoutNode.StateImageIndex = ControlIconList.Dot;
					projectLayoutNode.Tag = PreferenceType.ProjectLayout;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectTemplateNode = m_treList.AppendNode(new object[]
					{
						"TEMPLATE"
					}, projectNode);
					projectTemplateNode.StateImageIndex = ControlIconList.Dot;
					projectTemplateNode.Tag = PreferenceType.ProjectTemplate;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectPostureNode = m_treList.AppendNode(new object[]
					{
						"POSTURE"
					}, projectNode);
					projectPostureNode.StateImageIndex = ControlIconList.Dot;
					projectPostureNode.Tag = PreferenceType.ProjectPosture;
					DevExpress.XtraTreeList.Nodes.TreeListNode projectTimeMaterialNode = m_treList.AppendNode(new object[]
					{
						"TIME & MATERIALS"
					}, projectNode);
					projectTimeMaterialNode.StateImageIndex = ControlIconList.Dot;
					projectTimeMaterialNode.Tag = PreferenceType.ProjectTimeMaterial;
				}
				// Task depends on permission alone. Its Real Time child additionally needs the
				// Chat feature.
				if (PermissionDB.AllowSystemConfig())
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode taskNode = m_treList.AppendNode(new object[]
					{
						"TASK"
					}, -1);
					taskNode.StateImageIndex = ControlIconList.Task;
					taskNode.Tag = PreferenceType.Task;
					DevExpress.XtraTreeList.Nodes.TreeListNode taskAccountingNode = m_treList.AppendNode(new object[]
					{
						"ACCOUNTING"
					}, taskNode);
					taskAccountingNode.StateImageIndex = ControlIconList.Dot;
					taskAccountingNode.Tag = PreferenceType.TaskAccounting;
					DevExpress.XtraTreeList.Nodes.TreeListNode taskCustomNode = m_treList.AppendNode(new object[]
					{
						"CUSTOM"
					}, taskNode);
					taskCustomNode.StateImageIndex = ControlIconList.Dot;
					taskCustomNode.Tag = PreferenceType.TaskCustom;
					DevExpress.XtraTreeList.Nodes.TreeListNode taskLayoutNode = m_treList.AppendNode(new object[]
					{
						"LAYOUT"
					}, taskNode);
					taskLayoutNode.StateImageIndex = ControlIconList.Dot;
					taskLayoutNode.Tag = PreferenceType.TaskLayout;
					DevExpress.XtraTreeList.Nodes.TreeListNode taskTemplateNode = m_treList.AppendNode(new object[]
					{
						"TEMPLATE"
					}, taskNode);
					taskTemplateNode.StateImageIndex = ControlIconList.Dot;
					taskTemplateNode.Tag = PreferenceType.TaskTemplate;
					DevExpress.XtraTreeList.Nodes.TreeListNode taskPostureNode = m_treList.AppendNode(new object[]
					{
						"POSTURE"
					}, taskNode);
					taskPostureNode.StateImageIndex = ControlIconList.Dot;
					taskPostureNode.Tag = PreferenceType.TaskPosture;
					if (Global.Global.IsEnabled(ClientFeatureType.Chat))
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode taskRealTimeNode = m_treList.AppendNode(new object[]
						{
							"REAL TIME"
						}, taskNode);
						taskRealTimeNode.StateImageIndex = ControlIconList.Dot;
						taskRealTimeNode.Tag = PreferenceType.TaskRealTime;
					}
				}
				// Link is gated only by its feature flag, with no permission check.
				if (Global.Global.IsEnabled(ClientFeatureType.Link))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode linkNode = m_treList.AppendNode(new object[]
					{
						"LINK"
					}, -1);
					linkNode.StateImageIndex = ControlIconList.Link;
					linkNode.Tag = PreferenceType.Link;
					if (Global.Global.IsEnabled(ClientFeatureType.Link))
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode postureLinkNode = m_treList.AppendNode(new object[]
						{
							"POSTURE"
						}, linkNode);
						postureLinkNode.StateImageIndex = ControlIconList.PostureDoc;
						postureLinkNode.Tag = PreferenceType.PostureLink;
					}
				}
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.Ticket))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode ticketNode = m_treList.AppendNode(new object[]
					{
						"TICKET"
					}, -1);
					ticketNode.StateImageIndex = ControlIconList.Ticket;
					ticketNode.Tag = PreferenceType.Ticket;
					DevExpress.XtraTreeList.Nodes.TreeListNode ticketAccountingNode = m_treList.AppendNode(new object[]
					{
						"Company Calendar"
					}, ticketNode);
					ticketAccountingNode.StateImageIndex = ControlIconList.Dot;
					ticketAccountingNode.Tag = PreferenceType.TicketAccounting;
					DevExpress.XtraTreeList.Nodes.TreeListNode ticketEmailNode = m_treList.AppendNode(new object[]
					{
						"EMAIL"
					}, ticketNode);
					ticketEmailNode.StateImageIndex = ControlIconList.Dot;
					ticketEmailNode.Tag = PreferenceType.TicketEmail;
					DevExpress.XtraTreeList.Nodes.TreeListNode ticketTemplateNode = m_treList.AppendNode(new object[]
					{
						"TEMPLATE"
					}, ticketNode);
					ticketTemplateNode.StateImageIndex = ControlIconList.Dot;
					ticketTemplateNode.Tag = PreferenceType.TicketTemplate;
				}
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.SMS))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode smsNode = m_treList.AppendNode(new object[]
					{
						"SMS"
					}, -1);
					smsNode.StateImageIndex = ControlIconList.SMS;
					smsNode.Tag = PreferenceType.SMS;
					DevExpress.XtraTreeList.Nodes.TreeListNode smsEmailNode = m_treList.AppendNode(new object[]
					{
						"EMAIL"
					}, smsNode);
					smsEmailNode.StateImageIndex = ControlIconList.Dot;
					smsEmailNode.Tag = PreferenceType.SMSEmail;
				}
				// The Phone category gets one child, tagged PhonePosture.
				if (PermissionDB.AllowSystemConfig() && Global.Global.IsEnabled(ClientFeatureType.PCPhone))
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode phoneNode = m_treList.AppendNode(new object[]
					{
						"PHONE"
					}, -1);
					phoneNode.StateImageIndex = ControlIconList.PhoneCall;
					phoneNode.Tag = PreferenceType.Phone;
					DevExpress.XtraTreeList.Nodes.TreeListNode phonePostureNode = m_treList.AppendNode(new object[]
					{
						"GENERAL"
					}, phoneNode);
					phonePostureNode.StateImageIndex = ControlIconList.Dot;
					phonePostureNode.Tag = PreferenceType.PhonePosture;
				}
				generalNode.Expanded = true;
			}
			finally
			{
				m_treList.EndUnboundLoad();
			}
			// Starts disabled because no panel has reported a change yet.
			m_btnApply.Enabled = false;
			// Must run after all nodes exist, since it relabels them through LocalizeNodes.
			LocalizeControls();
			ResumeLayout(false);
		}

		/// <summary>
		/// Wires the form lifecycle, tree navigation, buttons and language switching. The
		/// LanguageChanged subscription is removed in Dispose.
		/// </summary>
		private void AttachEvents()
		{
			base.Load += OnFormLoad;
			Closing += OnFormClosing;
			base.Closed += OnFormClosed;
			m_treList.FocusedNodeChanged += OnTreeFocusedNodeChanged;
			m_treList.BeforeExpand += OnTreeBeforeExpand;
			m_btnApply.Click += OnApplyClick;
			m_btnOK.Click += OnOkClick;
			m_btnCancel.Click += OnCancelClick;
			LanguageService.LanguageChanged += OnLanguageChanged;
		}

		/// <summary>
		/// Extends the base registration with the action that lets callers choose the initially
		/// shown category.
		/// </summary>
		public override void RegisterHandlers()
		{
			base.RegisterHandlers();
			AddSupportedAction("Preference.Action.RequestAction", OnRequestAction, false);
		}

		/// <summary>
		/// Only records the requested category; selection happens in OnFormLoad. args must be a
		/// PreferenceTypeEventArgs: another type throws InvalidCastException, and null throws when
		/// PreferenceType is read. Returns null as its result.
		/// </summary>
		private EventArgs OnRequestAction(string action, object sender, EventArgs args)
		{
			PreferenceTypeEventArgs preferenceTypeEventArgs = (PreferenceTypeEventArgs)args;
			m_preferenceType = preferenceTypeEventArgs.PreferenceType;
			return null;
		}

		/// <summary>
		/// Accordion behaviour: before a node expands, every other expanded root node is collapsed.
		/// Only root nodes are scanned, which covers the tree because it is two levels deep.
		/// </summary>
		private void OnTreeBeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode in m_treList.Nodes)
			{
				if (treeListNode.Expanded && treeListNode != e.Node)
				{
					treeListNode.Expanded = false;
				}
			}
		}

		/// <summary>
		/// Swaps the visible settings panel for the newly focused node. If the node's own type has
		/// no cached panel, its first child's panel is shown instead, and the title is built from
		/// the node that actually supplied the panel. Called both as the tree's event handler and
		/// directly from SelectPreference.
		/// </summary>
		private void OnTreeFocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if (e.Node == null)
			{
				return;
			}
			// ExpandAll raises BeforeExpand, which collapses the other root categories.
			if (e.Node.HasChildren)
			{
				e.Node.ExpandAll();
			}
			// A node without a Tag moves focus to its next sibling, which re-enters this handler
			// for that node. Every node built in CreateComponents has a Tag.
			if (e.Node.Tag == null)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode nextNode = e.Node.NextNode;
				if (nextNode != null)
				{
					m_treList.FocusedNode = nextNode;
				}
				return;
			}
			SuspendLayout();
			try
			{
				// The outgoing panel is unsubscribed before removal. The same cached instance is
				// subscribed again at 708 each time it is shown, and without this step a
				// reselected panel would accumulate duplicate handlers. Clearing removes the panel
				// from the host but leaves it in the cache, so its edits survive until ApplyAll.
				if (m_pnlCache.Controls.Count != 0)
				{
					((BasePreference)m_pnlCache.Controls[0]).OnModified -= OnPanelModified;
					m_pnlCache.Controls.Clear();
				}
				PreferenceType preferenceType = (PreferenceType)e.Node.Tag;
				// Example: focusing Company when the cache has no Company panel falls back to
				// Nodes[0], which is General when Hook is enabled and Email otherwise.
				BasePreference panel = m_panelCache.GetPanel(preferenceType);
				DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode;
				if (panel == null)
				{
					if (!e.Node.HasChildren)
					{
						// Early returns here leave the host empty because the old panel was
						// already removed. The finally block still resumes layout, but the
						// Invalidate below is skipped.
						return;
					}
					treeListNode = e.Node.Nodes[0];
					preferenceType = (PreferenceType)treeListNode.Tag;
					panel = m_panelCache.GetPanel(preferenceType);
					if (panel == null)
					{
						return;
					}
				}
				else
				{
					treeListNode = e.Node;
				}
				panel.OnModified += OnPanelModified;
				// Child nodes use the dot icon, so the parent's category icon is shown instead and
				// the title reads "Parent - Child", for example "Company - Email".
				if (treeListNode.ParentNode != null)
				{
					panel.BaseTitle = string.Format("{0} - {1}", treeListNode.ParentNode[0], treeListNode[0]);
					panel.BaseTitleIcon = ControlIconList.ImageList.Images[treeListNode.ParentNode.StateImageIndex];
				}
				else
				{
					panel.BaseTitle = string.Format("{0}", treeListNode[0]);
					panel.BaseTitleIcon = ControlIconList.ImageList.Images[treeListNode.StateImageIndex];
				}
				// Fills the host, which is anchored on all sides, so the panel resizes with the
				// form.
				panel.Dock = DockStyle.Fill;
				m_pnlCache.Controls.Add(panel);
			}
			finally
			{
				ResumeLayout();
			}
			// Runs after layout has resumed, so the new panel is painted with its final bounds.
			m_pnlCache.Invalidate();
		}

		/// <summary>
		/// Any edit in the visible panel enables Apply, which also makes closing ask whether to
		/// save.
		/// </summary>
		private void OnPanelModified(object sender, EventArgs e)
		{
			m_btnApply.Enabled = true;
		}

		/// <summary>
		/// Closes only if every panel applied successfully. Because ApplyAll has just disabled
		/// Apply, the following OnFormClosing shows no prompt. On failure the form stays open with
		/// Apply still enabled.
		/// </summary>
		private void OnOkClick(object sender, EventArgs e)
		{
			if (ApplyAll())
			{
				Close();
			}
		}

		/// <summary>
		/// The result is ignored here; ApplyAll already leaves Apply enabled when any panel failed.
		/// </summary>
		private void OnApplyClick(object sender, EventArgs e)
		{
			ApplyAll();
		}

		/// <summary>
		/// Close goes through OnFormClosing, which asks about unsaved changes whenever Apply is
		/// enabled.
		/// </summary>
		private void OnCancelClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Selects the category recorded by OnRequestAction, or the default one if none was
		/// received.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			SelectPreference(m_preferenceType);
		}

		/// <summary>
		/// Runs only after closing was not cancelled, so cached panels are released once the user
		/// has chosen to apply, discard or had nothing pending.
		/// </summary>
		private void OnFormClosed(object sender, EventArgs e)
		{
			m_panelCache.Unload();
		}

		/// <summary>
		/// Only prompts when Apply is enabled. Yes applies everything and cancels the close if any
		/// panel fails; No closes and discards the edits; Cancel keeps the form open.
		/// </summary>
		private void OnFormClosing(object sender, CancelEventArgs e)
		{
			if (m_btnApply.Enabled)
			{
				string message = LanguageService.GetString("999");
				string title = LanguageService.GetString("Preference");
				DialogResult dialogResult = PELDEBEXMessageBox.Show(this, message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
				if (dialogResult == DialogResult.Yes)
				{
					if (!ApplyAll())
					{
						e.Cancel = true;
						return;
					}
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Calls Apply on every panel the cache returns, not just the visible one, and keeps going
		/// after a failure so each panel gets its turn. For example, with three panels where the
		/// second fails, all three run, the result is false and Apply stays enabled. An empty cache
		/// yields true.
		/// </summary>
		private bool ApplyAll()
		{
			BasePreference[] allPanels = m_panelCache.GetAllPanels();
			bool result = true;
			BasePreference[] array = allPanels;
			for (int i = 0; i < array.Length; i++)
			{
				BasePreference basePreference = array[i];
				if (!basePreference.Apply())
				{
					result = false;
				}
			}
			m_btnApply.Enabled = !result;
			return result;
		}

		/// <summary>
		/// Searches root nodes first and then each root's direct children. The first match is
		/// focused and the handler is called directly, so the panel loads even when that node was
		/// already focused. If the assignment also raises FocusedNodeChanged, the handler runs
		/// twice, but its detach-and-clear step leaves one panel and one subscription. A type
		/// hidden by permissions or features matches nothing, and no node gets focused.
		/// </summary>
		private void SelectPreference(PreferenceType preferenceType)
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode topNode in m_treList.Nodes)
			{
				bool found = false;
				DevExpress.XtraTreeList.Nodes.TreeListNode previousNode;
				// A root whose Tag matches skips the child search and falls through to focus the
				// root itself at 829. A root without a match either finds a child and stops the
				// loop, or moves on to the next root.
				if ((PreferenceType)topNode.Tag != preferenceType)
				{
					foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in topNode.Nodes)
					{
						if ((PreferenceType)childNode.Tag == preferenceType)
						{
							DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = m_treList.FocusedNode;
							m_treList.FocusedNode = childNode;
							// The previously focused node is passed as the old node so the event
							// arguments match a real focus change.
							OnTreeFocusedNodeChanged(m_treList, new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(focusedNode, childNode));
							found = true;
							break;
						}
					}
					if (!found)
					{
						continue;
					}
				}
				if (found)
				{
					break;
				}
				previousNode = m_treList.FocusedNode;
				m_treList.FocusedNode = topNode;
				OnTreeFocusedNodeChanged(m_treList, new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(previousNode, topNode));
				break;
			}
		}

		/// <summary>
		/// The language service may raise this event off the UI thread. In that case the
		/// relabelling is queued onto the form's thread with BeginInvoke instead of touching
		/// controls directly.
		/// </summary>
		private void OnLanguageChanged(object sender, string language)
		{
			if (base.InvokeRequired)
			{
				BeginInvoke(new Action(LocalizeControls));
				return;
			}
			LocalizeControls();
		}

		/// <summary>
		/// Relabels the buttons, window title, header labels and every tree node from the language
		/// service. Runs at construction and again on each language change.
		/// </summary>
		private void LocalizeControls()
		{
			m_btnApply.Text = LanguageService.GetString("17");
			m_btnCancel.Text = LanguageService.GetString("22");
			m_btnOK.Text = LanguageService.GetString("23");
			base.Text = LanguageService.GetString("198");
			m_lblPropertyName.Text = LanguageService.GetString("198");
			m_lblDescription.Text = LanguageService.GetString("200");
			LocalizeNodes();
		}

		/// <summary>
		/// Walks exactly two levels, matching the depth of the tree built in CreateComponents.
		/// </summary>
		private void LocalizeNodes()
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode in m_treList.Nodes)
			{
				LocalizeNode(treeListNode);
				foreach (object childNode in treeListNode.Nodes)
				{
					LocalizeNode((DevExpress.XtraTreeList.Nodes.TreeListNode)childNode);
				}
			}
		}

		/// <summary>
		/// Sets a node's caption from its PreferenceType. A node without a Tag, or with a type not
		/// listed below, keeps its current caption. Several parents take their caption from
		/// EntityName or ItemName rather than from a language string key.
		/// </summary>
		private static void LocalizeNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			if (node.Tag == null)
			{
				return;
			}
			switch ((PreferenceType)node.Tag)
			{
			case PreferenceType.General:
				node[0] = LanguageService.GetString("201");
				return;
			case PreferenceType.Filter:
				node[0] = LanguageService.GetString("305");
				return;
			case PreferenceType.Web:
				node[0] = LanguageService.GetString("747");
				return;
			case PreferenceType.DesktopNotification:
				node[0] = LanguageService.GetString("310");
				return;
			case PreferenceType.Calendar:
				node[0] = LanguageService.GetString("364");
				return;
			case PreferenceType.CompanyCalendar:
				node[0] = LanguageService.GetString("378");
				return;
			case PreferenceType.PersonalCalendar:
				node[0] = LanguageService.GetString("365");
				return;
			// Entity and item names supply the captions of the Company, Contact, Project,
			// Opportunity, Invoice, Task, Ticket and SMS parents.
			case PreferenceType.Company:
				node[0] = EntityName.Company;
				return;
			case PreferenceType.CompanyGeneral:
				node[0] = LanguageService.GetString("40");
				return;
			case PreferenceType.CompanyEmail:
				node[0] = LanguageService.GetString("179");
				return;
			case PreferenceType.CompanyAccounting:
				node[0] = LanguageService.GetString("380");
				return;
			case PreferenceType.CompanyPosture:
				node[0] = LanguageService.GetString("396");
				return;
			case PreferenceType.Contact:
				node[0] = EntityName.Contact;
				return;
			case PreferenceType.ContactGeneral:
				node[0] = LanguageService.GetString("40");
				return;
			case PreferenceType.ContactEmail:
				node[0] = LanguageService.GetString("179");
				return;
			case PreferenceType.ContactAccounting:
				node[0] = LanguageService.GetString("380");
				return;
			case PreferenceType.ContactPosture:
				node[0] = LanguageService.GetString("396");
				return;
			case PreferenceType.ContactDocument:
				node[0] = LanguageService.GetString("414");
				return;
			case PreferenceType.Document:
				node[0] = LanguageService.GetString("480");
				return;
			case PreferenceType.DocumentGeneral:
				node[0] = LanguageService.GetString("482");
				return;
			case PreferenceType.DocumentCustom:
				node[0] = LanguageService.GetString("7");
				return;
			case PreferenceType.DocumentEmail:
				node[0] = LanguageService.GetString("483");
				return;
			case PreferenceType.DocumentPosture:
				node[0] = LanguageService.GetString("521");
				return;
			case PreferenceType.DocumentAccounting:
				node[0] = LanguageService.GetString("484");
				return;
			case PreferenceType.DocumentOffice:
				node[0] = LanguageService.GetString("556");
				return;
			case PreferenceType.Email:
				node[0] = LanguageService.GetString("583");
				return;
			case PreferenceType.EmailGeneral:
				node[0] = LanguageService.GetString("584");
				return;
			case PreferenceType.Map:
				node[0] = LanguageService.GetString("618");
				return;
			case PreferenceType.Opportunity:
				node[0] = ItemName.Opportunity;
				return;
			case PreferenceType.OpportunityAccounting:
				node[0] = LanguageService.GetString("621");
				return;
			case PreferenceType.OpportunityGeneral:
				node[0] = LanguageService.GetString("622");
				return;
			case PreferenceType.OpportunityTemplate:
				node[0] = LanguageService.GetString("623");
				return;
			case PreferenceType.OpportunityPosture:
				node[0] = LanguageService.GetString("396");
				return;
			case PreferenceType.Invoice:
				node[0] = ItemName.Invoice;
				return;
			case PreferenceType.InvoiceGeneral:
				node[0] = LanguageService.GetString("701");
				return;
			case PreferenceType.InvoiceEmail:
				node[0] = LanguageService.GetString("702");
				return;
			case PreferenceType.InvoiceCustom:
				node[0] = LanguageService.GetString("703");
				return;
			case PreferenceType.InvoiceAccounting:
				node[0] = LanguageService.GetString("704");
				return;
			case PreferenceType.InvoicePosture:
				node[0] = LanguageService.GetString("705");
				return;
			case PreferenceType.Tax:
				node[0] = LanguageService.GetString("332");
				return;
			case PreferenceType.Search:
				node[0] = LanguageService.GetString("754");
				return;
			case PreferenceType.PersonalInfo:
				node[0] = LanguageService.GetString("350");
				return;
			case PreferenceType.InvoicePayment:
				node[0] = LanguageService.GetString("706");
				return;
			case PreferenceType.AccountingCurrency:
				node[0] = LanguageService.GetString("330");
				return;
			case PreferenceType.InvoiceNumbering:
				node[0] = LanguageService.GetString("707");
				return;
			case PreferenceType.InvoiceTemplate:
				node[0] = LanguageService.GetString("623");
				return;
			case PreferenceType.Note:
				node[0] = LanguageService.GetString("862");
				return;
			case PreferenceType.NoteExport:
				node[0] = LanguageService.GetString("877");
				return;
			case PreferenceType.NoteAccounting:
				node[0] = LanguageService.GetString("878");
				return;
			case PreferenceType.Project:
				node[0] = EntityName.Project;
				return;
			case PreferenceType.ProjectGeneral:
				node[0] = LanguageService.GetString("40");
				return;
			case PreferenceType.ProjectDocument:
				node[0] = LanguageService.GetString("915");
				return;
			case PreferenceType.ProjectEmail:
				node[0] = LanguageService.GetString("179");
				return;
			case PreferenceType.ProjectAccounting:
				node[0] = LanguageService.GetString("916");
				return;
			case PreferenceType.ProjectCustom:
				node[0] = LanguageService.GetString("917");
				return;
			case PreferenceType.ProjectLayout:
				node[0] = LanguageService.GetString("919");
				return;
			case PreferenceType.ProjectTemplate:
				node[0] = LanguageService.GetString("623");
				return;
			case PreferenceType.ProjectPosture:
				node[0] = LanguageService.GetString("396");
				return;
			case PreferenceType.ProjectTimeMaterial:
				node[0] = LanguageService.GetString("918");
				return;
			case PreferenceType.Task:
				node[0] = ItemName.Task;
				return;
			case PreferenceType.TaskAccounting:
				node[0] = LanguageService.GetString("792");
				return;
			case PreferenceType.TaskCustom:
				node[0] = LanguageService.GetString("810");
				return;
			case PreferenceType.TaskLayout:
				node[0] = LanguageService.GetString("811");
				return;
			case PreferenceType.TaskTemplate:
				node[0] = LanguageService.GetString("623");
				return;
			case PreferenceType.TaskPosture:
				node[0] = LanguageService.GetString("396");
				return;
			case PreferenceType.TaskRealTime:
				node[0] = LanguageService.GetString("918");
				return;
			case PreferenceType.Link:
				node[0] = LanguageService.GetString("962");
				return;
			case PreferenceType.CompanyAccess:
				node[0] = LanguageService.GetString("782");
				return;
			case PreferenceType.PostureLink:
				node[0] = LanguageService.GetString("POSTURE");
				return;
			case PreferenceType.Ticket:
				node[0] = ItemName.Ticket;
				return;
			case PreferenceType.TicketAccounting:
				node[0] = LanguageService.GetString("1001");
				return;
			case PreferenceType.TicketEmail:
				node[0] = LanguageService.GetString("1002");
				return;
			case PreferenceType.TicketTemplate:
				node[0] = LanguageService.GetString("623");
				return;
			case PreferenceType.SMS:
				node[0] = ItemName.SMS;
				return;
			case PreferenceType.SMSEmail:
				node[0] = LanguageService.GetString("1010");
				return;
			case PreferenceType.Phone:
				node[0] = LanguageService.GetString("1014");
				return;
			case PreferenceType.PhonePosture:
				node[0] = LanguageService.GetString("133");
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Unsubscribes from the language service so it no longer calls into a disposed form, then
		/// disposes the component container, which owns m_imgKey.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				LanguageService.LanguageChanged -= OnLanguageChanged;
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls. The tree sits on the left at 192 px wide, the panel
		/// host fills the rest, and the buttons are anchored bottom-right. OK is the AcceptButton
		/// and Cancel the CancelButton, so Enter and Escape route to OnOkClick and OnCancelClick.
		/// The BeginInit/EndInit and SuspendLayout pairs batch property changes. Text set here is
		/// replaced by LocalizeControls.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmPreference));
			m_imgKey = new ImageList(components);
			m_pnlTitle = new DevExpress.XtraEditors.PanelControl();
			m_lblDescription = new DevExpress.XtraEditors.LabelControl();
			m_pctIcon = new PictureBox();
			m_lblPropertyName = new DevExpress.XtraEditors.LabelControl();
			m_pnlCache = new DevExpress.XtraEditors.PanelControl();
			m_btnApply = new DevExpress.XtraEditors.SimpleButton();
			m_btnOK = new DevExpress.XtraEditors.SimpleButton();
			m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
			m_treList = new DevExpress.XtraTreeList.TreeList();
			((ISupportInitialize)m_pnlTitle).BeginInit();
			m_pnlTitle.SuspendLayout();
			((ISupportInitialize)m_pctIcon).BeginInit();
			((ISupportInitialize)m_pnlCache).BeginInit();
			((ISupportInitialize)m_treList).BeginInit();
			SuspendLayout();
			m_imgKey.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imgKey.ImageStream");
			m_imgKey.TransparentColor = Color.Transparent;
			m_imgKey.Images.SetKeyName(0, "");
			m_imgKey.Images.SetKeyName(1, "");
			m_imgKey.Images.SetKeyName(2, "");
			m_imgKey.Images.SetKeyName(3, "");
			m_imgKey.Images.SetKeyName(4, "");
			m_pnlTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			m_pnlTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			m_pnlTitle.Controls.Add(m_lblDescription);
			m_pnlTitle.Controls.Add(m_pctIcon);
			m_pnlTitle.Controls.Add(m_lblPropertyName);
			m_pnlTitle.Location = new Point(9, 9);
			m_pnlTitle.Name = "m_pnlTitle";
			m_pnlTitle.Size = new Size(732, 58);
			m_pnlTitle.TabIndex = 11;
			m_lblDescription.Location = new Point(100, 31);
			m_lblDescription.Name = "label2";
			m_lblDescription.Size = new Size(401, 13);
			m_lblDescription.TabIndex = 1;
			m_lblDescription.Text = "Set preference including general, email, notification, calendar, filter, window size and more.";
			m_pctIcon.ErrorImage = null;
			m_pctIcon.Image = Properties.Resources.preferences;
			m_pctIcon.InitialImage = null;
			m_pctIcon.Location = new Point(14, 4);
			m_pctIcon.Name = "m_pctIcon";
			m_pctIcon.Size = new Size(48, 48);
			m_pctIcon.SizeMode = PictureBoxSizeMode.AutoSize;
			m_pctIcon.TabIndex = 1;
			m_pctIcon.TabStop = false;
			m_lblPropertyName.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			m_lblPropertyName.Appearance.Options.UseFont = true;
			m_lblPropertyName.Location = new Point(80, 12);
			m_lblPropertyName.Name = "m_lblPropertyName";
			m_lblPropertyName.Size = new Size(112, 13);
			m_lblPropertyName.TabIndex = 0;
			m_lblPropertyName.Text = "Preference";
			m_pnlCache.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			m_pnlCache.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			m_pnlCache.Location = new Point(207, 73);
			m_pnlCache.Name = "m_pnlPanel";
			m_pnlCache.Size = new Size(534, 573);
			m_pnlCache.TabIndex = 15;
			m_btnApply.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			m_btnApply.Location = new Point(663, 661);
			m_btnApply.Name = "m_btnApply";
			m_btnApply.Size = new Size(76, 24);
			m_btnApply.TabIndex = 12;
			m_btnApply.Text = "&Apply";
			m_btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			m_btnOK.Location = new Point(501, 661);
			m_btnOK.Name = "m_btnOK";
			m_btnOK.Size = new Size(75, 24);
			m_btnOK.TabIndex = 14;
			m_btnOK.Text = "OK";
			m_btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			m_btnCancel.DialogResult = DialogResult.Cancel;
			m_btnCancel.Location = new Point(582, 661);
			m_btnCancel.Name = "m_btnCancel";
			m_btnCancel.Size = new Size(75, 24);
			m_btnCancel.TabIndex = 13;
			m_btnCancel.Text = "Cancel";
			m_treList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			m_treList.Location = new Point(9, 73);
			m_treList.LookAndFeel.SkinName = "Office 2007 Blue";
			m_treList.LookAndFeel.UseDefaultLookAndFeel = false;
			m_treList.Name = "m_treList";
			m_treList.OptionsBehavior.Editable = false;
			m_treList.OptionsMenu.EnableColumnMenu = false;
			m_treList.OptionsMenu.EnableFooterMenu = false;
			m_treList.OptionsMenu.ShowAutoFilterRowItem = false;
			m_treList.OptionsSelection.EnableAppearanceFocusedCell = false;
			m_treList.OptionsView.ShowColumns = false;
			m_treList.OptionsView.ShowHorzLines = false;
			m_treList.OptionsView.ShowIndicator = false;
			m_treList.OptionsView.ShowVertLines = false;
			m_treList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
			m_treList.Size = new Size(192, 573);
			m_treList.TabIndex = 16;
			base.AcceptButton = m_btnOK;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = m_btnCancel;
			ClientSize = new Size(750, 695);
			base.Controls.Add(m_pnlTitle);
			base.Controls.Add(m_pnlCache);
			base.Controls.Add(m_btnApply);
			base.Controls.Add(m_btnOK);
			base.Controls.Add(m_btnCancel);
			base.Controls.Add(m_treList);
			base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.IconOptions.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(660, 600);
			base.Name = "frmPreference";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Preference";
			((ISupportInitialize)m_pnlTitle).EndInit();
			m_pnlTitle.ResumeLayout(false);
			m_pnlTitle.PerformLayout();
			((ISupportInitialize)m_pctIcon).EndInit();
			((ISupportInitialize)m_pnlCache).EndInit();
			((ISupportInitialize)m_treList).EndInit();
			ResumeLayout(false);
		}
	}
}
