/*
 * Preference page that lists note types in the ordered-list grid inherited from CtrlNotTypeBase,
 * loading them from and saving them through the server's NoteTypeDB. Before changes are accepted,
 * ValidateChanges requires exactly one note type flagged as default, and IsUsed asks the server
 * whether an entry is referenced. The constructor hides the icon column and applies localized
 * text, and OnLanguageChanged adds this page's description label.
 */
using System;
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
    public class CtrlNoteType : CtrlNotTypeBase
    {
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the inherited grid is set up before its icon column is
        /// hidden with VisibleIndex -1; layout stays suspended around these steps.
        /// </summary>
        public CtrlNoteType()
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
            get { return PreferenceType.NoteType; }
        }

        protected override UpdateBag<NoteType> LoadAll()
        {
            return new UpdateBag<NoteType>(ServerProvider.Server.NoteTypeDB.LoadAll());
        }

        protected override UpdateBag<NoteType> Save(UpdateBag<NoteType> items)
        {
            return ServerProvider.Server.NoteTypeDB.Update(m_items);
        }

        /// <summary>
        /// An empty grid passes without checks. Otherwise the count of IsDefault items must be
        /// exactly 1: with none, or with two defaults, a warning naming the Default label is shown
        /// and false is returned.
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

        protected override bool IsUsed(Guid entityId)
        {
            return ServerProvider.Server.NoteTypeDB.IsUsed(entityId);
        }

        #endregion Override protected

        #region Override private

        /// <summary>
        /// The base handler runs first, then the description label gets its note type text.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            m_lblDescription.Text = LanguageService.GetString(Key.Label_NoteTypeDescription);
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
            // CtrlNoteType
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CtrlNoteType";
            ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
