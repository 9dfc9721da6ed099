// Stand-in for the server's list services (the …DB services of the client): each keeps one table of
// the DataStore, hands out copies of its records and stores the changes it is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Server
{
	public class ListService<T> where T : class, IObjectBase, IOrderIndex
	{
		public ListService(DataStore store)
		{
			Store = store;
		}

		protected DataStore Store { get; }

		private List<T> Table
		{
			get { return Store.Table<T>(); }
		}

		/// <summary>Copies of the stored records, in their order.</summary>
		public List<T> LoadAll()
		{
			return Table.OrderBy(item => item.OrderIndex).Select(RecordCopies.Copy).ToList();
		}

		/// <summary>Applies the bag's deletions, changes and additions; returns the new state.</summary>
		public UpdateBag<T> Update(UpdateBag<T> bag)
		{
			foreach (T item in bag.DeleteList)
			{
				Table.RemoveAll(stored => stored.Id == item.Id);
			}
			foreach (T item in bag.UpdateList.Concat(bag.AddList))
			{
				Put(item);
			}
			Store.Save();
			return new UpdateBag<T>(LoadAll());
		}

		/// <summary>Stores a changed record.</summary>
		public void Update(T item)
		{
			Put(item);
			Store.Save();
		}

		/// <summary>Stores a new record.</summary>
		public void Save(T item)
		{
			Put(item);
			Store.Save();
		}

		public void Delete(Guid id)
		{
			Table.RemoveAll(stored => stored.Id == id);
			Store.Save();
		}

		/// <summary>Whether a stored record refers to the item; overridden by the lists whose items other records refer to.</summary>
		public virtual bool IsUsed(Guid id)
		{
			return false;
		}

		private void Put(T item)
		{
			int index = Table.FindIndex(stored => stored.Id == item.Id);
			if (index >= 0)
			{
				Table[index] = RecordCopies.Copy(item);
			}
			else
			{
				Table.Add(RecordCopies.Copy(item));
			}
		}
	}
}
