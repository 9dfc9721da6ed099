/*
 * Shows a modal editor in which a list of strings is edited as one item per line in a memo box.
 * The constructor fills the memo from the incoming list. After the dialog closes with OK, the
 * caller reads the edited list back through GetDataValues. Captions come from LanguageService and
 * are reloaded whenever the language changes, and the subscription is removed in Dispose.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
    public class FrmComboValue : System.Windows.Forms.Form
    {
        /// <summary>
        ///  whether this form is first time activated, if true will cancel the default selection on the memo text.
        /// </summary>
        private bool firstTimeActivated = true;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MemoEdit m_memoValue;
        private DevExpress.XtraEditors.LabelControl m_lblEditor;
        private DevExpress.XtraEditors.SimpleButton m_btnOK;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;

        public FrmComboValue(IList<string> value)
        {
            InitializeComponent();
            InitialControlResource(); // 多语言化
            LanguageService.LanguageChanged += LanguageChanged; // 多语言化
            this.FillValues(value);  // 填充初值
            // Starts as Cancel, so closing the form any way other than the OK button reports
            // Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Joins the trimmed, non-blank entries with Environment.NewLine, adding a separator only
        /// once the memo already holds text, so there is no leading break; a null list yields an
        /// empty memo. For example {" a ", "", "b"} becomes a, a line break, then b.
        /// </summary>
        private void FillValues(IList<string> values)
        {
            IList<string> list = values;
            if (values == null)
            {
                list = new List<string>();
            }
            this.m_memoValue.Text = "";
            foreach (string text in list)
            {
                if (!string.IsNullOrEmpty(text.Trim()))
                {
                    if (this.m_memoValue.Text.Length != 0)
                    {
                        this.m_memoValue.Text += Environment.NewLine;
                    }
                    this.m_memoValue.Text += text.Trim();
                }
            }
        }

        public IList<string> GetDataValues()
        {
            new StringBuilder();
            // Line breaks are turned into semicolons and the text is split on semicolons, so a
            // semicolon typed inside a line also splits it; lines "x;y", "" and " z " give x, y,
            // z, since blank pieces are dropped and the rest trimmed.
            string[] array = this.m_memoValue.Text.Replace(Environment.NewLine, ";").Split(new char[] { ';' });
            IList<string> list = new List<string>();
            foreach (string text in array)
            {
                if (!string.IsNullOrEmpty(text.Trim()))
                {
                    list.Add(text.Trim());
                }
            }
            return list;
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmComboValue_Activated(object sender, EventArgs e)
        {
            // Only the first activation clears the selection; later activations, such as returning
            // from another window, leave the caret where the user put it.
            if (this.firstTimeActivated)
            {
                this.firstTimeActivated = false;
                m_memoValue.SelectionStart = 0;
                m_memoValue.SelectionLength = 0;
            }
        }

        private void LanguageChanged(object sender, string e)
        {
            // The language event may be raised on another thread, so the caption refresh is posted
            // to the UI thread instead of touching controls directly.
            if (this.InvokeRequired) // 多语言化
            {
                this.BeginInvoke(new Action(this.InitialControlResource)); // 多语言化
                return;
            }
            InitialControlResource(); // 多语言化
        }

        private void InitialControlResource() // 多语言化
        {
            this.Text = LanguageService.GetString("11380"); // Items Editor
            this.m_lblEditor.Text = LanguageService.GetString("2520"); // Enter the items in the rows below:
            this.m_btnOK.Text = LanguageService.GetString("7764"); // &OK
            this.m_btnCancel.Text = LanguageService.GetString("8100"); // &Cancel
        }

        protected override void Dispose(bool disposing) // 多语言化
        {
            if (disposing)
            {
                // LanguageChanged is a static event, so unsubscribing here stops it from keeping
                // the closed form reachable.
                LanguageService.LanguageChanged -= LanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_memoValue = new DevExpress.XtraEditors.MemoEdit();
            this.m_lblEditor = new DevExpress.XtraEditors.LabelControl();
            this.m_btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_memoValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_memoValue
            // 
            this.m_memoValue.Location = new System.Drawing.Point(24, 56);
            this.m_memoValue.Name = "m_memoValue";
            this.m_memoValue.Size = new System.Drawing.Size(313, 218);
            this.m_memoValue.TabIndex = 0;
            // 
            // m_lblEditor
            // 
            this.m_lblEditor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblEditor.Location = new System.Drawing.Point(24, 22);
            this.m_lblEditor.Name = "m_lblEditor";
            this.m_lblEditor.Size = new System.Drawing.Size(313, 13);
            this.m_lblEditor.TabIndex = 1;
            this.m_lblEditor.Text = "Enter the items in the rows below:";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new System.Drawing.Point(97, 296);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 2;
            this.m_btnOK.Text = "&OK";
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(188, 296);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "&Cancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // FrmComboValue
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(358, 338);
            this.ControlBox = false;
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_lblEditor);
            this.Controls.Add(this.m_memoValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmComboValue";
            this.Text = "Items Editor";
            this.Activated += new System.EventHandler(this.FrmComboValue_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.m_memoValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
