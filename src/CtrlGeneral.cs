/*
 * Builds the General preference page by stacking five child panels in a one-column table:
 * language, editor, entity name, item name, and look and feel. LoadControls and SaveChanges pass
 * the same call to each child in that fixed order. Saving then refreshes the language service. The
 * entity-name and item-name panels are visible only when the permission cache allows system
 * configuration. The page subscribes to the static language-changed event when it is built and
 * unsubscribes when it is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Menu;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Summary description for CtrlGeneral.
	/// </summary>
	public class CtrlGeneral : BasePreference
	{

		#region Variables

		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel tableLayoutPanel1;
		private CtrlLanguage m_ctrlLanguage;
		private CtrlEditor m_ctrlEditor;
		private CtrlEntityName m_ctrlEntityName;
		private CtrlItemName m_ctrlItemName;
		private CtrlLookAndFeel m_ctrlLookAndFeel;

		#endregion Variables

		#region Constructor

		public CtrlGeneral()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitAppearance();
			InitEvents();
		}

		private void InitAppearance()
		{
			CalcLocalize();
			ResumeLayout();
			PerformLayout();
		}

		private void InitEvents()
		{
			// Subscribing to a static event keeps this control referenced until Dispose removes
			// the handler.
			LanguageService.LanguageChanged += LanguageService_LanguageChanged;
		}

		#endregion Constructor

		#region BasePreference

		public override Client.Framework.Preference.Types.PreferenceType PreferenceType
		{
			get
			{
				return Client.Framework.Preference.Types.PreferenceType.General;
			}
		}

		/// <summary>
		/// Load data
		/// </summary>
		protected override void LoadControls()
		{
			m_ctrlLanguage.LoadControls();
			m_ctrlEditor.LoadControls();
			m_ctrlEntityName.LoadControls();
			m_ctrlItemName.LoadControls();
			m_ctrlLookAndFeel.LoadControls();

			// Only visibility depends on the permission check, so these two panels are still
			// loaded and saved when hidden.
			m_ctrlEntityName.Visible = Client.Access.Cache.Shared.PermissionDB.AllowSystemConfig();
			m_ctrlItemName.Visible = Client.Access.Cache.Shared.PermissionDB.AllowSystemConfig();
		}

		/// <summary>
		/// Save data
		/// </summary>
		protected override bool SaveChanges()
		{
			m_ctrlLanguage.SaveChanges();
			m_ctrlEditor.SaveChanges();
			m_ctrlEntityName.SaveChanges();
			m_ctrlItemName.SaveChanges();
			m_ctrlLookAndFeel.SaveChanges();
			// Runs once all five children have saved; no child result is checked, and the method
			// reports success regardless.
			LanguageService.RefreshLanguage();

			return true;
		}

		#endregion BasePreference

		#region Localize

		/// <summary>
		/// Handle language changed
		/// </summary>
		private void LanguageService_LanguageChanged(object sender, string language)
		{
			// The event can arrive on another thread, so BeginInvoke queues the relocalization on
			// the control's UI thread without blocking the caller.
			if (InvokeRequired)
			{
				BeginInvoke(new Action(CalcLocalize));
				return;
			}
			CalcLocalize();
		}

		private void CalcLocalize()
		{

		}

		#endregion Localize

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing the handler before base disposal stops the static event from calling
				// into a disposed control.
				LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
				components?.Dispose();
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
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.m_ctrlLanguage = new CtrlLanguage();
			this.m_ctrlEditor = new CtrlEditor();
			this.m_ctrlEntityName = new CtrlEntityName();
			this.m_ctrlItemName = new CtrlItemName();
			this.m_ctrlLookAndFeel = new CtrlLookAndFeel();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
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
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.m_ctrlLanguage, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.m_ctrlEditor, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.m_ctrlEntityName, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.m_ctrlItemName, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.m_ctrlLookAndFeel, 0, 4);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(17, 37);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(501, 689);
			this.tableLayoutPanel1.TabIndex = 6;
			// 
			// m_ctrlLanguage
			// 
			this.m_ctrlLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlLanguage.Location = new System.Drawing.Point(5, 5);
			this.m_ctrlLanguage.Margin = new System.Windows.Forms.Padding(5);
			this.m_ctrlLanguage.Name = "m_ctrlLanguage";
			this.m_ctrlLanguage.Size = new System.Drawing.Size(491, 105);
			this.m_ctrlLanguage.TabIndex = 0;
			// 
			// m_ctrlEditor
			// 
			this.m_ctrlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlEditor.Location = new System.Drawing.Point(5, 120);
			this.m_ctrlEditor.Margin = new System.Windows.Forms.Padding(5);
			this.m_ctrlEditor.Name = "m_ctrlEditor";
			this.m_ctrlEditor.Size = new System.Drawing.Size(491, 67);
			this.m_ctrlEditor.TabIndex = 1;
			// 
			// m_ctrlEntityName
			// 
			this.m_ctrlEntityName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlEntityName.Location = new System.Drawing.Point(5, 197);
			this.m_ctrlEntityName.Margin = new System.Windows.Forms.Padding(5);
			this.m_ctrlEntityName.Name = "m_ctrlEntityName";
			this.m_ctrlEntityName.Size = new System.Drawing.Size(491, 172);
			this.m_ctrlEntityName.TabIndex = 2;
			// 
			// m_ctrlItemName
			// 
			this.m_ctrlItemName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlItemName.Location = new System.Drawing.Point(5, 379);
			this.m_ctrlItemName.Margin = new System.Windows.Forms.Padding(5);
			this.m_ctrlItemName.Name = "m_ctrlItemName";
			this.m_ctrlItemName.Size = new System.Drawing.Size(491, 174);
			this.m_ctrlItemName.TabIndex = 3;
			// 
			// m_ctrlLookAndFeel
			// 
			this.m_ctrlLookAndFeel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlLookAndFeel.Location = new System.Drawing.Point(5, 563);
			this.m_ctrlLookAndFeel.Margin = new System.Windows.Forms.Padding(5);
			this.m_ctrlLookAndFeel.Name = "m_ctrlLookAndFeel";
			this.m_ctrlLookAndFeel.Size = new System.Drawing.Size(491, 123);
			this.m_ctrlLookAndFeel.TabIndex = 4;
			// 
			// CtrlGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "CtrlGeneral";
			this.Size = new System.Drawing.Size(534, 742);
			this.Controls.SetChildIndex(this.m_lblTitle, 0);
			this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
			this.Controls.SetChildIndex(this.m_picTitle, 0);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
