// Stand-in for the server's document folders (PELDEBEX.ServerCluster.Document) and their service. The
// folders form a tree under the top folder (ParentId empty). Sync makes the document store, a
// Documents directory in the data folder, hold one directory for each folder, nested as the tree.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Document
{
	public class DocumentCategory
	{
		public Guid Id { get; set; }

		public Guid ParentId { get; set; }

		public string CategoryName { get; set; }

		public int IconIndex { get; set; }
	}

	public class DocumentCategoryService
	{
		private readonly DataStore m_store;

		public DocumentCategoryService(DataStore store)
		{
			m_store = store;
		}

		private List<DocumentCategory> Table
		{
			get { return m_store.Table<DocumentCategory>(); }
		}

		public IList<DocumentCategory> ReadAll()
		{
			return Table.Select(RecordCopies.Copy).ToList();
		}

		public Guid Insert(DocumentCategory category)
		{
			DocumentCategory record = RecordCopies.Copy(category);
			record.Id = Guid.NewGuid();
			Table.Add(record);
			m_store.Save();
			return record.Id;
		}

		public void Update(DocumentCategory category)
		{
			int index = Table.FindIndex(c => c.Id == category.Id);
			if (index >= 0)
			{
				Table[index] = RecordCopies.Copy(category);
				m_store.Save();
			}
		}

		/// <summary>Deletes a folder with all its sub-folders.</summary>
		public void Delete(Guid id)
		{
			var doomed = new HashSet<Guid> { id };
			int count;
			do
			{
				count = doomed.Count;
				foreach (DocumentCategory category in Table.Where(c => doomed.Contains(c.ParentId)))
				{
					doomed.Add(category.Id);
				}
			}
			while (doomed.Count != count);
			Table.RemoveAll(c => doomed.Contains(c.Id));
			m_store.Save();
		}

		/// <summary>
		/// Creates the directory of each folder in the document store, reporting the share done in
		/// percent, until cancelled.
		/// </summary>
		public void Sync(IProgress<int> progress, CancellationToken token)
		{
			List<DocumentCategory> all = Table.ToList();
			int done = 0;
			foreach (DocumentCategory category in all)
			{
				token.ThrowIfCancellationRequested();
				Directory.CreateDirectory(Path.Combine(m_store.Folder, "Documents", PathOf(category, all)));
				progress?.Report(++done * 100 / all.Count);
			}
		}

		private static string PathOf(DocumentCategory category, List<DocumentCategory> all)
		{
			var names = new List<string>();
			for (DocumentCategory c = category; c != null; c = all.FirstOrDefault(p => p.Id == c.ParentId))
			{
				names.Insert(0, c.CategoryName);
			}
			return Path.Combine(names.ToArray());
		}
	}
}
