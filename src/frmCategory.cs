/*
 * Modal dialog that asks for a category name and an icon and returns them through CategoryName and
 * IconIndex. The icon combo is filled from ShellIconList with entry 0 skipped, and IconIndex
 * converts between the combo position and the icon number by adding or subtracting one. OK closes
 * with DialogResult.OK only once the name is non-blank, an icon is chosen and the name is not in
 * NameList; any other way of closing yields Cancel. Labels and captions follow LanguageService and
 * are refreshed on the form's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Main;
using PELDEBEX.Client.Language;

using PELDEBEX.Library.FormLibrary;
using DevExpress.XtraEditors.Controls;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Summary description for frmCategory.
	/// </summary>
	public class frmCategory : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.TextEdit m_txtName;
		private System.Windows.Forms.Label m_lblName;
		private System.Windows.Forms.Label m_lblIcon;
		private DevExpress.XtraEditors.SimpleButton m_cmdOK;
		private DevExpress.XtraEditors.SimpleButton m_cmdCancel;
		private DevExpress.XtraEditors.ImageComboBoxEdit m_cboIcon;
		/// <summary>
		/// Names already in use; the caller must fill it before OK is pressed, because the
		/// duplicate check reads it.
		/// </summary>
		public ArrayList NameList;

		private System.ComponentModel.Container components = null;

		public frmCategory()
		{
			InitializeComponent();

			this.initControls();
			this.initEvents();
		}

		private void initControls()
		{
			// Starts as Cancel, so closing the window in any way other than a passing OK reports
			// Cancel.
			this.DialogResult = DialogResult.Cancel;

			//Add icons to the icon combobox
			m_cboIcon.Properties.SmallImages = ShellIconList.InstanceOf().ImageList;
			int count = ShellIconList.InstanceOf().FolderIconCount;
			//We skip the one at index 0, because it is the default (no icon) icon
			for (int i = 1; i < count; i++)
			{
				// The item value is the loop position i, while the shown image is the list index
				// returned for it, so value and image index can differ.
				int j = ShellIconList.InstanceOf().GetFolderIconIndex(i);
				ImageComboBoxItem iItem = new ImageComboBoxItem(null, i, j);
				m_cboIcon.Properties.Items.Add(iItem);
			}
			// No icon is preselected, so unless the caller sets IconIndex, OK is refused until one
			// is picked.
			m_cboIcon.EditValue = null;

			this.changeUILanguage();
		}


		private void initEvents()
		{
			this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
			this.m_cmdCancel.Click += new EventHandler(m_cmdCancel_Click );
			LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The language event is static, so unsubscribing keeps the service from holding a
				// reference to the closed form.
				LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCategory));
			this.m_txtName = new DevExpress.XtraEditors.TextEdit();
			this.m_lblName = new System.Windows.Forms.Label();
			this.m_lblIcon = new System.Windows.Forms.Label();
			this.m_cmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.m_cmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.m_cboIcon = new DevExpress.XtraEditors.ImageComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cboIcon.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_txtName
			// 
			this.m_txtName.EditValue = "";
			this.m_txtName.Location = new System.Drawing.Point(80, 16);
			this.m_txtName.Name = "m_txtName";
			this.m_txtName.Size = new System.Drawing.Size(208, 20);
			this.m_txtName.TabIndex = 1;
			// 
			// m_lblName
			// 
			this.m_lblName.AutoSize = true;
			this.m_lblName.Location = new System.Drawing.Point(16, 16);
			this.m_lblName.Name = "m_lblName";
			this.m_lblName.Size = new System.Drawing.Size(37, 16);
			this.m_lblName.TabIndex = 2;
			this.m_lblName.Text = "Name:";
			// 
			// m_lblIcon
			// 
			this.m_lblIcon.AutoSize = true;
			this.m_lblIcon.Location = new System.Drawing.Point(16, 48);
			this.m_lblIcon.Name = "m_lblIcon";
			this.m_lblIcon.Size = new System.Drawing.Size(30, 16);
			this.m_lblIcon.TabIndex = 3;
			this.m_lblIcon.Text = "Icon:";
			// 
			// m_cmdOK
			// 
			this.m_cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmdOK.Location = new System.Drawing.Point(64, 88);
			this.m_cmdOK.Name = "m_cmdOK";
			this.m_cmdOK.Size = new System.Drawing.Size(75, 24);
			this.m_cmdOK.TabIndex = 8;
			this.m_cmdOK.Text = "&OK";
			// 
			// m_cmdCancel
			// 
			this.m_cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cmdCancel.Location = new System.Drawing.Point(168, 88);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Size = new System.Drawing.Size(75, 24);
			this.m_cmdCancel.TabIndex = 7;
			this.m_cmdCancel.Text = "&Cancel";
			// 
			// m_cboIcon
			// 
			this.m_cboIcon.Location = new System.Drawing.Point(80, 50);
			this.m_cboIcon.Name = "m_cboIcon";
			this.m_cboIcon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_cboIcon.Size = new System.Drawing.Size(95, 20);
			this.m_cboIcon.TabIndex = 9;
			// 
			// frmCategory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(314, 120);
			this.Controls.Add(this.m_cboIcon);
			this.Controls.Add(this.m_cmdOK);
			this.Controls.Add(this.m_cmdCancel);
			this.Controls.Add(this.m_lblIcon);
			this.Controls.Add(this.m_lblName);
			this.Controls.Add(this.m_txtName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCategory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmCategory";
			((System.ComponentModel.ISupportInitialize)(this.m_txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cboIcon.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		private void m_cmdOK_Click(object sender, EventArgs e)
		{
			// The checks run in order and stop at the first failure, each showing one warning and
			// leaving the dialog open: a blank or all-space name, then no icon selected, then a
			// duplicate name.
			if((this.m_txtName.Text == null) || (this.m_txtName.Text.Trim().Length == 0))
			{
				PELDEBEXMessageBox.Show(LanguageService.GetString("Message.Category.7"), LanguageService.GetString("Message.Category.9"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(this.m_cboIcon.SelectedIndex == -1)
			{
				PELDEBEXMessageBox.Show(LanguageService.GetString("Message.Category.4"), LanguageService.GetString("Message.Category.8"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(this.NameList.Contains(this.m_txtName.Text))
			{
				// ArrayList.Contains compares with Equals on the untrimmed text, so a name that
				// differs only in case or in trailing spaces passes.
				PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString("Message.Category.2"),this.m_txtName.Text), LanguageService.GetString("Common.Message.1"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void m_cmdCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		public string CategoryName
		{
			get { return this.m_txtName.Text; }
			set { this.m_txtName.Text = value; }
		}

		public int IconIndex
		{
			// Combo position 0 holds icon 1, so position 2 gives 3; with no selection, -1 gives 0.
			get { return this.m_cboIcon.SelectedIndex + 1; }
			// Reverse of the getter: setting 3 selects position 2.
			set { this.m_cboIcon.SelectedIndex = (value-1); }
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
		{
			// The event may arrive on another thread; BeginInvoke queues the caption update on the
			// form's thread.
			if(this.InvokeRequired)
				this.BeginInvoke(new changeUILanguageDlg(changeUILanguage));
			else
				changeUILanguage();
		}

		delegate void changeUILanguageDlg();
		private void changeUILanguage()
		{
			this.m_lblName.Text = LanguageService.GetString("Common.Label.Name");
			this.m_lblIcon.Text = LanguageService.GetString("Common.Label.Icon");
			this.m_cmdOK.Text = LanguageService.GetString("Common.Button.Ok");
			this.m_cmdCancel.Text = LanguageService.GetString("Common.Button.Cancel");
			this.Text = LanguageService.GetString("Form.Main.Preference.frmCategory.Title");
		}
	}
}
