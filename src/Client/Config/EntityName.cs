namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The names the user gives the program's entities.
	/// </summary>
	public class EntityName : ConfigBase<EntityName>
	{
		public static string Project
		{
			get { return InstanceOf().Get(nameof(Project), "Project"); }
			set { InstanceOf().Set(nameof(Project), value); }
		}

		public static string ProjectPlural
		{
			get { return InstanceOf().Get(nameof(ProjectPlural), "Projects"); }
			set { InstanceOf().Set(nameof(ProjectPlural), value); }
		}
	}
}
