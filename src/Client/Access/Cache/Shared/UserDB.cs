using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.ServerCluster.Security;

namespace PELDEBEX.Client.Access.Cache.Shared
{
	/// <summary>
	/// The users the server stores, read by the client.
	/// </summary>
	public static class UserDB
	{
		/// <summary>A new list of every user, which the caller may change.</summary>
		public static IList<UserItem> ReadAll()
		{
			return ServerProvider.Host.Store.Table<User>().Select(u => new UserItem(u.Id, u.Name, u.IsEnabled)).ToList();
		}

		/// <summary>The user with this id, or null when the server has none.</summary>
		public static UserItem UserFromUserId(Guid id)
		{
			return ReadAll().FirstOrDefault(u => u.Id == id);
		}
	}
}
