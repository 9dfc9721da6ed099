/*
 * A modal dialog that collects a category name and a folder icon. OK checks, in order, that the
 * name is not blank, that an icon is chosen, that NameList does not already contain the name and
 * that it is a valid file name. The first failure shows a warning and leaves the dialog open;
 * passing every check sets DialogResult to OK and closes it. IconIndex turns the combo position
 * into a folder icon number one higher. Label texts come from LanguageService and are refreshed
 * when the language changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using PELDEBEX.Client.Language;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Icon;
using PELDEBEX.Library.FormLibrary;


namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Summary description for FrmAddDocumentFolder.
    /// </summary>
    public class FrmAddDocumentFolder : XtraForm
    {
        private TextEdit tbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblFolderType;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private ImageComboBoxEdit imageListCombox;
        /// <summary>
        /// Names already in use. It must be set before OK is clicked, because the duplicate check
        /// calls Contains on it. The match is an exact, case-sensitive string comparison.
        /// </summary>
        public ArrayList NameList;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly System.ComponentModel.Container components = null;

        public FrmAddDocumentFolder()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            InitializeControls();
            RegisterEvents();
        }

        #region Initialize Controls

        private void InitializeControls()
        {
            // Defaults to Cancel so that closing the window any way other than OK reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.imageListCombox.Properties.SmallImages = ShellIconList.InstanceOf().ImageList;
            // Starts at 1, so folder icon 0 is never offered. With FolderIconCount 5, the items
            // are 1 to 4, and combo position 0 holds icon 1, which is why IconIndex adds one.
            for (int i = 1,
                n = ShellIconList.InstanceOf().FolderIconCount; i < n; i++)
            {
                int iconIndex = ShellIconList.InstanceOf().GetFolderIconIndex(i);
                ImageComboBoxItem newItem = new ImageComboBoxItem(null, i, iconIndex);
                imageListCombox.Properties.Items.Add(newItem);
            }
            // No icon is preselected, leaving SelectedIndex at -1 until the user picks one, so the
            // OK check can catch a missing choice.
            imageListCombox.EditValue = null;

            UpdateLanguage();
        }

        private void RegisterEvents()
        {
            this.btnOk.Click += new EventHandler(OnBtnOkClick);
            this.btnCancel.Click += new EventHandler(OnBtnCnclClick);
            // LanguageChanged is static, so Dispose removes this handler; a new delegate with the
            // same target and method is equal to this one, so the removal matches.
            LanguageService.LanguageChanged += new LanguageChangedDlg(OnLanguageChanged);
        }

        #endregion


        #region Release Resources
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= new LanguageChangedDlg(OnLanguageChanged);
                components?.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddDocumentFolder));
            this.tbName = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new System.Windows.Forms.Label();
            this.lblFolderType = new System.Windows.Forms.Label();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.imageListCombox = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListCombox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.EditValue = "";
            this.tbName.Location = new System.Drawing.Point(80, 16);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(208, 20);
            this.tbName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(37, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            // 
            // lblFolderType
            // 
            this.lblFolderType.AutoSize = true;
            this.lblFolderType.Location = new System.Drawing.Point(16, 48);
            this.lblFolderType.Name = "lblFolderType";
            this.lblFolderType.Size = new System.Drawing.Size(30, 16);
            this.lblFolderType.TabIndex = 3;
            this.lblFolderType.Text = "Icon:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(64, 88);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(168, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // imageListCombox
            // 
            this.imageListCombox.Location = new System.Drawing.Point(80, 50);
            this.imageListCombox.Name = "imageListCombox";
            this.imageListCombox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageListCombox.Size = new System.Drawing.Size(95, 20);
            this.imageListCombox.TabIndex = 9;
            // 
            // FrmAddDocumentFolder
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(314, 120);
            this.Controls.Add(this.imageListCombox);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblFolderType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddDocumentFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmAddDocumentFolder";
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListCombox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #region Bind Event
        private void OnBtnOkClick(object sender, EventArgs e)
        {
            // Only the blank check trims. The duplicate and file-name checks use the text as
            // typed, so " Docs" is not treated as a duplicate of "Docs".
            if (this.tbName.Text == null || this.tbName.Text.Trim().Length == 0)
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("NEED_INPUT_NAME"), LanguageService.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.imageListCombox.SelectedIndex == -1)
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("NEED_SELECT_TYPE"), LanguageService.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (NameList.Contains(this.tbName.Text))
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString("NAME_CONTAINED"), this.tbName.Text), LanguageService.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!Utils.Common.Format.IsValidFileName(this.tbName.Text))
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString("CONTAINS_INVALID_CHARACTER"), this.tbName.Text), LanguageService.GetString("WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
            Close();

        }
        private void OnBtnCnclClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion


        #region Property
        public string CategoryName
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        public int IconIndex
        {
            // Combo position 2 reads as 3. Setting 0 gives SelectedIndex -1, which clears the
            // choice.
            get { return imageListCombox.SelectedIndex + 1; }
            set { imageListCombox.SelectedIndex = value - 1; }
        }
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        #endregion



        //---------Language Changed---------//
        private void OnLanguageChanged(object sender, string strLanguage)
        {
            // LanguageChanged may fire on another thread; BeginInvoke queues UpdateLanguage on the
            // UI thread without waiting for it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(UpdateLanguage));
            }
            else
            {
                UpdateLanguage();
            }
        }

        /// <summary>
        /// Runs once during initialization, replacing the designer's fixed texts with localized
        /// ones, and again on each language change.
        /// </summary>
        private void UpdateLanguage()
        {
            this.lblName.Text = LanguageService.GetString("NAME");
            this.lblFolderType.Text = LanguageService.GetString("TYPE");
            this.btnOk.Text = LanguageService.GetString("BUTTON_OK");
            this.btnCancel.Text = LanguageService.GetString("BUTTON_CANCEL");
            this.Text = LanguageService.GetString("CATEGORY");
        }
    }
}
