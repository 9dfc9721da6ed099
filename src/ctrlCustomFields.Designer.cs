namespace PELDEBEX.Client.Main.Preference {
    using System.ComponentModel;
    using PELDEBEX.Client.Language;

    public partial class ctrlCustomFields : BasePreference {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                LanguageService.OnLanguageChanged -= LanguageService_OnLanguageChanged;
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustomFields));
            this.m_lblCustomFields = new System.Windows.Forms.Label();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            this.m_tclFields = new DevExpress.XtraTab.XtraTabControl();
            this.m_imageList = new System.Windows.Forms.ImageList(components);
            this.m_tpgCompany = new DevExpress.XtraTab.XtraTabPage();
            this.m_tpgContact = new DevExpress.XtraTab.XtraTabPage();
            this.m_tpgProject = new DevExpress.XtraTab.XtraTabPage();
            this.m_lblTabName = new System.Windows.Forms.Label();
            this.m_txtTabName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tclFields)).BeginInit();
            this.m_tclFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTabName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblCustomFields
            // 
            this.m_lblCustomFields.AutoSize = true;
            this.m_lblCustomFields.Location = new System.Drawing.Point(16, 75);
            this.m_lblCustomFields.Name = "m_lblCustomFields";
            this.m_lblCustomFields.Size = new System.Drawing.Size(336, 13);
            this.m_lblCustomFields.TabIndex = 18;
            this.m_lblCustomFields.Text = "Please add, update and remove custom fields in the following tables.";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(267, 495);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 20;
            this.m_txtForApply.Visible = false;
            // 
            // m_tclFields
            // 
            this.m_tclFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tclFields.Images = this.m_imageList;
            this.m_tclFields.Location = new System.Drawing.Point(19, 97);
            this.m_tclFields.Name = "m_tclFields";
            this.m_tclFields.SelectedTabPage = this.m_tpgContact;
            this.m_tclFields.Size = new System.Drawing.Size(547, 416);
            this.m_tclFields.TabIndex = 23;
            this.m_tclFields.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tpgContact,
            this.m_tpgCompany,
            this.m_tpgProject});
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, "company.ico");
            this.m_imageList.Images.SetKeyName(1, "contact.ico");
            // 
            // m_tpgCompany
            // 
            this.m_tpgCompany.ImageIndex = 0;
            this.m_tpgCompany.Name = "m_tpgCompany";
            this.m_tpgCompany.Size = new System.Drawing.Size(541, 387);
            this.m_tpgCompany.Text = "Company Fields";
            // 
            // m_tpgContact
            // 
            this.m_tpgContact.ImageIndex = 1;
            this.m_tpgContact.Name = "m_tpgContact";
            this.m_tpgContact.Size = new System.Drawing.Size(541, 387);
            this.m_tpgContact.Text = "Contact Fields";
            // 
            // m_tpgProject
            // 
            this.m_tpgProject.ImageIndex = 1;
            this.m_tpgProject.Name = "m_tpgProject";
            this.m_tpgProject.Size = new System.Drawing.Size(541, 387);
            this.m_tpgProject.Text = "Project Fields";
            // 
            // m_lblTabName
            // 
            this.m_lblTabName.AutoSize = true;
            this.m_lblTabName.Location = new System.Drawing.Point(16, 16);
            this.m_lblTabName.Name = "m_lblTabName";
            this.m_lblTabName.Size = new System.Drawing.Size(160, 13);
            this.m_lblTabName.TabIndex = 24;
            this.m_lblTabName.Text = "Please type a name for the tab:";
            // 
            // m_txtTabName
            // 
            this.m_txtTabName.Location = new System.Drawing.Point(19, 37);
            this.m_txtTabName.Name = "m_txtTabName";
            this.m_txtTabName.Size = new System.Drawing.Size(214, 20);
            this.m_txtTabName.TabIndex = 25;
            // 
            // ctrlCustomFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtTabName);
            this.Controls.Add(this.m_lblTabName);
            this.Controls.Add(this.m_tclFields);
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.m_lblCustomFields);
            this.Name = "ctrlCustomFields";
            this.Size = new System.Drawing.Size(585, 527);
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tclFields)).EndInit();
            this.m_tclFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTabName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblCustomFields;
        private DevExpress.XtraEditors.TextEdit m_txtForApply;
        private DevExpress.XtraTab.XtraTabControl m_tclFields;
        private DevExpress.XtraTab.XtraTabPage m_tpgCompany;
        private DevExpress.XtraTab.XtraTabPage m_tpgContact;
        private DevExpress.XtraTab.XtraTabPage m_tpgProject;
        private System.Windows.Forms.ImageList m_imageList;
        private System.Windows.Forms.Label m_lblTabName;
        private DevExpress.XtraEditors.TextEdit m_txtTabName;
    }
}
