// Stand-in for the server the client talks to, run in process over a DataStore.
using System;
using System.Linq;
using PELDEBEX.ServerCluster.Security;

namespace PELDEBEX.ServerCluster.Server
{
	public class ServerHost
	{
		private ServerHost(DataStore store)
		{
			Store = store;
		}

		public DataStore Store { get; }

		public static ServerHost Connect(string dataFolder)
		{
			return new ServerHost(DataStore.Open(dataFolder));
		}

		/// <summary>The sign-in stand-in: takes a user name, asks no password.</summary>
		public User SignIn(string userName)
		{
			User user = Store.Table<User>().FirstOrDefault(u => string.Equals(u.Name, userName, StringComparison.OrdinalIgnoreCase));
			if (user == null)
			{
				throw new UnauthorizedAccessException("Unknown user " + userName);
			}
			return user;
		}

		public User FindUser(Guid id)
		{
			return Store.Table<User>().FirstOrDefault(u => u.Id == id);
		}
	}
}
