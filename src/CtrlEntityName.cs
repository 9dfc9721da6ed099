/*
 * Lets the user view and edit the singular and plural display names held in Config.EntityName for
 * four entities, as a preference page. Construction builds the controls, applies translated label
 * text and fills the text boxes from the config, and each language change repeats the last two
 * steps on the UI thread. SaveChanges writes the trimmed box contents back into the config and
 * persists it. The control subscribes to the language service when constructed and unsubscribes in
 * Dispose.
 */
using System;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlEntityName : System.Windows.Forms.UserControl, IPreferenceControl
	{
		private System.ComponentModel.IContainer components;
		
		public CtrlEntityName()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// InitializeComponent must run first, because InitCtrl reaches SetLanguage, which
			// writes to the labels and text boxes it creates and then loads the config values into
			// the boxes.
			InitCtrl();
			InitEvents();
		}

		private void InitCtrl()
		{
			SetLanguage();
		}

		private void InitEvents()
		{
			// The service keeps a reference to this handler until Dispose removes it.
			Language.LanguageService.LanguageChanged += new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageChangedEventCatch);
		}
		
		public void LoadControls()
		{
			txtAO.Text = PELDEBEX.Client.Config.EntityName.Category;
			txtCO.Text = PELDEBEX.Client.Config.EntityName.Company;
			txtCT.Text = PELDEBEX.Client.Config.EntityName.Contact;
			txtPR.Text = PELDEBEX.Client.Config.EntityName.Project;
			
			txtCategoryPlural.Text = PELDEBEX.Client.Config.EntityName.CategoryPlural;
			txtCompanyPlural.Text = PELDEBEX.Client.Config.EntityName.CompanyPlural;
			txtContactPlural.Text = PELDEBEX.Client.Config.EntityName.ContactPlural;
			txtProjectPlural.Text = PELDEBEX.Client.Config.EntityName.ProjectPlural;
		}

		/// <summary>
		/// Copies every box, trimmed, into the config and then saves once. For example, "  Client "
		/// is stored as "Client", and a blank box stores an empty string. No value is checked, and
		/// the result is always true.
		/// </summary>
		public bool SaveChanges()
		{
			PELDEBEX.Client.Config.EntityName.Category = txtAO.Text.Trim();
			PELDEBEX.Client.Config.EntityName.Company = txtCO.Text.Trim();
			PELDEBEX.Client.Config.EntityName.Contact = txtCT.Text.Trim();
			PELDEBEX.Client.Config.EntityName.Project = txtPR.Text.Trim();

			PELDEBEX.Client.Config.EntityName.CategoryPlural = txtCategoryPlural.Text.Trim();
			PELDEBEX.Client.Config.EntityName.CompanyPlural = txtCompanyPlural.Text.Trim();
			PELDEBEX.Client.Config.EntityName.ContactPlural = txtContactPlural.Text.Trim();
			PELDEBEX.Client.Config.EntityName.ProjectPlural = txtProjectPlural.Text.Trim();

			PELDEBEX.Client.Config.EntityName.InstanceOf().SaveConfig();
			return true;
		}

		

		#region Language Methods

		/// <summary>
		/// Responsible for catching the language change event
		/// and then translate the UI text.
		/// </summary>
		private void LanguageChangedEventCatch(object sender, string lang)
		{
			// The event may be raised off the UI thread. BeginInvoke queues SetLanguage onto the
			// thread that owns the control without making the raiser wait.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action(SetLanguage));
			}
			else
			{
				SetLanguage();
			}
		}
		/// <summary>
		/// Prepare the control for multilingual so that the text of all the controls
		/// inside this control changed accordingly to the selected language.
		/// </summary>
		private void SetLanguage()
		{	
			// Each key is the control's Name, set to "CtrlEntityName" in InitializeComponent, plus
			// a suffix, so renaming the control changes every key.
			this.m_grpInfo.Text = Language.LanguageService.GetString(this.Name + ":information");
			lblCompanyDefinition.Text = Language.LanguageService.GetString(this.Name + ":definition");
			lblContact.Text = Language.LanguageService.GetString(this.Name + ":categories") + ":";
			lblCompanyPlural.Text = Language.LanguageService.GetString(this.Name + ":companies") + ":";
			lblCategoryPlural.Text = Language.LanguageService.GetString(this.Name + ":contacts") + ":";
			lblProjectDefinition.Text = Language.LanguageService.GetString(this.Name + ":projects") + ":";
			lblCategory.Text = Language.LanguageService.GetString(this.Name + ":category") + ":";
			lblCompany.Text = Language.LanguageService.GetString(this.Name + ":company") + ":";
			lblContactPlural.Text = Language.LanguageService.GetString(this.Name + ":contact") + ":";
			lblCategoryDefinition.Text = Language.LanguageService.GetString(this.Name + ":project") + ":";
			// Reloading here replaces any unsaved edits in the boxes with the stored config values
			// whenever the language changes.
			LoadControls();
		}
		
		#endregion
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A new delegate with the same target and method compares equal, so this removes
				// the handler added in InitEvents and stops the service from calling into a
				// disposed control.
				PELDEBEX.Client.Language.LanguageService.LanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageChangedEventCatch);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows.Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_grpInfo = new DevExpress.XtraEditors.GroupControl();
			this.lblCompanyDefinition = new DevExpress.XtraEditors.LabelControl();
			this.lblProjectDefinition = new DevExpress.XtraEditors.LabelControl();
			this.lblCategoryDefinition = new DevExpress.XtraEditors.LabelControl();
			this.txtProjectPlural = new DevExpress.XtraEditors.TextEdit();
			this.txtPR = new DevExpress.XtraEditors.TextEdit();
			this.lblCategoryPlural = new DevExpress.XtraEditors.LabelControl();
			this.lblContactPlural = new DevExpress.XtraEditors.LabelControl();
			this.lblCompanyPlural = new DevExpress.XtraEditors.LabelControl();
			this.lblContact = new DevExpress.XtraEditors.LabelControl();
			this.lblCompany = new DevExpress.XtraEditors.LabelControl();
			this.lblCategory = new DevExpress.XtraEditors.LabelControl();
			this.txtContactPlural = new DevExpress.XtraEditors.TextEdit();
			this.txtCT = new DevExpress.XtraEditors.TextEdit();
			this.txtCompanyPlural = new DevExpress.XtraEditors.TextEdit();
			this.txtCO = new DevExpress.XtraEditors.TextEdit();
			this.txtCategoryPlural = new DevExpress.XtraEditors.TextEdit();
			this.txtAO = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.m_grpInfo)).BeginInit();
			this.m_grpInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtProjectPlural.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPR.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactPlural.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyPlural.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCO.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCategoryPlural.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAO.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_grpInfo
			// 
			this.m_grpInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_grpInfo.Controls.Add(this.lblCompanyDefinition);
			this.m_grpInfo.Controls.Add(this.lblProjectDefinition);
			this.m_grpInfo.Controls.Add(this.lblCategoryDefinition);
			this.m_grpInfo.Controls.Add(this.txtProjectPlural);
			this.m_grpInfo.Controls.Add(this.txtPR);
			this.m_grpInfo.Controls.Add(this.lblCategoryPlural);
			this.m_grpInfo.Controls.Add(this.lblContactPlural);
			this.m_grpInfo.Controls.Add(this.lblCompanyPlural);
			this.m_grpInfo.Controls.Add(this.lblContact);
			this.m_grpInfo.Controls.Add(this.lblCompany);
			this.m_grpInfo.Controls.Add(this.lblCategory);
			this.m_grpInfo.Controls.Add(this.txtContactPlural);
			this.m_grpInfo.Controls.Add(this.txtCT);
			this.m_grpInfo.Controls.Add(this.txtCompanyPlural);
			this.m_grpInfo.Controls.Add(this.txtCO);
			this.m_grpInfo.Controls.Add(this.txtCategoryPlural);
			this.m_grpInfo.Controls.Add(this.txtAO);
			this.m_grpInfo.Location = new System.Drawing.Point(0, 0);
			this.m_grpInfo.Margin = new System.Windows.Forms.Padding(0);
			this.m_grpInfo.Name = "m_grpInfo";
			this.m_grpInfo.Size = new System.Drawing.Size(480, 172);
			this.m_grpInfo.TabIndex = 42;
			this.m_grpInfo.Text = "Information";
			// 
			// lblCompanyDefinition
			// 
			this.lblCompanyDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCompanyDefinition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCompanyDefinition.Location = new System.Drawing.Point(24, 36);
			this.lblCompanyDefinition.Margin = new System.Windows.Forms.Padding(0);
			this.lblCompanyDefinition.Name = "lblCompanyDefinition";
			this.lblCompanyDefinition.Size = new System.Drawing.Size(325, 13);
			this.lblCompanyDefinition.TabIndex = 29;
			this.lblCompanyDefinition.Text = "Each Account/Organization can contain multiple Companies. Each Contact belongs to" +
				" a specific Company.";
			// 
			// lblProjectDefinition
			// 
			this.lblProjectDefinition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblProjectDefinition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblProjectDefinition.Location = new System.Drawing.Point(242, 141);
			this.lblProjectDefinition.Margin = new System.Windows.Forms.Padding(0);
			this.lblProjectDefinition.Name = "lblProjectDefinition";
			this.lblProjectDefinition.Size = new System.Drawing.Size(67, 13);
			this.lblProjectDefinition.TabIndex = 27;
			this.lblProjectDefinition.Text = "Definition";
			// 
			// lblCategoryDefinition
			// 
			this.lblCategoryDefinition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCategoryDefinition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCategoryDefinition.Location = new System.Drawing.Point(24, 141);
			this.lblCategoryDefinition.Margin = new System.Windows.Forms.Padding(0);
			this.lblCategoryDefinition.Name = "lblCategoryDefinition";
			this.lblCategoryDefinition.Size = new System.Drawing.Size(38, 13);
			this.lblCategoryDefinition.TabIndex = 25;
			this.lblCategoryDefinition.Text = "Example";
			// 
			// txtProjectPlural
			// 
			this.txtProjectPlural.EditValue = "";
			this.txtProjectPlural.Location = new System.Drawing.Point(351, 138);
			this.txtProjectPlural.Margin = new System.Windows.Forms.Padding(0);
			this.txtProjectPlural.Name = "txtProjectPlural";
			this.txtProjectPlural.Size = new System.Drawing.Size(107, 20);
			this.txtProjectPlural.TabIndex = 28;
			// 
			// txtPR
			// 
			this.txtPR.EditValue = "";
			this.txtPR.Location = new System.Drawing.Point(106, 138);
			this.txtPR.Margin = new System.Windows.Forms.Padding(0);
			this.txtPR.Name = "txtPR";
			this.txtPR.Size = new System.Drawing.Size(104, 20);
			this.txtPR.TabIndex = 26;
			// 
			// lblCategoryPlural
			// 
			this.lblCategoryPlural.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCategoryPlural.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCategoryPlural.Location = new System.Drawing.Point(242, 115);
			this.lblCategoryPlural.Margin = new System.Windows.Forms.Padding(0);
			this.lblCategoryPlural.Name = "lblCategoryPlural";
			this.lblCategoryPlural.Size = new System.Drawing.Size(71, 13);
			this.lblCategoryPlural.TabIndex = 23;
			this.lblCategoryPlural.Text = "Plural name:";
			// 
			// lblContactPlural
			// 
			this.lblContactPlural.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblContactPlural.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblContactPlural.Location = new System.Drawing.Point(24, 115);
			this.lblContactPlural.Margin = new System.Windows.Forms.Padding(0);
			this.lblContactPlural.Name = "lblContactPlural";
			this.lblContactPlural.Size = new System.Drawing.Size(42, 13);
			this.lblContactPlural.TabIndex = 21;
			this.lblContactPlural.Text = "Contact";
			// 
			// lblCompanyPlural
			// 
			this.lblCompanyPlural.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCompanyPlural.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCompanyPlural.Location = new System.Drawing.Point(242, 88);
			this.lblCompanyPlural.Margin = new System.Windows.Forms.Padding(0);
			this.lblCompanyPlural.Name = "lblCompanyPlural";
			this.lblCompanyPlural.Size = new System.Drawing.Size(78, 13);
			this.lblCompanyPlural.TabIndex = 19;
			this.lblCompanyPlural.Text = "Plural name:";
			// 
			// lblContact
			// 
			this.lblContact.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblContact.Location = new System.Drawing.Point(242, 62);
			this.lblContact.Margin = new System.Windows.Forms.Padding(0);
			this.lblContact.Name = "lblContact";
			this.lblContact.Size = new System.Drawing.Size(78, 13);
			this.lblContact.TabIndex = 15;
			this.lblContact.Text = "Plural name:";
			// 
			// lblCompany
			// 
			this.lblCompany.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCompany.Location = new System.Drawing.Point(24, 88);
			this.lblCompany.Margin = new System.Windows.Forms.Padding(0);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(49, 13);
			this.lblCompany.TabIndex = 17;
			this.lblCompany.Text = "Company";
			// 
			// lblCategory
			// 
			this.lblCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCategory.Location = new System.Drawing.Point(24, 62);
			this.lblCategory.Margin = new System.Windows.Forms.Padding(0);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(49, 13);
			this.lblCategory.TabIndex = 13;
			this.lblCategory.Text = "Category";
			// 
			// txtContactPlural
			// 
			this.txtContactPlural.EditValue = "";
			this.txtContactPlural.Location = new System.Drawing.Point(351, 112);
			this.txtContactPlural.Margin = new System.Windows.Forms.Padding(0);
			this.txtContactPlural.Name = "txtContactPlural";
			this.txtContactPlural.Size = new System.Drawing.Size(107, 20);
			this.txtContactPlural.TabIndex = 24;
			// 
			// txtCT
			// 
			this.txtCT.EditValue = "";
			this.txtCT.Location = new System.Drawing.Point(106, 112);
			this.txtCT.Margin = new System.Windows.Forms.Padding(0);
			this.txtCT.Name = "txtCT";
			this.txtCT.Size = new System.Drawing.Size(104, 20);
			this.txtCT.TabIndex = 22;
			// 
			// txtCompanyPlural
			// 
			this.txtCompanyPlural.EditValue = "";
			this.txtCompanyPlural.Location = new System.Drawing.Point(351, 85);
			this.txtCompanyPlural.Margin = new System.Windows.Forms.Padding(0);
			this.txtCompanyPlural.Name = "txtCompanyPlural";
			this.txtCompanyPlural.Size = new System.Drawing.Size(107, 20);
			this.txtCompanyPlural.TabIndex = 20;
			// 
			// txtCO
			// 
			this.txtCO.EditValue = "";
			this.txtCO.Location = new System.Drawing.Point(106, 85);
			this.txtCO.Margin = new System.Windows.Forms.Padding(0);
			this.txtCO.Name = "txtCO";
			this.txtCO.Size = new System.Drawing.Size(104, 20);
			this.txtCO.TabIndex = 18;
			// 
			// txtCategoryPlural
			// 
			this.txtCategoryPlural.EditValue = "";
			this.txtCategoryPlural.Location = new System.Drawing.Point(351, 59);
			this.txtCategoryPlural.Margin = new System.Windows.Forms.Padding(0);
			this.txtCategoryPlural.Name = "txtCategoryPlural";
			this.txtCategoryPlural.Size = new System.Drawing.Size(107, 20);
			this.txtCategoryPlural.TabIndex = 16;
			// 
			// txtAO
			// 
			this.txtAO.EditValue = "";
			this.txtAO.Location = new System.Drawing.Point(106, 59);
			this.txtAO.Margin = new System.Windows.Forms.Padding(0);
			this.txtAO.Name = "txtAO";
			this.txtAO.Size = new System.Drawing.Size(104, 20);
			this.txtAO.TabIndex = 14;
			// 
			// CtrlEntityName
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_grpInfo);
			this.Name = "CtrlEntityName";
			this.Size = new System.Drawing.Size(480, 172);
			((System.ComponentModel.ISupportInitialize)(this.m_grpInfo)).EndInit();
			this.m_grpInfo.ResumeLayout(false);
			this.m_grpInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtProjectPlural.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPR.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactPlural.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyPlural.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCO.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCategoryPlural.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAO.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Declaration
		/// <summary>
		/// Each text box here is tied to one Config.EntityName property by LoadControls and
		/// SaveChanges.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl m_grpInfo;
		private DevExpress.XtraEditors.LabelControl lblCompanyDefinition;
		private DevExpress.XtraEditors.LabelControl lblProjectDefinition;
		private DevExpress.XtraEditors.LabelControl lblCategoryDefinition;
		private DevExpress.XtraEditors.TextEdit txtProjectPlural;
		private DevExpress.XtraEditors.TextEdit txtPR;
		private DevExpress.XtraEditors.LabelControl lblCategoryPlural;
		private DevExpress.XtraEditors.LabelControl lblContactPlural;
		private DevExpress.XtraEditors.LabelControl lblCompanyPlural;
		private DevExpress.XtraEditors.LabelControl lblContact;
		private DevExpress.XtraEditors.LabelControl lblCompany;
		private DevExpress.XtraEditors.LabelControl lblCategory;
		private DevExpress.XtraEditors.TextEdit txtContactPlural;
		private DevExpress.XtraEditors.TextEdit txtCT;
		private DevExpress.XtraEditors.TextEdit txtCompanyPlural;
		private DevExpress.XtraEditors.TextEdit txtCO;
		private DevExpress.XtraEditors.TextEdit txtCategoryPlural;
		private DevExpress.XtraEditors.TextEdit txtAO;
		#endregion
	}
}
