// Stand-in for the server's change set (PELDEBEX.ServerCluster.Object.UpdateBag<T>): the current items
// of a list and the ones added, changed and deleted since it was loaded.
using System.Collections;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Object
{
	public class UpdateBag<T> : IEnumerable<T> where T : IObjectBase
	{
		public UpdateBag(IEnumerable<T> items)
		{
			ItemList = new List<T>(items);
		}

		public UpdateBag() : this(new List<T>())
		{
		}

		/// <summary>The current items.</summary>
		public List<T> ItemList { get; set; }

		public List<T> AddList { get; set; } = new List<T>();

		public List<T> UpdateList { get; set; } = new List<T>();

		public List<T> DeleteList { get; set; } = new List<T>();

		/// <summary>Adds a new item.</summary>
		public void Add(T item)
		{
			ItemList.Add(item);
			AddList.Add(item);
		}

		/// <summary>Marks an item as changed; a new item stays new.</summary>
		public void Update(T item)
		{
			if (!AddList.Contains(item) && !UpdateList.Contains(item))
			{
				UpdateList.Add(item);
			}
		}

		/// <summary>Removes an item; a stored one is marked for deletion.</summary>
		public void Remove(T item)
		{
			ItemList.Remove(item);
			UpdateList.Remove(item);
			if (!AddList.Remove(item))
			{
				DeleteList.Add(item);
			}
		}

		/// <summary>Empties the current items, keeping the changes.</summary>
		public void ClearItems()
		{
			ItemList.Clear();
		}

		public UpdateBag<T> Clone()
		{
			return new UpdateBag<T>(ItemList)
			{
				AddList = new List<T>(AddList),
				UpdateList = new List<T>(UpdateList),
				DeleteList = new List<T>(DeleteList),
			};
		}

		public IEnumerator<T> GetEnumerator()
		{
			return ItemList.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
