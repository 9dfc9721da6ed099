// Stand-in for the server's reference to one entity: its kind and id.
using System;

namespace PELDEBEX.ServerCluster.Object
{
	public class Entity
	{
		public Entity()
		{
		}

		public Entity(EntityType type, Guid id)
		{
			Type = type;
			Id = id;
		}

		public EntityType Type { get; set; }

		public Guid Id { get; set; }
	}
}
