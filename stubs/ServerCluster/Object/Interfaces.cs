// Stand-in for the server's object interfaces (PELDEBEX.ServerCluster.Object): what the list pages
// require of the items they edit.
using System;

namespace PELDEBEX.ServerCluster.Object
{
	/// <summary>A stored record with an id.</summary>
	public interface IObjectBase
	{
		Guid Id { get; set; }

		/// <summary>Whether the other object is the same record (same id).</summary>
		bool IsSameObject(object other);
	}

	public interface IName
	{
		string Name { get; set; }
	}

	public interface IOrderIndex
	{
		int OrderIndex { get; set; }
	}

	public interface IDefault
	{
		bool IsDefault { get; set; }
	}
}
