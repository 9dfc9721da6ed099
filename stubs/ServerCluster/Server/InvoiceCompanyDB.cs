// Stand-in for the server's service of the one company printed on invoices.
using System;
using System.Linq;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Server
{
	public class InvoiceCompanyDB
	{
		private readonly DataStore m_store;

		public InvoiceCompanyDB(DataStore store)
		{
			m_store = store;
		}

		/// <summary>The stored company, or a new empty one when none is stored yet.</summary>
		public InvoiceCompany Get()
		{
			return RecordCopies.Copy(m_store.Table<InvoiceCompany>().FirstOrDefault()) ?? new InvoiceCompany { Id = Guid.NewGuid() };
		}

		public void SaveOrUpdate(InvoiceCompany company)
		{
			var table = m_store.Table<InvoiceCompany>();
			table.Clear();
			table.Add(RecordCopies.Copy(company));
			m_store.Save();
		}
	}
}
