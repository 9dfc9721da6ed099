// Stand-in for the server's note settings service: one settings record in the store.
using System;
using System.Linq;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Server
{
	public class NoteSettingsDB
	{
		private readonly DataStore m_store;

		public NoteSettingsDB(DataStore store)
		{
			m_store = store;
		}

		/// <summary>The stored settings, or new ones (all off) when none are stored yet.</summary>
		public NoteSettings Get()
		{
			return RecordCopies.Copy(m_store.Table<NoteSettings>().FirstOrDefault()) ?? new NoteSettings { Id = Guid.NewGuid() };
		}

		public void SaveOrUpdate(NoteSettings settings)
		{
			var table = m_store.Table<NoteSettings>();
			table.Clear();
			table.Add(RecordCopies.Copy(settings));
			m_store.Save();
		}
	}
}
