/*
 * Binds the generic custom field page to contact metadata, adding nothing else.
 */
using PELDEBEX.ServerCluster.MetaData;

namespace PELDEBEX.Client.Main.Preference;

public class CtrlContactCustomFieldBase : CtrlCustomField<ContactMeta>
{
    public CtrlContactCustomFieldBase()
    {
    }
}
