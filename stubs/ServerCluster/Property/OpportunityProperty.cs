// Stand-in for the server's opportunity property records of the older opportunity page: a type or a
// stage, with its default, won and lost marks and its place.
using System;

namespace PELDEBEX.ServerCluster.Property
{
	public enum OpportunityPropertyType
	{
		OpportunityType,
		OpportunityStage,
	}

	public class OpportunityProperty
	{
		public Guid Id { get; set; }

		public OpportunityPropertyType PropertyType { get; set; }

		public string Name { get; set; }

		public bool IsDefault { get; set; }

		public bool IsCompletedWon { get; set; }

		public bool IsCompletedLost { get; set; }

		/// <summary>The place of a stage.</summary>
		public int Order { get; set; }
	}
}
