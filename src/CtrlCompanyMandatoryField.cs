/*
 * A preferences page on which the user picks which company fields are mandatory. LoadControls
 * reloads the administration config and checks the box for each Company entry in MandatoryFields.
 * SaveChanges adds or removes one entry per box, then persists the config. Captions come from
 * ReloadLanguage, which runs at construction and again on every LanguageChanged event; Dispose
 * removes that subscription.
 */
using System;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference;

public class CtrlCompanyMandatoryField : BasePreference
{
    /// <summary>
    /// The logger is named after the declaring type, found by reflection; only the failure path of
    /// SaveChanges writes to it.
    /// </summary>
    private static readonly ILogger ObjLogger =
        AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

    private System.ComponentModel.IContainer? components;

    private DevExpress.XtraEditors.CheckEdit chkCompanyCategory;
    private DevExpress.XtraEditors.CheckEdit chkCompanyEmail;
    private DevExpress.XtraEditors.CheckEdit chkCompanyWebsite;
    private DevExpress.XtraEditors.CheckEdit chkCompanyName;
    private DevExpress.XtraEditors.LabelControl lblInstruction;
    private DevExpress.XtraEditors.GroupControl m_grpContact;
    private DevExpress.XtraEditors.CheckEdit chkCompanyAddress;
    private DevExpress.XtraEditors.CheckEdit chkCompanyPhoneNumber;

    public CtrlCompanyMandatoryField()
    {
        // InitializeComponent must run first, because ReloadLanguage writes captions onto the
        // controls it creates.
        InitializeComponent();
        InitTextBoxes();
        HookLanguageService();
    }

    public override PreferenceType PreferenceType => PreferenceType.CompanyMandatoryField;

    protected override void LoadControls()
    {
        // Reloading first makes the boxes reflect the persisted settings, not whatever an earlier
        // edit left in memory.
        Config.Administration.InstanceOf().LoadConfig();

        // Entries for other entity types, or with a field name outside these six, are skipped.
        // This loop only ever sets a box to checked, so a box with no matching entry keeps the
        // state it already had.
        foreach (var obj in Config.Administration.MandatoryFields.Values)
            if (obj.EntityType == EntityType.Company)
                if (obj.FieldName == Config.MandatoryField.Fields.Name)
                    chkCompanyName.Checked = true;
                else if (obj.FieldName == Config.MandatoryField.Fields.Website)
                    chkCompanyWebsite.Checked = true;
                else if (obj.FieldName == Config.MandatoryField.Fields.Category)
                    chkCompanyCategory.Checked = true;
                else if (obj.FieldName == Config.MandatoryField.Fields.Email)
                    chkCompanyEmail.Checked = true;
                else if (obj.FieldName == Config.MandatoryField.Fields.PhoneNumber)
                    chkCompanyPhoneNumber.Checked = true;
                else if (obj.FieldName == Config.MandatoryField.Fields.Address)
                    chkCompanyAddress.Checked = true;
    }

    protected override bool SaveChanges()
    {
        try
        {
            // Each box decides only its own entry, so mandatory entries for other entity types in
            // the collection are left untouched.
            var adminField = Config.Administration.MandatoryFields;

            if (chkCompanyName.Checked)
                adminField.Add(Config.MandatoryField.CompanyCompanyNameField);
            else
                adminField.Remove(Config.MandatoryField.CompanyCompanyNameField);

            if (chkCompanyWebsite.Checked)
                adminField.Add(Config.MandatoryField.CompanyWebsiteField);
            else
                adminField.Remove(Config.MandatoryField.CompanyWebsiteField);

            if (chkCompanyCategory.Checked)
                adminField.Add(Config.MandatoryField.CompanyCategoryField);
            else
                adminField.Remove(Config.MandatoryField.CompanyCategoryField);

            if (chkCompanyEmail.Checked)
                adminField.Add(Config.MandatoryField.CompanyEmailField);
            else
                adminField.Remove(Config.MandatoryField.CompanyEmailField);

            if (chkCompanyPhoneNumber.Checked)
                adminField.Add(Config.MandatoryField.CompanyPhoneNumberField);
            else
                adminField.Remove(Config.MandatoryField.CompanyPhoneNumberField);

            if (chkCompanyAddress.Checked)
                adminField.Add(Config.MandatoryField.CompanyAddressField);
            else
                adminField.Remove(Config.MandatoryField.CompanyAddressField);

            // SaveConfig runs only after all six updates. If any step throws, the catch below logs
            // the error and returns false without saving.
            Config.Administration.InstanceOf().SaveConfig();

            return true;
        }
        catch (Exception ex)
        {
            ObjLogger.LogError(ex, "Failed to save mandatory field settings");
            return false;
        }
    }

