using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Security;

namespace PELDEBEX.Client.Access.Cache.Shared
{
	/// <summary>
	/// The rights of the signed-in user.
	/// </summary>
	public static class PermissionDB
	{
		public static bool AllowSystemConfig()
		{
			User user = ServerProvider.Host.FindUser(Global.Global.LoginUserId);
			return user != null && user.AllowSystemConfig;
		}
	}
}
