// Stand-in for the server's user records and their rights.
using System;

namespace PELDEBEX.ServerCluster.Security
{
	public class User
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		/// <summary>The right to change the settings of the whole system.</summary>
		public bool AllowSystemConfig { get; set; }

		/// <summary>Whether the user may sign in; a disabled user is kept for the records that name it.</summary>
		public bool IsEnabled { get; set; } = true;
	}
}
