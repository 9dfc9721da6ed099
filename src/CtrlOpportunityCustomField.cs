/*
 * Opportunity version of the custom-field preference page. It tells the generic base how to load
 * and save OpportunityMeta records through the server proxy and which tab-name key to use. It also
 * adds a name rule that blocks names reserved by the built-in opportunity search fields.
 */
namespace PELDEBEX.Client.Main.Preference
{
    #region Using Directives

    using System;
    using System.Linq;

    using DevExpress.XtraEditors.Controls;

    using PELDEBEX.Client.Access.Proxy;
    using PELDEBEX.Client.Framework.Preference.Types;
    using PELDEBEX.Client.Language;
    using PELDEBEX.ServerCluster.MetaData;
    using PELDEBEX.ServerCluster.Object;
    using PELDEBEX.ServerCluster.Search;

    #endregion

    public class CtrlOpportunityCustomField : CtrlOpportunityCustomFieldBase
    {
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType => PELDEBEX.Client.Framework.Preference.Types.PreferenceType.OpportunityCustomField;

        public CtrlOpportunityCustomField()
        {
        }

        #region Protected Methods

        protected override UpdateBag<OpportunityMeta> LoadAll()
        {
            // Wraps every OpportunityMeta record returned by the server in an UpdateBag for the
            // base page to edit.
            return new UpdateBag<OpportunityMeta>(ServerProvider.Server.OpportunityMetaDB.LoadAll());
        }

        protected override void ValidatingName(string name, BaseContainerValidateEditorEventArgs e)
        {
            base.ValidatingName(name, e);

            // Base validation runs first and this check can override its verdict. The comparison
            // is culture-invariant and ignores case, so a name that differs from a reserved field
            // only in letter case is still rejected.
            if (SearchFields.OpportunitySearchFields.Contains(name, StringComparer.InvariantCultureIgnoreCase))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString(LangResOpportunity.ControlledbySmtAdmin,
                                                        LanguageService.GetString(LangResOpportunity.Opportunity).ToLower(),
                                                        name);
            }
        }

        protected override UpdateBag<OpportunityMeta> Save(UpdateBag<OpportunityMeta> items)
        {
            // Sends m_items, the set held by the base page, to the server and returns the bag the
            // server hands back.
            return ServerProvider.Server.OpportunityMetaDB.Update(m_items);
        }

        protected override string GetTabNameKey()
        {
            return @"$Menu_Opportunity";
        }

        #endregion
    }
}
