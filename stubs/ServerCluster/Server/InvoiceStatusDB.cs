// Stand-in for the server's estimate and invoice status service.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Server
{
	/// <summary>
	/// Keeps copies of invoice statuses in a DataStore table, saved after each change.
	/// </summary>
	public class InvoiceStatusDB
	{
		private readonly DataStore m_store;

		public InvoiceStatusDB(DataStore store)
		{
			m_store = store;
		}

		private List<InvoiceStatus> Table
		{
			get { return m_store.Table<InvoiceStatus>(); }
		}

		public IList<InvoiceStatus> LoadAll()
		{
			return Table.Select(RecordCopies.Copy).ToList();
		}

		public void Save(InvoiceStatus status)
		{
			Table.Add(RecordCopies.Copy(status));
			m_store.Save();
		}

		public void Update(InvoiceStatus status)
		{
			Table.RemoveAll(s => s.Id == status.Id);
			Table.Add(RecordCopies.Copy(status));
			m_store.Save();
		}

		public void Delete(Guid id)
		{
			Table.RemoveAll(s => s.Id == id);
			m_store.Save();
		}
	}
}
