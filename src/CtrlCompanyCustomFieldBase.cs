/*
 * Binds the generic custom-field editor to CompanyMeta entries for company-level custom fields.
 */
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.MetaData;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlCompanyCustomFieldBase : CtrlCustomField<CompanyMeta>
    {
        public CtrlCompanyCustomFieldBase()
        {
        }
    }
}
