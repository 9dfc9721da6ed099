/*
 * Dialog for editing the name and body of a MessageTemplate that the caller passes in through the
 * MessageTemplate property. On load, a clone of that template is bound to the two editors, so
 * typing changes only the copy. When Save is clicked and both fields are non-empty, the trimmed
 * editor texts are written onto the caller's template and the dialog closes with OK. Cancel closes
 * without touching the caller's template. Captions come from LanguageService and are refreshed on
 * each LanguageChanged event until the form is disposed.
 */
namespace PELDEBEX.Client.Main.Preference
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Microsoft.Extensions.Logging;
    using PELDEBEX.Client.Config;
    using PELDEBEX.Client.Icon;
    using PELDEBEX.Client.Language;
    using PELDEBEX.Library.FormLibrary;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.Utils.Common;

    /// <summary>
    /// Dialog to add or edit an SMS template.
    /// </summary>
    public class FrmSMSTemplate : XtraForm
    {
        /// <summary>
        /// The logger category is the declaring type of the static initializer, which is
        /// FrmSMSTemplate.
        /// </summary>
        private static readonly ILogger Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton m_btnOk;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;
        private System.Windows.Forms.BindingSource bdsAPContactType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label m_lblSMSTemplateName;
        private System.Windows.Forms.Label m_lblSMSMessageText;
        private DevExpress.XtraEditors.TextEdit m_txtSMSTemplateName;
        private DevExpress.XtraEditors.MemoEdit m_txtSMSMessageText;

        /// <summary>
        /// Template supplied by the caller; it must be set before the form loads, and only
        /// ApplyChanges modifies it, after Save passes validation.
        /// </summary>
        private PELDEBEX.ServerCluster.Module.MessageTemplate mMessageTemplate;

        public MessageTemplate MessageTemplate
        {
            get => mMessageTemplate;
            set => mMessageTemplate = value;
        }

        /// <summary>
        /// InitializeComponent runs first because the controls must exist before InitializeForm
        /// sets their captions and before InitializeBinding and RegisterEvents attach to them.
        /// </summary>
        public FrmSMSTemplate()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Manually code for form creation
            //
            InitializeForm();

            //
            // Manually code for data binding
            //
            InitializeBinding();

            //
            // Code for registering events
            //
            RegisterEvents();
        }

        /// <summary>
        /// Method to initialize form elements
        /// </summary>
        private void InitializeForm()
        {
            SuspendLayout();
            // The form icon is converted from the SMS image in the shared control image list.
            this.Icon = PELDEBEX.Client.Icon.ControlIconList.ToIcon(PELDEBEX.Client.Icon.ControlIconList.ImageList.Images[ControlIconList.SMS]);

            ChangeUILanguage();

            ResumeLayout();
            PerformLayout();
        }

        /// <summary>
        /// Method to register events
        /// </summary>
        private void RegisterEvents()
        {
            // This subscription is removed in Dispose; without the removal the event source would
            // keep a reference to this form after it closes.
            LanguageService.LanguageChanged += OnLanguageChanged;

            this.Load += new EventHandler(FrmSMSTemplate_Load);
            this.m_btnOk.Click += new EventHandler(m_btnOk_Click);
            this.m_btnCancel.Click += new EventHandler(m_btnCancel_Click);
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel leaves mMessageTemplate unchanged, since edits reached only the
            // bound clone.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Event handler when btn save is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // The name is checked before the body, so a click shows at most one warning; with both
            // fields empty, only the name warning appears. Either failure returns with the dialog
            // still open.
            bool bValidInput = true;
            if (string.IsNullOrEmpty(m_txtSMSTemplateName.Text))
            {
                PELDEBEXMessageBox.Show(this, LanguageService.GetString(LanguageStrings.MSG_ENTERVALIDNAME, new object[] { ItemName.SMS.ToLower() }),
                                LanguageService.GetString(LanguageStrings.CATEGORY_ERROR), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                bValidInput = false;
            }
            else if (string.IsNullOrEmpty(m_txtSMSMessageText.Text))
            {
                PELDEBEXMessageBox.Show(this, LanguageService.GetString(LanguageStrings.MSG_ENTERVALIDMSGTEXT, new object[] { ItemName.SMS.ToLower() }),
                                LanguageService.GetString(LanguageStrings.CATEGORY_ERROR), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                bValidInput = false;
            }
            if (!bValidInput)
            {
                return;
            }

            // The wait cursor covers ApplyChanges, and the finally block restores it whether the
            // save succeeds or throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // If this throws, DialogResult is never set to OK; the exception is logged and its
                // message shown, and the dialog stays open.
                ApplyChanges();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception err)
            {
                Logger.LogError(err, "Save SMS Template failed");
                PELDEBEXMessageBox.Show(this, err.Message, ApplicationConstants.CATEGORY_MAIN,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void FrmSMSTemplate_Load(object sender, EventArgs e)
        {
            // A clone is bound rather than the caller's template, so edits made through the
            // binding reach only the copy; this replaces the type-only DataSource set in
            // InitializeBinding.
            this.bdsAPContactType.DataSource = ObjectCloneExtensions.Clone(this.mMessageTemplate);
        }

        private void ApplyChanges ()
        {
            // Values are read from the editors rather than the clone and are trimmed, so "  Hello
            // " is stored as "Hello".
            this.mMessageTemplate.Name = this.m_txtSMSTemplateName.Text.Trim ();
            this.mMessageTemplate.Body = this.m_txtSMSMessageText.Text.Trim ();
        }

        private void OnLanguageChanged(object sender, string activeLanguage)
        {
            // LanguageChanged may be raised off the UI thread; BeginInvoke queues ChangeUILanguage
            // on the form's thread without blocking the caller.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ChangeUILanguage));
            }
            else
            {
                ChangeUILanguage();
            }
        }

        /// <summary>
        /// Sets every caption from LanguageService; it runs once during construction and again on
        /// each language change.
        /// </summary>
        private void ChangeUILanguage()
        {
            this.Text = LanguageService.GetString(LanguageStrings.DLG_SMSTEMPLATE);
            this.m_lblSMSTemplateName.Text = LanguageService.GetString(LanguageStrings.TEMPLATE_NAME);
            this.m_lblSMSMessageText.Text = LanguageService.GetString(LanguageStrings.MESSAGE) ;
            this.m_btnOk.Text = LanguageService.GetString(LanguageStrings.BTN_SAVE);
            this.m_btnCancel.Text = LanguageService.GetString(LanguageStrings.BTN_CANCEL);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= OnLanguageChanged;
                // components owns the binding source created in InitializeComponent.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bdsAPContactType = new System.Windows.Forms.BindingSource(this.components);
            this.m_btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lblSMSTemplateName = new System.Windows.Forms.Label();
            this.m_lblSMSMessageText = new System.Windows.Forms.Label();
            this.m_txtSMSTemplateName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtSMSMessageText = new DevExpress.XtraEditors.MemoEdit();

            ((System.ComponentModel.ISupportInitialize)(this.bdsAPContactType)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtSMSTemplateName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtSMSMessageText.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOk.Location = new System.Drawing.Point(223, 354);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 24);
            this.m_btnOk.TabIndex = 31;
            this.m_btnOk.Text = "&Ok";

            //
            // m_btnCancel
            //
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(305, 354);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 24);
            this.m_btnCancel.TabIndex = 30;
            this.m_btnCancel.Text = "&Cancel";

            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(this.m_lblSMSTemplateName, 0, 0);
            tableLayoutPanel1.Controls.Add(this.m_lblSMSMessageText, 0, 2);
            tableLayoutPanel1.Controls.Add(this.m_txtSMSTemplateName, 0, 1);
            tableLayoutPanel1.Controls.Add(this.m_txtSMSMessageText, 0, 3);
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.402516F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.83648F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.402516F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77.35849F));
            tableLayoutPanel1.Size = new System.Drawing.Size(371, 329);
            tableLayoutPanel1.TabIndex = 32;

            //
            // m_lblSMSTemplateName
            //
            this.m_lblSMSTemplateName.AutoSize = true;
            this.m_lblSMSTemplateName.Location = new System.Drawing.Point(3, 0);
            this.m_lblSMSTemplateName.Name = "m_lblSMSTemplateName";
            this.m_lblSMSTemplateName.Size = new System.Drawing.Size(34, 13);
            this.m_lblSMSTemplateName.TabIndex = 0;
            this.m_lblSMSTemplateName.Text = "Name:";
            this.m_lblSMSTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // m_lblSMSMessageText
            //
            this.m_lblSMSMessageText.AutoSize = true;
            this.m_lblSMSMessageText.Location = new System.Drawing.Point(3, 59);
            this.m_lblSMSMessageText.Name = "m_lblSMSMessageText";
            this.m_lblSMSMessageText.Size = new System.Drawing.Size(31, 13);
            this.m_lblSMSMessageText.TabIndex = 1;
            this.m_lblSMSMessageText.Text = "SMS:";
            this.m_lblSMSMessageText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // m_txtSMSTemplateName
            //
            this.m_txtSMSTemplateName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtSMSTemplateName.Location = new System.Drawing.Point(3, 17);
            this.m_txtSMSTemplateName.Name = "m_txtSMSTemplateName";
            this.m_txtSMSTemplateName.Size = new System.Drawing.Size(365, 20);
            this.m_txtSMSTemplateName.TabIndex = 2;

            //
            // m_txtSMSMessageText
            //
            this.m_txtSMSMessageText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtSMSMessageText.Location = new System.Drawing.Point(3, 76);
            this.m_txtSMSMessageText.Name = "m_txtSMSMessageText";
            this.m_txtSMSMessageText.Size = new System.Drawing.Size(365, 250);
            this.m_txtSMSMessageText.TabIndex = 3;

            //
            // FrmSMSTemplate
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 390);
            this.Controls.Add(tableLayoutPanel1);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSMSTemplate";
            this.Text = "SMS Template";
            
            ((System.ComponentModel.ISupportInitialize)(this.bdsAPContactType)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtSMSTemplateName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtSMSMessageText.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Using a Type as DataSource lets the bindings be created against MessageTemplate's
        /// properties before any instance exists. OnPropertyChanged writes each edit into the bound
        /// object immediately, and the true argument enables formatting of EditValue.
        /// </summary>
        private void InitializeBinding()
        {
            bdsAPContactType.DataSource = typeof(MessageTemplate);            
            m_txtSMSTemplateName.DataBindings.Add("EditValue", bdsAPContactType, MessageTemplate.PropertyNames.Name, true, DataSourceUpdateMode.OnPropertyChanged);            
            m_txtSMSMessageText.DataBindings.Add("EditValue", bdsAPContactType, MessageTemplate.PropertyNames.Body, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion
    }
}
