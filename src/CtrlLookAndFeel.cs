/*
 * Preference page where the user picks a main style, a skin name and a shared entry color, read
 * from and written back to the LookAndFeel configuration. LoadControls fills both combo boxes from
 * their enum values, each wrapped with its description, and selects the entries that match the
 * current config. It then sets whether the skin combo is enabled and loads the stored color.
 * SaveChanges reads the selected wrappers back into the config, saves it, and raises a
 * preference-changed action. Label texts come from LanguageService and are refreshed on each
 * language change, and Dispose removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PELDEBEX.Client.Framework;
using PELDEBEX.Utils.Common;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
    using Config = PELDEBEX.Client.Config.LookAndFeel;

    public class CtrlLookAndFeel : UserControl, IPreferenceControl
    {
        /// <summary>
        /// The order matters: the designer controls must exist before UpdateUI sets their text and
        /// before HookupEvents attaches handlers to them.
        /// </summary>
        public CtrlLookAndFeel()
        {
            InitializeComponent();
            HookupLanguageChanges();
            HookupEvents();
        }

        #region Helper Methods
        void HookupLanguageChanges()
        {
            UpdateUI();
        }

        void HookupEvents()
        {
            this.m_cmbMainStyle.SelectedIndexChanged += new EventHandler(OnMainStyleChanged);
            LanguageService.LanguageChanged += new LanguageChangedDlg(OnLanguageChanged);
        }

        public void LoadControls()
        {
            // Each enum value becomes one combo item, and the index returned by Add selects the
            // item equal to the stored config value; if no value matches, SelectedIndex is never
            // set here.
            foreach (Config.MainStyles _Style in Enum.GetValues(typeof(Config.MainStyles)))
            {
                SkinStyleItemWrapper _Item = new SkinStyleItemWrapper(Format.GetDescription(_Style), _Style);

                int _Index = this.m_cmbMainStyle.Properties.Items.Add(_Item);

                if (Config.MainStyle.Equals(_Style))
                {
                    this.m_cmbMainStyle.SelectedIndex = _Index;
                }
            }

            foreach (Config.SkinNames _Style in Enum.GetValues(typeof(Config.SkinNames)))
            {
                SkinStyleItemWrapper _Item = new SkinStyleItemWrapper(Format.GetDescription(_Style), _Style);

                int _Index = this.m_cmbSkinName.Properties.Items.Add(_Item);

                if (Config.SkinName.Equals(_Style))
                {
                    this.m_cmbSkinName.SelectedIndex = _Index;
                }
            }

            // Calling the handler directly sets the skin combo's enabled state for the selection
            // just made, whether or not SelectedIndexChanged fired while the items were added.
            OnMainStyleChanged(this, null);

            this.m_sceClientColor.Color = Config.SharedEntityColor;
        }

        /// <summary>
        /// Copies the three selections into the LookAndFeel config and saves it before
        /// PerformAction, so handlers of the preference-change action run after the new values are
        /// stored; the method always returns true.
        /// </summary>
        public bool SaveChanges()
        {
            PELDEBEX.Client.Config.ActivityLog.InstanceOf().SaveConfig();
            // Value holds the enum boxed as object, so it is cast back to its own enum type.
            Config.MainStyle = (Config.MainStyles)((SkinStyleItemWrapper)this.m_cmbMainStyle.SelectedItem).Value;
            Config.SkinName = (Config.SkinNames)((SkinStyleItemWrapper)this.m_cmbSkinName.SelectedItem).Value;
            Config.SharedEntityColor = this.m_sceClientColor.Color;
            Config.InstanceOf().SaveConfig();
            Actions.PerformAction(Constants.ACTION_PreferenceChanges, Constants.PRIORITY_BUSINESS_LOGIC_FRAMEWORK, this, null);

            return true;
        }
        #region Event Handlers
        /// <summary>
        /// The skin name combo is editable only while the main style is SkinStyle; for example,
        /// choosing any other main style disables it but keeps its current selection.
        /// </summary>
        void OnMainStyleChanged(object sender, EventArgs e)
        {
            if (((Config.MainStyles)((SkinStyleItemWrapper)this.m_cmbMainStyle.SelectedItem).Value).Equals(Config.MainStyles.SkinStyle))
            {
                this.m_cmbSkinName.Enabled = true;
            }
            else
            {
                this.m_cmbSkinName.Enabled = false;
            }
        }

        /// <summary>
        /// LanguageChanged may be raised on another thread, so BeginInvoke queues UpdateUI onto
        /// this control's thread without waiting for it.
        /// </summary>
        void OnLanguageChanged(object sender, string language)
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
        #endregion
        private void UpdateUI()
        {
            this.m_grpLookAndFeel.Text = LanguageService.GetString(TransKey.Look_and_Feel);
            this.m_lblTitle.Text = LanguageService.GetString(TransKey.Specify_the_look_and_feel_details_of_application);
            this.m_labStyle.Text = LanguageService.GetString(TransKey.Skin_Style);
            this.m_labSample.Text = LanguageService.GetString(TransKey.Sample_Style);
            this.m_labColor.Text = LanguageService.GetString(TransKey.Shared_Entry_Color);
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate with the same target and method removes the handler added in
                // HookupEvents; without this the static event keeps a reference to the disposed
                // control and still calls it.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(OnLanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.m_grpLookAndFeel = new DevExpress.XtraEditors.GroupControl();
            this.m_sceClientColor = new DevExpress.XtraEditors.ColorEdit();
            this.m_labStyle = new DevExpress.XtraEditors.LabelControl();
            this.m_labColor = new DevExpress.XtraEditors.LabelControl();
            this.m_cmbMainStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_labSample = new DevExpress.XtraEditors.LabelControl();
            this.m_lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.m_cmbSkinName = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLookAndFeel)).BeginInit();
            this.m_grpLookAndFeel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_sceClientColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbMainStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbSkinName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grpLookAndFeel
            // 
            this.m_grpLookAndFeel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpLookAndFeel.Controls.Add(this.m_sceClientColor);
            this.m_grpLookAndFeel.Controls.Add(this.m_cmbSkinName);
            this.m_grpLookAndFeel.Controls.Add(this.m_cmbMainStyle);
            this.m_grpLookAndFeel.Controls.Add(this.m_labStyle);
            this.m_grpLookAndFeel.Controls.Add(this.m_labColor);
            this.m_grpLookAndFeel.Controls.Add(this.m_labSample);
            this.m_grpLookAndFeel.Controls.Add(this.m_lblTitle);
            this.m_grpLookAndFeel.Location = new System.Drawing.Point(0, 0);
            this.m_grpLookAndFeel.Margin = new System.Windows.Forms.Padding(0);
            this.m_grpLookAndFeel.Name = "m_grpLookAndFeel";
            this.m_grpLookAndFeel.Size = new System.Drawing.Size(480, 119);
            this.m_grpLookAndFeel.TabIndex = 41;
            this.m_grpLookAndFeel.Text = "Look And Feel";
            // 
            // m_sceClientColor
            // 
            this.m_sceClientColor.EditValue = System.Drawing.Color.Black;
            this.m_sceClientColor.Location = new System.Drawing.Point(158, 87);
            this.m_sceClientColor.Margin = new System.Windows.Forms.Padding(0);
            this.m_sceClientColor.Name = "m_sceClientColor";
            this.m_sceClientColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_sceClientColor.Size = new System.Drawing.Size(104, 20);
            this.m_sceClientColor.TabIndex = 9;
            // 
            // m_labStyle
            // 
            this.m_labStyle.Appearance.Options.UseTextOptions = true;
            this.m_labStyle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_labStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_labStyle.Location = new System.Drawing.Point(22, 63);
            this.m_labStyle.Margin = new System.Windows.Forms.Padding(0);
            this.m_labStyle.Name = "m_labStyle";
            this.m_labStyle.Size = new System.Drawing.Size(52, 13);
            this.m_labStyle.TabIndex = 6;
            this.m_labStyle.Text = "Skin Style";
            // 
            // m_labColor
            // 
            this.m_labColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_labColor.Location = new System.Drawing.Point(22, 90);
            this.m_labColor.Margin = new System.Windows.Forms.Padding(0);
            this.m_labColor.Name = "m_labColor";
            this.m_labColor.Size = new System.Drawing.Size(115, 13);
            this.m_labColor.TabIndex = 8;
            this.m_labColor.Text = "Shared Entry Color";
            // 
            // m_cmbMainStyle
            // 
            this.m_cmbMainStyle.EditValue = "";
            this.m_cmbMainStyle.Location = new System.Drawing.Point(93, 60);
            this.m_cmbMainStyle.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmbMainStyle.Name = "m_cmbMainStyle";
            this.m_cmbMainStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cmbMainStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cmbMainStyle.Size = new System.Drawing.Size(169, 20);
            this.m_cmbMainStyle.TabIndex = 2;
            // 
            // m_labSample
            // 
            this.m_labSample.Appearance.Options.UseTextOptions = true;
            this.m_labSample.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_labSample.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_labSample.Location = new System.Drawing.Point(281, 63);
            this.m_labSample.Margin = new System.Windows.Forms.Padding(0);
            this.m_labSample.Name = "m_labSample";
            this.m_labSample.Size = new System.Drawing.Size(52, 13);
            this.m_labSample.TabIndex = 7;
            this.m_labSample.Text = "Sample";
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblTitle.Location = new System.Drawing.Point(24, 36);
            this.m_lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(349, 13);
            this.m_lblTitle.TabIndex = 5;
            this.m_lblTitle.Text = "Specify the look and feel details of EVSATOR CRM application:";
            // 
            // m_cmbSkinName
            // 
            this.m_cmbSkinName.EditValue = "";
            this.m_cmbSkinName.Location = new System.Drawing.Point(348, 60);
            this.m_cmbSkinName.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmbSkinName.Name = "m_cmbSkinName";
            this.m_cmbSkinName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cmbSkinName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cmbSkinName.Size = new System.Drawing.Size(111, 20);
            this.m_cmbSkinName.TabIndex = 4;
            // 
            // CtrlLookAndFeel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grpLookAndFeel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlLookAndFeel";
            this.Size = new System.Drawing.Size(480, 119);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpLookAndFeel)).EndInit();
            this.m_grpLookAndFeel.ResumeLayout(false);
            this.m_grpLookAndFeel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_sceClientColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbMainStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbSkinName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        private DevExpress.XtraEditors.GroupControl m_grpLookAndFeel;
        private DevExpress.XtraEditors.LabelControl m_labStyle;
        private DevExpress.XtraEditors.ComboBoxEdit m_cmbMainStyle;
        private DevExpress.XtraEditors.LabelControl m_labSample;
        private DevExpress.XtraEditors.LabelControl m_lblTitle;
        private DevExpress.XtraEditors.ComboBoxEdit m_cmbSkinName;
        private DevExpress.XtraEditors.ColorEdit m_sceClientColor;
        private DevExpress.XtraEditors.LabelControl m_labColor;

        #region SkinStyleItemWrapper
        /// <summary>
        /// Pairs a display text with an enum value; ToString returns Text, so the combo box shows
        /// the description while Value carries the enum.
        /// </summary>
        private class SkinStyleItemWrapper
        {
            #region Constructor
            public SkinStyleItemWrapper(string text, object value)
            {
                Text = text;
                Value = value;
            }
            #endregion
            #region Public Properties and Methods
            public readonly string Text;

            public readonly object Value;

            public override string ToString()
            {
                return Text;
            }
            #endregion
        }
        #endregion
    }
}
