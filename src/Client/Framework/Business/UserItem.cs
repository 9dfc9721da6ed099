/*
 * A user shown by its name, enabled or not, and always reported as a user entity.
 */
using System;

namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>
	/// A user as the client lists it.
	/// </summary>
	public class UserItem : IEntityItem
	{
		/// <summary>
		/// A user is enabled unless the caller says otherwise.
		/// </summary>
		public UserItem(Guid id, string name, bool isEnabled = true)
		{
			Id = id;
			Name = name;
			IsEnabled = isEnabled;
		}

		public bool IsEnabled { get; }

		public Guid Id { get; }

		public string Name { get; }

		public PELDEBEX.ServerCluster.Object.EntityType EntityType
		{
			get { return PELDEBEX.ServerCluster.Object.EntityType.User; }
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
