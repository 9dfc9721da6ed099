// Stand-in for the server's Word merge-field names (PELDEBEX.ServerCluster.Common) and their service.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Common
{
	public class MSWordField
	{
		/// <summary>The name of the column that shows FieldName.</summary>
		public const string NAME_FIELD = "FieldName";

		public MSWordField()
		{
		}

		public MSWordField(Guid id, string fieldName)
		{
			Id = id;
			FieldName = fieldName;
		}

		public Guid Id { get; set; }

		public string FieldName { get; set; }

		public override string ToString()
		{
			return FieldName;
		}
	}

	public class MSWordFieldDB
	{
		private readonly DataStore m_store;

		public MSWordFieldDB(DataStore store)
		{
			m_store = store;
		}

		public IList<MSWordField> LoadAll()
		{
			return m_store.Table<MSWordField>().Select(RecordCopies.Copy).ToList();
		}

		public Guid Insert(MSWordField field)
		{
			MSWordField record = RecordCopies.Copy(field);
			record.Id = Guid.NewGuid();
			m_store.Table<MSWordField>().Add(record);
			m_store.Save();
			return record.Id;
		}

		public void Update(MSWordField field)
		{
			List<MSWordField> table = m_store.Table<MSWordField>();
			int index = table.FindIndex(f => f.Id == field.Id);
			if (index >= 0)
			{
				table[index] = RecordCopies.Copy(field);
				m_store.Save();
			}
		}

		public void Delete(Guid id)
		{
			m_store.Table<MSWordField>().RemoveAll(f => f.Id == id);
			m_store.Save();
		}
	}
}
