/*
 * Preference page for opportunity stages, built on the generic ordered-list control. The designer
 * half adds Won, Lost and Probability grid columns; the Probability editor accepts whole numbers
 * up to 100. This half hides the icon column, loads stages through the server's
 * OpportunityStageDB, sends them back for update, and answers whether a stage is in use.
 * ValidateChanges enforces the stage flag rules before a save. OnLanguageChanged sets the
 * description and the captions of the added columns.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Access.Proxy;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class CtrlOpportunityStage : CtrlOpportunityStageBase
	{
		public CtrlOpportunityStage()
		{
			// Designer setup has to come first, because InitializeUI works on grid columns that
			// must already exist.
			InitializeComponent();
            InitializeUI();
            InitializeEvents();
		}
		private void InitializeUI()
		{
			SuspendLayout();

            // A VisibleIndex of -1 hides the icon column from the grid while keeping it in the
            // view's column set.
            m_colIcon.VisibleIndex = -1;

            ChangeUILanguage();

            ResumeLayout();
            PerformLayout();
		}

		public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
		{
			get { return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.OpportunityStage; }
		}

		private void InitializeEvents()
		{
		}

		protected override UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityStage> LoadAll()
		{
            return new UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityStage>(ServerProvider.Server.OpportunityStageDB.LoadAll());
		}

		protected override UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityStage> Save(UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityStage> items)
		{
			return ServerProvider.Server.OpportunityStageDB.Update(m_items);
		}

		protected override bool ValidateChanges()
		{
            // With no rows there is nothing to check, so an empty list passes without any of the
            // rules below.
            if (m_grvMain.RowCount == 0)
            {
                return true;
            }

            // Exactly one stage must be the default: no default stage gives a count of 0 and
            // fails, and two default rows give 2 and fail too.
            if (m_items.ItemList.Count(e => e.IsDefault) != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LangItem.msgDefaultEntityMustBeOnly), LanguageService.GetString(LangItem.Stage)), LanguageService.GetString(LangItem.msgCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // In the same way, exactly one stage must be marked Won, and below exactly one must be
            // marked Lost.
            if (m_items.ItemList.Count(e => e.IsCompletedWon) != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LangItem.msgCompletedItemMustBeOnly), LanguageService.GetString(LangItem.CompletedWon)), LanguageService.GetString(LangItem.msgCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (m_items.ItemList.Count(e => e.IsCompletedLost) != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LangItem.msgCompletedItemMustBeOnly), LanguageService.GetString(LangItem.CompletedLost)), LanguageService.GetString(LangItem.msgCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // This check is reached only with one Won row and one Lost row. It rejects the case
            // where both flags sit on the same row, so Won and Lost end up as two different
            // stages.
            if (m_items.Any(e => e.IsCompletedWon && e.IsCompletedLost))
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LangItem.msgInvalidValueAssigned), LanguageService.GetString(LangItem.CompletedWon), LanguageService.GetString(LangItem.CompletedLost)), LanguageService.GetString(LangItem.msgCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

			return true;
		}

		/// <summary>
		/// The in-use check for one stage id is handed to the server.
		/// </summary>
		protected override bool IsUsed(Guid entityId)
		{
			return ServerProvider.Server.OpportunityStageDB.IsUsed(entityId);
		}

		protected override void OnLanguageChanged()
		{
			// Base captions are applied first. The stage description and the three added column
			// captions then replace the designer's fixed English texts.
			base.OnLanguageChanged();

            m_lblDescription.Text = LanguageService.GetString(LangItem.msgPreferenceOpportunityStageDescription);
            m_colCompletedWon.Caption = LanguageService.GetString(LangItem.CompletedWon);
            m_colCompletedLost.Caption = LanguageService.GetString(LangItem.CompletedLost);
            m_colProbability.Caption = LanguageService.GetString(LangItem.Probability);
		}
	}
}
