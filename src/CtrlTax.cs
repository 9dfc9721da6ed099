/*
 * Tax preference page built on the ordered-list base: it loads every tax from the server's TaxDB
 * into an UpdateBag for the grid, refuses to save unless exactly one loaded tax is marked default,
 * and passes the edited bag back to TaxDB.Update. It adds an IsSystem column and sets its caption
 * and the description text whenever the language changes.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.ServerCluster;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Access.Proxy;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlTax : CtrlTaxBase
    {
        //---------------------------------------------------------------------
        public CtrlTax()
        {
            // The designer code must run first, since it creates m_colIsSystem and sets up the
            // grid that InitializeControls and the language handler then use.
            InitializeComponent();
            InitializeControls();
        }
        //---------------------------------------------------------------------
        private void InitializeControls()
        {
            SuspendLayout();

            m_colIcon.VisibleIndex = -1;

            ChangeUILanguage();
            ResumeLayout();
            PerformLayout();
        }
        //---------------------------------------------------------------------
        #region implements
        //---------------------------------------------------------------------
        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.Tax; }
        }
        //---------------------------------------------------------------------
        protected override UpdateBag<Tax> LoadAll()
        {
            return new UpdateBag<Tax>(ServerProvider.Server.TaxDB.LoadAll());
        }
        //---------------------------------------------------------------------
        protected override UpdateBag<Tax> Save(UpdateBag<Tax> items)
        {
            return ServerProvider.Server.TaxDB.Update(m_items);
        }
        //---------------------------------------------------------------------
        protected override bool ValidateChanges()
        {
            // An empty grid passes, so a list with no taxes needs no default.
            if(m_grvMain.RowCount==0)
            {
                return true;
            }
            // The count is over m_items, not grid rows: zero defaults or two defaults both fail,
            // and only a count of exactly 1 passes.
            if (m_items.ItemList.Count((e => e.IsDefault)) != 1)
            {
                var caption = LanguageService.GetString(LanguageConst.Prompt);
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LanguageConst.MustSelectADefaultXForPromt), 
                    LanguageService.GetString(LanguageConst.Tax)), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        //---------------------------------------------------------------------
        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            m_lblDescription.Text = string.Format(LanguageService.GetString(LanguageConst.PromptContentSet), DefaultValueType.MO2T);
            // Replaces the designer's fixed caption with the localized one.
            m_colIsSystem.Caption = LanguageService.GetString(LanguageConst.IsSystemCol);
        }
        //---------------------------------------------------------------------
        #endregion
    }
    /// <summary>
    /// Closes the generic CtrlOrderedList over Tax, so CtrlTax derives from a non-generic class.
    /// </summary>
    public class CtrlTaxBase : CtrlOrderedList<Tax>
    {
    }
}
