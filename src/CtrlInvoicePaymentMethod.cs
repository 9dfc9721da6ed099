/*
 * Lists invoice payment methods in a grid for a preference screen. It loads them from the server's
 * InvoicePaymentMethodDB, saves edits back through that database's Update call, and asks it
 * whether a method is in use. Most behaviour comes from the ordered-list base class, which this
 * class specialises through its overrides. The constructor configures the grid in
 * InitializeComponent, then SetUpUI hides the icon column and applies the current language.
 * Validation requires exactly one default item whenever the grid shows any rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Constant;
using PELDEBEX.ServerCluster.Reply;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Exception;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Access.Cache;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Global.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Permission.Action.Security;
using PELDEBEX.Client.Framework.Workspace;

using PELDEBEX.Client.Accounting.Item;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Represents the preference control for the list of invoice payment methods.
    /// </summary>
    public class CtrlInvoicePaymentMethod : CtrlInvoicePaymentMethodBase
    {
        /// <summary>
        /// Disposed by Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the CtrlInvoicePaymentMethod class.
        /// Sets up UI defaults and applies current language.
        /// </summary>
        public CtrlInvoicePaymentMethod()
        {
            // Runs first so the grid and its columns are configured before SetUpUI adjusts them.
            InitializeComponent();

            SetUpUI();
        }

        /// <summary>
        /// Applies UI-specific configuration for this control.
        /// </summary>
        private void SetUpUI()
        {
            // Layout stays suspended while the icon column and language texts change, so the
            // control lays itself out once at the end.
            SuspendLayout();

            // Hide icon column since invoice payment methods use no icons.
            m_colIcon.VisibleIndex = -1;

            ChangeUILanguage();

            ResumeLayout();
            PerformLayout();
        }

        /// <summary>
        /// Tells the base class which preference kind this control edits.
        /// </summary>
        public override PreferenceType PreferenceType
        {
            get
            {
                return PreferenceType.InvoicePaymentMethod;
            }
        }

        /// <summary>
        /// Loads invoice payment methods from the server into an UpdateBag.
        /// </summary>
        protected override UpdateBag<InvoicePaymentMethod> LoadAll()
        {
            return new UpdateBag<InvoicePaymentMethod>(ServerProvider.Server.InvoicePaymentMethodDB.LoadAll());
        }

        /// <summary>
        /// Persists changes to invoice payment methods through the server update operation.
        /// Returns a replacement update bag of the persisted items.
        /// </summary>
        protected override UpdateBag<InvoicePaymentMethod> Save(UpdateBag<InvoicePaymentMethod> items)
        {
            // Sends m_items to the server's Update call and returns the UpdateBag the server
            // replies with.
            return ServerProvider.Server.InvoicePaymentMethodDB.Update(m_items);
        }

        /// <summary>
        /// Validates changes; requires exactly one default selection when items exist.
        /// </summary>
        protected override bool ValidateChanges()
        {
            // An empty grid has nothing to mark as default, so it passes without the check.
            if (((DevExpress.XtraGrid.Views.Base.BaseView)m_grvMain).RowCount == 0)
            {
                return true;
            }
            else
            {
                // Defaults are counted over m_items rather than over the grid rows. For example,
                // three items with none or two flagged default fail, and exactly one flagged
                // passes.
                Int32 nDefaultCount = m_items.ItemList.Count(e => e.IsDefault);

                string strCaption = LanguageService.GetString(LanguageWord.WORD_MESSAGE);

                if (nDefaultCount != 1)
                {
                    PELDEBEXMessageBox.Show(
                        string.Format(
                            LanguageService.GetString(LanguageWord.MESSAGE_H08_MUST_SELECT_ONLY_ONE_ITEM),
                            LanguageService.GetString(LanguageWord.WORD_DEFAULT)
                        ),
                        strCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );

                    // False tells the caller that validation failed, after the warning has been
                    // shown.
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Determines whether a payment method is in use before permitting delete operations.
        /// </summary>
        protected override bool IsUsed(Guid entityId)
        {
            // Asks the server whether the method with this id is in use.
            return ServerProvider.Server.InvoicePaymentMethodDB.IsUsed(entityId);
        }

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            // Runs after the base handler so this text is set last: the list-format word is filled
            // in with the invoice payment method word.
            m_lblDescription.Text = String.Format(
                LanguageService.GetString(LanguageWord.WORD_S_LIST),
                LanguageService.GetString(LanguageWord.WORD_INVOICE_PAYMENT_METHOD));
        }

        /// <summary>
        /// Releases managed resources when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only when disposing is true and it is non-null.
                // base.Dispose runs in every case.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configures the grid, columns and title layout of this control.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)m_repIsDefault).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_repIcon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_grdMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_grvMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_repName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_picTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).BeginInit();
            SuspendLayout();
            //
            // m_colIsDefault
            //
            m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            m_colIsDefault.OptionsColumn.FixedWidth = true;
            m_colIsDefault.VisibleIndex = 1;
            //
            // m_colIcon
            //
            m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            m_colIcon.OptionsColumn.FixedWidth = true;
            m_colIcon.Visible = false;
            m_colIcon.VisibleIndex = -1;
            //
            // m_grdMain
            //
            m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                m_repName,
                m_repIsDefault,
                m_repIcon});
            //
            // m_grvMain
            //
            m_grvMain.OptionsCustomization.AllowColumnMoving = false;
            m_grvMain.OptionsCustomization.AllowFilter = false;
            m_grvMain.OptionsCustomization.AllowGroup = false;
            m_grvMain.OptionsCustomization.AllowQuickHideColumns = false;
            m_grvMain.OptionsDetail.AllowZoomDetail = false;
            m_grvMain.OptionsDetail.EnableMasterViewMode = false;
            m_grvMain.OptionsDetail.ShowDetailTabs = false;
            m_grvMain.OptionsDetail.SmartDetailExpand = false;
            m_grvMain.OptionsFilter.AllowColumnMRUFilterList = false;
            m_grvMain.OptionsFilter.AllowFilterEditor = false;
            m_grvMain.OptionsFilter.AllowFilterIncrementalSearch = false;
            m_grvMain.OptionsFilter.AllowMRUFilterList = false;
            m_grvMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            m_grvMain.OptionsFind.AllowFindPanel = false;
            m_grvMain.OptionsMenu.EnableColumnMenu = false;
            m_grvMain.OptionsMenu.EnableFooterMenu = false;
            m_grvMain.OptionsMenu.EnableGroupPanelMenu = false;
            m_grvMain.OptionsSelection.MultiSelect = true;
            m_grvMain.OptionsView.ShowDetailButtons = false;
            m_grvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
            m_grvMain.OptionsView.ShowGroupPanel = false;
            //
            // m_colName
            //
            m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            m_colName.Width = 338;
            //
            // m_lblTitle
            //
            m_lblTitle.Appearance.Font = new System.Drawing.Font(m_lblTitle.Appearance.Font.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            //
            // m_pnlTitleLine
            //
            m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            //
            // CtrlInvoicePaymentMethod
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = nameof(CtrlInvoicePaymentMethod);
            ((System.ComponentModel.ISupportInitialize)m_repIsDefault).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_repIcon).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_grdMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_grvMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_repName).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_picTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_pnlTitleLine).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
