using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The services of the server, as the client sees them.
	/// </summary>
	public interface IClientImpl
	{
		ServerSettingDB ServerSettingDB { get; }
	}
}
