// Stand-in for the server's invoice numbering service.
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Server
{
	public class InvoiceNumberDB
	{
		private readonly DataStore m_store;

		public InvoiceNumberDB(DataStore store)
		{
			m_store = store;
		}

		public IList<InvoiceNumber> LoadAll()
		{
			return m_store.Table<InvoiceNumber>().Select(RecordCopies.Copy).ToList();
		}

		/// <summary>Stores the record in place of the one with its id and hands back the stored state.</summary>
		public InvoiceNumber Update(InvoiceNumber number)
		{
			var table = m_store.Table<InvoiceNumber>();
			table.RemoveAll(n => n.Id == number.Id);
			table.Add(RecordCopies.Copy(number));
			m_store.Save();
			return RecordCopies.Copy(number);
		}
	}
}
