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

		/// <summary>Whether the signed-in user has a right on a calendar: every user has full right on their own.</summary>
		public static bool IsAuthorized(PELDEBEX.ServerCluster.Calendar.Calendar calendar, AccessRight right)
		{
			return calendar.OwnerId == Global.Global.LoginUserId;
		}
	}
}
