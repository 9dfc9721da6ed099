/*
 * A preference page that shows and edits the PromptCheckedOutDocument setting through a single
 * check box. LoadControls copies the shared DocumentGeneral value into the box, and SaveChanges
 * writes it back and persists it, returning false if saving fails. Texts come from LanguageService
 * at construction and again on every language change, until Dispose detaches the handler.
 */
using System;


using System.ComponentModel;

using System.Drawing;

using System.Text;

using System.Windows.Forms;



using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Repository;



using PELDEBEX.Client.Language;



using PELDEBEX.Client.Config;

using PELDEBEX.Client.Config.ClientConfig;



using PELDEBEX.Client.Library.ClientUtils;





namespace PELDEBEX.Client.Main.Preference

{
	public class CtrlDocumentGeneral : PELDEBEX.Client.Main.Preference.BasePreference

	{

		private System.ComponentModel.IContainer components = null;

		private LabelControl m_lblDescription;

		private CheckEdit m_chkPromptCheckedOutDocument;


    protected override void LoadControls()
    {
      m_chkPromptCheckedOutDocument.Checked = DocumentGeneral.InstanceOf().PromptCheckedOutDocument;

    }

    protected override bool SaveChanges()
    {
      // The value is set on the shared instance before saving, so it stays changed in memory even
      // if SaveConfig throws.
      DocumentGeneral.InstanceOf().PromptCheckedOutDocument = m_chkPromptCheckedOutDocument.Checked;

      try
      {

        DocumentGeneral.InstanceOf().SaveConfig();

        return true;
      }
      catch
      {
        // Any exception from SaveConfig is swallowed, so the false return is the only failure
        // signal.
        return false;

      }

    }


		public CtrlDocumentGeneral()

		{

			// This call is required by the Windows.Forms Designer.

			InitializeComponent();


      ApplyLanguage();

      RegisterForLanguageChangedEvent();


		}



		private void RegisterForLanguageChangedEvent()

		{

			LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_LanguageChanged);

		}



		void LanguageService_LanguageChanged(object sender, string lang)

		{

			// The event may come from another thread, and BeginInvoke queues ApplyLanguage on the
			// UI thread without waiting.
			if (this.InvokeRequired)

			{

				BeginInvoke(new Action(ApplyLanguage));

				return;

			}





			this.ApplyLanguage();

		}



		private void ApplyLanguage()

		{

			m_lblDescription.Text = LanguageService.GetString(CST_LABLE_PROMPT_CHECKOUT);

			m_chkPromptCheckedOutDocument.Text = LanguageService.GetString(CST_LABEL_PROMPT_CHECKOUT_INFO);

		}


    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {

        // A new delegate for the same method on this instance matches and removes the one added in
        // the constructor, so the event stops referencing this control.
        LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_LanguageChanged);

        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }



		#region Component Designer generated code

		/// <summary> 

		/// Required method for Designer support - do not modify 

		/// the contents of this method with the code editor.

		/// </summary>

		private void InitializeComponent()

		{

      this.m_lblDescription = new DevExpress.XtraEditors.LabelControl();

      this.m_chkPromptCheckedOutDocument = new DevExpress.XtraEditors.CheckEdit();

      ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();

      ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();

      ((System.ComponentModel.ISupportInitialize)(this.m_chkPromptCheckedOutDocument.Properties)).BeginInit();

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
      // m_lblDescription
      // 
      this.m_lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.m_lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.m_lblDescription.Location = new System.Drawing.Point(16, 37);
      this.m_lblDescription.Name = "m_lblDescription";
      this.m_lblDescription.Size = new System.Drawing.Size(502, 13);
      this.m_lblDescription.TabIndex = 3;
      this.m_lblDescription.Text = "Show the following warning before opening a checked out document.";
      // 
      // m_chkPromptCheckedOutDocument
      // 
      this.m_chkPromptCheckedOutDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.m_chkPromptCheckedOutDocument.Location = new System.Drawing.Point(16, 83);
      this.m_chkPromptCheckedOutDocument.Name = "m_chkPromptCheckedOutDocument";
      this.m_chkPromptCheckedOutDocument.Properties.Caption = "Document is already checked out by myself on another computer.";
      this.m_chkPromptCheckedOutDocument.Size = new System.Drawing.Size(502, 19);
      this.m_chkPromptCheckedOutDocument.TabIndex = 4;
      // 
      // CtrlDocumentGeneral
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_chkPromptCheckedOutDocument);
      this.Controls.Add(this.m_lblDescription);
      this.Name = "CtrlDocumentGeneral";
      this.Size = new System.Drawing.Size(534, 573);
      this.Controls.SetChildIndex(this.m_lblTitle, 0);
      this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
      this.Controls.SetChildIndex(this.m_picTitle, 0);
      this.Controls.SetChildIndex(this.m_lblDescription, 0);
      this.Controls.SetChildIndex(this.m_chkPromptCheckedOutDocument, 0);
      ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_chkPromptCheckedOutDocument.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion
	}

}
