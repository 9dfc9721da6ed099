using System;
using PELDEBEX.Client.Config;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main
{
	/// <summary>
	/// An entity as the client sees it: the server's reference to one entity, and the names the user
	/// gives each kind of entity (Config.EntityName).
	/// </summary>
	public class Entity : PELDEBEX.ServerCluster.Object.Entity
	{
		public Entity(EntityType type, Guid id) : base(type, id)
		{
		}

		/// <summary>The name the user gives a kind of entity.</summary>
		public static string GetEntityName(EntityType type)
		{
			switch (type)
			{
				case EntityType.Category:
					return EntityName.Category;
				case EntityType.Company:
					return EntityName.Company;
				case EntityType.Contact:
					return EntityName.Contact;
				case EntityType.Project:
					return EntityName.Project;
				default:
					return type.ToString();
			}
		}
	}
}
