// Stand-in for the server's record types a custom field applies to.
using System;

namespace PELDEBEX.ServerCluster.MetaData
{
	public class MetaType
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		public override string ToString()
		{
			return Name;
		}

		/// <summary>Two meta types are the same when their ids are.</summary>
		public override bool Equals(object obj)
		{
			return obj is MetaType other && other.Id == Id;
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}
	}
}
