using PELDEBEX.ServerCluster.IM;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of collaboration: which instant-messaging services are switched on.
	/// </summary>
	public class Collaboration : ConfigBase<Collaboration>
	{
		public bool getEnable(IMAccountType account)
		{
			return Get(account.ToString(), false);
		}

		public void setEnalbe(IMAccountType account, bool enabled)
		{
			Set(account.ToString(), enabled);
		}
	}
}
