// Stand-in for the server's base of named, ordered records (PELDEBEX.ServerCluster.Object).
using System;

namespace PELDEBEX.ServerCluster.Object
{
	public abstract class ObjectBase : IObjectBase, IName, IOrderIndex
	{
		public Guid Id { get; set; } = Guid.NewGuid();

		public virtual string Name { get; set; }

		public int OrderIndex { get; set; }

		public DateTime Timestamp { get; set; }

		public bool IsSameObject(object other)
		{
			return other is IObjectBase record && record.Id == Id;
		}

		/// <summary>The same record in the same version: a copy of a stored record matches it.</summary>
		public override bool Equals(object obj)
		{
			return obj is ObjectBase record && record.GetType() == GetType() && record.Id == Id && record.Timestamp == Timestamp;
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}
	}

	/// <summary>A record of a list in which one item is the default.</summary>
	public abstract class DefaultObjectBase : ObjectBase, IDefault
	{
		public virtual bool IsDefault { get; set; }
	}
}
