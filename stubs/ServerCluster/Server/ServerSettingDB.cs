// Stand-in for the server's settings service: named values kept in the DataStore.
using System.Linq;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Server
{
	public class ServerSettingDB
	{
		private readonly DataStore m_store;

		public ServerSettingDB(DataStore store)
		{
			m_store = store;
		}

		/// <summary>The setting of this key, or null when none is stored.</summary>
		public ServerSetting Get(string key)
		{
			return m_store.Table<ServerSetting>().FirstOrDefault(s => s.Key == key);
		}

		/// <summary>Stores the setting, replacing the value of its key.</summary>
		public void SaveOrUpdate(ServerSetting setting)
		{
			ServerSetting stored = Get(setting.Key);
			if (stored == null)
			{
				m_store.Table<ServerSetting>().Add(new ServerSetting { Key = setting.Key, Value = setting.Value });
			}
			else
			{
				stored.Value = setting.Value;
			}
			m_store.Save();
		}
	}
}
