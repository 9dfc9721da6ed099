/*
 * Lets the user edit a semicolon-separated list of values shown one per line. The constructor
 * splits the incoming string into trimmed, non-empty lines. After OK, the caller reads
 * GetDataValues, which joins the lines back together with a semicolon after each one. DialogResult
 * starts as Cancel, so closing without OK reports cancellation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELDEBEX.Client.Main.Preference
{
	public class frmDataValues : System.Windows.Forms.Form
	{
		private MemoEdit m_txtDataValues;
		private LabelControl m_lblDataValues;
        private SimpleButton m_cmdOK;
		private SimpleButton m_cmdCancel;

		private bool m_isFirst = true;

		private System.ComponentModel.IContainer components = null;
	
		public frmDataValues(string value) 
		{
			InitializeComponent();
 
			SetDataValues(value);

			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
 
		/// <summary>
		/// Blank or whitespace-only entries are dropped, and each kept entry is trimmed; for
		/// example " a;;b " becomes "a" and "b" on two lines.
		/// </summary>
		private void SetDataValues(string value)
		{
			string[] values = value == null ? new string[0] :
									value.Split(new Char[] { ';' });

			m_txtDataValues.Text = "";
			foreach (string v in values)
			{
				if (string.IsNullOrEmpty(v.Trim()))
				{
					continue;
				}

				if (m_txtDataValues.Text.Length > 0) m_txtDataValues.Text += "\r\n";
				m_txtDataValues.Text += v.Trim();
			}
		}

		/// <summary>
		/// Lines "a", " ", "b" give "a;b;", and an empty box gives "". Because line breaks become
		/// semicolons, a semicolon typed inside a line splits it into two values.
		/// </summary>
		public string GetDataValues()
		{
			System.Text.StringBuilder value = new System.Text.StringBuilder();
			string[] values = m_txtDataValues.Text.Replace("\r\n", ";").Split(new Char[] { ';' });

			foreach (string v in values)
			{
				if (string.IsNullOrEmpty(v.Trim()))
				{
					continue;
				}

				value.Append(v.Trim());
				value.Append(';');
			}

			return value.ToString();
		}

		private void m_cmdOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmDataValues_Activated(object sender, System.EventArgs e)
		{
			// Only the first activation puts the caret at the start with nothing selected.
			if (m_isFirst)
			{
				m_isFirst = false;
				m_txtDataValues.SelectionStart = 0;
				m_txtDataValues.SelectionLength = 0;
			}
		}

		/// <summary>  
		/// Clean up any resources being used.  
		/// </summary>  
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>  
		/// Required method for Designer support - do not modify  
		/// the contents of this method with the code editor.  
		/// </summary>  
		private void InitializeComponent()
		{
            this.m_txtDataValues = new DevExpress.XtraEditors.MemoEdit();
            this.m_lblDataValues = new DevExpress.XtraEditors.LabelControl();
            this.m_cmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtDataValues.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_txtDataValues
            // 
            this.m_txtDataValues.Location = new System.Drawing.Point(24, 56);
            this.m_txtDataValues.Name = "m_txtDataValues";
            this.m_txtDataValues.Size = new System.Drawing.Size(313, 218);
            this.m_txtDataValues.TabIndex = 0;
            // 
            // m_lblDataValues
            // 
            this.m_lblDataValues.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblDataValues.Location = new System.Drawing.Point(24, 22);
            this.m_lblDataValues.Name = "m_lblDataValues";
            this.m_lblDataValues.Size = new System.Drawing.Size(313, 13);
            this.m_lblDataValues.TabIndex = 1;
            this.m_lblDataValues.Text = "Please enter the data values in the following box, one per line:";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Location = new System.Drawing.Point(97, 296);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(75, 23);
            this.m_cmdOK.TabIndex = 2;
            this.m_cmdOK.Text = "&OK";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(188, 296);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "&Cancel";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // frmDataValues
            // 
            this.AcceptButton = this.m_cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(358, 338);
            this.ControlBox = false;
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_lblDataValues);
            this.Controls.Add(this.m_txtDataValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDataValues";
            this.Text = "Combo Values";
            this.Activated += new System.EventHandler(this.frmDataValues_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.m_txtDataValues.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
