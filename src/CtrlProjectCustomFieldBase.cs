/*
 * Binds the generic custom-field control to ProjectMeta records, adding no members of its own.
 */
#region

using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.ServerCluster.MetaData;

#endregion

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectCustomFieldBase : CtrlCustomField<ProjectMeta>
    {
    }
}
