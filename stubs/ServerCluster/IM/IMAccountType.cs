// Stand-in for the server's instant-messaging account kinds (PELDEBEX.ServerCluster.IM).
namespace PELDEBEX.ServerCluster.IM
{
	/// <summary>The instant-messaging services a user can link.</summary>
	public enum IMAccountType
	{
		IMAccount_Skype,
	}
}
