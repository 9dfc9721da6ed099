using System;

namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>
	/// A user as the client lists it.
	/// </summary>
	public class UserItem : IEntityItem
	{
		public UserItem(Guid id, string name)
		{
			Id = id;
			Name = name;
		}

		public Guid Id { get; }

		public string Name { get; }

		public override string ToString()
		{
			return Name;
		}
	}
}
