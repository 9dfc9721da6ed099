namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The names the user gives the program's entities.
	/// </summary>
	public class EntityName : ConfigBase<EntityName>
	{
		public static string Category
		{
			get { return InstanceOf().Get(nameof(Category), "Category"); }
			set { InstanceOf().Set(nameof(Category), value); }
		}

		public static string CategoryPlural
		{
			get { return InstanceOf().Get(nameof(CategoryPlural), "Categories"); }
			set { InstanceOf().Set(nameof(CategoryPlural), value); }
		}

		public static string Company
		{
			get { return InstanceOf().Get(nameof(Company), "Company"); }
			set { InstanceOf().Set(nameof(Company), value); }
		}

		public static string CompanyPlural
		{
			get { return InstanceOf().Get(nameof(CompanyPlural), "Companies"); }
			set { InstanceOf().Set(nameof(CompanyPlural), value); }
		}

		public static string Contact
		{
			get { return InstanceOf().Get(nameof(Contact), "Contact"); }
			set { InstanceOf().Set(nameof(Contact), value); }
		}

		public static string ContactPlural
		{
			get { return InstanceOf().Get(nameof(ContactPlural), "Contacts"); }
			set { InstanceOf().Set(nameof(ContactPlural), value); }
		}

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

		/// <summary>The older pages' name of CategoryPlural.</summary>
		public static string BusinessEntityCategoryName
		{
			get { return CategoryPlural; }
			set { CategoryPlural = value; }
		}

		/// <summary>The older pages' name of Category.</summary>
		public static string BusinessEntityCategoryNameSingle
		{
			get { return Category; }
			set { Category = value; }
		}

		/// <summary>The older pages' name of CompanyPlural.</summary>
		public static string BusinessEntityCompanyName
		{
			get { return CompanyPlural; }
			set { CompanyPlural = value; }
		}

		/// <summary>The older pages' name of Company.</summary>
		public static string BusinessEntityCompanyNameSingle
		{
			get { return Company; }
			set { Company = value; }
		}

		/// <summary>The older pages' name of ContactPlural.</summary>
		public static string BusinessEntityContactName
		{
			get { return ContactPlural; }
			set { ContactPlural = value; }
		}

		/// <summary>The older pages' name of Contact.</summary>
		public static string BusinessEntityContactNameSingle
		{
			get { return Contact; }
			set { Contact = value; }
		}

		/// <summary>The older pages' name of ProjectPlural.</summary>
		public static string BusinessEntityProjectName
		{
			get { return ProjectPlural; }
			set { ProjectPlural = value; }
		}

		/// <summary>The older pages' name of Project.</summary>
		public static string BusinessEntityProjectNameSingle
		{
			get { return Project; }
			set { Project = value; }
		}
	}
}
