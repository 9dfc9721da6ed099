using System;

namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>
	/// An entity a module hands back, known by its id.
	/// </summary>
	public interface IEntityItem
	{
		Guid Id { get; }

		string Name { get; }

		PELDEBEX.ServerCluster.Object.EntityType EntityType { get; }
	}
}
