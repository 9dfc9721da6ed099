namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The names the user gives the program's entities.
	/// </summary>
	public class EntityName : ConfigBase<EntityName>
	{
		public static string ProjectPlural
		{
			get { return InstanceOf().Get(nameof(ProjectPlural), "Projects"); }
			set { InstanceOf().Set(nameof(ProjectPlural), value); }
		}

		public static string Category
		{
			get { return InstanceOf().Get(nameof(Category), "Category"); }
			set { InstanceOf().Set(nameof(Category), value); }
		}

		public static string Company
		{
			get { return InstanceOf().Get(nameof(Company), "Company"); }
			set { InstanceOf().Set(nameof(Company), value); }
		}

		public static string Contact
		{
			get { return InstanceOf().Get(nameof(Contact), "Contact"); }
			set { InstanceOf().Set(nameof(Contact), value); }
		}

		public static string CategoryPlural
		{
			get { return InstanceOf().Get(nameof(CategoryPlural), "Categories"); }
			set { InstanceOf().Set(nameof(CategoryPlural), value); }
		}

		public static string Project
		{
			get { return InstanceOf().Get(nameof(Project), "Project"); }
			set { InstanceOf().Set(nameof(Project), value); }
		}
	}
}