    private void InitTextBoxes()
    {
        ReloadLanguage();
    }

    private void HookLanguageService()
    {
        LanguageService.LanguageChanged += HandleLanguageChanged;
    }

    private void HandleLanguageChanged(object? sender, string languageCode)
    {
        // The event can be raised on a non-UI thread. BeginInvoke queues ReloadLanguage on the
        // control's thread without blocking the thread that raised the event.
        if (InvokeRequired)
        {
            BeginInvoke(new Action(ReloadLanguage));
            return;
        }

        ReloadLanguage();
    }

    private void ReloadLanguage()
    {
        lblInstruction.Text = LanguageService.GetString("Preference.CompanyMandatoryField.Instruction");
        // This caption comes from the configured entity name rather than a language key, so it
        // follows that configured name.
        chkCompanyCategory.Text = Config.EntityName.Category;
        chkCompanyEmail.Text = LanguageService.GetString("Preference.CompanyMandatoryField.Email");
        chkCompanyName.Text = LanguageService.GetString("Preference.CompanyMandatoryField.Name");
        chkCompanyWebsite.Text = LanguageService.GetString("Preference.CompanyMandatoryField.Website");
        chkCompanyPhoneNumber.Text = LanguageService.GetString("Preference.CompanyMandatoryField.PhoneNumber");
        chkCompanyAddress.Text = LanguageService.GetString("Preference.CompanyMandatoryField.Address");
        m_grpContact.Text = LanguageService.GetString("Preference.CompanyMandatoryField.Group");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Unsubscribing stops the language service from keeping this control alive and from
            // calling ReloadLanguage on disposed controls.
            LanguageService.LanguageChanged -= HandleLanguageChanged;
            if (components != null)
                components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// The title picture, label and line panel are fields inherited from the base page. The
    /// design-time captions set here are overwritten by ReloadLanguage once the constructor runs.
    /// </summary>
    private void InitializeComponent()
    {
        this.chkCompanyCategory = new DevExpress.XtraEditors.CheckEdit();
        this.chkCompanyEmail = new DevExpress.XtraEditors.CheckEdit();
        this.chkCompanyWebsite = new DevExpress.XtraEditors.CheckEdit();
        this.chkCompanyName = new DevExpress.XtraEditors.CheckEdit();
        this.lblInstruction = new DevExpress.XtraEditors.LabelControl();
        this.m_grpContact = new DevExpress.XtraEditors.GroupControl();
        this.chkCompanyAddress = new DevExpress.XtraEditors.CheckEdit();
        this.chkCompanyPhoneNumber = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyCategory.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyEmail.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyWebsite.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_grpContact)).BeginInit();
        this.m_grpContact.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyAddress.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyPhoneNumber.Properties)).BeginInit();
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
        // chkCompanyCategory
        // 
        this.chkCompanyCategory.Location = new System.Drawing.Point(27, 82);
        this.chkCompanyCategory.Name = "chkCompanyCategory";
        this.chkCompanyCategory.Properties.Caption = "Extra Field 1";
        this.chkCompanyCategory.Size = new System.Drawing.Size(175, 19);
        this.chkCompanyCategory.TabIndex = 34;
        // 
        // chkCompanyEmail
        // 
        this.chkCompanyEmail.Location = new System.Drawing.Point(27, 107);
        this.chkCompanyEmail.Name = "chkCompanyEmail";
        this.chkCompanyEmail.Properties.Caption = "Extra Field 2";
        this.chkCompanyEmail.Size = new System.Drawing.Size(175, 19);
        this.chkCompanyEmail.TabIndex = 33;
        // 
        // chkCompanyWebsite
        // 
        this.chkCompanyWebsite.Location = new System.Drawing.Point(27, 57);
        this.chkCompanyWebsite.Name = "chkCompanyWebsite";
        this.chkCompanyWebsite.Properties.Caption = "Extra Field 3";
        this.chkCompanyWebsite.Size = new System.Drawing.Size(175, 19);
        this.chkCompanyWebsite.TabIndex = 32;
        // 
        // chkCompanyName
        // 
        this.chkCompanyName.Location = new System.Drawing.Point(27, 32);
        this.chkCompanyName.Name = "chkCompanyName";
        this.chkCompanyName.Properties.Caption = "Extra Field 4";
        this.chkCompanyName.Size = new System.Drawing.Size(175, 19);
        this.chkCompanyName.TabIndex = 31;
        // 
        // lblInstruction
        // 
        this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.lblInstruction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblInstruction.Location = new System.Drawing.Point(16, 37);
        this.lblInstruction.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
        this.lblInstruction.Name = "lblInstruction";
        this.lblInstruction.Size = new System.Drawing.Size(502, 13);
        this.lblInstruction.TabIndex = 30;
        this.lblInstruction.Text = "Please select the field and set as mandatory field. The mandatory fields needs to" +
    " be entered before saving a new contact";
        // 
        // m_grpContact
        // 
        this.m_grpContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_grpContact.Controls.Add(this.chkCompanyAddress);
        this.m_grpContact.Controls.Add(this.chkCompanyPhoneNumber);
        this.m_grpContact.Controls.Add(this.chkCompanyName);
        this.m_grpContact.Controls.Add(this.chkCompanyCategory);
        this.m_grpContact.Controls.Add(this.chkCompanyWebsite);
        this.m_grpContact.Controls.Add(this.chkCompanyEmail);
        this.m_grpContact.Location = new System.Drawing.Point(16, 66);
        this.m_grpContact.Name = "m_grpContact";
        this.m_grpContact.Size = new System.Drawing.Size(502, 192);
        this.m_grpContact.TabIndex = 35;
        this.m_grpContact.Text = "Those mandatory fields apply to companies in the following screen";
        // 
        // chkCompanyAddress
        // 
        this.chkCompanyAddress.Location = new System.Drawing.Point(27, 157);
        this.chkCompanyAddress.Name = "chkCompanyAddress";
        this.chkCompanyAddress.Properties.Caption = "Extra Field 7";
        this.chkCompanyAddress.Size = new System.Drawing.Size(175, 19);
        this.chkCompanyAddress.TabIndex = 36;
        // 
        // chkCompanyPhoneNumber
        // 
        this.chkCompanyPhoneNumber.Location = new System.Drawing.Point(27, 132);
        this.chkCompanyPhoneNumber.Name = "chkCompanyPhoneNumber";
        this.chkCompanyPhoneNumber.Properties.Caption = "Extra Field 6";
        this.chkCompanyPhoneNumber.Size = new System.Drawing.Size(175, 19);
        this.chkCompanyPhoneNumber.TabIndex = 35;
        // 
        // CtrlCompanyMandatoryField
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.m_grpContact);
        this.Controls.Add(this.lblInstruction);
        this.Name = "CtrlCompanyMandatoryField";
        this.Size = new System.Drawing.Size(534, 573);
        this.Controls.SetChildIndex(this.m_lblTitle, 0);
        this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
        this.Controls.SetChildIndex(this.m_picTitle, 0);
        this.Controls.SetChildIndex(this.lblInstruction, 0);
        this.Controls.SetChildIndex(this.m_grpContact, 0);
        ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyCategory.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyEmail.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyWebsite.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_grpContact)).EndInit();
        this.m_grpContact.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyAddress.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCompanyPhoneNumber.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
