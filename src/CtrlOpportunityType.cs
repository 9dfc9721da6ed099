/*
 * Preference page for opportunity types, following the stage page's ordered-list pattern but
 * without extra columns. It hides the icon column and loads types through the server's
 * OpportunityTypeDB. It sends types back for update and asks the server whether a type is in use.
 * Before a save, it requires a single default row whenever the grid is not empty.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class CtrlOpportunityType : CtrlOpportunityTypeBase
	{
		public CtrlOpportunityType()
		{
			InitializeComponent();
            InitializeUI();
		}
		private void InitializeUI()
		{
			SuspendLayout();

            // A VisibleIndex of -1 keeps the icon column out of the visible grid.
            m_colIcon.VisibleIndex = -1;

            ChangeUILanguage();

            ResumeLayout();
            PerformLayout();
		}

		public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
		{
			get { return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.OpportunityType; }
		}

		protected override UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityType> LoadAll()
		{
            return new UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityType>(ServerProvider.Server.OpportunityTypeDB.LoadAll());
		}

		protected override UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityType> Save(UpdateBag<PELDEBEX.ServerCluster.Module.OpportunityType> items)
		{
			return ServerProvider.Server.OpportunityTypeDB.Update(m_items);
		}

        protected override bool ValidateChanges()
        {
            // An empty grid passes validation. Otherwise exactly one row must be marked default,
            // so having no default row and having several default rows both fail.
            if (m_grvMain.RowCount == 0)
            {
                return true;
            }

            if (m_items.ItemList.Count(e => e.IsDefault) != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(LanguageService.GetString(LangItem.msgCompletedItemMustBeOnly), LanguageService.GetString(LangItem.Stage)), ItemName.OpportunityPlural, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

		protected override bool IsUsed(Guid entityId)
		{
			return ServerProvider.Server.OpportunityTypeDB.IsUsed(entityId);
		}

		protected override void OnLanguageChanged()
		{
			base.OnLanguageChanged();

            // After the base captions are set, only the description label is replaced here.
            m_lblDescription.Text = LanguageService.GetString(LangItem.msgPreferenceTicketTypeDescription);
		}
	}
}
