using PELDEBEX.Client.Config;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The connection to the server.
	/// </summary>
	public static class ServerProvider
	{
		public static IClientImpl Server { get; private set; }

		internal static ServerHost Host { get; private set; }

		/// <summary>Connects to the server that keeps its data in the data folder.</summary>
		public static void Connect()
		{
			Host = ServerHost.Connect(DataFolder.Path);
			Server = new ClientImpl(Host);
		}

		/// <summary>Signs in as a user, who then is the one logged in.</summary>
		public static void SignIn(string userName)
		{
			Global.Global.LoginUserId = Host.SignIn(userName).Id;
		}
	}
}
