/*
 * Shows one check box per contact field and keeps them in step with the mandatory-field collection
 * held by Administration. LoadControls reloads the configuration and ticks the box for each
 * contact-type entry it finds. SaveChanges adds or removes one entry per box and then persists the
 * configuration. Texts are set at construction and again whenever LanguageService raises
 * LanguageChanged, with the update marshaled onto the control's thread; Dispose unsubscribes from
 * that static event.
 */
using DevExpress.XtraEditors;
using Microsoft.Extensions.Logging;
using System;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;


namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlContactMandatoryField : BasePreference
	{
		/// <summary>
		/// Assigned once in the static constructor at the end of the class, keyed by this class's
		/// type, so every instance shares it.
		/// </summary>
		private readonly static Microsoft.Extensions.Logging.ILogger _logger;

		private System.ComponentModel.IContainer components;

		private CheckEdit m_chkCategory;
		private CheckEdit m_chkCompany;
		/// <summary>
		/// Despite its name, this box is paired with the contact last-name entry in both
		/// LoadControls and SaveChanges.
		/// </summary>
		private CheckEdit m_chkLastDate;
		private CheckEdit m_chkName;
		private LabelControl m_lblContact;

		private GroupControl m_grpContact;

		private CheckEdit m_chkJobTitle;
		private CheckEdit m_chkMidName;
		private CheckEdit m_chkPrefix;
		private CheckEdit m_chkWebsite;
		private CheckEdit m_chkEmail;
		private CheckEdit m_chkPhoneNumber;
		private CheckEdit m_chkAddress;
		private CheckEdit m_chkBusinessCard;

        /// <summary>
        /// InitializeComponent must run first because InitializeStrings writes to the controls it
        /// creates.
        /// </summary>
        public CtrlContactMandatoryField()
		{
			this.InitializeComponent();
            this.InitializeStrings();
            this.InitializeEventHandlers();
		}

		public override PreferenceType PreferenceType
		{
			get { return PreferenceType.CONTACT_MANDOTARY; }
		}

		#region File I/O

		protected override void LoadControls()
		{
			// Reloads the stored configuration so the collection read below reflects what was last
			// saved.
			Administration.InstanceOf().LoadConfig();

			// Only Contact entries are considered, and each recognized field name ticks exactly
			// one box. Unrecognized names are ignored, and boxes are only set to checked here,
			// never cleared.
			foreach (MandatoryField mf in Administration.MandatoryFields.Values)
			{
                if (mf.EntityType == EntityType.Contact)
                {
                    if (mf.FieldName == MandatoryField.Fields.ContactFirstName)
                        m_chkName.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactLastName)
                        m_chkLastDate.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactCompany)
                        m_chkCompany.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactCategory)
                        m_chkCategory.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactPrefix)
                        m_chkPrefix.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactMidName)
                        m_chkMidName.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactJobTitle)
                        m_chkJobTitle.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactWebsite)
                        m_chkWebsite.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactEmail)
                        m_chkEmail.Checked = true;
					else if (mf.FieldName == MandatoryField.Fields.ContactPhoneNumber)
						m_chkPhoneNumber.Checked = true;
					else if (mf.FieldName == MandatoryField.Fields.ContactAddress)
						m_chkAddress.Checked = true;
                    else if (mf.FieldName == MandatoryField.Fields.ContactBusinessCard)
                        m_chkBusinessCard.Checked = true;
                }
			}
		}

		protected override bool SaveChanges()
		{
			try
			{
				// Works on the shared collection itself, so each Add or Remove below changes
				// Administration's state directly. The twelve branches leave the collection
				// matching the twelve boxes for these fields.
				var oMFs = Administration.MandatoryFields;

                if (m_chkName.Checked)
                    oMFs.Add(MandatoryField.ContactFirstNameField);
                else
                    oMFs.Remove(MandatoryField.ContactFirstNameField);

				if (m_chkLastDate.Checked)
					oMFs.Add(MandatoryField.ContactLastNameField);
				else
					oMFs.Remove(MandatoryField.ContactLastNameField);

				if (m_chkCompany.Checked)
					oMFs.Add(MandatoryField.ContactCompanyField);
				else
					oMFs.Remove(MandatoryField.ContactCompanyField);

				if (m_chkCategory.Checked)
					oMFs.Add(MandatoryField.ContactCategoryField);
				else
					oMFs.Remove(MandatoryField.ContactCategoryField);

				if (m_chkPrefix.Checked)
					oMFs.Add(MandatoryField.ContactPrefixField);
				else
					oMFs.Remove(MandatoryField.ContactPrefixField);

				if (m_chkMidName.Checked)
					oMFs.Add(MandatoryField.ContactMiddleNameField);
				else
					oMFs.Remove(MandatoryField.ContactMiddleNameField);

				if (m_chkJobTitle.Checked)
					oMFs.Add(MandatoryField.ContactJobTitleField);
				else
					oMFs.Remove(MandatoryField.ContactJobTitleField);

				if (m_chkWebsite.Checked)
					oMFs.Add(MandatoryField.ContactWebsiteField);
				else
					oMFs.Remove(MandatoryField.ContactWebsiteField);

				if (m_chkEmail.Checked)
					oMFs.Add(MandatoryField.ContactEmailField);
				else
					oMFs.Remove(MandatoryField.ContactEmailField);

                if (m_chkPhoneNumber.Checked)
                    oMFs.Add(MandatoryField.ContactPhoneNumberField);
                else
                    oMFs.Remove(MandatoryField.ContactPhoneNumberField);

                if (m_chkAddress.Checked)
                    oMFs.Add(MandatoryField.ContactAddressField);
                else
                    oMFs.Remove(MandatoryField.ContactAddressField);

                if (m_chkBusinessCard.Checked)
                    oMFs.Add(MandatoryField.ContactBusinessCardField);
                else
                    oMFs.Remove(MandatoryField.ContactBusinessCardField);

				// Runs only after all twelve updates. If any step throws, the catch returns false
				// and SaveConfig is skipped, but updates already applied stay in the in-memory
				// collection.
				Administration.InstanceOf().SaveConfig();
				return true;
			}
			catch (Exception ex)
			{
                // Returning false tells the caller the save did not complete.
                _logger.LogError(ex, "FAILED");

				return false;
			}
		}

		#endregion

		#region Multi lingual support

		private void InitializeStrings()
		{
			// Uses the same method the language handler calls, so the first display and later
			// language switches set identical texts.
			oInitializeStringMethodDele();
		}

        private void InitializeEventHandlers()
		{
            LanguageService.LanguageChanged += new LanguageChangedDlg(OnLanguageChanged);
		}

		private void OnLanguageChanged(object sender, string e)
		{
			// LanguageChanged may be raised on another thread. BeginInvoke queues the update on
			// the control's own thread and returns without waiting for it.
			if (base.InvokeRequired)
			{
				base.BeginInvoke(new Action(oInitializeStringMethodDele));
				return;
			}

			oInitializeStringMethodDele();
		}

		/// <summary>
		/// Localizes only the label, the group and four boxes; the other eight keep their designer
		/// captions. Category and Company take their text from EntityName rather than a language
		/// lookup.
		/// </summary>
		private void oInitializeStringMethodDele()
		{
            m_lblContact.Text = LanguageService.GetString(LanguageConstant.CONTACT_CONTACT_MANDATORY);
            m_chkCategory.Text = EntityName.Category;
            m_chkCompany.Text = EntityName.Company;
            m_chkName.Text = LanguageService.GetString(LanguageConstant.MISC_NAME);
            m_chkLastDate.Text = LanguageService.GetString(LanguageConstant.MISC_LAST_DATE);
            m_grpContact.Text = LanguageService.GetString(LanguageConstant.MISC_CONTACT);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Delegates compare equal by target and method, so this fresh delegate removes the
                // one added at construction. Without this, the static event would keep the
                // disposed control alive.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(OnLanguageChanged);

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the twelve boxes in one column at x 27, 25 pixels apart from y 32 to y 307. Their
        /// tab indexes run 31 to 42 in the same order.
        /// </summary>
        private void InitializeComponent()
		{
			this.m_chkCategory = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkCompany = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkName = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkLastDate = new DevExpress.XtraEditors.CheckEdit();
			this.m_lblContact = new DevExpress.XtraEditors.LabelControl();
			this.m_grpContact = new DevExpress.XtraEditors.GroupControl();
			this.m_chkBusinessCard = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkAddress = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkPhoneNumber = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkEmail = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkWebsite = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkJobTitle = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkMidName = new DevExpress.XtraEditors.CheckEdit();
			this.m_chkPrefix = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkCategory.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkCompany.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkLastDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grpContact)).BeginInit();
			this.m_grpContact.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_chkBusinessCard.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkPhoneNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkEmail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkWebsite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkJobTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkMidName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkPrefix.Properties)).BeginInit();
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
			// m_chkCategory
			// 
			this.m_chkCategory.Location = new System.Drawing.Point(27, 107);
			this.m_chkCategory.Name = "m_chkCategory";
			this.m_chkCategory.Properties.Caption = "Category";
			this.m_chkCategory.Size = new System.Drawing.Size(175, 19);
			this.m_chkCategory.TabIndex = 34;
			// 
			// m_chkCompany
			// 
			this.m_chkCompany.Location = new System.Drawing.Point(27, 82);
			this.m_chkCompany.Name = "m_chkCompany";
			this.m_chkCompany.Properties.Caption = "Company";
			this.m_chkCompany.Size = new System.Drawing.Size(175, 19);
			this.m_chkCompany.TabIndex = 33;
			// 
			// m_chkName
			// 
			this.m_chkName.Location = new System.Drawing.Point(27, 32);
			this.m_chkName.Name = "m_chkName";
			this.m_chkName.Properties.Caption = "First Name";
			this.m_chkName.Size = new System.Drawing.Size(175, 19);
			this.m_chkName.TabIndex = 31;
			// 
			// m_chkLastDate
			// 
			this.m_chkLastDate.Location = new System.Drawing.Point(27, 57);
			this.m_chkLastDate.Name = "m_chkLastDate";
			this.m_chkLastDate.Properties.Caption = "Last Name";
			this.m_chkLastDate.Size = new System.Drawing.Size(175, 19);
			this.m_chkLastDate.TabIndex = 32;
			// 
			// m_lblContact
			// 
			this.m_lblContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblContact.Location = new System.Drawing.Point(16, 37);
			this.m_lblContact.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
			this.m_lblContact.Name = "m_lblContact";
			this.m_lblContact.Size = new System.Drawing.Size(355, 13);
			this.m_lblContact.TabIndex = 30;
			this.m_lblContact.Text = "Select the fields are to be entered by users for a new contact.";
			// 
			// m_grpContact
			// 
			this.m_grpContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_grpContact.Controls.Add(this.m_chkBusinessCard);
			this.m_grpContact.Controls.Add(this.m_chkAddress);
			this.m_grpContact.Controls.Add(this.m_chkPhoneNumber);
			this.m_grpContact.Controls.Add(this.m_chkEmail);
			this.m_grpContact.Controls.Add(this.m_chkWebsite);
			this.m_grpContact.Controls.Add(this.m_chkJobTitle);
			this.m_grpContact.Controls.Add(this.m_chkMidName);
			this.m_grpContact.Controls.Add(this.m_chkPrefix);
			this.m_grpContact.Controls.Add(this.m_chkName);
			this.m_grpContact.Controls.Add(this.m_chkCategory);
			this.m_grpContact.Controls.Add(this.m_chkLastDate);
			this.m_grpContact.Controls.Add(this.m_chkCompany);
			this.m_grpContact.Location = new System.Drawing.Point(16, 66);
			this.m_grpContact.Name = "m_grpContact";
			this.m_grpContact.Size = new System.Drawing.Size(502, 350);
			this.m_grpContact.TabIndex = 35;
			this.m_grpContact.Text = "Contact";
			// 
			// m_chkBusinessCard
			// 
			this.m_chkBusinessCard.Location = new System.Drawing.Point(27, 307);
			this.m_chkBusinessCard.Name = "m_chkBusinessCard";
			this.m_chkBusinessCard.Properties.Caption = "Business Card";
			this.m_chkBusinessCard.Size = new System.Drawing.Size(175, 19);
			this.m_chkBusinessCard.TabIndex = 42;
			// 
			// m_chkAddress
			// 
			this.m_chkAddress.Location = new System.Drawing.Point(27, 282);
			this.m_chkAddress.Name = "m_chkAddress";
			this.m_chkAddress.Properties.Caption = "Address";
			this.m_chkAddress.Size = new System.Drawing.Size(175, 19);
			this.m_chkAddress.TabIndex = 41;
			// 
			// m_chkPhoneNumber
			// 
			this.m_chkPhoneNumber.Location = new System.Drawing.Point(27, 257);
			this.m_chkPhoneNumber.Name = "m_chkPhoneNumber";
			this.m_chkPhoneNumber.Properties.Caption = "Phone Number";
			this.m_chkPhoneNumber.Size = new System.Drawing.Size(175, 19);
			this.m_chkPhoneNumber.TabIndex = 40;
			// 
			// m_chkEmail
			// 
			this.m_chkEmail.Location = new System.Drawing.Point(27, 232);
			this.m_chkEmail.Name = "m_chkEmail";
			this.m_chkEmail.Properties.Caption = "Email";
			this.m_chkEmail.Size = new System.Drawing.Size(175, 19);
			this.m_chkEmail.TabIndex = 39;
			// 
			// m_chkWebsite
			// 
			this.m_chkWebsite.Location = new System.Drawing.Point(27, 207);
			this.m_chkWebsite.Name = "m_chkWebsite";
			this.m_chkWebsite.Properties.Caption = "Website";
			this.m_chkWebsite.Size = new System.Drawing.Size(175, 19);
			this.m_chkWebsite.TabIndex = 38;
			// 
			// m_chkJobTitle
			// 
			this.m_chkJobTitle.Location = new System.Drawing.Point(27, 182);
			this.m_chkJobTitle.Name = "m_chkJobTitle";
			this.m_chkJobTitle.Properties.Caption = "Job Title";
			this.m_chkJobTitle.Size = new System.Drawing.Size(175, 19);
			this.m_chkJobTitle.TabIndex = 37;
			// 
			// m_chkMidName
			// 
			this.m_chkMidName.Location = new System.Drawing.Point(27, 157);
			this.m_chkMidName.Name = "m_chkMidName";
			this.m_chkMidName.Properties.Caption = "Middle Name";
			this.m_chkMidName.Size = new System.Drawing.Size(175, 19);
			this.m_chkMidName.TabIndex = 36;
			// 
			// m_chkPrefix
			// 
			this.m_chkPrefix.Location = new System.Drawing.Point(27, 132);
			this.m_chkPrefix.Name = "m_chkPrefix";
			this.m_chkPrefix.Properties.Caption = "Prefix";
			this.m_chkPrefix.Size = new System.Drawing.Size(175, 19);
			this.m_chkPrefix.TabIndex = 35;
			// 
			// CtrlContactMandatoryField
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_grpContact);
			this.Controls.Add(this.m_lblContact);
			this.Name = "CtrlContactMandatoryField";
			this.Size = new System.Drawing.Size(534, 573);
			this.Controls.SetChildIndex(this.m_lblTitle, 0);
			this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
			this.Controls.SetChildIndex(this.m_picTitle, 0);
			this.Controls.SetChildIndex(this.m_lblContact, 0);
			this.Controls.SetChildIndex(this.m_grpContact, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkCategory.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkCompany.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkLastDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grpContact)).EndInit();
			this.m_grpContact.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_chkBusinessCard.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkPhoneNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkEmail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkWebsite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkJobTitle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkMidName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chkPrefix.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

        /// <summary>
        /// Runs once before the type is first used, so _logger is ready for any instance's
        /// SaveChanges.
        /// </summary>
        static CtrlContactMandatoryField()
        {
            _logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        }
    }
}
