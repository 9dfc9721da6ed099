// Stand-in for the server's user groups (PELDEBEX.ServerCluster.Permission).
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Permission
{
	public class UserGroup : ObjectBase
	{
		public const string PROPERTY_NAME = "Name";

		public List<Guid> UserIds { get; set; } = new List<Guid>();
	}
}
