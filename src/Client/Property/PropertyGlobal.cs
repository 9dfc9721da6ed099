using System.Collections.Generic;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.Client.Property
{
	/// <summary>
	/// Shared lists the property dialogs offer.
	/// </summary>
	public static class PropertyGlobal
	{
		/// <summary>The stored user groups.</summary>
		public static IList<UserGroup> UserGroups
		{
			get { return ServerProvider.Server.UserGroupDB.LoadAll(); }
		}
	}
}
