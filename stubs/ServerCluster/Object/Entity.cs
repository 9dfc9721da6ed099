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

		/// <summary>The name of a kind of entity or item, given by its name (here: that name itself).</summary>
		public static string GetEntityName(string name, bool singular, bool capitalized)
		{
			return name;
		}

		public Guid Id { get; set; }
	}
}
