using System.Collections.Generic;
using System.Linq;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.MetaData;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// Shared project lists.
	/// </summary>
	public static class ProjectGlobal
	{
		/// <summary>The record types of projects: the stored project types.</summary>
		public static IList<MetaType> ProjectMetaTypes
		{
			get { return ServerProvider.Server.ProjectTypeDB.LoadAll().Select(t => new MetaType { Id = t.Id, Name = t.Name }).ToList(); }
		}
	}
}
