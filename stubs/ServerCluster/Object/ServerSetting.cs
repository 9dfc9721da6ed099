// Stand-in for the server's settings records: one named value shared by all clients.
namespace PELDEBEX.ServerCluster.Object
{
	public class ServerSetting
	{
		public string Key { get; set; }

		public string Value { get; set; }
	}
}
