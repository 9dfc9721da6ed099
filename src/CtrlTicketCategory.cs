/*
 * Preference page for ticket categories, using the ordered-list grid inherited from
 * CtrlTicketCategoryBase with data loaded from and saved through the server's TicketCategoryDB.
 * ValidateChanges lets a non-empty list through only when exactly one category is marked default,
 * and IsUsed defers to the server to tell whether an entry is referenced. The constructor hides
 * the icon column and applies localized captions, with OnLanguageChanged setting the category
 * description label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlTicketCategory : CtrlTicketCategoryBase
    {
        private IContainer components = null;

        /// <summary>
        /// The icon column is hidden only after InitializeComponent has built the inherited grid;
        /// layout is suspended while it changes.
        /// </summary>
        public CtrlTicketCategory()
            : base()
        {
            InitializeComponent();
            SuspendLayout();
            m_colIcon.VisibleIndex = -1;
            ChangeUILanguage();
            ResumeLayout();
            PerformLayout();
        }

        #region Override protected

        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.TicketCategory; }
        }

        protected override UpdateBag<TicketCategory> LoadAll()
        {
            return new UpdateBag<TicketCategory>(ServerProvider.Server.TicketCategoryDB.LoadAll());
        }

        protected override UpdateBag<TicketCategory> Save(UpdateBag<TicketCategory> items)
        {
            return ServerProvider.Server.TicketCategoryDB.Update(m_items);
        }

        /// <summary>
        /// No rows means nothing to check and true. With rows, the IsDefault count must equal 1;
        /// for example three categories with zero defaults produce a warning naming the Default
        /// label and false.
        /// </summary>
        protected override bool ValidateChanges()
        {
            if (m_grvMain.RowCount == 0)
            {
                return true;
            }

            int defaultCount = m_items.ItemList.Count(e => e.IsDefault);
            string caption = LanguageService.GetString(Key.UIComponent_ConfirmActionCaption);
            if (defaultCount != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(Key.Message_OneMust), LanguageService.GetString(Key.Label_Default)), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        protected override bool IsUsed(System.Guid entityId)
        {
            return ServerProvider.Server.TicketCategoryDB.IsUsed(entityId);
        }

        #endregion Override protected

        #region Override private

        /// <summary>
        /// Base captions are applied first, then this page's description text.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            m_lblDescription.Text = LanguageService.GetString(Key.Label_TicketCategoryDescription);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Override private

        #region Component Designer generated code

        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // CtrlTicketCategory
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CtrlTicketCategory";
            ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
