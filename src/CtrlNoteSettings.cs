/*
 * Preference page that lets the user toggle four note flags of a NoteSettings record fetched from
 * the server, and then writes that record back. The constructor builds the designer controls,
 * binds the four check boxes to NoteSettings properties through m_bsSource, and subscribes to
 * language changes. The base preference class calls LoadControls and SaveChanges. The binding
 * source is the state they share: loading puts the fetched object into it, and saving reads
 * whatever object it holds. Dispose removes the language subscription taken in InitEvents.
 */
namespace PELDEBEX.Client.Main.Preference
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using Microsoft.Extensions.Logging;

    using PELDEBEX.Client.Access.Proxy;
    using PELDEBEX.Client.Language;
    using PELDEBEX.Library.FormLibrary;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.Utils.Common;

    #endregion

    public class CtrlNoteSettings : BasePreference
    {
        #region Protected Fields

        private static readonly ILogger Logger =
            AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        private LabelControl m_lblNote;

        /// <summary>
        /// Captured once when the control is constructed, so a later change to
        /// ServerProvider.Server is not seen by this page.
        /// </summary>
        private readonly IClientImpl m_server = ServerProvider.Server;

        private NoteSettings m_settings;

        #endregion Form-Level Variables


        #region Constructor

        public CtrlNoteSettings()
        {
            // Must run first, because every later step uses the controls and m_bsSource that it
            // creates.
            InitializeComponent();

            InitControls();
            InitBindings();
            InitEvents();
        }

        #endregion Constructor


        #region Init UIs

        private void InitControls()
        {
            InitUIText();
        }

        #endregion Init UIs


        #region Init Bindings

        private void InitBindings()
        {
            // Binding to the type gives the bindings a property schema before any record exists;
            // LoadControls later replaces it with the fetched instance.
            m_bsSource.DataSource = typeof(NoteSettings);
            // OnPropertyChanged writes each click straight into the bound NoteSettings, so the
            // object SaveChanges reads already holds the user's edits.
            checkBox_CallOut.DataBindings.Add("Checked", m_bsSource, "CallOutNote", true, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_SMS.DataBindings.Add("Checked", m_bsSource, "SMSNote", true, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_Email.DataBindings.Add("Checked", m_bsSource, "EmailNote", true, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_CallOn.DataBindings.Add("Checked", m_bsSource, "CallOnNote", true, DataSourceUpdateMode.OnPropertyChanged);
            // Ties CallOn's Enabled to CallOut's Checked, with the value passed through
            // BindingUtils.SwitchBool first; Never stops changes to Enabled from flowing back into
            // CallOut.
            var checkBoxBinding = new Binding("Enabled", checkBox_CallOut, "Checked", true, DataSourceUpdateMode.Never);
            checkBoxBinding.Format += BindingUtils.SwitchBool;
            checkBox_CallOn.DataBindings.Add(checkBoxBinding);
        }

        #endregion Init Bindings


        #region Init Events

        private void InitEvents()
        {
            LanguageService.LanguageChanged += LanguageChanged;
        }

        #endregion Init Events


        #region Event handlers

        protected override void LoadControls()
        {
            try
            {
                // Settings and the binding source refer to the same instance, so edits made
                // through the check boxes show up in both.
                Settings = m_server.NoteSettingsDB.Get();
                m_bsSource.DataSource = Settings;
            }
            catch (Exception ex)
            {
                // On failure the binding source keeps the type from InitBindings, so the check
                // boxes have no record behind them.
                Logger.LogError(ex, "Failed to load the note settings");
            }
        }

        protected override bool SaveChanges()
        {
            try
            {
                // If loading failed, DataSource is still a Type, so this cast throws; the method
                // then logs the error and reports false.
                var settings = (NoteSettings)m_bsSource.DataSource;
                m_server.NoteSettingsDB.SaveOrUpdate(settings);
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Failed to update the group");
                return false;
            }
        }

        //Language
        private void LanguageChanged(object sender, string e)
        {
            // LanguageChanged may be raised off the UI thread, so the text refresh is queued onto
            // the control's own thread before any label is touched.
            if (InvokeRequired)
            {
                BeginInvoke((Action)InitUIText);
            }
            else
            {
                InitUIText();
            }
        }

        #endregion Event handlers


        #region Private and Protected Methods

        private void InitUIText()
        {
            m_lblNote.Text = String.Format(LanguageService.GetString(String.Empty));
            m_grpMain.Text = String.Format(LanguageService.GetString(String.Empty));
            lblCallOut.Text = String.Format(LanguageService.GetString(String.Empty));
            lblSMS.Text = String.Format(LanguageService.GetString(String.Empty));
            lblEmail.Text = String.Format(LanguageService.GetString(String.Empty));
            lblACD.Text = String.Format(LanguageService.GetString(String.Empty));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // LanguageService is static, so without this unsubscribe it would keep this
                // control reachable and call into it after disposal.
                LanguageService.LanguageChanged -= LanguageChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private and Protected Methods

        #region Properties Definition

        private NoteSettings Settings
        {
            get => m_settings;
            set => m_settings = value;
        }

        #endregion

        private void InitializeComponent()
        {
            this.m_lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtHidden = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSMS = new DevExpress.XtraEditors.LabelControl();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.lblACD = new DevExpress.XtraEditors.LabelControl();
            this.checkBox_Email = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox_CallOn = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox_SMS = new DevExpress.XtraEditors.CheckEdit();
            this.lblCallOut = new DevExpress.XtraEditors.LabelControl();
            this.checkBox_CallOut = new DevExpress.XtraEditors.CheckEdit();
            this.m_grpMain = new DevExpress.XtraEditors.GroupControl();
            this.m_bsSource = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHidden.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_CallOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_CallOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpMain)).BeginInit();
            this.m_grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsSource)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(496, 1);
            // 
            // m_lblNote
            // 
            this.m_lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblNote.Location = new System.Drawing.Point(16, 37);
            this.m_lblNote.Name = "m_lblNote";
            this.m_lblNote.Size = new System.Drawing.Size(496, 13);
            this.m_lblNote.TabIndex = 22;
            this.m_lblNote.Text = "Please check the type of note you would like to receive:";
            // 
            // txtHidden
            // 
            this.txtHidden.Location = new System.Drawing.Point(167, 24);
            this.txtHidden.Name = "txtHidden";
            this.txtHidden.Size = new System.Drawing.Size(14, 20);
            this.txtHidden.TabIndex = 24;
            this.txtHidden.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblSMS, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEmail, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblACD, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Email, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_CallOn, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_SMS, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCallOut, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_CallOut, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 30);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(472, 100);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // lblSMS
            // 
            this.lblSMS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSMS.Location = new System.Drawing.Point(3, 31);
            this.lblSMS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblSMS.Name = "lblSMS";
            this.lblSMS.Size = new System.Drawing.Size(101, 13);
            this.lblSMS.TabIndex = 0;
            this.lblSMS.Text = "Receive SMS note";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmail.Location = new System.Drawing.Point(3, 81);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(83, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Receive CC note";
            // 
            // lblACD
            // 
            this.lblACD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblACD.Location = new System.Drawing.Point(3, 56);
            this.lblACD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblACD.Name = "lblACD";
            this.lblACD.Size = new System.Drawing.Size(102, 13);
            this.lblACD.TabIndex = 0;
            this.lblACD.Text = "Receive ACD note";
            // 
            // checkBox_Email
            // 
            this.checkBox_Email.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_Email.Location = new System.Drawing.Point(153, 53);
            this.checkBox_Email.Name = "checkBox_Email";
            this.checkBox_Email.Properties.Caption = "";
            this.checkBox_Email.Size = new System.Drawing.Size(24, 19);
            this.checkBox_Email.TabIndex = 11;
            // 
            // checkBox_CallOn
            // 
            this.checkBox_CallOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_CallOn.Location = new System.Drawing.Point(153, 78);
            this.checkBox_CallOn.Name = "checkBox_CallOn";
            this.checkBox_CallOn.Properties.Caption = "";
            this.checkBox_CallOn.Size = new System.Drawing.Size(24, 19);
            this.checkBox_CallOn.TabIndex = 11;
            // 
            // checkBox_SMS
            // 
            this.checkBox_SMS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_SMS.Location = new System.Drawing.Point(153, 28);
            this.checkBox_SMS.Name = "checkBox_SMS";
            this.checkBox_SMS.Properties.Caption = "";
            this.checkBox_SMS.Size = new System.Drawing.Size(24, 19);
            this.checkBox_SMS.TabIndex = 11;
            // 
            // lblCallOut
            // 
            this.lblCallOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCallOut.Location = new System.Drawing.Point(3, 6);
            this.lblCallOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblCallOut.Name = "lblCallOut";
            this.lblCallOut.Size = new System.Drawing.Size(42, 13);
            this.lblCallOut.TabIndex = 0;
            this.lblCallOut.Text = "Receive call out note";
            // 
            // checkBox_CallOut
            // 
            this.checkBox_CallOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_CallOut.Location = new System.Drawing.Point(153, 3);
            this.checkBox_CallOut.Name = "checkBox_CallOut";
            this.checkBox_CallOut.Properties.Caption = "";
            this.checkBox_CallOut.Size = new System.Drawing.Size(24, 19);
            this.checkBox_CallOut.TabIndex = 11;
            // 
            // m_grpMain
            // 
            this.m_grpMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpMain.Controls.Add(this.tableLayoutPanel1);
            this.m_grpMain.Location = new System.Drawing.Point(16, 67);
            this.m_grpMain.Name = "m_grpMain";
            this.m_grpMain.Padding = new System.Windows.Forms.Padding(10);
            this.m_grpMain.Size = new System.Drawing.Size(496, 166);
            this.m_grpMain.TabIndex = 26;
            this.m_grpMain.Text = "Response Type";
            // 
            // CtrlNoteSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grpMain);
            this.Controls.Add(this.txtHidden);
            this.Controls.Add(this.m_lblNote);
            this.Name = "CtrlNoteSettings";
            this.Size = new System.Drawing.Size(528, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblNote, 0);
            this.Controls.SetChildIndex(this.txtHidden, 0);
            this.Controls.SetChildIndex(this.m_grpMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHidden.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_CallOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_CallOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpMain)).EndInit();
            this.m_grpMain.ResumeLayout(false);
            this.m_grpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Component Designer generated code


        #endregion Component Designer generated code

        #region Controls Definition

        #endregion
        private System.ComponentModel.IContainer components;

        private TextEdit txtHidden;

        private TableLayoutPanel tableLayoutPanel1;

        private GroupControl m_grpMain;

        private LabelControl lblCallOut;

        private LabelControl lblSMS;

        private LabelControl lblEmail;

        private CheckEdit checkBox_CallOut;

        private BindingSource m_bsSource;

        private CheckEdit checkBox_Email;

        private CheckEdit checkBox_CallOn;
        private LabelControl lblACD;
        private CheckEdit checkBox_SMS;
    }
}
