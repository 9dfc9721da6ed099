// Stand-in for the server's project property records: the statuses and priorities a project takes.
using System;

namespace PELDEBEX.ServerCluster.Entity
{
	public enum ProjectPropertyType
	{
		Status,
		Priority,
	}

	public class ProjectProperty
	{
		public Guid Id { get; set; }

		public ProjectPropertyType PropertyType { get; set; }

		public string Name { get; set; }

		public int IconIndex { get; set; }

		/// <summary>How far done (percent) a project in this status is.</summary>
		public int Complete { get; set; }
	}
}
