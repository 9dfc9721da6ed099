using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Main.Preference {
    partial class ctrlTemplateBase {
        #region Component Designer generated code
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                PELDEBEX.Client.Language.LanguageService.OnLanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);

                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlTemplateBase));
            this.m_cmdAddTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.m_lstTemplates = new DevExpress.XtraTreeList.TreeList();
            this.m_colFolderPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_cmdDeleteTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdSetAsDefault = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_cmdEditTemplateFile = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdEditMappings = new DevExpress.XtraEditors.SimpleButton();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            this.m_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_imgDefault = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_lstTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cmdAddTemplate
            // 
            this.m_cmdAddTemplate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdAddTemplate.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddTemplate.Image")));
            this.m_cmdAddTemplate.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdAddTemplate.Location = new System.Drawing.Point(3, 3);
            this.m_cmdAddTemplate.Name = "m_cmdAddTemplate";
            this.m_cmdAddTemplate.Size = new System.Drawing.Size(119, 19);
            this.m_cmdAddTemplate.TabIndex = 24;
            this.m_cmdAddTemplate.Text = "Add...";
            // 
            // m_lstTemplates
            // 
            this.m_lstTemplates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.m_colFolderPath});
            this.m_lstTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstTemplates.Location = new System.Drawing.Point(3, 61);
            this.m_lstTemplates.Margin = new System.Windows.Forms.Padding(3, 3, 3, 19);
            this.m_lstTemplates.Name = "m_lstTemplates";
            this.m_lstTemplates.OptionsMenu.EnableColumnMenu = false;
            this.m_lstTemplates.OptionsMenu.EnableFooterMenu = false;
            this.m_lstTemplates.OptionsView.ShowIndicator = false;
            this.m_lstTemplates.OptionsView.ShowRoot = false;
            this.m_lstTemplates.OptionsView.ShowVertLines = false;
            this.m_lstTemplates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.m_lstTemplates.Size = new System.Drawing.Size(399, 263);
            this.m_lstTemplates.TabIndex = 23;
            // 
            // m_colFolderPath
            // 
            this.m_colFolderPath.Caption = "Templates";
            this.m_colFolderPath.ColumnEdit = this.repositoryItemTextEdit1;
            this.m_colFolderPath.FieldName = "FolderPath";
            this.m_colFolderPath.Name = "m_colFolderPath";
            this.m_colFolderPath.OptionsColumn.AllowMove = false;
            this.m_colFolderPath.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.m_colFolderPath.OptionsColumn.ShowInCustomizationForm = false;
            this.m_colFolderPath.Visible = true;
            this.m_colFolderPath.VisibleIndex = 0;
            this.m_colFolderPath.Width = 316;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.HideSelection = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // m_cmdDeleteTemplate
            // 
            this.m_cmdDeleteTemplate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdDeleteTemplate.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDeleteTemplate.Image")));
            this.m_cmdDeleteTemplate.Location = new System.Drawing.Point(253, 3);
            this.m_cmdDeleteTemplate.Name = "m_cmdDeleteTemplate";
            this.m_cmdDeleteTemplate.Size = new System.Drawing.Size(119, 19);
            this.m_cmdDeleteTemplate.TabIndex = 25;
            this.m_cmdDeleteTemplate.Text = "Remove";
            // 
            // m_cmdSetAsDefault
            // 
            this.m_cmdSetAsDefault.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdSetAsDefault.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSetAsDefault.Image")));
            this.m_cmdSetAsDefault.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdSetAsDefault.Location = new System.Drawing.Point(128, 3);
            this.m_cmdSetAsDefault.Name = "m_cmdSetAsDefault";
            this.m_cmdSetAsDefault.Size = new System.Drawing.Size(119, 19);
            this.m_cmdSetAsDefault.TabIndex = 26;
            this.m_cmdSetAsDefault.Text = "Set as Default";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_lstTemplates, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(405, 343);
            this.tableLayoutPanel1.TabIndex = 27;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.m_cmdAddTemplate);
            this.flowLayoutPanel1.Controls.Add(this.m_cmdSetAsDefault);
            this.flowLayoutPanel1.Controls.Add(this.m_cmdDeleteTemplate);
            this.flowLayoutPanel1.Controls.Add(this.m_cmdEditTemplateFile);
            this.flowLayoutPanel1.Controls.Add(this.m_cmdEditMappings);
            this.flowLayoutPanel1.Controls.Add(this.m_txtForApply);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(399, 52);
            this.flowLayoutPanel1.TabIndex = 24;
            // 
            // m_cmdEditTemplateFile
            // 
            this.m_cmdEditTemplateFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdEditTemplateFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdEditTemplateFile.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdEditTemplateFile.Image")));
            this.m_cmdEditTemplateFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdEditTemplateFile.Location = new System.Drawing.Point(3, 28);
            this.m_cmdEditTemplateFile.Name = "m_cmdEditTemplateFile";
            this.m_cmdEditTemplateFile.Size = new System.Drawing.Size(119, 19);
            this.m_cmdEditTemplateFile.TabIndex = 27;
            this.m_cmdEditTemplateFile.Text = "Edit...";
            // 
            // m_cmdEditMappings
            // 
            this.m_cmdEditMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdEditMappings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdEditMappings.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdEditMappings.Image")));
            this.m_cmdEditMappings.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdEditMappings.Location = new System.Drawing.Point(128, 28);
            this.m_cmdEditMappings.Name = "m_cmdEditMappings";
            this.m_cmdEditMappings.Size = new System.Drawing.Size(119, 19);
            this.m_cmdEditMappings.TabIndex = 28;
            this.m_cmdEditMappings.Text = "Edit Mappings";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(253, 28);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 29;
            this.m_txtForApply.Visible = false;
            // 
            // m_openFileDialog
            // 
            this.m_openFileDialog.Filter = "(*docx)|*.docx";
            // 
            // m_imgDefault
            // 
            this.m_imgDefault.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgDefault.ImageStream")));
            this.m_imgDefault.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgDefault.Images.SetKeyName(0, "267.png");
            // 
            // ctrlTemplateBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ctrlTemplateBase";
            this.Size = new System.Drawing.Size(405, 343);
            ((System.ComponentModel.ISupportInitialize)(this.m_lstTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Designer generated code

        /// <summary>
        ///  Method for register events of controls	/// </summary>
        private void InitEvents() {
            this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.m_colTemplateName_Changed);
            this.m_cmdAddTemplate.Click += new EventHandler(this.m_cmdAddTemplate_Click);
            this.m_cmdEditTemplateFile.Click += new EventHandler(this.m_cmdEditTemplateFile_Click);
            this.m_cmdEditMappings.Click += new EventHandler(this.m_cmdEditMappings_Click);
            this.m_cmdSetAsDefault.Click += new EventHandler(this.m_cmdSetAsDefault_Click);
            this.m_cmdDeleteTemplate.Click += new EventHandler(this.m_cmdDeleteTemplate_Click);
            this.m_lstTemplates.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.m_lstTemplates_FocucedNodeChanged);

            PELDEBEX.Client.Language.LanguageService.OnLanguageChanged += new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton m_cmdAddTemplate;
        private DevExpress.XtraTreeList.TreeList m_lstTemplates;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_colFolderPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.SimpleButton m_cmdDeleteTemplate;
        protected DevExpress.XtraEditors.SimpleButton m_cmdSetAsDefault;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private OpenFileDialog m_openFileDialog;
        private ImageList m_imgDefault;
        private DevExpress.XtraEditors.SimpleButton m_cmdEditTemplateFile;
        private DevExpress.XtraEditors.SimpleButton m_cmdEditMappings;
        private DevExpress.XtraEditors.TextEdit m_txtForApply;
    }
}
