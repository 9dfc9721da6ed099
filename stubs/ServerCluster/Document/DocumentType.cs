// Stand-in for the server's document types (PELDEBEX.ServerCluster.Document) and their service.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Document
{
	public class DocumentType
	{
		public Guid Id { get; set; }

		public string Name { get; set; }
	}

	public class DocumentTypeDB
	{
		private readonly DataStore m_store;

		public DocumentTypeDB(DataStore store)
		{
			m_store = store;
		}

		public IList<DocumentType> ReadAll()
		{
			return m_store.Table<DocumentType>().Select(RecordCopies.Copy).ToList();
		}

		/// <summary>Stores a new type under a new id, which it returns.</summary>
		public Guid Insert(DocumentType type)
		{
			DocumentType record = RecordCopies.Copy(type);
			record.Id = Guid.NewGuid();
			m_store.Table<DocumentType>().Add(record);
			m_store.Save();
			return record.Id;
		}

		public void Update(DocumentType type)
		{
			List<DocumentType> table = m_store.Table<DocumentType>();
			int index = table.FindIndex(t => t.Id == type.Id);
			if (index >= 0)
			{
				table[index] = RecordCopies.Copy(type);
				m_store.Save();
			}
		}

		public void Delete(Guid id)
		{
			m_store.Table<DocumentType>().RemoveAll(t => t.Id == id);
			m_store.Save();
		}
	}
}
