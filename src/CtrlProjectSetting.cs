/*
 * Preference page with one option, whether projects with a Completed status are shown, stored in
 * ProjectConfig. LoadControls reloads that config and sets the checkbox, and SaveChanges writes
 * the checkbox back and saves it. A failed save is logged and reported as false. Label texts are
 * translated through LanguageService, refreshed on the UI thread when the language changes, and
 * the subscription is removed in Dispose.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PELDEBEX.Utils.Common;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectSetting : BasePreference
    {
        /// <summary>
        /// The logger is named after the declaring type found by reflection, which may be null,
        /// hence the null-conditional access.
        /// </summary>
        private static readonly ILogger Logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        public CtrlProjectSetting()
        {
            InitializeComponent();
            InitializeUI();
            HookupEvents();
        }

        private void HookupEvents()
        {
            LanguageService.LanguageChanged += new LanguageChangedDlg(OnLanguageChanged);
        }

        private void InitializeUI()
        {
            UpdateUI();
        }

        protected override void LoadControls()
        {
            // The config is reloaded before ShowCompleted is read, so the checkbox shows the
            // freshly loaded value.
            Config.ProjectConfig.InstanceOf().LoadConfig();

            m_chkShowCompleted.Checked = Config.ProjectConfig.InstanceOf().ShowCompleted;

        }

        /// <summary>
        /// BeginInvoke queues UpdateUI onto the control's thread when the event arrives from
        /// another thread.
        /// </summary>
        private void OnLanguageChanged(object sender, string language)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(UpdateUI));
            }
            else
            {
                UpdateUI();
            }
        }

        private void UpdateUI()
        {
            this.m_grpOptions.Text = LanguageService.GetString(TransKey.Options);
            // The translated text holds a {0} placeholder, filled with the plural entity name for
            // projects.
            this.m_chkShowCompleted.Text = string.Format( LanguageService.GetString(TransKey.Show__0__whose_Project_Status_is_Completed), Config.EntityName.ProjectPlural);
            this.m_labInstruction.Text = LanguageService.GetString(TransKey.Unchecking_could_improve_application_performance);
        }

        /// <summary>
        /// Any exception from setting or saving the config is caught and logged, and the caller
        /// gets false instead of the exception.
        /// </summary>
        protected override bool SaveChanges()
    {
        try
        {
            Config.ProjectConfig.InstanceOf().ShowCompleted = m_chkShowCompleted.Checked;

            Config.ProjectConfig.InstanceOf().SaveConfig();

            return true;
        }
        catch (Exception e)
        {
            Logger.LogError(e, "Failed to save project settings");
            return false;
        }
    }

#region IPerferenceControl Members

protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the handler from the static LanguageChanged event so it stops calling
                // this control once disposed.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(OnLanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent
        private DevExpress.XtraEditors.LabelControl m_labInstruction;
        private DevExpress.XtraEditors.CheckEdit m_chkShowCompleted;
        private DevExpress.XtraEditors.GroupControl m_grpOptions;

#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labInstruction = new DevExpress.XtraEditors.LabelControl();
            this.m_chkShowCompleted = new DevExpress.XtraEditors.CheckEdit();
            this.m_grpOptions = new DevExpress.XtraEditors.GroupControl();
            this.m_TextForHideForGetHeight = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowCompleted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpOptions)).BeginInit();
            this.m_grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_TextForHideForGetHeight.Properties)).BeginInit();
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
            // m_labInstruction
            // 
            this.m_labInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labInstruction.Appearance.ForeColor = System.Drawing.Color.Red;
            this.m_labInstruction.Appearance.Options.UseForeColor = true;
            this.m_labInstruction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_labInstruction.Location = new System.Drawing.Point(44, 63);
            this.m_labInstruction.Name = "m_labInstruction";
            this.m_labInstruction.Size = new System.Drawing.Size(442, 13);
            this.m_labInstruction.TabIndex = 2;
            this.m_labInstruction.Text = "This will improve performance of the application.";
            // 
            // m_chkShowCompleted
            // 
            this.m_chkShowCompleted.Location = new System.Drawing.Point(24, 36);
            this.m_chkShowCompleted.Name = "m_chkShowCompleted";
            this.m_chkShowCompleted.Properties.Caption = "Show Completed Projects";
            this.m_chkShowCompleted.Size = new System.Drawing.Size(462, 19);
            this.m_chkShowCompleted.TabIndex = 1;
            // 
            // m_grpOptions
            // 
            this.m_grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpOptions.Controls.Add(this.m_chkShowCompleted);
            this.m_grpOptions.Controls.Add(this.m_labInstruction);
            this.m_grpOptions.Location = new System.Drawing.Point(16, 37);
            this.m_grpOptions.Name = "m_grpOptions";
            this.m_grpOptions.Size = new System.Drawing.Size(502, 114);
            this.m_grpOptions.TabIndex = 4;
            this.m_grpOptions.Text = "Options";
            // 
            // m_TextForHideForGetHeight
            // 
            this.m_TextForHideForGetHeight.Location = new System.Drawing.Point(521, 553);
            this.m_TextForHideForGetHeight.Name = "m_TextForHideForGetHeight";
            this.m_TextForHideForGetHeight.Size = new System.Drawing.Size(13, 20);
            this.m_TextForHideForGetHeight.TabIndex = 26;
            this.m_TextForHideForGetHeight.Visible = false;
            // 
            // CtrlProjectSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TextForHideForGetHeight);
            this.Controls.Add(this.m_grpOptions);
            this.Name = "CtrlProjectSetting";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_grpOptions, 0);
            this.Controls.SetChildIndex(this.m_TextForHideForGetHeight, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowCompleted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpOptions)).EndInit();
            this.m_grpOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_TextForHideForGetHeight.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
#endregion
        private DevExpress.XtraEditors.TextEdit m_TextForHideForGetHeight;
        private System.ComponentModel.IContainer components;
    }
}
