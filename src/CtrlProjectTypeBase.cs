/*
 * Non-generic subclass of CtrlOrderedList closed over ProjectType, serving as the base that
 * CtrlProjectType derives from.
 */
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global.ValueType;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlProjectTypeBase:CtrlOrderedList<ProjectType>
	{
		public CtrlProjectTypeBase()
		{
		}
	}
}
