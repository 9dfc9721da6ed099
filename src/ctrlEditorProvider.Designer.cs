namespace PELDEBEX.Client.Main.Preference
{
	partial class ctrlEditorProvider
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PELDEBEX.Client.Language.LanguageService.OnLanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(this.LanguageService_OnLanguageChanged);
                
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_grpEmail = new DevExpress.XtraEditors.GroupControl();
            this.m_cboFontSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_lblFontSize = new DevExpress.XtraEditors.LabelControl();
            this.m_cboDictionary = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_edtFont = new DevExpress.XtraEditors.FontEdit();
            this.m_lblFont = new DevExpress.XtraEditors.LabelControl();
            this.m_lblSpellingDictionary = new DevExpress.XtraEditors.LabelControl();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).BeginInit();
            this.m_grpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboDictionary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(16, 16);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(450, 13);
            this.m_lblInfo.TabIndex = 7;
            this.m_lblInfo.Text = "Please configure the settings below for the built-in editor.";
            // 
            // m_grpEmail
            // 
            this.m_grpEmail.Controls.Add(this.m_cboFontSize);
            this.m_grpEmail.Controls.Add(this.m_lblFontSize);
            this.m_grpEmail.Controls.Add(this.m_cboDictionary);
            this.m_grpEmail.Controls.Add(this.m_edtFont);
            this.m_grpEmail.Controls.Add(this.m_lblSpellingDictionary);
            this.m_grpEmail.Controls.Add(this.m_lblFont);
            this.m_grpEmail.Location = new System.Drawing.Point(16, 52);
            this.m_grpEmail.Name = "m_grpEmail";
            this.m_grpEmail.Size = new System.Drawing.Size(430, 166);
            this.m_grpEmail.TabIndex = 28;
            this.m_grpEmail.Text = "Editor Settings";
            // 
            // m_cboFontSize
            // 
            this.m_cboFontSize.Location = new System.Drawing.Point(167, 121);
            this.m_cboFontSize.Name = "m_cboFontSize";
            this.m_cboFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cboFontSize.Properties.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48"});
            this.m_cboFontSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboFontSize.Size = new System.Drawing.Size(88, 20);
            this.m_cboFontSize.TabIndex = 31;
            // 
            // m_lblFontSize
            // 
            this.m_lblFontSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblFontSize.Location = new System.Drawing.Point(26, 124);
            this.m_lblFontSize.Name = "m_lblFontSize";
            this.m_lblFontSize.Size = new System.Drawing.Size(135, 13);
            this.m_lblFontSize.TabIndex = 30;
            this.m_lblFontSize.Text = "Default font size:";
            // 
            // m_cboDictionary
            // 
            this.m_cboDictionary.Location = new System.Drawing.Point(167, 47);
            this.m_cboDictionary.Name = "m_cboDictionary";
            this.m_cboDictionary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cboDictionary.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cboDictionary.Size = new System.Drawing.Size(218, 20);
            this.m_cboDictionary.TabIndex = 29;
            // 
            // m_edtFont
            // 
            this.m_edtFont.Location = new System.Drawing.Point(167, 84);
            this.m_edtFont.Name = "m_edtFont";
            this.m_edtFont.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.m_edtFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_edtFont.Size = new System.Drawing.Size(218, 20);
            this.m_edtFont.TabIndex = 28;
            // 
            // m_lblFont
            // 
            this.m_lblFont.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblFont.Location = new System.Drawing.Point(26, 87);
            this.m_lblFont.Name = "m_lblFont";
            this.m_lblFont.Size = new System.Drawing.Size(135, 13);
            this.m_lblFont.TabIndex = 27;
            this.m_lblFont.Text = "Default font:";
            // 
            // m_lblSpellingDictionary
            // 
            this.m_lblSpellingDictionary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblSpellingDictionary.Location = new System.Drawing.Point(26, 50);
            this.m_lblSpellingDictionary.Name = "m_lblSpellingDictionary";
            this.m_lblSpellingDictionary.Size = new System.Drawing.Size(135, 13);
            this.m_lblSpellingDictionary.TabIndex = 26;
            this.m_lblSpellingDictionary.Text = "Spell checker:";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(452, 457);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 29;
            this.m_txtForApply.Visible = false;
            // 
            // ctrlEditorProvider
            // 
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.m_grpEmail);
            this.Controls.Add(this.m_lblInfo);
            this.Name = "ctrlEditorProvider";
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).EndInit();
            this.m_grpEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cboFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cboDictionary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private DevExpress.XtraEditors.GroupControl m_grpEmail;
        private DevExpress.XtraEditors.LabelControl m_lblSpellingDictionary;
        private DevExpress.XtraEditors.FontEdit m_edtFont;
        private DevExpress.XtraEditors.LabelControl m_lblFont;
        private DevExpress.XtraEditors.ComboBoxEdit m_cboFontSize;
        private DevExpress.XtraEditors.LabelControl m_lblFontSize;
        private DevExpress.XtraEditors.ComboBoxEdit m_cboDictionary;
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraEditors.TextEdit m_txtForApply;

	}
}
