/*
 * A preference page that shows and edits the map settings held in the static
 * PELDEBEX.Client.Config.Map values. The constructor builds the controls, applies translated
 * captions and wires the address checkbox and the language event. The LoadControls override copies
 * the stored values into the checkboxes and the distance-unit combo, and the SaveChanges override
 * writes them back and persists them with SaveConfig. The route option depends on the my-address
 * option in both directions of that flow, and the combo relies on miles sitting at index 0 and
 * kilometres at index 1.
 */
using System.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;


using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Library.FormLibrary.Config;
using PELDEBEX.Client.Library.FormLibrary.DataEdit;
using PELDEBEX.Client.Framework.Security;
using PELDEBEX.ServerCluster.Security;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Data;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.Client.Framework;
using System.Drawing;
using PELDEBEX.Client.Framework.Extensions;
using PELDEBEX.Client.Main.CreateEntity;
using PELDEBEX.Client.Library.ClientLibrary;
using PELDEBEX.ServerCluster.Security.Common;
using PELDEBEX.Client.Library.FormLibrary.Config.Objects;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Preference page for the map settings
    /// </summary>
    public class CtrlMap : BasePreference
    {
        #region DataMembers

        private IContainer components;



        #endregion

        #region Local Controls

        private DevExpress.XtraEditors.CheckEdit chkTrafficLayer;
        private DevExpress.XtraEditors.LabelControl lblDisplayOnMap;
        private DevExpress.XtraEditors.CheckEdit chkShowMyAddress;
        private DevExpress.XtraEditors.CheckEdit chkShowRoute;
        private DevExpress.XtraEditors.LabelControl lblMeasurements;
        private DevExpress.XtraEditors.LabelControl lblMeasurementsLabel;
        private DevExpress.XtraEditors.ComboBoxEdit cbDistanceUnits;
        private DevExpress.XtraEditors.GroupControl groupControl1;

        #endregion
        #region Constructors

        /// <summary>
        /// default constructor
        /// </summary>
        public CtrlMap()
        {
            // Captions are applied and events wired only after InitializeComponent, because both
            // steps reference controls it creates.
            ExceptionEngager.TryCode(this.InitializeComponent);
            LoadLocalControls();
            SetupEvents();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the preference type for this preference
        /// </summary>
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get { return PreferenceType.Map; }
        }
        #endregion

        #region MemberFunctions

        /// <summary>
        /// Applies the current language to the controls
        /// </summary>
        private void LoadLocalControls()
        {
            ChangeLanguage();
        }

        private void SetupEvents()
        {
            // Keeps the route checkbox tied to the address checkbox while the user edits.
            this.chkShowMyAddress.CheckedChanged += new EventHandler(chkShowMyAddress_Changed);
            // Static event; the subscription is undone in Dispose so the page is not kept alive
            // after disposal.
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_LanguageChanged);
        }

        /// <summary />
        protected override void LoadControls()
        {
            this.chkTrafficLayer.Checked = PELDEBEX.Client.Config.Map.ShowTraffic;
            this.chkShowMyAddress.Checked = PELDEBEX.Client.Config.Map.ShowMyAddress;
            // Same rule as chkShowMyAddress_Changed, repeated here because that handler runs only
            // when Checked actually changes. Example: stored ShowMyAddress false and ShowRoute
            // true leaves the route box disabled and unchecked, and a later save stores ShowRoute
            // false.
            this.chkShowRoute.Enabled = this.chkShowMyAddress.Checked;
            this.chkShowRoute.Checked = this.chkShowMyAddress.Checked && PELDEBEX.Client.Config.Map.ShowRoute;


            // Order matters: miles must be added first and kilometres second, since both the
            // selection below and SaveChanges map units by index.
            List<string> distanceunits = new List<string>();
            distanceunits.Add(LanguageService.GetString(PreferenceMapLanguage.IDS_MILES));
            distanceunits.Add(LanguageService.GetString(PreferenceMapLanguage.IDS_KILOMETERS));
            this.cbDistanceUnits.Properties.Items.AddRange(distanceunits);

            // A saved unit of miles selects index 0; any other selects index 1 (kilometres).
            if (PELDEBEX.Client.Config.Map.DistanceUnit == PELDEBEX.Client.Config.Map.DistanceUnits.miles)
            {
                this.cbDistanceUnits.SelectedIndex = 0;
                
            }
            else
            {
                this.cbDistanceUnits.SelectedIndex = 1;
            }
            }


        /// <summary />
        protected override bool SaveChanges()
        {
            // Values are read straight from the controls, so a disabled route box, which is
            // unchecked whenever it is disabled, saves as false.
            PELDEBEX.Client.Config.Map.ShowTraffic = this.chkTrafficLayer.Checked;
            PELDEBEX.Client.Config.Map.ShowRoute = this.chkShowRoute.Checked;
            PELDEBEX.Client.Config.Map.ShowMyAddress = this.chkShowMyAddress.Checked;
            // Miles is detected by the selected index, since index 0 is always miles; anything
            // else is saved as kilometres.
            if (this.cbDistanceUnits.SelectedIndex == 0)
            {
                PELDEBEX.Client.Config.Map.DistanceUnit= PELDEBEX.Client.Config.Map.DistanceUnits.miles;
            }
            else
            {
                PELDEBEX.Client.Config.Map.DistanceUnit = PELDEBEX.Client.Config.Map.DistanceUnits.kilpmeters;
            }
            // All four values are assigned first and then persisted in one SaveConfig call; the
            // method returns true whenever nothing throws.
            PELDEBEX.Client.Config.Map.InstanceOf().SaveConfig();
            return true;
        }

        #endregion
        #region EventHandlers

        private void chkShowMyAddress_Changed(object sender, EventArgs e)
        {
            // Rechecks the stored ShowRoute, not the box's last state. If the stored value is
            // false, a route the user ticked is cleared after unchecking and rechecking the
            // address box; if it is true, the route box is ticked again.
            this.chkShowRoute.Enabled = this.chkShowMyAddress.Checked;
            this.chkShowRoute.Checked = this.chkShowMyAddress.Checked && PELDEBEX.Client.Config.Map.ShowRoute;

        }
        #endregion
        private void LanguageService_LanguageChanged(object sender, string s)
        {
            // LanguageChanged may be raised off the UI thread, so captions are then updated
            // through BeginInvoke on the control's thread.
            if (this.InvokeRequired)
                BeginInvoke((Action)ChangeLanguage);
            else
                ChangeLanguage();
        }


        /// <summary>
        /// Sets every caption on the page from the current language; called at construction and on
        /// each language change.
        /// </summary>
        private void ChangeLanguage()
        {
            this.lblDisplayOnMap.Text = LanguageService.GetString(PreferenceMapLanguage.IDS_DISPLAYONMAP);
            this.chkTrafficLayer.Text = LanguageService.GetString(PreferenceMapLanguage.IDS_DISPLAYTRAFFICLAYER);
            this.chkShowMyAddress.Text = LanguageService.GetString(PreferenceMapLanguage.IDS_SHOWMYADDRESS);
            this.chkShowRoute.Text = LanguageService.GetString(PreferenceMapLanguage.IDS_SHOWROUTEFROMMYADDRESS);
            this.lblMeasurements.Text = LanguageService.GetString(PreferenceMapLanguage.IDS_MEASUREMENTS);
            this.lblMeasurementsLabel.Text = LanguageService.GetString(PreferenceMapLanguage.IDS_DISTANCEUNIT);
            this.groupControl1.Text = LanguageService.GetString(PreferenceMapLanguage.IDS_GROUPTITLE);
        }

        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A fresh delegate for the same method and instance compares equal, so this
                // removes the handler added in SetupEvents.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_LanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDisplayOnMap = new DevExpress.XtraEditors.LabelControl();
            this.chkShowMyAddress = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowRoute = new DevExpress.XtraEditors.CheckEdit();
            this.lblMeasurements = new DevExpress.XtraEditors.LabelControl();
            this.lblMeasurementsLabel = new DevExpress.XtraEditors.LabelControl();
            this.cbDistanceUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkTrafficLayer = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDistanceUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTrafficLayer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new Size(502, 1);
            // 
            // lblDisplayOnMap
            // 
            this.lblDisplayOnMap.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)
            );
            this.lblDisplayOnMap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDisplayOnMap.Location = new System.Drawing.Point(16, 37);
            this.lblDisplayOnMap.Name = "lblDisplayOnMap";
            this.lblDisplayOnMap.Size = new Size(496, 13);
            this.lblDisplayOnMap.TabIndex = 10;
            this.lblDisplayOnMap.Text = "Display On Map:";
            // 
            // chkTrafficLayer
            // 
            this.chkTrafficLayer.Location = new System.Drawing.Point(22, 36);
            this.chkTrafficLayer.Name = "chkTrafficLayer";
            this.chkTrafficLayer.Properties.Caption = "Display traffic layer";
            this.chkTrafficLayer.Size = new Size(450, 20);
            this.chkTrafficLayer.TabIndex = 14;
            // 
            // chkShowMyAddress
            // 
            this.chkShowMyAddress.Location = new System.Drawing.Point(22, 62);
            this.chkShowMyAddress.Name = "chkShowMyAddress";
            this.chkShowMyAddress.Properties.Caption = "Display My Location on Map";
            this.chkShowMyAddress.Size = new Size(450, 20);
            this.chkShowMyAddress.TabIndex = 9;
            // 
            // chkShowRoute
            // 
            this.chkShowRoute.Location = new System.Drawing.Point(22, 88);
            this.chkShowRoute.Name = "chkShowRoute";
            this.chkShowRoute.Properties.Caption = "Display Route From My Address";
            this.chkShowRoute.Size = new Size(450, 20);
            this.chkShowRoute.TabIndex = 8;
            // 
            // lblMeasurements
            // 
            this.lblMeasurements.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMeasurements.Location = new System.Drawing.Point(24, 117);
            this.lblMeasurements.Name = "lblMeasurements";
            this.lblMeasurements.Size = new Size(62, 13);
            this.lblMeasurements.TabIndex = 11;
            this.lblMeasurements.Text = "Measurement";
            // 
            // lblMeasurementsLabel
            // 
            this.lblMeasurementsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMeasurementsLabel.Location = new System.Drawing.Point(172, 117);
            this.lblMeasurementsLabel.Name = "lblMeasurementsLabel";
            this.lblMeasurementsLabel.Size = new Size(300, 13);
            this.lblMeasurementsLabel.TabIndex = 12;
            this.lblMeasurementsLabel.Text = "Show measurements in:";
            // 
            // cbDistanceUnits
            // 
            this.cbDistanceUnits.EditValue = "";
            this.cbDistanceUnits.Location = new System.Drawing.Point(84, 114);
            this.cbDistanceUnits.Name = "cbDistanceUnits";
            this.cbDistanceUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDistanceUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDistanceUnits.Size = new System.Drawing.Size(82, 20);
            this.cbDistanceUnits.TabIndex = 13;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)
            );
            this.groupControl1.Controls.Add(this.chkTrafficLayer);
            this.groupControl1.Controls.Add(this.cbDistanceUnits);
            this.groupControl1.Controls.Add(this.chkShowRoute);
            this.groupControl1.Controls.Add(this.lblMeasurementsLabel);
            this.groupControl1.Controls.Add(this.chkShowMyAddress);
            this.groupControl1.Controls.Add(this.lblMeasurements);
            this.groupControl1.Location = new System.Drawing.Point(16, 66);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(502, 145);
            this.groupControl1.TabIndex = 14;
            this.groupControl1.Text = "Map";
            // 
            // CtrlMap
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.lblDisplayOnMap);
            this.Name = "CtrlMap";
            this.Size = new Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.lblDisplayOnMap, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMyAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDistanceUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkTrafficLayer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
