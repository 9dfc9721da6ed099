/*
 * A preference page that edits invoice settings: the tax option, delete after convert, the invoice
 * and credit memo numbers, what an invoice template shows, quantity decimal digits, and a checkbox
 * that enables a subdomain box. LoadControls fills the controls from InvoiceSettingConfig and from
 * the server's invoice number rows. SaveChanges writes the controls back, updates each loaded
 * number row on the server, and then saves the config. The constructor builds the controls, fills
 * the tax combo and wires the events. A static language event relabels the page until Dispose
 * removes the handler.
 */
using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Controls;

using Protection;

using System;

using System.Linq;

using System.Windows.Forms;

using PELDEBEX.Client.Access.Proxy;

using PELDEBEX.Client.Config;

using PELDEBEX.Client.Framework.Preference.Types;

using PELDEBEX.Client.Language;

using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlInvoiceSetting : BasePreference
    {
        /// <summary>
        /// ApplyLanguage, run inside InitializeTaxOptions, overwrites both tax strings before any
        /// combo item is built, so the items show its strings and not the two set here.
        /// InitializeComponent must come before the other two calls, because both of them touch the
        /// controls it creates.
        /// </summary>
        public CtrlInvoiceSetting()
        {
            this.m_strTaxExclusive = StringTable.Get(44104);
            this.m_strTaxInclusive = StringTable.Get(44138);
            this.InitializeComponent();
            this.InitializeTaxOptions();
            this.RegisterEvents();
        }

        public override PreferenceType PreferenceType
        {
            get
            {
                return PreferenceType.INVOICE_SETTING;
            }
        }

        private void InitializeTaxOptions()
        {
            this.ApplyLanguage();
            // Each item's Value holds an InvoiceTaxOption. LoadControls compares that value with
            // the stored option, and SaveChanges casts it back.
            ImageComboBoxItemCollection items = this.m_cboTaxOption.Properties.Items;
            ImageComboBoxItem item = new ImageComboBoxItem
            {
                Description = this.m_strTaxExclusive,
                Value = InvoiceTaxOption.EXCLUSIVE
            };
            items.Add(item);
            ImageComboBoxItemCollection items2 = this.m_cboTaxOption.Properties.Items;
            ImageComboBoxItem item2 = new ImageComboBoxItem
            {
                Description = this.m_strTaxInclusive,
                Value = InvoiceTaxOption.INCLUSIVE
            };
            items2.Add(item2);
        }

        private void RegisterEvents()
        {
            this.m_cboTaxOption.SelectedIndexChanged += this.OnTaxOptionSelectedIndexChanged;
            this.m_chkUseInfoFloPay.CheckedChanged += this.OnUseInfoFloPayCheckedChanged;
            // LanguageChanged is static, so it keeps a reference to this control until Dispose
            // unsubscribes.
            LanguageService.LanguageChanged += new LanguageChangedDlg(this.OnLanguageChanged);
        }

        private void OnUseInfoFloPayCheckedChanged(object sender, EventArgs e)
        {
            // Keeps the subdomain controls enabled exactly when the checkbox is ticked.
            this.EnableInfoFloPayControls(this.m_chkUseInfoFloPay.Checked);
        }

        private void EnableInfoFloPayControls(bool enabled)
        {
            // The checkbox itself stays enabled, so the user can always turn the group back on.
            this.m_lblSubdomain.Enabled = enabled;
            this.m_lblSubdomainPrefix.Enabled = enabled;
            this.m_txtSubdomain.Enabled = enabled;
            this.m_lblSubdomainSuffix.Enabled = enabled;
        }

        private void OnTaxOptionSelectedIndexChanged(object sender, EventArgs e)
        {
            this.NotifyChanged();
        }

        protected override void LoadControls()
        {
            // Loads the config before any read of InvoiceSettingConfig.InvoiceSetting below.
            InvoiceSettingConfig.InstanceOf().LoadConfig();
            this.m_chkDeleteAfterConvert.Checked = InvoiceSettingConfig.InvoiceSetting.IsDeleteAfterConvert;
            // Picks the first item whose enum value equals the stored option. If none matches, the
            // combo keeps its current selection.
            foreach (ImageComboBoxItem imageComboBoxItem in this.m_cboTaxOption.Properties.Items)
            {
                if ((InvoiceTaxOption)imageComboBoxItem.Value == InvoiceSettingConfig.InvoiceSetting.InvoiceTaxOption)
                {
                    this.m_cboTaxOption.SelectedItem = imageComboBoxItem;
                    break;
                }
            }
            System.Collections.Generic.IList<InvoiceNumber> list = ServerProvider.Server.InvoiceNumberDB.LoadAll();
            // SingleOrDefault returns null when no row has this type and throws
            // InvalidOperationException when two or more rows do.
            this.m_invoiceNumber = list.SingleOrDefault((InvoiceNumber e) => e.Type == InvoiceType.INVOICE);
            // A number box is filled only when the server has its row; a missing row leaves its
            // box as it was, and SaveChanges then skips that number. The other settings load
            // either way.
            if (this.m_invoiceNumber != null)
            {
                this.m_txtInvoiceNumber.Text = this.m_invoiceNumber.Number.ToString();
            }
            this.m_creditMemoNumber = list.SingleOrDefault((InvoiceNumber e) => e.Type == InvoiceType.CREDIT_MEMO);
            if (this.m_creditMemoNumber != null)
            {
                this.m_txtCreditMemoNumber.Text = this.m_creditMemoNumber.Number.ToString();
            }
            this.m_chkShowLogo.Checked = InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowLogo;
            this.m_chkShowShippingTo.Checked = InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowShippingTo;
            this.m_chkShowComment.Checked = InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowComment;
            this.m_chkShowPaymentHistory.Checked = InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowPaymentHistory;
            this.m_chkShowSignature.Checked = InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowSignature;
            // The stored int is widened to decimal for the spin box, which InitializeComponent
            // caps at 4. For example, a stored 2 shows as 2.
            this.m_spnQuantityDecimalDigits.Value = (decimal)InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.QuantityDecimalDigits;
            this.m_chkUseInfoFloPay.Checked = InvoiceSettingConfig.InvoiceSetting.UseInfoFloPayInvoice;
            this.m_txtSubdomain.Text = InvoiceSettingConfig.InvoiceSetting.InfoFloPaySubdomain;
            // Setting Checked to the value it already has raises no CheckedChanged, so the enabled
            // state is synced here directly.
            this.EnableInfoFloPayControls(this.m_chkUseInfoFloPay.Checked);
        }

        protected override bool SaveChanges()
        {
            InvoiceSettingConfig.InvoiceSetting.IsDeleteAfterConvert = this.m_chkDeleteAfterConvert.Checked;
            // Expects a combo item to be selected, because the cast reads SelectedItem with no
            // null check.
            InvoiceSettingConfig.InvoiceSetting.InvoiceTaxOption = (InvoiceTaxOption)((ImageComboBoxItem)this.m_cboTaxOption.SelectedItem).Value;
            // Each number is written only when LoadControls found its row, so the box of a
            // missing row is never pushed to the server.
            if (this.m_creditMemoNumber != null)
            {
                // int.Parse throws FormatException on empty or non-digit text and
                // OverflowException past int range. If the invoice number fails after this update,
                // the credit memo is already written and SaveConfig is never reached.
                this.m_creditMemoNumber.Number = int.Parse(this.m_txtCreditMemoNumber.Text);
                // Keeps the row that Update returns, so the next save sends that copy.
                this.m_creditMemoNumber = ServerProvider.Server.InvoiceNumberDB.Update(this.m_creditMemoNumber);
            }
            if (this.m_invoiceNumber != null)
            {
                this.m_invoiceNumber.Number = int.Parse(this.m_txtInvoiceNumber.Text);
                this.m_invoiceNumber = ServerProvider.Server.InvoiceNumberDB.Update(this.m_invoiceNumber);
            }
            InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowLogo = this.m_chkShowLogo.Checked;
            InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowShippingTo = this.m_chkShowShippingTo.Checked;
            InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowComment = this.m_chkShowComment.Checked;
            InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowPaymentHistory = this.m_chkShowPaymentHistory.Checked;
            InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.ShowSignature = this.m_chkShowSignature.Checked;
            // The cast drops any fraction: a value of 3 from the spin box stores 3.
            InvoiceSettingConfig.InvoiceSetting.InvoiceTemplateSetting.QuantityDecimalDigits = (int)this.m_spnQuantityDecimalDigits.Value;
            InvoiceSettingConfig.InvoiceSetting.UseInfoFloPayInvoice = this.m_chkUseInfoFloPay.Checked;
            InvoiceSettingConfig.InvoiceSetting.InfoFloPaySubdomain = this.m_txtSubdomain.Text;
            // Runs only after every field above is set. The method returns true with no further
            // checks.
            InvoiceSettingConfig.InstanceOf().SaveConfig();
            return true;
        }

        private void NotifyChanged()
        {
            // Clearing the text first makes the second assignment a real change, even when the
            // hidden box already held that string.
            this.m_txtDummy.Text = "";
            this.m_txtDummy.Text = StringTable.Get(190);
        }

        private void OnLanguageChanged(object sender, string language)
        {
            // The event may be raised off the UI thread. BeginInvoke queues ApplyLanguage on the
            // control's thread and returns without waiting.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action(this.ApplyLanguage));
                return;
            }
            this.ApplyLanguage();
        }

        private void ApplyLanguage()
        {
            // Each label text is looked up in StringTable, and the result is passed to
            // LanguageService.GetString.
            this.m_lblDescription.Text = LanguageService.GetString(StringTable.Get(44172));
            this.m_grpInvoiceOptions.Text = LanguageService.GetString(StringTable.Get(44266));
            this.m_lblTaxOption.Text = LanguageService.GetString(StringTable.Get(44380));
            this.m_chkDeleteAfterConvert.Text = LanguageService.GetString(StringTable.Get(44484));
            this.m_lblCreditMemoNumber.Text = LanguageService.GetString(StringTable.Get(44598));
            this.m_lblInvoiceNumber.Text = LanguageService.GetString(StringTable.Get(44722));
            this.m_grpInvoiceTemplateOptions.Text = LanguageService.GetString(StringTable.Get(44844));
            this.m_chkShowLogo.Text = LanguageService.GetString(StringTable.Get(44974));
            this.m_chkShowShippingTo.Text = LanguageService.GetString(StringTable.Get(45076));
            this.m_chkShowComment.Text = LanguageService.GetString(StringTable.Get(45190));
            this.m_chkShowPaymentHistory.Text = LanguageService.GetString(StringTable.Get(45298));
            this.m_chkShowSignature.Text = LanguageService.GetString(StringTable.Get(45420));
            // InitializeTaxOptions reads these two fields when it builds the combo items.
            this.m_strTaxExclusive = LanguageService.GetString(StringTable.Get(45532));
            this.m_strTaxInclusive = LanguageService.GetString(StringTable.Get(45642));
            this.m_grpInfoFloPay.Text = LanguageService.GetString(StringTable.Get(45752));
            this.m_chkUseInfoFloPay.Text = LanguageService.GetString(StringTable.Get(45884));
            this.m_lblSubdomain.Text = LanguageService.GetString(StringTable.Get(46022));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate on the same target and method counts as equal, so this removes
                // the handler added in RegisterEvents.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(this.OnLanguageChanged);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every BeginInit and SuspendLayout below is paired with an EndInit or ResumeLayout at the
        /// end. The decimal int arrays give the spin box a start value of 0 and a MaxValue of 4.
        /// Each SetChildIndex(…, 0) moves a control to the front, so m_picTitle, set last, ends up
        /// on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblDescription = new LabelControl();
            this.m_chkDeleteAfterConvert = new CheckEdit();
            this.m_grpInvoiceOptions = new GroupControl();
            this.m_txtInvoiceNumber = new TextEdit();
            this.m_txtCreditMemoNumber = new TextEdit();
            this.m_lblInvoiceNumber = new LabelControl();
            this.m_lblCreditMemoNumber = new LabelControl();
            this.m_lblTaxOption = new LabelControl();
            this.m_cboTaxOption = new ImageComboBoxEdit();
            this.m_txtDummy = new TextEdit();
            this.m_grpInvoiceTemplateOptions = new GroupControl();
            this.m_spnQuantityDecimalDigits = new SpinEdit();
            this.m_chkShowSignature = new CheckEdit();
            this.m_lblQuantityDecimalDigits = new LabelControl();
            this.m_chkShowPaymentHistory = new CheckEdit();
            this.m_chkShowComment = new CheckEdit();
            this.m_chkShowShippingTo = new CheckEdit();
            this.m_chkShowLogo = new CheckEdit();
            this.m_grpInfoFloPay = new GroupControl();
            this.m_txtSubdomain = new TextEdit();
            this.m_lblSubdomainSuffix = new LabelControl();
            this.m_lblSubdomainPrefix = new LabelControl();
            this.m_lblSubdomain = new LabelControl();
            this.m_chkUseInfoFloPay = new CheckEdit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_picTitle).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_pnlTitleLine).BeginInit();
            this.m_chkDeleteAfterConvert.Properties.BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_grpInvoiceOptions).BeginInit();
            this.m_grpInvoiceOptions.SuspendLayout();
            this.m_txtInvoiceNumber.Properties.BeginInit();
            this.m_txtCreditMemoNumber.Properties.BeginInit();
            this.m_cboTaxOption.Properties.BeginInit();
            this.m_txtDummy.Properties.BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_grpInvoiceTemplateOptions).BeginInit();
            this.m_grpInvoiceTemplateOptions.SuspendLayout();
            this.m_spnQuantityDecimalDigits.Properties.BeginInit();
            this.m_chkShowSignature.Properties.BeginInit();
            this.m_chkShowPaymentHistory.Properties.BeginInit();
            this.m_chkShowComment.Properties.BeginInit();
            this.m_chkShowShippingTo.Properties.BeginInit();
            this.m_chkShowLogo.Properties.BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_grpInfoFloPay).BeginInit();
            this.m_grpInfoFloPay.SuspendLayout();
            this.m_txtSubdomain.Properties.BeginInit();
            this.m_chkUseInfoFloPay.Properties.BeginInit();
            base.SuspendLayout();
            this.m_lblTitle.Appearance.Font = new global::System.Drawing.Font(StringTable.Get(104), 8.25f, global::System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            this.m_pnlTitleLine.Appearance.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new global::System.Drawing.Size(502, 1);
            this.m_lblDescription.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.m_lblDescription.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblDescription.Location = new global::System.Drawing.Point(16, 37);
            this.m_lblDescription.Name = StringTable.Get(11908);
            this.m_lblDescription.Size = new global::System.Drawing.Size(496, 13);
            this.m_lblDescription.TabIndex = 10;
            this.m_lblDescription.Text = StringTable.Get(46146);
            this.m_chkDeleteAfterConvert.Location = new global::System.Drawing.Point(22, 62);
            this.m_chkDeleteAfterConvert.Name = StringTable.Get(46218);
            this.m_chkDeleteAfterConvert.Properties.Caption = StringTable.Get(46260);
            this.m_chkDeleteAfterConvert.Size = new global::System.Drawing.Size(306, 20);
            this.m_chkDeleteAfterConvert.TabIndex = 9;
            this.m_grpInvoiceOptions.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.m_grpInvoiceOptions.Controls.Add(this.m_txtInvoiceNumber);
            this.m_grpInvoiceOptions.Controls.Add(this.m_txtCreditMemoNumber);
            this.m_grpInvoiceOptions.Controls.Add(this.m_lblInvoiceNumber);
            this.m_grpInvoiceOptions.Controls.Add(this.m_lblCreditMemoNumber);
            this.m_grpInvoiceOptions.Controls.Add(this.m_lblTaxOption);
            this.m_grpInvoiceOptions.Controls.Add(this.m_cboTaxOption);
            this.m_grpInvoiceOptions.Controls.Add(this.m_chkDeleteAfterConvert);
            this.m_grpInvoiceOptions.Location = new global::System.Drawing.Point(16, 66);
            this.m_grpInvoiceOptions.Name = StringTable.Get(46342);
            this.m_grpInvoiceOptions.Size = new global::System.Drawing.Size(502, 149);
            this.m_grpInvoiceOptions.TabIndex = 14;
            this.m_grpInvoiceOptions.Text = StringTable.Get(46384);
            this.m_txtInvoiceNumber.Location = new global::System.Drawing.Point(140, 117);
            this.m_txtInvoiceNumber.Name = StringTable.Get(46418);
            this.m_txtInvoiceNumber.Properties.Mask.EditMask = StringTable.Get(46458);
            this.m_txtInvoiceNumber.Properties.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.m_txtInvoiceNumber.Size = new global::System.Drawing.Size(169, 20);
            this.m_txtInvoiceNumber.TabIndex = 27;
            this.m_txtCreditMemoNumber.Location = new global::System.Drawing.Point(140, 91);
            this.m_txtCreditMemoNumber.Name = StringTable.Get(46468);
            this.m_txtCreditMemoNumber.Properties.Mask.EditMask = StringTable.Get(46458);
            this.m_txtCreditMemoNumber.Properties.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.m_txtCreditMemoNumber.Size = new global::System.Drawing.Size(169, 20);
            this.m_txtCreditMemoNumber.TabIndex = 27;
            this.m_lblInvoiceNumber.Location = new global::System.Drawing.Point(22, 120);
            this.m_lblInvoiceNumber.Name = StringTable.Get(46510);
            this.m_lblInvoiceNumber.Size = new global::System.Drawing.Size(106, 13);
            this.m_lblInvoiceNumber.TabIndex = 20;
            this.m_lblInvoiceNumber.Text = StringTable.Get(46560);
            this.m_lblCreditMemoNumber.Location = new global::System.Drawing.Point(22, 94);
            this.m_lblCreditMemoNumber.Name = StringTable.Get(46606);
            this.m_lblCreditMemoNumber.Size = new global::System.Drawing.Size(112, 13);
            this.m_lblCreditMemoNumber.TabIndex = 18;
            this.m_lblCreditMemoNumber.Text = StringTable.Get(46658);
            this.m_lblTaxOption.Location = new global::System.Drawing.Point(22, 35);
            this.m_lblTaxOption.Name = StringTable.Get(12084);
            this.m_lblTaxOption.Size = new global::System.Drawing.Size(55, 13);
            this.m_lblTaxOption.TabIndex = 17;
            this.m_lblTaxOption.Text = StringTable.Get(46706);
            this.m_cboTaxOption.Location = new global::System.Drawing.Point(140, 32);
            this.m_cboTaxOption.Name = StringTable.Get(46732);
            this.m_cboTaxOption.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.m_cboTaxOption.Size = new global::System.Drawing.Size(169, 20);
            this.m_cboTaxOption.TabIndex = 16;
            this.m_txtDummy.Location = new global::System.Drawing.Point(520, 553);
            this.m_txtDummy.Name = StringTable.Get(900);
            this.m_txtDummy.Size = new global::System.Drawing.Size(13, 20);
            this.m_txtDummy.TabIndex = 25;
            this.m_txtDummy.Visible = false;
            this.m_grpInvoiceTemplateOptions.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.m_grpInvoiceTemplateOptions.Controls.Add(this.m_spnQuantityDecimalDigits);
            this.m_grpInvoiceTemplateOptions.Controls.Add(this.m_chkShowSignature);
            this.m_grpInvoiceTemplateOptions.Controls.Add(this.m_lblQuantityDecimalDigits);
            this.m_grpInvoiceTemplateOptions.Controls.Add(this.m_chkShowPaymentHistory);
            this.m_grpInvoiceTemplateOptions.Controls.Add(this.m_chkShowComment);
            this.m_grpInvoiceTemplateOptions.Controls.Add(this.m_chkShowShippingTo);
            this.m_grpInvoiceTemplateOptions.Controls.Add(this.m_chkShowLogo);
            this.m_grpInvoiceTemplateOptions.Location = new global::System.Drawing.Point(16, 237);
            this.m_grpInvoiceTemplateOptions.Name = StringTable.Get(46764);
            this.m_grpInvoiceTemplateOptions.Size = new global::System.Drawing.Size(502, 186);
            this.m_grpInvoiceTemplateOptions.TabIndex = 26;
            this.m_grpInvoiceTemplateOptions.Text = StringTable.Get(46822);
            this.m_spnQuantityDecimalDigits.EditValue = new decimal(new int[]
            {
                0,
                0,
                0,
                0
            });
            this.m_spnQuantityDecimalDigits.Location = new global::System.Drawing.Point(142, 155);
            this.m_spnQuantityDecimalDigits.Name = StringTable.Get(46874);
            this.m_spnQuantityDecimalDigits.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.m_spnQuantityDecimalDigits.Properties.MaxValue = new decimal(new int[]
            {
                4,
                0,
                0,
                0
            });
            this.m_spnQuantityDecimalDigits.Size = new global::System.Drawing.Size(35, 20);
            this.m_spnQuantityDecimalDigits.TabIndex = 15;
            this.m_chkShowSignature.Location = new global::System.Drawing.Point(22, 133);
            this.m_chkShowSignature.Name = StringTable.Get(46930);
            this.m_chkShowSignature.Properties.Caption = StringTable.Get(46970);
            this.m_chkShowSignature.Size = new global::System.Drawing.Size(306, 20);
            this.m_chkShowSignature.TabIndex = 14;
            this.m_lblQuantityDecimalDigits.Location = new global::System.Drawing.Point(22, 158);
            this.m_lblQuantityDecimalDigits.Name = StringTable.Get(47002);
            this.m_lblQuantityDecimalDigits.Size = new global::System.Drawing.Size(114, 13);
            this.m_lblQuantityDecimalDigits.TabIndex = 20;
            this.m_lblQuantityDecimalDigits.Text = StringTable.Get(47058);
            this.m_chkShowPaymentHistory.Location = new global::System.Drawing.Point(22, 108);
            this.m_chkShowPaymentHistory.Name = StringTable.Get(47110);
            this.m_chkShowPaymentHistory.Properties.Caption = StringTable.Get(47160);
            this.m_chkShowPaymentHistory.Size = new global::System.Drawing.Size(306, 20);
            this.m_chkShowPaymentHistory.TabIndex = 13;
            this.m_chkShowComment.Location = new global::System.Drawing.Point(22, 83);
            this.m_chkShowComment.Name = StringTable.Get(47204);
            this.m_chkShowComment.Properties.Caption = StringTable.Get(47240);
            this.m_chkShowComment.Size = new global::System.Drawing.Size(306, 20);
            this.m_chkShowComment.TabIndex = 12;
            this.m_chkShowShippingTo.Location = new global::System.Drawing.Point(22, 58);
            this.m_chkShowShippingTo.Name = StringTable.Get(47268);
            this.m_chkShowShippingTo.Properties.Caption = StringTable.Get(47310);
            this.m_chkShowShippingTo.Size = new global::System.Drawing.Size(306, 20);
            this.m_chkShowShippingTo.TabIndex = 11;
            this.m_chkShowLogo.Location = new global::System.Drawing.Point(22, 33);
            this.m_chkShowLogo.Name = StringTable.Get(47346);
            this.m_chkShowLogo.Properties.Caption = StringTable.Get(47376);
            this.m_chkShowLogo.Size = new global::System.Drawing.Size(306, 20);
            this.m_chkShowLogo.TabIndex = 10;
            this.m_grpInfoFloPay.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.m_grpInfoFloPay.Controls.Add(this.m_txtSubdomain);
            this.m_grpInfoFloPay.Controls.Add(this.m_lblSubdomainSuffix);
            this.m_grpInfoFloPay.Controls.Add(this.m_lblSubdomainPrefix);
            this.m_grpInfoFloPay.Controls.Add(this.m_lblSubdomain);
            this.m_grpInfoFloPay.Controls.Add(this.m_chkUseInfoFloPay);
            this.m_grpInfoFloPay.Location = new global::System.Drawing.Point(16, 445);
            this.m_grpInfoFloPay.Name = StringTable.Get(47398);
            this.m_grpInfoFloPay.Size = new global::System.Drawing.Size(502, 92);
            this.m_grpInfoFloPay.TabIndex = 26;
            this.m_grpInfoFloPay.Text = StringTable.Get(47450);
            this.m_txtSubdomain.EditValue = "";
            this.m_txtSubdomain.Location = new global::System.Drawing.Point(172, 57);
            this.m_txtSubdomain.Name = StringTable.Get(47496);
            this.m_txtSubdomain.Size = new global::System.Drawing.Size(100, 20);
            this.m_txtSubdomain.TabIndex = 27;
            this.m_lblSubdomainSuffix.Location = new global::System.Drawing.Point(278, 60);
            this.m_lblSubdomainSuffix.Name = StringTable.Get(47552);
            this.m_lblSubdomainSuffix.Size = new global::System.Drawing.Size(75, 13);
            this.m_lblSubdomainSuffix.TabIndex = 20;
            this.m_lblSubdomainSuffix.Text = StringTable.Get(47602);
            this.m_lblSubdomainPrefix.Location = new global::System.Drawing.Point(129, 60);
            this.m_lblSubdomainPrefix.Name = StringTable.Get(47636);
            this.m_lblSubdomainPrefix.Size = new global::System.Drawing.Size(37, 13);
            this.m_lblSubdomainPrefix.TabIndex = 20;
            this.m_lblSubdomainPrefix.Text = StringTable.Get(47686);
            this.m_lblSubdomain.Location = new global::System.Drawing.Point(41, 60);
            this.m_lblSubdomain.Name = StringTable.Get(47706);
            this.m_lblSubdomain.Size = new global::System.Drawing.Size(79, 13);
            this.m_lblSubdomain.TabIndex = 20;
            this.m_lblSubdomain.Text = StringTable.Get(47750);
            this.m_chkUseInfoFloPay.Location = new global::System.Drawing.Point(22, 33);
            this.m_chkUseInfoFloPay.Name = StringTable.Get(47790);
            this.m_chkUseInfoFloPay.Properties.Caption = StringTable.Get(47848);
            this.m_chkUseInfoFloPay.Size = new global::System.Drawing.Size(306, 20);
            this.m_chkUseInfoFloPay.TabIndex = 10;
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.m_grpInfoFloPay);
            base.Controls.Add(this.m_grpInvoiceTemplateOptions);
            base.Controls.Add(this.m_txtDummy);
            base.Controls.Add(this.m_grpInvoiceOptions);
            base.Controls.Add(this.m_lblDescription);
            base.Name = StringTable.Get(47902);
            base.Size = new global::System.Drawing.Size(534, 573);
            base.Controls.SetChildIndex(this.m_lblDescription, 0);
            base.Controls.SetChildIndex(this.m_grpInvoiceOptions, 0);
            base.Controls.SetChildIndex(this.m_txtDummy, 0);
            base.Controls.SetChildIndex(this.m_grpInvoiceTemplateOptions, 0);
            base.Controls.SetChildIndex(this.m_grpInfoFloPay, 0);
            base.Controls.SetChildIndex(this.m_lblTitle, 0);
            base.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            base.Controls.SetChildIndex(this.m_picTitle, 0);
            ((global::System.ComponentModel.ISupportInitialize)this.m_picTitle).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_pnlTitleLine).EndInit();
            this.m_chkDeleteAfterConvert.Properties.EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_grpInvoiceOptions).EndInit();
            this.m_grpInvoiceOptions.ResumeLayout(false);
            this.m_grpInvoiceOptions.PerformLayout();
            this.m_txtInvoiceNumber.Properties.EndInit();
            this.m_txtCreditMemoNumber.Properties.EndInit();
            this.m_cboTaxOption.Properties.EndInit();
            this.m_txtDummy.Properties.EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_grpInvoiceTemplateOptions).EndInit();
            this.m_grpInvoiceTemplateOptions.ResumeLayout(false);
            this.m_grpInvoiceTemplateOptions.PerformLayout();
            this.m_spnQuantityDecimalDigits.Properties.EndInit();
            this.m_chkShowSignature.Properties.EndInit();
            this.m_chkShowPaymentHistory.Properties.EndInit();
            this.m_chkShowComment.Properties.EndInit();
            this.m_chkShowShippingTo.Properties.EndInit();
            this.m_chkShowLogo.Properties.EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_grpInfoFloPay).EndInit();
            this.m_grpInfoFloPay.ResumeLayout(false);
            this.m_grpInfoFloPay.PerformLayout();
            this.m_txtSubdomain.Properties.EndInit();
            this.m_chkUseInfoFloPay.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Descriptions for the two tax combo items. ApplyLanguage sets them.
        /// </summary>
        private string m_strTaxExclusive;

        private string m_strTaxInclusive;

        /// <summary>
        /// The server row for the invoice number. It stays null when LoadControls finds no row, and
        /// SaveChanges skips it then.
        /// </summary>
        private InvoiceNumber m_invoiceNumber;

        /// <summary>
        /// The matching credit memo row, held under the same null rule.
        /// </summary>
        private InvoiceNumber m_creditMemoNumber;

        private global::System.ComponentModel.IContainer components;

        private LabelControl m_lblDescription;

        private CheckEdit m_chkDeleteAfterConvert;

        private ImageComboBoxEdit m_cboTaxOption;

        /// <summary>
        /// An invisible box whose text NotifyChanged rewrites each time the tax option changes.
        /// </summary>
        private TextEdit m_txtDummy;

        private LabelControl m_lblCreditMemoNumber;

        private LabelControl m_lblTaxOption;

        private LabelControl m_lblInvoiceNumber;

        private TextEdit m_txtCreditMemoNumber;

        private TextEdit m_txtInvoiceNumber;

        private CheckEdit m_chkShowPaymentHistory;

        private CheckEdit m_chkShowComment;

        private CheckEdit m_chkShowShippingTo;

        private CheckEdit m_chkShowLogo;

        private CheckEdit m_chkShowSignature;

        private GroupControl m_grpInvoiceTemplateOptions;

        private GroupControl m_grpInvoiceOptions;

        private SpinEdit m_spnQuantityDecimalDigits;

        private LabelControl m_lblQuantityDecimalDigits;

        private GroupControl m_grpInfoFloPay;

        private LabelControl m_lblSubdomain;

        private CheckEdit m_chkUseInfoFloPay;

        private TextEdit m_txtSubdomain;

        private LabelControl m_lblSubdomainPrefix;

        private LabelControl m_lblSubdomainSuffix;
    }
}
