/*
 * A preferences panel that shows and edits the singular and plural display names for four kinds of
 * item. The names are read from and written to Client.Config.ItemName. The constructor builds the
 * controls, fills in the localized captions and the current names, then subscribes to the static
 * LanguageService.LanguageChanged event. A language change reloads both captions and names.
 * SaveChanges trims each box into the config and then calls SaveConfig.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlItemName : UserControl, IPreferenceControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl m_grpInfo;
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraEditors.LabelControl m_lblTasks;
        private DevExpress.XtraEditors.LabelControl m_lblTask;
        private DevExpress.XtraEditors.LabelControl m_lblOpportunities;
        private DevExpress.XtraEditors.LabelControl m_lblOpportunity;
        private DevExpress.XtraEditors.TextEdit m_txtTasks;
        private DevExpress.XtraEditors.TextEdit m_txtTask;
        private DevExpress.XtraEditors.TextEdit m_txtOpportunities;
        private DevExpress.XtraEditors.TextEdit m_txtOpportunity;
        private DevExpress.XtraEditors.LabelControl m_lblInvoice;
        private DevExpress.XtraEditors.LabelControl m_lblInvoices;
        private DevExpress.XtraEditors.LabelControl m_lblEstimate;
        private DevExpress.XtraEditors.LabelControl m_lblEstimates;
        private DevExpress.XtraEditors.TextEdit m_txtEstimates;
        private DevExpress.XtraEditors.TextEdit m_txtInvoices;
        private DevExpress.XtraEditors.TextEdit m_txtEstimate;
        private DevExpress.XtraEditors.TextEdit m_txtInvoice;

        public CtrlItemName()
        {
            // InitializeComponent must run first because Init writes to the controls it creates;
            // the designer captions set there are then replaced by localized ones.
            InitializeComponent();
            Init();
            ApplyLanguage();
        }

        private void Init()
        {
            LoadLanguage();
        }

        private void ApplyLanguage()
        {
            // The event is reached through the type, not an instance, so this subscription keeps
            // the control referenced until Dispose removes it.
            PELDEBEX.Client.Language.LanguageService.LanguageChanged += new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageChanged);
        }

        #region IPreferenceControl Members

        /// <summary>
        /// Copies the current config names into the text boxes, overwriting whatever the user has
        /// typed.
        /// </summary>
        public void LoadControls()
        {
            m_txtOpportunity.Text = Client.Config.ItemName.Opportunity;
            m_txtTask.Text = Client.Config.ItemName.Task;
            m_txtOpportunities.Text = Client.Config.ItemName.OpportunityPlural;
            m_txtTasks.Text = Client.Config.ItemName.TaskPlural;
            m_txtInvoice.Text = Client.Config.ItemName.Invoice;
            m_txtEstimate.Text = Client.Config.ItemName.Estimate;
            m_txtInvoices.Text = Client.Config.ItemName.InvoicePlural;
            m_txtEstimates.Text = Client.Config.ItemName.EstimatePlural;
        }

        /// <summary>
        /// Each value is trimmed before being stored, so "  Lead " becomes "Lead". Nothing is
        /// validated, so an empty box stores an empty name.
        /// </summary>
        public bool SaveChanges()
        {
            Client.Config.ItemName.Opportunity = m_txtOpportunity.Text.Trim();
            Client.Config.ItemName.Task = m_txtTask.Text.Trim();
            Client.Config.ItemName.OpportunityPlural = m_txtOpportunities.Text.Trim();
            Client.Config.ItemName.TaskPlural = m_txtTasks.Text.Trim();
            Client.Config.ItemName.Invoice = m_txtInvoice.Text.Trim();
            Client.Config.ItemName.Estimate = m_txtEstimate.Text.Trim();
            Client.Config.ItemName.InvoicePlural = m_txtInvoices.Text.Trim();
            Client.Config.ItemName.EstimatePlural = m_txtEstimates.Text.Trim();
            // The eight config properties are assigned first, so SaveConfig sees every new value
            // at once.
            Client.Config.ItemName.InstanceOf().SaveConfig();
            // There is no failure path here, so the caller always gets true.
            return true;
        }

        private void LanguageChanged(object sender, String lang)
        {
            // The event may be raised from another thread, and control properties must be changed
            // on the control's own thread. BeginInvoke queues LoadLanguage there and returns
            // without waiting.
            if (this.InvokeRequired)
            {
                BeginInvoke(new Action(LoadLanguage));
                return;
            }
            LoadLanguage();
        }

        private void LoadLanguage()
        {
            m_grpInfo.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language0");
            // Each field caption is its own string plus the shared CtrlItemName_Language8 string
            // in parentheses; strings "A" and "B" give "A (B)".
            m_lblTask.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language1") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            m_lblInfo.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language2");
            m_lblTasks.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language4") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            m_lblOpportunity.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language3") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            m_lblOpportunities.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language5") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            m_lblInvoice.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language6") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            m_lblInvoices.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language9") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            m_lblEstimate.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language7") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            m_lblEstimates.Text = PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language10") + " (" + PELDEBEX.Client.Language.LanguageService.GetString("CtrlItemName_Language8") + ")";
            // Because this reload also runs on every language change, unsaved edits in the boxes
            // are lost when the language switches.
            LoadControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same target and method compares equal to the one added in
                // ApplyLanguage, so this removes that subscription.
                PELDEBEX.Client.Language.LanguageService.LanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Lays out one group box filling the 480 by 174 control, with singular names at x 106 and
        /// plural names at x 351 on four rows 26 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grpInfo = new DevExpress.XtraEditors.GroupControl();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTasks = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTask = new DevExpress.XtraEditors.LabelControl();
            this.m_lblOpportunities = new DevExpress.XtraEditors.LabelControl();
            this.m_lblOpportunity = new DevExpress.XtraEditors.LabelControl();
            this.m_txtTasks = new DevExpress.XtraEditors.TextEdit();
            this.m_txtTask = new DevExpress.XtraEditors.TextEdit();
            this.m_txtOpportunities = new DevExpress.XtraEditors.TextEdit();
            this.m_txtOpportunity = new DevExpress.XtraEditors.TextEdit();
            this.m_lblInvoice = new DevExpress.XtraEditors.LabelControl();
            this.m_lblInvoices = new DevExpress.XtraEditors.LabelControl();
            this.m_lblEstimate = new DevExpress.XtraEditors.LabelControl();
            this.m_lblEstimates = new DevExpress.XtraEditors.LabelControl();
            this.m_txtInvoice = new DevExpress.XtraEditors.TextEdit();
            this.m_txtEstimate = new DevExpress.XtraEditors.TextEdit();
            this.m_txtInvoices = new DevExpress.XtraEditors.TextEdit();
            this.m_txtEstimates = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInfo)).BeginInit();
            this.m_grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTasks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtOpportunities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtOpportunity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtEstimate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtInvoices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtEstimates.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grpInfo
            // 
            this.m_grpInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_grpInfo.Controls.Add(this.m_lblInfo);
            this.m_grpInfo.Controls.Add(this.m_lblEstimates);
            this.m_grpInfo.Controls.Add(this.m_lblInvoices);
            this.m_grpInfo.Controls.Add(this.m_lblTasks);
            this.m_grpInfo.Controls.Add(this.m_lblEstimate);
            this.m_grpInfo.Controls.Add(this.m_lblInvoice);
            this.m_grpInfo.Controls.Add(this.m_lblTask);
            this.m_grpInfo.Controls.Add(this.m_lblOpportunities);
            this.m_grpInfo.Controls.Add(this.m_lblOpportunity);
            this.m_grpInfo.Controls.Add(this.m_txtEstimates);
            this.m_grpInfo.Controls.Add(this.m_txtInvoices);
            this.m_grpInfo.Controls.Add(this.m_txtTasks);
            this.m_grpInfo.Controls.Add(this.m_txtEstimate);
            this.m_grpInfo.Controls.Add(this.m_txtInvoice);
            this.m_grpInfo.Controls.Add(this.m_txtTask);
            this.m_grpInfo.Controls.Add(this.m_txtOpportunities);
            this.m_grpInfo.Controls.Add(this.m_txtOpportunity);
            this.m_grpInfo.Location = new System.Drawing.Point(0, 0);
            this.m_grpInfo.Margin = new Padding(0);
            this.m_grpInfo.Name = "m_grpInfo";
            this.m_grpInfo.Size = new System.Drawing.Size(480, 174);
            this.m_grpInfo.TabIndex = 42;
            this.m_grpInfo.Text = "Item Names";
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(24, 36);
            this.m_lblInfo.Margin = new Padding(0);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(317, 13);
            this.m_lblInfo.TabIndex = 29;
            this.m_lblInfo.Text = "Names used for these items";
            // 
            // m_lblTasks
            // 
            this.m_lblTasks.Appearance.Options.UseTextOptions = true;
            this.m_lblTasks.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblTasks.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblTasks.Location = new System.Drawing.Point(242, 88);
            this.m_lblTasks.Margin = new Padding(0);
            this.m_lblTasks.Name = "m_lblTasks";
            this.m_lblTasks.Size = new System.Drawing.Size(55, 13);
            this.m_lblTasks.TabIndex = 23;
            this.m_lblTasks.Text = "Tasks";
            // 
            // m_lblTask
            // 
            this.m_lblTask.Appearance.Options.UseTextOptions = true;
            this.m_lblTask.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblTask.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblTask.Location = new System.Drawing.Point(24, 88);
            this.m_lblTask.Margin = new Padding(0);
            this.m_lblTask.Name = "m_lblTask";
            this.m_lblTask.Size = new System.Drawing.Size(26, 13);
            this.m_lblTask.TabIndex = 21;
            this.m_lblTask.Text = "Task";
            // 
            // m_lblOpportunities
            // 
            this.m_lblOpportunities.Appearance.Options.UseTextOptions = true;
            this.m_lblOpportunities.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblOpportunities.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblOpportunities.Location = new System.Drawing.Point(242, 62);
            this.m_lblOpportunities.Margin = new Padding(0);
            this.m_lblOpportunities.Name = "m_lblOpportunities";
            this.m_lblOpportunities.Size = new System.Drawing.Size(91, 13);
            this.m_lblOpportunities.TabIndex = 15;
            this.m_lblOpportunities.Text = "Opportunities";
            // 
            // m_lblOpportunity
            // 
            this.m_lblOpportunity.Appearance.Options.UseTextOptions = true;
            this.m_lblOpportunity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblOpportunity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblOpportunity.Location = new System.Drawing.Point(24, 62);
            this.m_lblOpportunity.Margin = new Padding(0);
            this.m_lblOpportunity.Name = "m_lblOpportunity";
            this.m_lblOpportunity.Size = new System.Drawing.Size(62, 13);
            this.m_lblOpportunity.TabIndex = 13;
            this.m_lblOpportunity.Text = "Opportunity";
            // 
            // m_txtTasks
            // 
            this.m_txtTasks.EditValue = "";
            this.m_txtTasks.Location = new System.Drawing.Point(351, 85);
            this.m_txtTasks.Margin = new Padding(0);
            this.m_txtTasks.Name = "m_txtTasks";
            this.m_txtTasks.Size = new System.Drawing.Size(107, 20);
            this.m_txtTasks.TabIndex = 24;
            // 
            // m_txtTask
            // 
            this.m_txtTask.EditValue = "";
            this.m_txtTask.Location = new System.Drawing.Point(106, 85);
            this.m_txtTask.Margin = new Padding(0);
            this.m_txtTask.Name = "m_txtTask";
            this.m_txtTask.Size = new System.Drawing.Size(104, 20);
            this.m_txtTask.TabIndex = 22;
            // 
            // m_txtOpportunities
            // 
            this.m_txtOpportunities.EditValue = "";
            this.m_txtOpportunities.Location = new System.Drawing.Point(351, 59);
            this.m_txtOpportunities.Margin = new Padding(0);
            this.m_txtOpportunities.Name = "m_txtOpportunities";
            this.m_txtOpportunities.Size = new System.Drawing.Size(107, 20);
            this.m_txtOpportunities.TabIndex = 16;
            // 
            // m_txtOpportunity
            // 
            this.m_txtOpportunity.EditValue = "";
            this.m_txtOpportunity.Location = new System.Drawing.Point(106, 59);
            this.m_txtOpportunity.Margin = new Padding(0);
            this.m_txtOpportunity.Name = "m_txtOpportunity";
            this.m_txtOpportunity.Size = new System.Drawing.Size(104, 20);
            this.m_txtOpportunity.TabIndex = 14;
            // 
            // m_lblInvoice
            // 
            this.m_lblInvoice.Appearance.Options.UseTextOptions = true;
            this.m_lblInvoice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblInvoice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInvoice.Location = new System.Drawing.Point(24, 114);
            this.m_lblInvoice.Margin = new Padding(0);
            this.m_lblInvoice.Name = "m_lblInvoice";
            this.m_lblInvoice.Size = new System.Drawing.Size(39, 13);
            this.m_lblInvoice.TabIndex = 21;
            this.m_lblInvoice.Text = "Invoice";
            // 
            // m_lblInvoices
            // 
            this.m_lblInvoices.Appearance.Options.UseTextOptions = true;
            this.m_lblInvoices.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblInvoices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInvoices.Location = new System.Drawing.Point(242, 114);
            this.m_lblInvoices.Margin = new Padding(0);
            this.m_lblInvoices.Name = "m_lblInvoices";
            this.m_lblInvoices.Size = new System.Drawing.Size(68, 13);
            this.m_lblInvoices.TabIndex = 23;
            this.m_lblInvoices.Text = "Invoices";
            // 
            // m_lblEstimate
            // 
            this.m_lblEstimate.Appearance.Options.UseTextOptions = true;
            this.m_lblEstimate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblEstimate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblEstimate.Location = new System.Drawing.Point(24, 140);
            this.m_lblEstimate.Margin = new Padding(0);
            this.m_lblEstimate.Name = "m_lblEstimate";
            this.m_lblEstimate.Size = new System.Drawing.Size(45, 13);
            this.m_lblEstimate.TabIndex = 21;
            this.m_lblEstimate.Text = "Estimate";
            // 
            // m_lblEstimates
            // 
            this.m_lblEstimates.Appearance.Options.UseTextOptions = true;
            this.m_lblEstimates.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_lblEstimates.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblEstimates.Location = new System.Drawing.Point(242, 140);
            this.m_lblEstimates.Margin = new Padding(0);
            this.m_lblEstimates.Name = "m_lblEstimates";
            this.m_lblEstimates.Size = new System.Drawing.Size(74, 13);
            this.m_lblEstimates.TabIndex = 23;
            this.m_lblEstimates.Text = "Estimates";
            // 
            // m_txtInvoice
            // 
            this.m_txtInvoice.EditValue = "";
            this.m_txtInvoice.Location = new System.Drawing.Point(106, 111);
            this.m_txtInvoice.Margin = new Padding(0);
            this.m_txtInvoice.Name = "m_txtInvoice";
            this.m_txtInvoice.Size = new System.Drawing.Size(104, 20);
            this.m_txtInvoice.TabIndex = 22;
            // 
            // m_txtEstimate
            // 
            this.m_txtEstimate.EditValue = "";
            this.m_txtEstimate.Location = new System.Drawing.Point(106, 137);
            this.m_txtEstimate.Margin = new Padding(0);
            this.m_txtEstimate.Name = "m_txtEstimate";
            this.m_txtEstimate.Size = new System.Drawing.Size(104, 20);
            this.m_txtEstimate.TabIndex = 22;
            // 
            // m_txtInvoices
            // 
            this.m_txtInvoices.EditValue = "";
            this.m_txtInvoices.Location = new System.Drawing.Point(351, 111);
            this.m_txtInvoices.Margin = new Padding(0);
            this.m_txtInvoices.Name = "m_txtInvoices";
            this.m_txtInvoices.Size = new System.Drawing.Size(107, 20);
            this.m_txtInvoices.TabIndex = 24;
            // 
            // m_txtEstimates
            // 
            this.m_txtEstimates.EditValue = "";
            this.m_txtEstimates.Location = new System.Drawing.Point(351, 137);
            this.m_txtEstimates.Margin = new Padding(0);
            this.m_txtEstimates.Name = "m_txtEstimates";
            this.m_txtEstimates.Size = new System.Drawing.Size(107, 20);
            this.m_txtEstimates.TabIndex = 24;
            // 
            // CtrlItemName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_grpInfo);
            this.Name = "CtrlItemName";
            this.Size = new System.Drawing.Size(480, 174);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpInfo)).EndInit();
            this.m_grpInfo.ResumeLayout(false);
            this.m_grpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTasks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtOpportunities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtOpportunity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtEstimate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtInvoices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtEstimates.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
