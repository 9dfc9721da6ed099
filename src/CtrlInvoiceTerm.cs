/*
 * Preference control for invoice terms. It loads every term from the server's invoice term store
 * into an UpdateBag and sends the edited bag back through Update when saving. It asks the server
 * whether a term is in use, and it refuses to save unless exactly one term is marked default. It
 * adds a DefaultDays grid column and hides the inherited icon column.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using Parent = PELDEBEX.Client.Main.Preference.CtrlInvoiceTermBase;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlInvoiceTerm : Parent
	{
		private System.ComponentModel.IContainer components = null;

		public CtrlInvoiceTerm() : base()
		{
			InitializeComponent();
			InitializeControls();
		}

		private void InitializeControls()
		{
			this.SuspendLayout();

			// Hides the inherited icon column: a VisibleIndex of -1 takes it out of the visible
			// column order, as in the designer settings.
			m_colIcon.VisibleIndex = -1;

			ChangeUILanguage();

			this.ResumeLayout();
			this.PerformLayout();
		}

		public override PreferenceType PreferenceType
		{
			get
			{
				return PreferenceType.CCPTInvoiceTerm;
			}
		}

		protected override UpdateBag<InvoiceTerm> LoadAll()
		{
			return new UpdateBag<InvoiceTerm>(ServerProvider.Server.InvoiceTermDB.LoadAll());
		}

		protected override UpdateBag<InvoiceTerm> Save(UpdateBag<InvoiceTerm> items)
		{
			return ServerProvider.Server.InvoiceTermDB.Update(m_items);
		}

		protected override bool ValidateChanges()
		{
			// An empty grid has nothing to check, so saving is allowed with no default term.
			if (m_grvMain.RowCount == 0)
			{
				return true;
			}

			int count = 0;
			// Counts the terms flagged as default in the edited bag, not in the grid rows. For
			// example, two terms marked default give a count of 2, which fails the check below.
			foreach (InvoiceTerm entity in m_items.ItemList)
			{
				if (entity.IsDefault == true)
				{
					count = count + 1;
				}
			}
	
			string caption = LanguageService.GetString(LanguageTerm.Warning);

			// Zero defaults and more than one default are both rejected: the user sees a warning
			// and false is returned.
			if (count != 1)
			{
				//Please select one default invoice term.
				PELDEBEXMessageBox.Show(String.Format(LanguageService.GetString(LanguageTerm.PleaseSelectOneDefaultActive), LanguageService.GetString(LanguageTerm.InvoiceTerm)), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return false;
			}

			return true;
		}

		protected override bool IsUsed(Guid entityId)
		{
			return ServerProvider.Server.InvoiceTermDB.IsUsed(entityId);
		}

		protected override void OnLanguageChanged()
		{
			// Base handling runs first. After it, this control's own description label and the
			// DefaultDays caption get localized text, which replaces the designer's placeholder
			// caption.
			base.OnLanguageChanged();

			m_lblDescription.Text = String.Format(LanguageService.GetString(LanguageTerm.FollowingInvoiceTermsAreUsedIn), LanguageService.GetString(LanguageTerm.QuoteAndInvoice));
			m_colDefaultDays.Caption = LanguageService.GetString(LanguageTerm.DefaultDays);
		}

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
            this.m_colDefaultDays = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            this.SuspendLayout();
            // 
            // m_colIsDefault
            // 
            this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIsDefault.OptionsColumn.FixedWidth = true;
            // 
            // m_colIcon
            // 
            this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIcon.OptionsColumn.FixedWidth = true;
            this.m_colIcon.Visible = false;
            this.m_colIcon.VisibleIndex = -1;
            // 
            // m_grdMain
            // 
            this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon});
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colDefaultDays});
            this.m_grvMain.OptionsCustomization.AllowColumnMoving = false;
            this.m_grvMain.OptionsCustomization.AllowFilter = false;
            this.m_grvMain.OptionsCustomization.AllowGroup = false;
            this.m_grvMain.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_grvMain.OptionsDetail.AllowZoomDetail = false;
            this.m_grvMain.OptionsDetail.EnableMasterViewMode = false;
            this.m_grvMain.OptionsDetail.ShowDetailTabs = false;
            this.m_grvMain.OptionsDetail.SmartDetailExpand = false;
            this.m_grvMain.OptionsFilter.AllowColumnMRUFilterList = false;
            this.m_grvMain.OptionsFilter.AllowFilterEditor = false;
            this.m_grvMain.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.m_grvMain.OptionsFilter.AllowMRUFilterList = false;
            this.m_grvMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.m_grvMain.OptionsFind.AllowFindPanel = false;
            this.m_grvMain.OptionsMenu.EnableColumnMenu = false;
            this.m_grvMain.OptionsMenu.EnableFooterMenu = false;
            this.m_grvMain.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_grvMain.OptionsSelection.MultiSelect = true;
            this.m_grvMain.OptionsView.ShowDetailButtons = false;
            this.m_grvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_grvMain.OptionsView.ShowGroupPanel = false;
            // 
            // m_colName
            // 
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colName.Width = 338;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            // 
            // m_colDefaultDays
            // 
            this.m_colDefaultDays.Caption = "DefaultDays";
            this.m_colDefaultDays.FieldName = "DefaultDays";
            this.m_colDefaultDays.Name = "m_colDefaultDays";
            this.m_colDefaultDays.Visible = true;
            this.m_colDefaultDays.VisibleIndex = 1;
            this.m_colDefaultDays.Width = 94;
            // 
            // CtrlInvoiceTerm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlInvoiceTerm";
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn m_colDefaultDays;
    }
}
