/*
 * Lists invoice discounts in an ordered-list grid and stores them through the server's discount
 * store. The constructor builds the designer columns, then Initialize hides the icon column, fills
 * the Type combo from the enum, and applies captions. LoadAll wraps the server's discounts in an
 * UpdateBag. ValidateChanges checks the shared m_items bag, and Save sends that same bag to the
 * server. The Type column uses the combo editor, and the ApplyToTax column is also editable.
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
using PELDEBEX.ServerCluster.Module;

using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.Language;

#endregion

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlInvoiceDiscount : CtrlInvoiceDiscountBase
    {
        private System.ComponentModel.IContainer components;
        private GridColumn gridColumn5;
        private GridColumn gridColumn23;
        private RepositoryItemComboBox repositoryItemComboBox1;

        #region Initialization

        /// <summary>
        /// Initialize fills repositoryItemComboBox1, so InitializeComponent must create it first.
        /// </summary>
        public CtrlInvoiceDiscount()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            SuspendLayout();
            // Keeps the inherited icon column out of the visible column order.
            m_colIcon.VisibleIndex = -1;

			// Adds every InvoiceDiscountType value except None, in the order Enum.GetValues
			// returns them, so None is not offered in the Type drop-down.
			foreach (InvoiceDiscountType value in Enum.GetValues(typeof(InvoiceDiscountType)))
			{
				if (value == InvoiceDiscountType.None)
					continue;

				repositoryItemComboBox1.Items.Add(value);
			}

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
				return PreferenceType.InvoiceDiscount;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Wraps every discount the server returns in a new UpdateBag.
		/// </summary>
		protected override UpdateBag<InvoiceDiscount> LoadAll()
        {
            return new UpdateBag<InvoiceDiscount>(ServerProvider.Server.InvoiceDiscountDB.LoadAll());
        }

        /// <summary>
        /// Sends the m_items bag to the server's Update and returns the bag that Update gives back.
        /// </summary>
        protected override UpdateBag<InvoiceDiscount> Save(UpdateBag<InvoiceDiscount> items)
        {
            return ServerProvider.Server.InvoiceDiscountDB.Update(m_items);
        }

        /// <summary>
        /// An empty grid always passes. Otherwise exactly one discount must have IsDefault set;
        /// zero or two checked rows show a warning and return false.
        /// </summary>
        protected override bool ValidateChanges()
        {
            if (m_grvMain.RowCount == 0)
                return true;

            var countDefaultDiscount = m_items.ItemList.Count(e => e.IsDefault);
            string caption = LanguageService.GetString(LanguagePhraseType.File);
            if (countDefaultDiscount != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LanguagePhraseType.MsgChoose1), LanguageService.GetString(LanguagePhraseType.CurrencyDefaults)), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Calls the base first, then sets the description, Type and ApplyToTax captions for the
        /// current language.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();
			m_lblDescription.Text = string.Format(LanguageService.GetString(LanguagePhraseType.MsgListOfSelectionFeature), LanguageService.GetString(LanguagePhraseType.Discounts));
			gridColumn23.Caption = LanguageService.GetString(LanguagePhraseType.Type);
			gridColumn5.Caption = LanguageService.GetString(LanguagePhraseType.ApplyToTax);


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
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_colIsDefault
            // 
            this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIsDefault.OptionsColumn.FixedWidth = true;
            this.m_colIsDefault.VisibleIndex = 1;
            // 
            // m_colIcon
            // 
            this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colIcon.OptionsColumn.FixedWidth = true;
            this.m_colIcon.Visible = false;
            this.m_colIcon.VisibleIndex = -1;
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.Size = new System.Drawing.Size(502, 13);
            // 
            // m_grdMain
            // 
            this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon,
            this.repositoryItemComboBox1});
            this.m_grdMain.Size = new System.Drawing.Size(502, 477);
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn23,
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
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colName.Width = 266;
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
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Apply To Tax";
            this.gridColumn5.FieldName = "ApplyToTax";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 94;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Type";
            this.gridColumn23.ColumnEdit = this.repositoryItemComboBox1;
            this.gridColumn23.FieldName = "Type";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn23.Width = 72;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // CtrlInvoiceDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlInvoiceDiscount";
            this.Size = new System.Drawing.Size(534, 573);
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
