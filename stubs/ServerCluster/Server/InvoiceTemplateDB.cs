// Stand-in for the server's invoice template service.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Server
{
	/// <summary>
	/// Keeps copies of invoice templates in a DataStore table; Update ignores an unknown id.
	/// </summary>
	public class InvoiceTemplateDB
	{
		private readonly DataStore m_store;

		public InvoiceTemplateDB(DataStore store)
		{
			m_store = store;
		}

		private List<InvoiceTemplate> Table
		{
			get { return m_store.Table<InvoiceTemplate>(); }
		}

		public IList<InvoiceTemplate> LoadAll()
		{
			return Table.Select(RecordCopies.Copy).ToList();
		}

		public void Save(InvoiceTemplate template)
		{
			Table.Add(RecordCopies.Copy(template));
			m_store.Save();
		}

		public void Update(InvoiceTemplate template)
		{
			int index = Table.FindIndex(t => t.Id == template.Id);
			if (index >= 0)
			{
				Table[index] = RecordCopies.Copy(template);
				m_store.Save();
			}
		}

		public void Delete(Guid id)
		{
			Table.RemoveAll(t => t.Id == id);
			m_store.Save();
		}
	}
}
