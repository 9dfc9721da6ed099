/*
 * Lists invoice currencies in an ordered-list grid and stores them through the server's currency
 * store. The constructor builds the designer columns and then runs Initialize, which hides the
 * icon column and applies captions. LoadAll wraps the server's currencies in an UpdateBag.
 * ValidateChanges checks the shared m_items bag, and Save sends that same bag to the server. The
 * New and Remove buttons are hidden, and every added column except the IsDefault check-box column
 * is read-only.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.Language;

#endregion

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlInvoiceCurrency : CtrlInvoiceCurrencyBase
    {
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn5;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn23;

        #region Initialization

        /// <summary>
        /// Order matters: Initialize uses the columns and fields that InitializeComponent creates.
        /// </summary>
        public CtrlInvoiceCurrency()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            SuspendLayout();
            // Keeps the inherited icon column out of the visible column order.
            m_colIcon.VisibleIndex = -1;

            // Runs between SuspendLayout and ResumeLayout, so the caption changes lead to a single
            // layout pass.
            ChangeUILanguage();
            ResumeLayout();
            PerformLayout();
        }

        #endregion

		#region Properties

		public override PreferenceType PreferenceType
		{
			get
			{
				return PreferenceType.InvoiceCurrency;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Wraps every currency the server returns in a new UpdateBag.
		/// </summary>
		protected override UpdateBag<Currency> LoadAll()
        {
			return new UpdateBag<Currency>(ServerProvider.Server.CurrencyDB.LoadAll());
        }

        /// <summary>
        /// Sends the m_items bag to the server's Update and returns the bag that Update gives back.
        /// </summary>
        protected override UpdateBag<Currency> Save(UpdateBag<Currency> items)
        {
            return ServerProvider.Server.CurrencyDB.Update(m_items);
        }

        /// <summary>
        /// An empty grid always passes. Otherwise exactly one currency must have IsDefault set. For
        /// example, two checked rows give a count of 2, and no checked rows give 0; both show the
        /// warning and return false.
        /// </summary>
        protected override bool ValidateChanges()
        {
            if (m_grvMain.RowCount == 0)
                return true;

            var countDefaultCurrency = m_items.ItemList.Count(e => e.IsDefault);
            string caption = LanguageService.GetString(LanguagePhraseType.File);
            if (countDefaultCurrency != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LanguagePhraseType.MsgChoose1), LanguageService.GetString(LanguagePhraseType.CurrencyDefaults)), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Calls the base first, then sets this page's own column captions and description text for
        /// the current language.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();
            m_lblDescription.Text = string.Format(LanguageService.GetString(LanguagePhraseType.MsgListOfSelectionFeature), Language.CommonLanguage.Currency);
            m_colName.Caption = LanguageService.GetString(LanguagePhraseType.Name);
            gridColumn23.Caption = LanguageService.GetString(LanguagePhraseType.ExchangeRate);
            gridColumn2.Caption = LanguageService.GetString(LanguagePhraseType.NegativeAmountDeclaration);
            gridColumn3.Caption = LanguageService.GetString(LanguagePhraseType.PositiveAmountDeclaration);
            gridColumn5.Caption = LanguageService.GetString(LanguagePhraseType.DecimalSeparator);


        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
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
            this.m_repIcon,
            this.repositoryItemCheckEdit1});
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn23,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5});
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
            this.m_colName.Caption = Language.CommonLanguage.Name;
            this.m_colName.FieldName = Language.CommonLanguage.Name;
            this.m_colName.OptionsColumn.AllowEdit = false;
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colName.Width = 147;
            // 
            // m_cmdRemove
            // 
            this.m_cmdRemove.Visible = false;
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Visible = false;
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
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "-";
            this.gridColumn2.FieldName = "NegativeAmountDeclaration";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 145;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "PositiveAmountDeclaration";
            this.gridColumn3.FieldName = "PositiveAmountDeclaration";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Name";
            this.gridColumn5.FieldName = "Name";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 50;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "IsDefault";
            this.gridColumn23.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn23.FieldName = "IsDefault";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 1;
            this.gridColumn23.Width = 40;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // CtrlInvoiceCurrency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlInvoiceCurrency";
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
