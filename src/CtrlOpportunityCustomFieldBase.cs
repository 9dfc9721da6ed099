/*
 * Fixes the generic custom-field page to OpportunityMeta records for the opportunity page.
 */
namespace PELDEBEX.Client.Main.Preference
{
    #region Using Directives


    using PELDEBEX.ServerCluster.Object;

    #endregion

    public class CtrlOpportunityCustomFieldBase : CtrlCustomField<ServerCluster.MetaData.OpportunityMeta>
    {
    }
}
