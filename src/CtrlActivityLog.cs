/*
 * Preference page for how many days of activity logs to keep, with one spin editor per log type.
 * It loads the values from Config.ActivityLog, and on save writes them back and saves the config
 * file. The constructor builds the controls, computes the upper day bound, localizes the labels
 * and then hooks events, so the bound and the controls exist before any handler runs. LoadControls
 * and SaveChanges are BasePreference overrides that copy values between the editors and the
 * config. Each row is shown or hidden by a client feature check, and visible rows are stacked 24
 * pixels apart.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.ServerCluster.Object;

#endregion
namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// This control allows users to specify what activity logs to keep in the system.
	/// </summary>
	public class CtrlActivityLog
		: BasePreference
	{

		#region Constructor
		/// <summary>
		/// Instantiates the CtrlActivityLog object
		/// </summary>
		public CtrlActivityLog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	
			//Calculate this once since we use it everywhere
			m_decMaxDate = (decimal)((DateTime.Now.Date - new DateTime(1940, 1, 1)).TotalDays);

			//proper look
			InitProperties();

			// Hooking events last means the range check already has m_decMaxDate when it first
			// fires.
			RegisterEvents();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Upper bound for any days value: whole days from the constructor's 1940 start date to
		/// today. Date drops the time of day, so TotalDays is a whole number. It is fixed for the
		/// life of the control.
		/// </summary>
		private readonly decimal m_decMaxDate;
		/// <summary>
		/// Lower bound, so negative day counts are rejected.
		/// </summary>
		private readonly decimal m_decMinDate = 0;
		#endregion

		#region Methods
		/// <summary>
		/// Set the new Auto Scroll settings
		/// </summary>
		private void InitProperties()
		{
			AutoScroll = true;
			// Extra 24-pixel margin kept beyond the furthest child when the page scrolls.
			AutoScrollMargin = new System.Drawing.Size(24, 24);

			//localize the strings
			LocalizeComponent();
		} // End of InitProperties()

		/// <summary>
		/// Registers events from this control
		/// </summary>
		private void RegisterEvents()
		{
			// Dispose removes this subscription; otherwise the service's delegate would keep a
			// reference to this control.
			LanguageService.LanguageChanged += new LanguageChangedDlg(m_languageService_LanguageChanged);

			//
			//Make sure the values aren't more than the actual date.
			//
			m_xseMailActivityLog.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(m_xseContactActivityLog_EditValueChanging);
			// The three handlers have identical bodies, so which one a spin editor is attached to
			// does not change how its value is checked.
			m_xseCalendarActivityLog.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(m_xseMailActivityLog_EditValueChanging);
			m_xseScansActivityLog.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(m_xseScansActivityLog_EditValueChanging);
			
		}

		//
		//Check the validity of the spin edit's new value.
		//
		private void m_xseContactActivityLog_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Convert.ToDecimal turns a null NewValue into 0, which then passes the range check.
			decimal decCheckValue = Convert.ToDecimal(e.NewValue);

			// Both bounds are inclusive: 0 and m_decMaxDate are accepted, while -1 or m_decMaxDate
			// + 1 cancel the change and the editor keeps its previous value.
			e.Cancel = decCheckValue > m_decMaxDate || decCheckValue < m_decMinDate;
		}
		private void m_xseMailActivityLog_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			decimal decCheckValue = Convert.ToDecimal(e.NewValue);

			e.Cancel = decCheckValue > m_decMaxDate || decCheckValue < m_decMinDate;
		}
		private void m_xseScansActivityLog_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			decimal decCheckValue = Convert.ToDecimal(e.NewValue);

			e.Cancel = decCheckValue > m_decMaxDate || decCheckValue < m_decMinDate;
		}

		/// <summary>
		/// Set controls
		/// </summary>
		protected override void LoadControls()
		{
			m_xseCalendarActivityLog.EditValue = Config.ActivityLog.CalendarDaysToKeep;
			m_xseMailActivityLog.EditValue = Config.ActivityLog.EmailDaysToKeep;
			m_xseScansActivityLog.EditValue = Config.ActivityLog.ScanDaysToKeep;

			//init to the base pos.
			int iActiveYPosition = 36;

			//
			//Toggle contact log display
			//
			m_lblContactActivityLog.Visible = Global.Global.IsEnabled(ClientFeatureType.Contact);
			m_xlbContactActivityLogs.Visible = Global.Global.IsEnabled(ClientFeatureType.Contact);
			m_xseMailActivityLog.Visible = Global.Global.IsEnabled(ClientFeatureType.Contact);

			//
			//Move the location
			//
			m_lblContactActivityLog.Top = iActiveYPosition;
			// Top is set even for a hidden row, but only visible rows advance the position, so the
			// next visible row takes the hidden row's place. Example: with Contact disabled and
			// Mail and Scan enabled, the Mail row sits at 36 and the Scan row at 60.
			m_xlbContactActivityLogs.Top = iActiveYPosition;
			m_xseMailActivityLog.Top = iActiveYPosition;

			//increment if visible
			if( Global.Global.IsEnabled(ClientFeatureType.Contact) )
				iActiveYPosition = iActiveYPosition + 24;

			//
			//Toggle mail log display
			//
			m_lblMailActivityLog.Visible = Global.Global.IsEnabled(ClientFeatureType.Mail);
			m_xlbMailActivityLogs.Visible = Global.Global.IsEnabled(ClientFeatureType.Mail);
			m_xseCalendarActivityLog.Visible = Global.Global.IsEnabled(ClientFeatureType.Mail);

			//
			//Move the location
			//
			m_lblMailActivityLog.Top = iActiveYPosition;
			// These assignments replace the designer's offsets, so the caption, editor and day
			// label of a row share one Top.
			m_xlbMailActivityLogs.Top = iActiveYPosition;
			m_xseCalendarActivityLog.Top = iActiveYPosition;

			//increment if visible
			if( Global.Global.IsEnabled(ClientFeatureType.Mail) )
				iActiveYPosition = iActiveYPosition + 24;

			//
			//Toggle scan log display
			//
			m_lblScansActivityLog.Visible = Global.Global.IsEnabled(ClientFeatureType.Scan);
			m_xlbScansActivityLogs.Visible = Global.Global.IsEnabled(ClientFeatureType.Scan);
			m_xseScansActivityLog.Visible = Global.Global.IsEnabled(ClientFeatureType.Scan);

			//
			//Move the location
			//
			m_lblScansActivityLog.Top = iActiveYPosition;
			// The last row needs no increment because nothing is placed below it.
			m_xlbScansActivityLogs.Top = iActiveYPosition;
			m_xseScansActivityLog.Top = iActiveYPosition;
		}

		/// <summary>
		/// Save user changes
		/// </summary>
		protected override bool SaveChanges()
		{
			// Convert.ToInt32 rounds a decimal to the nearest integer with halves going to even,
			// so 2.5 would be stored as 2.
			Config.ActivityLog.CalendarDaysToKeep = Convert.ToInt32(m_xseCalendarActivityLog.EditValue);
			Config.ActivityLog.EmailDaysToKeep = Convert.ToInt32(m_xseMailActivityLog.EditValue);
			Config.ActivityLog.ScanDaysToKeep = Convert.ToInt32(m_xseScansActivityLog.EditValue);

			//Save the config file
			Config.ActivityLog.InstanceOf().SaveConfig();

            // Always reports success; an exception from SaveConfig propagates to the caller
            // instead.
            return true;
		}

		/// <summary>
		/// The event can arrive on a non-UI thread. BeginInvoke queues LocalizeComponent on the
		/// control's thread without waiting, and the return keeps the calling thread from touching
		/// the controls.
		/// </summary>
		private void m_languageService_LanguageChanged(object sender, string provider)
		{
			//See if the call is coming from a different thread
			if (InvokeRequired)
			{
				BeginInvoke(new Action(this.LocalizeComponent));
				return;
			}

			LocalizeComponent();
		}
		/// <summary>
		/// Also called from InitProperties during construction, so InitializeComponent must have
		/// created the controls first.
		/// </summary>
		private void LocalizeComponent()
		{
			//localization of strings
			m_grpActivityLogs.Text = LanguageService.GetString(Metadata.Strings.LblSettings);
			// One localized template is formatted with each ItemType value, so the three rows
			// differ only in the item type inserted.
			m_lblContactActivityLog.Text = string.Format(LanguageService.GetString(Metadata.Strings.LblThisTypeActivityLog), ItemType.Contact);
			m_xlbContactActivityLogs.Text = LanguageService.GetString(Metadata.Strings.LblDays);
			m_lblMailActivityLog.Text = string.Format(LanguageService.GetString(Metadata.Strings.LblThisTypeActivityLog), ItemType.Mail);
			m_xlbMailActivityLogs.Text = LanguageService.GetString(Metadata.Strings.LblDays);
			m_lblScansActivityLog.Text = string.Format(LanguageService.GetString(Metadata.Strings.LblThisTypeActivityLog), ItemType.Scan);
			m_xlbScansActivityLogs.Text = LanguageService.GetString(Metadata.Strings.LblDays);
		}

		#endregion

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				//Unregister events.
				LanguageService.LanguageChanged -= m_languageService_LanguageChanged;

				// The null check covers the case where no component container was created.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// base.Dispose runs last, so BasePreference cleans up after this control's own
			// resources.
			base.Dispose( disposing );
		}


		#region Windows Forms Designer generated code
		/// <summary>
		/// Initialize the containers contents
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification ="Standard method")]
		private void InitializeComponent()
		{
    		//
			// modified for localization purpose
			//
			//[CONTRACT_START]
			m_grpActivityLogs = new DevExpress.XtraEditors.GroupControl();
			m_xlbScansActivityLogs = new DevExpress.XtraEditors.LabelControl();
			m_xlbMailActivityLogs = new DevExpress.XtraEditors.LabelControl();
			m_xlbContactActivityLogs = new DevExpress.XtraEditors.LabelControl();
			m_xseScansActivityLog = new DevExpress.XtraEditors.SpinEdit();
			m_xseCalendarActivityLog = new DevExpress.XtraEditors.SpinEdit();
			m_xseMailActivityLog = new DevExpress.XtraEditors.SpinEdit();
			m_lblScansActivityLog = new DevExpress.XtraEditors.LabelControl();
			m_lblMailActivityLog = new DevExpress.XtraEditors.LabelControl();
			m_lblContactActivityLog = new DevExpress.XtraEditors.LabelControl();

			((System.ComponentModel.ISupportInitialize)(m_picTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(m_pnlTitleLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(m_grpActivityLogs)).BeginInit();
			m_grpActivityLogs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(m_xseScansActivityLog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(m_xseCalendarActivityLog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(m_xseMailActivityLog.Properties)).BeginInit();
			SuspendLayout();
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
			// m_grpActivityLogs
			//
			this.m_grpActivityLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_grpActivityLogs.Controls.Add(this.m_xlbScansActivityLogs);
			this.m_grpActivityLogs.Controls.Add(this.m_xlbMailActivityLogs);
			this.m_grpActivityLogs.Controls.Add(this.m_xlbContactActivityLogs);
			this.m_grpActivityLogs.Controls.Add(this.m_xseScansActivityLog);
			this.m_grpActivityLogs.Controls.Add(this.m_xseCalendarActivityLog);
			this.m_grpActivityLogs.Controls.Add(this.m_xseMailActivityLog);
			this.m_grpActivityLogs.Controls.Add(this.m_lblScansActivityLog);
			this.m_grpActivityLogs.Controls.Add(this.m_lblMailActivityLog);
			this.m_grpActivityLogs.Controls.Add(this.m_lblContactActivityLog);
			this.m_grpActivityLogs.Location = new System.Drawing.Point(16, 37);
			this.m_grpActivityLogs.Margin = new System.Windows.Forms.Padding(0);
			this.m_grpActivityLogs.Name = "m_grpActivityLogs";
			this.m_grpActivityLogs.Size = new System.Drawing.Size(502, 536);
			this.m_grpActivityLogs.TabIndex = 43;
			this.m_grpActivityLogs.Text = "Activity Logs Settings";
			//
			// m_xlbScansActivityLogs
			//
			this.m_xlbScansActivityLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_xlbScansActivityLogs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_xlbScansActivityLogs.Location = new System.Drawing.Point(459, 87);
			this.m_xlbScansActivityLogs.Margin = new System.Windows.Forms.Padding(0);
			this.m_xlbScansActivityLogs.Name = "m_xlbScansActivityLogs";
			this.m_xlbScansActivityLogs.Size = new System.Drawing.Size(27, 13);
			this.m_xlbScansActivityLogs.TabIndex = 9;
			this.m_xlbScansActivityLogs.Text = "Days";
			//
			// m_xlbMailActivityLogs
			//
			this.m_xlbMailActivityLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_xlbMailActivityLogs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_xlbMailActivityLogs.Location = new System.Drawing.Point(459, 60);
			this.m_xlbMailActivityLogs.Margin = new System.Windows.Forms.Padding(0);
			this.m_xlbMailActivityLogs.Name = "m_xlbMailActivityLogs";
			this.m_xlbMailActivityLogs.Size = new System.Drawing.Size(27, 13);
			this.m_xlbMailActivityLogs.TabIndex = 9;
			this.m_xlbMailActivityLogs.Text = "Days";
			//
			// m_xlbContactActivityLogs
			//
			this.m_xlbContactActivityLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_xlbContactActivityLogs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_xlbContactActivityLogs.Location = new System.Drawing.Point(459, 36);
			this.m_xlbContactActivityLogs.Margin = new System.Windows.Forms.Padding(0);
			this.m_xlbContactActivityLogs.Name = "m_xlbContactActivityLogs";
			this.m_xlbContactActivityLogs.Size = new System.Drawing.Size(27, 13);
			this.m_xlbContactActivityLogs.TabIndex = 9;
			this.m_xlbContactActivityLogs.Text = "Days";
			//
			// m_xseScansActivityLog
			//
			this.m_xseScansActivityLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_xseScansActivityLog.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.m_xseScansActivityLog.Location = new System.Drawing.Point(383, 84);
			this.m_xseScansActivityLog.Margin = new System.Windows.Forms.Padding(0);
			this.m_xseScansActivityLog.Name = "m_xseScansActivityLog";
			this.m_xseScansActivityLog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_xseScansActivityLog.Properties.IsFloatValue = false;
			this.m_xseScansActivityLog.Properties.Mask.EditMask = "N00";
			this.m_xseScansActivityLog.Size = new System.Drawing.Size(70, 20);
			this.m_xseScansActivityLog.TabIndex = 7;
			//
			// m_xseCalendarActivityLog
			//
			this.m_xseCalendarActivityLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_xseCalendarActivityLog.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.m_xseCalendarActivityLog.Location = new System.Drawing.Point(383, 57);
			this.m_xseCalendarActivityLog.Margin = new System.Windows.Forms.Padding(0);
			this.m_xseCalendarActivityLog.Name = "m_xseCalendarActivityLog";
			this.m_xseCalendarActivityLog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_xseCalendarActivityLog.Properties.IsFloatValue = false;
			this.m_xseCalendarActivityLog.Properties.Mask.EditMask = "N00";
			this.m_xseCalendarActivityLog.Size = new System.Drawing.Size(70, 20);
			this.m_xseCalendarActivityLog.TabIndex = 7;
			//
			// m_xseMailActivityLog
			//
			this.m_xseMailActivityLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_xseMailActivityLog.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.m_xseMailActivityLog.Location = new System.Drawing.Point(383, 33);
			this.m_xseMailActivityLog.Margin = new System.Windows.Forms.Padding(0);
			this.m_xseMailActivityLog.Name = "m_xseMailActivityLog";
			this.m_xseMailActivityLog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_xseMailActivityLog.Properties.IsFloatValue = false;
			this.m_xseMailActivityLog.Properties.Mask.EditMask = "N00";
			this.m_xseMailActivityLog.Size = new System.Drawing.Size(70, 20);
			this.m_xseMailActivityLog.TabIndex = 7;
			//
			// m_lblScansActivityLog
			//
			this.m_lblScansActivityLog.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_lblScansActivityLog.Location = new System.Drawing.Point(24, 87);
			this.m_lblScansActivityLog.Margin = new System.Windows.Forms.Padding(0);
			this.m_lblScansActivityLog.Name = "m_lblScansActivityLog";
			this.m_lblScansActivityLog.Size = new System.Drawing.Size(173, 13);
			this.m_lblScansActivityLog.TabIndex = 8;
			this.m_lblScansActivityLog.Text = "Keep this type of activity log for:";
			//
			// m_lblMailActivityLog
			//
			this.m_lblMailActivityLog.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_lblMailActivityLog.Location = new System.Drawing.Point(24, 60);
			this.m_lblMailActivityLog.Margin = new System.Windows.Forms.Padding(0);
			this.m_lblMailActivityLog.Name = "m_lblMailActivityLog";
			this.m_lblMailActivityLog.Size = new System.Drawing.Size(173, 13);
			this.m_lblMailActivityLog.TabIndex = 8;
			this.m_lblMailActivityLog.Text = "Keep this type of activity log for:";
			//
			// m_lblContactActivityLog
			//
			this.m_lblContactActivityLog.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_lblContactActivityLog.Location = new System.Drawing.Point(24, 36);
			this.m_lblContactActivityLog.Margin = new System.Windows.Forms.Padding(0);
			this.m_lblContactActivityLog.Name = "m_lblContactActivityLog";
			this.m_lblContactActivityLog.Size = new System.Drawing.Size(173, 13);
			this.m_lblContactActivityLog.TabIndex = 8;
			this.m_lblContactActivityLog.Text = "Keep this type of activity log for:";
			//
			// CtrlActivityLog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_grpActivityLogs);
			this.Name = "CtrlActivityLog";
			this.Size = new System.Drawing.Size(534, 573);
			this.Controls.SetChildIndex(this.m_lblTitle, 0);
			this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
			this.Controls.SetChildIndex(this.m_picTitle, 0);
			this.Controls.SetChildIndex(this.m_grpActivityLogs, 0);
			((System.ComponentModel.ISupportInitialize)(m_picTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(m_pnlTitleLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(m_grpActivityLogs)).EndInit();
			m_grpActivityLogs.ResumeLayout(false);
			m_grpActivityLogs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(m_xseScansActivityLog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(m_xseCalendarActivityLog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(m_xseMailActivityLog.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Fields for the group box, three day labels, three row captions and three spin editors,
		/// all created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.GroupControl m_grpActivityLogs;
		private DevExpress.XtraEditors.LabelControl m_xlbMailActivityLogs;
		private DevExpress.XtraEditors.LabelControl m_xlbContactActivityLogs;
		private DevExpress.XtraEditors.LabelControl m_lblContactActivityLog;
		private DevExpress.XtraEditors.SpinEdit m_xseScansActivityLog;
		private DevExpress.XtraEditors.LabelControl m_xlbScansActivityLogs;
		private DevExpress.XtraEditors.SpinEdit m_xseCalendarActivityLog;
		private DevExpress.XtraEditors.LabelControl m_lblMailActivityLog;
		private DevExpress.XtraEditors.SpinEdit m_xseMailActivityLog;
		private DevExpress.XtraEditors.LabelControl m_lblScansActivityLog;
		//[CONTRACT_END]
		#endregion
	}
}
