/*
 * Builds and runs the preferences dialog. A tree on the left lists preference categories, and
 * which ones appear depends on administrator rights, enabled client features, offline state and
 * whether the Outlook add-in is active. Choosing a node swaps the matching panel from the panel
 * cache into the right-hand host. Each shown panel's OnModified enables Apply, which then also
 * marks unsaved changes. Apply and OK call apply on every cached panel, and closing while Apply is
 * still enabled asks the user whether to save. An action handler can set which category is
 * preselected on Load, and language changes relabel buttons, titles and nodes on the UI thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;

using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Library.Registry;
using PELDEBEX.ServerCluster.License;

using PELDEBEX.Client.Config;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Content;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Framework.Preference.EventArgs;
using PELDEBEX.Client.Framework.Preference.Types;

namespace PELDEBEX.Client.Main.Preference {
	/// <summary>
	/// main preference form
	/// </summary>
	[Module("Preference.Modules.frmPreference", AllowMultipleInstances = true)]
	public sealed class frmPreference : BaseForm {

		/// <summary>
		/// Container that owns the image list; Dispose disposes it along with the form.
		/// </summary>
		private IContainer components;
		private ImageList m_ilsMain;

		//[start] user interface
		private DevExpress.XtraEditors.SimpleButton m_cmdApply;
		private DevExpress.XtraEditors.SimpleButton m_cmdCancel;
		private DevExpress.XtraEditors.SimpleButton m_cmdOK;
		/// <summary>
		/// Each node's Tag holds a PreferenceType, and Load, AfterSelect and ChangeNodesText cast
		/// Tag back with no check. Every node added must therefore carry one.
		/// </summary>
		private TreeControl m_treList;
		/// <summary>
		/// Hosts at most one preference panel at a time. AfterSelect clears it before adding and
		/// treats Controls[0] as the current BasePreference.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl m_pnlCache;
		private DevExpress.XtraEditors.PanelControl m_pnlTitle;
		private DevExpress.XtraEditors.LabelControl m_lblTitle;
		private DevExpress.XtraEditors.LabelControl m_lblSubTitle;
		private PictureBox m_picTitle;
		//[end] user interface

		/// <summary>
		/// panel cache object
		/// </summary>
		private PanelCache m_panelCache;

		/// <summary>
		/// to select a specific preference type when the dialog is opened
		/// </summary>
		private PreferenceType _SelectType = PreferenceType.LookAndFeel;

		/// <summary>
		/// default constructor
		/// </summary>
		public frmPreference() {

			// Must run first, because InitControls and InitEvents use the controls created here.
			InitializeComponent();

			// Builds the node list and sets the first labels, so the tree is filled before any
			// handler, including Load, can read it.
			InitControls();
			InitEvents();

			// Registers the action that may change _SelectType. That action must arrive before
			// Load for the requested category to be preselected.
			RegisterHandlers();
		}

		/// <summary>
		/// initializes the controls
		/// </summary>
		private void InitControls() {

            // Created before any node can be selected, since AfterSelect, ApplyAll and the Closed
            // handler all use it.
            m_panelCache = new PanelCache();

            // Paired with ResumeLayout(false) at the end, so adding many nodes does not trigger a
            // layout after each one.
            SuspendLayout();

            //[start] images
            m_treList.ImageList = ControlIconList.ImageList;
            //[end] images

            //[start] type list
            Node node;

            // Tree order follows the order of these Add calls. LookAndFeel is always added, which
            // matches the default _SelectType, so Load finds a node to select unless the action
            // handler picked another type.
            node = new Node();
            node.ImageIndex = ControlIconList.LookAndFeel;
            node.Tag = PreferenceType.LookAndFeel;
            m_treList.Nodes.Add(node);

            // Administrator-only category; non-administrators never see a Globalization node.
            if (Global.Global.IsAdministrator) {
                node = new Node();
                node.ImageIndex = ControlIconList.Link;
                node.Tag = PreferenceType.Globalization;
                m_treList.Nodes.Add(node);
            }

            node = new Node();
            node.ImageIndex = ControlIconList.Dashboard;
            node.Tag = PreferenceType.SummaryConfiguration;
            m_treList.Nodes.Add(node);

            node = new Node();
            node.ImageIndex = ControlIconList.Email;
            node.Tag = PreferenceType.EditorProvider;
            m_treList.Nodes.Add(node);

            // Added only when the PIM feature is enabled.
            if (Global.Global.IsEnabled(ClientFeatureType.PIM)) {
                node = new Node();
                node.ImageIndex = ControlIconList.Calendar;
                node.Tag = PreferenceType.CalendarSharing;
                m_treList.Nodes.Add(node);
            }

            // Tasks, DocumentCategory, Opportunity and Administration share this administrator
            // check. Project additionally needs ProjectsFeature, and CustomFields needs the client
            // to be online.
            if (Global.Global.IsAdministrator)
            {
                node = new Node();
                node.ImageIndex = ControlIconList.Task;
                node.Tag = PreferenceType.Tasks;
                m_treList.Nodes.Add(node);
            }

            if (Global.Global.IsAdministrator) {
                node = new Node();
                node.ImageIndex = ControlIconList.DepotFolder;
                node.Tag = PreferenceType.DocumentCategory;
                m_treList.Nodes.Add(node);
            }

            node = new Node();
            node.ImageIndex = ControlIconList.Template;
            node.Tag = PreferenceType.MSWordTemplates;
            m_treList.Nodes.Add(node);

            // Calendar needs PIM plus the Outlook add-in feature and an active add-in
            // installation. ContactSync and EmailSync below need only the last two checks.
            if (Global.Global.IsEnabled(ClientFeatureType.PIM) && Global.Global.IsEnabled(ClientFeatureType.OutlookAddIn) && Installation.IsOutlookAddInActive()) {
                node = new Node();
                node.ImageIndex = ControlIconList.Calendar;
                node.Tag = PreferenceType.Calendar;
                m_treList.Nodes.Add(node);
            }

            if (Global.Global.IsEnabled(ClientFeatureType.OutlookAddIn) && Installation.IsOutlookAddInActive())
            {
                node = new Node();
                node.ImageIndex = ControlIconList.Contact;
                node.Tag = PreferenceType.ContactSync;
                m_treList.Nodes.Add(node);
            }

            if (Global.Global.IsEnabled(ClientFeatureType.OutlookAddIn) && Installation.IsOutlookAddInActive())
            {
                node = new Node();
                node.ImageIndex = ControlIconList.Email;
                node.Tag = PreferenceType.EmailSync;
                m_treList.Nodes.Add(node);
            }

            // Telephony and collaboration entries depend only on their own feature flags.
            if (Global.Global.IsEnabled(ClientFeatureType.TelephonyFeature))
            {
                node = new Node();
                node.ImageIndex = ControlIconList.PhoneCall;
                node.Tag = PreferenceType.TAPI;
                m_treList.Nodes.Add(node);
            }

            if (Global.Global.IsEnabled(ClientFeatureType.CollaborationFeature))
            {
				node = new Node();
				node.ImageIndex = ControlIconList.Skype;
				node.Tag = PreferenceType.Collaboration;
				m_treList.Nodes.Add(node);
			}

			node = new Node();
			node.ImageIndex = ControlIconList.Map;
			node.Tag = PreferenceType.Map;
			m_treList.Nodes.Add(node);

			node = new Node();
			node.ImageIndex = ControlIconList.Audio;
			node.Tag = PreferenceType.TTS;
			m_treList.Nodes.Add(node);

            if (Global.Global.IsEnabled(ClientFeatureType.ProjectsFeature) && Global.Global.IsAdministrator)
            {
                node = new Node();
                node.ImageIndex = ControlIconList.Project;
                node.Tag = PreferenceType.Project;
                m_treList.Nodes.Add(node);
            }

            if (Global.Global.IsAdministrator)
            {
                node = new Node();
                node.ImageIndex = ControlIconList.Opportunity;
                node.Tag = PreferenceType.Opportunity;
                m_treList.Nodes.Add(node);
            }

            // Hidden while offline even for administrators, so an offline administrator gets no
            // CustomFields node.
            if (!Global.Global.IsOffline && Global.Global.IsAdministrator)
            {
                node = new Node();
                node.ImageIndex = ControlIconList.CustomFields;
                node.Tag = PreferenceType.CustomFields;
                m_treList.Nodes.Add(node);
            }

            node = new Node();
            node.ImageIndex = ControlIconList.DesktopNotifications;
            node.Tag = PreferenceType.Notifications;
            m_treList.Nodes.Add(node);

            if (Global.Global.IsAdministrator) {
                node = new Node();
                node.ImageIndex = ControlIconList.Administration;
                node.Tag = PreferenceType.Administration;
                m_treList.Nodes.Add(node);
            }
            //[end] type list

			// enable/disable PostureDoc option
			if (Global.Global.IsEnabled(ClientFeatureType.PostureDoc)) {
				// Added after Administration, so when enabled it is always the last node in the
				// tree.
				node = new Node();
				node.ImageIndex = ControlIconList.PostureDoc;
				node.Tag = PreferenceType.PostureDoc;
				m_treList.Nodes.Add(node);
			} //if

			//[start] initial status
			m_cmdApply.Enabled = false;
			//[end] initial status

			ChangeUILanguage();

			// Releases the layout suspension without forcing an immediate layout.
			ResumeLayout(false);
		}

		/// <summary>
		/// initializes the events
		/// </summary>
		private void InitEvents() {
			// Load picks the initial panel, Closing guards unsaved changes, and Closed releases
			// the cached panels.
			Load += new EventHandler(frmPreference_Load);
			m_treList.AfterSelect += new NodeEventHandler(m_treList_AfterSelect);
			Closing += new CancelEventHandler(frmPreference_Closing);
			Closed += new EventHandler(frmPreference_Closed);
			m_cmdApply.Click += new System.EventHandler(this.m_cmdApply_Click);
			m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
			m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);

			// Subscribed for the form's lifetime and removed in Dispose, so the service does not
			// keep calling into a disposed form.
			LanguageService.OnLanguageChanged += LanguageService_OnLanguageChanged;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribes the handler added in InitEvents before the components are disposed.
                LanguageService.OnLanguageChanged -= LanguageService_OnLanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// to register all ActionModuleHandler instances
		/// </summary>
		public override void RegisterHandlers() {
			base.RegisterHandlers();
			// Maps the action key to OnSelectPreferenceType so other modules can choose the
			// starting category.
			this.AddSupportedAction(
				"Preference.SupportedKeys.SelectPreferenceType",
				new ActionModuleHandler(this.OnSelectPreferenceType));
		}
		private EventArgs OnSelectPreferenceType(
			string key, object sender, EventArgs e) {
			// Direct cast, so any other EventArgs type throws InvalidCastException. Only the
			// stored type changes; the visible selection is applied later by Load.
			PreferenceTypeEventArgs ee = (PreferenceTypeEventArgs)e;
			_SelectType = ee.PreferenceType;
			return null;
		}

		/// <summary>
		/// event handler to re-build controls after select after
		/// </summary>
		private void m_treList_AfterSelect(TreeControl tc, NodeEventArgs e) {

			SuspendLayout();

			//[start] remove the current panel
			if (m_pnlCache.Controls.Count != 0) {
				// The cached panel survives being removed here. Detaching its OnModified prevents
				// a second subscription when it is shown again, which would otherwise stack one
				// handler per visit.
				BasePreference preference = (BasePreference)m_pnlCache.Controls[0];
				preference.OnModified -= new EventHandler(preference_OnModified);
				// Clear only removes the panel from the host; it stays in the cache so its state
				// is there for a later apply.
				m_pnlCache.Controls.Clear();
			}
			//[end] remove the current panel

			//[start] find next panel and if not exists create new it
			PreferenceType selectedType = (PreferenceType)e.Node.Tag;
			BasePreference nextPreference = m_panelCache.GetPanel(selectedType);
			// Balanced by the removal above, so each panel has exactly one subscription while
			// shown.
			nextPreference.OnModified += new EventHandler(preference_OnModified);
			nextPreference.Dock = DockStyle.Fill;
			m_pnlCache.Controls.Add(nextPreference);

			// Passing true performs layout now so the docked panel fills the host at once.
			ResumeLayout(true);
			//[end] find next panel and if not exists create new it

			m_pnlCache.Invalidate();
		}

		/// <summary>
		/// event called when the form select union modified
		/// </summary>
		void preference_OnModified(object sender, System.EventArgs e) {
			// Any edit in the shown panel enables Apply. Closing reads this flag as the
			// unsaved-changes marker.
			m_cmdApply.Enabled = true;
		}

		/// <summary>
		/// to implement all changes
		/// </summary>
		private void ApplyAll() {
			// Every cached panel is applied, not just the visible one. Panels never opened are
			// included only if GetAllPanels returns them.
			BasePreference[] preferences = m_panelCache.GetAllPanels();

			bool allChangedApplied = true;

			foreach (BasePreference preference in preferences) {
				// A failure does not stop the loop. For example, with three cached panels where
				// the second returns false, all three still get apply called and Apply stays
				// enabled.
				if (!preference.apply()) {
					allChangedApplied = false;
				} //if
			} //foreach through preference

			// Apply is disabled only when every panel succeeded. Otherwise it stays enabled, and a
			// later close prompts again.
			m_cmdApply.Enabled = !allChangedApplied;
		}

		/// <summary>
		/// event handler for the ok button
		/// </summary>
		private void m_cmdOK_Click(object sender, System.EventArgs e) {
			// The null EventArgs is never read. If any panel fails to apply, Apply stays enabled,
			// so the Close that follows raises the save prompt in Closing.
			m_cmdApply_Click(this, null);
			Close();
		}
		/// <summary>
		/// event handler for the apply button
		/// </summary>
		private void m_cmdApply_Click(object sender, System.EventArgs e) {
			ApplyAll();
		}

		/// <summary>
		/// event handler for the cancel button
		/// </summary>
		private void m_cmdCancel_Click(object sender, System.EventArgs e) {
			// Close raises Closing, so unapplied changes still trigger the Yes/No/Cancel prompt.
			Close();
		}

		/// <summary>
		/// event handler form the second form load action
		/// </summary>
		private void frmPreference_Load(object sender, System.EventArgs e) {
			// Stops at the first node whose tag matches. If the requested type was filtered out by
			// the feature or rights checks, no node is selected and the host stays empty.
			foreach (Node node in this.m_treList.Nodes) {
				if ((PreferenceType)node.Tag == this._SelectType) {
					m_treList.SelectedNode = node;
					// Called directly so the panel loads even if setting SelectedNode does not
					// raise AfterSelect. If both run, the handler first detaches and clears the
					// previous panel, so the second call does no harm.
					this.m_treList_AfterSelect(m_treList, new NodeEventArgs(node));
					break;
				}
			}
		}

		private void frmPreference_Closed(object sender, EventArgs e) {
			// Runs after Closing has let the close go through, so cached panels are released only
			// once the user has chosen to apply or discard.
			m_panelCache.Unload();
		}

		/// <summary>
		/// event called when the form closing
		/// </summary>
		private void frmPreference_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			//[start] don't close the form if the preference not saved
			if (m_cmdApply.Enabled) { //[check] for not saved
                string message = LanguageService.GetString("Form.Main.Profile.frmProfile.frmProfile_Closing.Message");
                string caption = LanguageService.GetString("Form.Main.Profile.frmProfile.frmProfile_Closing.Caption");
				// Yes applies and then lets the form close, even if some panel fails to apply. No
				// closes and discards the changes. Cancel sets e.Cancel and keeps the form open.
				DialogResult dr = PELDEBEXMessageBox.Show(this, message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if (dr == DialogResult.Yes) {m_cmdApply_Click(this, null);
				}
				else if (dr == DialogResult.Cancel) {e.Cancel = true; //[stop closing]
				} //if else
			} //if
			//[end] don't close the form if the preference not saved
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code
		/// editor.
		/// </summary>
		private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreference));
            this.m_ilsMain = new System.Windows.Forms.ImageList(this.components);
            this.m_cmdApply = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_treList = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.m_pnlCache = new DevExpress.XtraEditors.PanelControl();
            this.m_pnlTitle = new DevExpress.XtraEditors.PanelControl();
            this.m_lblSubTitle = new DevExpress.XtraEditors.LabelControl();
            this.m_picTitle = new System.Windows.Forms.PictureBox();
            this.m_lblTitle = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlCache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitle)).BeginInit();
            this.m_pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ilsMain
            // 
            this.m_ilsMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilsMain.ImageStream")));
            this.m_ilsMain.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ilsMain.Images.SetKeyName(0, "");
            this.m_ilsMain.Images.SetKeyName(1, "");
            this.m_ilsMain.Images.SetKeyName(2, "");
            this.m_ilsMain.Images.SetKeyName(3, "");
            this.m_ilsMain.Images.SetKeyName(4, "");
            // 
            // m_cmdApply
            // 
            this.m_cmdApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdApply.Location = new System.Drawing.Point(648, 582);
            this.m_cmdApply.Name = "m_cmdApply";
            this.m_cmdApply.Size = new System.Drawing.Size(76, 24);
            this.m_cmdApply.TabIndex = 4;
            this.m_cmdApply.Text = "&Apply";
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(567, 582);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 24);
            this.m_cmdCancel.TabIndex = 5;
            this.m_cmdCancel.Text = "&Cancel";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdOK.Location = new System.Drawing.Point(486, 582);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(75, 24);
            this.m_cmdOK.TabIndex = 6;
            this.m_cmdOK.Text = "&OK";
            // 
            // m_treList
            // 
            this.m_treList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_treList.AutoEdit = false;
            this.m_treList.BorderColor = System.Drawing.Color.Empty;
            this.m_treList.FocusNode = null;
            this.m_treList.HotBackColor = System.Drawing.Color.Empty;
            this.m_treList.HotForeColor = System.Drawing.Color.Empty;
            this.m_treList.LabelEdit = false;
            this.m_treList.Location = new System.Drawing.Point(8, 70);
            this.m_treList.Name = "m_treList";
            this.m_treList.SelectedNode = null;
            this.m_treList.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.m_treList.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.Single;
            this.m_treList.Size = new System.Drawing.Size(181, 506);
            this.m_treList.TabIndex = 7;
            // 
            // m_pnlCache
            // 
            this.m_pnlCache.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlCache.Location = new System.Drawing.Point(195, 70);
            this.m_pnlCache.Name = "m_pnlCache";
            this.m_pnlCache.Size = new System.Drawing.Size(531, 506);
            this.m_pnlCache.TabIndex = 9;
            // 
            // m_pnlTitle
            // 
            this.m_pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pnlTitle.Controls.Add(this.m_lblSubTitle);
            this.m_pnlTitle.Controls.Add(this.m_picTitle);
            this.m_pnlTitle.Controls.Add(this.m_lblTitle);
            this.m_pnlTitle.Location = new System.Drawing.Point(8, 6);
            this.m_pnlTitle.Name = "m_pnlTitle";
            this.m_pnlTitle.Size = new System.Drawing.Size(718, 58);
            this.m_pnlTitle.TabIndex = 0;
            // 
            // m_lblSubTitle
            // 
            this.m_lblSubTitle.Location = new System.Drawing.Point(100, 31);
            this.m_lblSubTitle.Name = "m_lblSubTitle";
            this.m_lblSubTitle.Size = new System.Drawing.Size(401, 13);
            this.m_lblSubTitle.TabIndex = 1;
            this.m_lblSubTitle.Text = "You can select an entry on the left panel and change its settings on the right pa" +
    "nel.";
            // 
            // m_picTitle
            // 
            this.m_picTitle.ErrorImage = null;
            this.m_picTitle.Image = ((System.Drawing.Image)(PELDEBEX.Client.Main.Preference.Properties.Resources.preferences));
            this.m_picTitle.InitialImage = null;
            this.m_picTitle.Location = new System.Drawing.Point(14, 4);
            this.m_picTitle.Name = "m_picTitle";
            this.m_picTitle.Size = new System.Drawing.Size(48, 48);
            this.m_picTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_picTitle.TabIndex = 1;
            this.m_picTitle.TabStop = false;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            this.m_lblTitle.Location = new System.Drawing.Point(80, 12);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(112, 13);
            this.m_lblTitle.TabIndex = 0;
            this.m_lblTitle.Text = "Preference Settings";
            // 
            // frmPreference
            // 
            this.AcceptButton = this.m_cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(736, 615);
            this.Controls.Add(this.m_pnlTitle);
            this.Controls.Add(this.m_pnlCache);
            this.Controls.Add(this.m_treList);
            this.Controls.Add(this.m_cmdApply);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreference";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlCache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitle)).EndInit();
            this.m_pnlTitle.ResumeLayout(false);
            this.m_pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #region Language

        /// <summary>
        /// Matches ChangeUILanguage so it can be queued with BeginInvoke.
        /// </summary>
        private delegate void ChangeUILanguageDlg();

        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may come from a non-UI thread. BeginInvoke queues the relabel on the
            // form's thread without blocking the caller.
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(this.ChangeUILanguage));
            else
                ChangeUILanguage();
        }

        private void ChangeUILanguage()
        {
            // When the service is disabled, the designer's English texts and the unlabelled nodes
            // are left as they are.
            if (!LanguageService.Enabled)
                return;

            m_cmdApply.Text = LanguageService.GetString("Common.Button.Apply");
            m_cmdCancel.Text = LanguageService.GetString("Common.Button.Cancel");
            m_cmdOK.Text = LanguageService.GetString("Common.Button.Ok");

            this.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.Title");
            m_lblTitle.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.Title");
            m_lblSubTitle.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.SubTitle");

            // Node texts are refreshed on every language change, not only on construction.
            ChangeNodesText();
        }

        private void ChangeNodesText()
        {
            NodeCollection nodes = m_treList.Nodes;
            foreach (Node node in nodes)
            {
                // Types with no case keep their current text. Project takes its label from
                // EntityName, and CustomFields uses a fixed English string instead of a language
                // key.
                switch ((PreferenceType)node.Tag)
                {
                    case PreferenceType.Calendar:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Calendar");
                        break;
                    case PreferenceType.FaxSender:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.FaxSender");
                        break;
                    case PreferenceType.Globalization:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Globalization");
                        break;
                    case PreferenceType.LookAndFeel:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.LookAndFeel");
                        break;
                    case PreferenceType.MyInfo:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.MyInfo");
                        break;
                    case PreferenceType.TAPI:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.TAPI");
                        break;
                    case PreferenceType.Collaboration:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Collaboration");
                        break;
                    case PreferenceType.Map:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Map");
                        break;
                    case PreferenceType.TTS:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.TTS");
                        break;
                    case PreferenceType.DocumentCategory:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.DocumentCategory");
                        break;
                    case PreferenceType.Depot:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Depot");
                        break;
                    case PreferenceType.Signature:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Signature");
                        break;
                    case PreferenceType.EditorProvider:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.EditorProvider");
                        break;
                    case PreferenceType.EmailSync:
						node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.EmailSync");
                        break;
                    case PreferenceType.ContactSync:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.ContactSync");
                        break;
                    case PreferenceType.Project:
                        node.Text = EntityName.BusinessEntityProjectName;
                        break;
                    case PreferenceType.MSWordTemplates:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.MSWordTemplates");
                        break;
                    case PreferenceType.CustomFields:	
                        node.Text = "Custom Fields";
                        break;
                    case PreferenceType.Notifications:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Notifications");
                        break;
                    case PreferenceType.CalendarSharing:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.CalendarSharing");
                        break;
                    case PreferenceType.Tasks:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Tasks");
                        break;
                    case PreferenceType.Administration:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Administration");
                        break;
                    case PreferenceType.PostureDoc:
                        node.Text = LanguageService.GetString("PostureDoc");
                        break;
                    case PreferenceType.Opportunity:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.Opportunity");
                        break;
                    case PreferenceType.SummaryConfiguration:
                        node.Text = LanguageService.GetString("Form.Main.Preference.frmPreference.PrefType.SummaryConfiguration");
                        break;
                }
            }
        }

        #endregion
    }
}
