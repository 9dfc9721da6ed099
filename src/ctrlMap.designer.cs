using PELDEBEX.Client.Config;
namespace PELDEBEX.Client.Main.Preference
{
	partial class ctrlMap
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_chkShowMyAddress = new DevExpress.XtraEditors.CheckEdit();
            this.m_chkShowRoute = new DevExpress.XtraEditors.CheckEdit();
            this.m_cboProvider = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_lblRestartWarning = new DevExpress.XtraEditors.LabelControl();
            this.m_lblScaleUnit1 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblScaleUnit2 = new DevExpress.XtraEditors.LabelControl();
            this.m_cboDistanceUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowMyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboProvider.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboDistanceUnit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(16, 16);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(451, 13);
            this.m_lblInfo.TabIndex = 10;
            this.m_lblInfo.Text = "Please select your favorite map service from the list below: ";
            // 
            // m_chkShowMyAddress
            // 
            this.m_chkShowMyAddress.Location = new System.Drawing.Point(58, 129);
            this.m_chkShowMyAddress.Name = "m_chkShowMyAddress";
            this.m_chkShowMyAddress.Properties.Caption = "Show my address in the map";
            this.m_chkShowMyAddress.Size = new System.Drawing.Size(306, 19);
            this.m_chkShowMyAddress.TabIndex = 9;
            // 
            // m_chkShowRoute
            // 
            this.m_chkShowRoute.Location = new System.Drawing.Point(58, 154);
            this.m_chkShowRoute.Name = "m_chkShowRoute";
            this.m_chkShowRoute.Properties.Caption = "Show route as default";
            this.m_chkShowRoute.Size = new System.Drawing.Size(306, 19);
            this.m_chkShowRoute.TabIndex = 8;
            // 
            // m_cboProvider
            // 
            this.m_cboProvider.EditValue = "";
            this.m_cboProvider.Location = new System.Drawing.Point(60, 74);
            this.m_cboProvider.Name = "m_cboProvider";
            this.m_cboProvider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cboProvider.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboProvider.Size = new System.Drawing.Size(246, 20);
            this.m_cboProvider.TabIndex = 7;
            // 
            // m_lblRestartWarning
            // 
            this.m_lblRestartWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblRestartWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblRestartWarning.Location = new System.Drawing.Point(16, 234);
            this.m_lblRestartWarning.Name = "m_lblRestartWarning";
            this.m_lblRestartWarning.Size = new System.Drawing.Size(451, 13);
            this.m_lblRestartWarning.TabIndex = 10;
            this.m_lblRestartWarning.Text = "Please restart client for changes to take effect";
            // 
            // m_lblScaleUnit1
            // 
            this.m_lblScaleUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblScaleUnit1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblScaleUnit1.Location = new System.Drawing.Point(60, 184);
            this.m_lblScaleUnit1.Name = "m_lblScaleUnit1";
            this.m_lblScaleUnit1.Size = new System.Drawing.Size(47, 13);
            this.m_lblScaleUnit1.TabIndex = 11;
            this.m_lblScaleUnit1.Text = "Use";
            // 
            // m_lblScaleUnit2
            // 
            this.m_lblScaleUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblScaleUnit2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblScaleUnit2.Location = new System.Drawing.Point(203, 184);
            this.m_lblScaleUnit2.Name = "m_lblScaleUnit2";
            this.m_lblScaleUnit2.Size = new System.Drawing.Size(134, 13);
            this.m_lblScaleUnit2.TabIndex = 12;
            this.m_lblScaleUnit2.Text = "as a distance unit";
            // 
            // m_cboDistanceUnit
            // 
            this.m_cboDistanceUnit.EditValue = "";
            this.m_cboDistanceUnit.Location = new System.Drawing.Point(113, 181);
            this.m_cboDistanceUnit.Name = "m_cboDistanceUnit";
            this.m_cboDistanceUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cboDistanceUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboDistanceUnit.Size = new System.Drawing.Size(82, 20);
            this.m_cboDistanceUnit.TabIndex = 13;
            // 
            // ctrlMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cboDistanceUnit);
            this.Controls.Add(this.m_lblScaleUnit2);
            this.Controls.Add(this.m_lblScaleUnit1);
            this.Controls.Add(this.m_lblRestartWarning);
            this.Controls.Add(this.m_lblInfo);
            this.Controls.Add(this.m_chkShowMyAddress);
            this.Controls.Add(this.m_chkShowRoute);
            this.Controls.Add(this.m_cboProvider);
            this.Name = "ctrlMap";
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowMyAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboProvider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboDistanceUnit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private DevExpress.XtraEditors.LabelControl m_lblInfo;
		private DevExpress.XtraEditors.CheckEdit m_chkShowMyAddress;
		private DevExpress.XtraEditors.CheckEdit m_chkShowRoute;
		private DevExpress.XtraEditors.ComboBoxEdit m_cboProvider;
		private DevExpress.XtraEditors.LabelControl m_lblRestartWarning;
        private DevExpress.XtraEditors.LabelControl m_lblScaleUnit1;
        private DevExpress.XtraEditors.LabelControl m_lblScaleUnit2;
        private DevExpress.XtraEditors.ComboBoxEdit m_cboDistanceUnit;
	}
}
