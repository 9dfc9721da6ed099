using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the project module.
	/// </summary>
	public class ProjectConfig : ConfigBase<ProjectConfig>
	{
		public bool ShowCompleted
		{
			get { return Get(nameof(ShowCompleted), true); }
			set { Set(nameof(ShowCompleted), value); }
		}

		/// <summary>The category new projects get; empty for none.</summary>
		public Guid DefaultCategoryId
		{
			get { return Get(nameof(DefaultCategoryId), Guid.Empty); }
			set { Set(nameof(DefaultCategoryId), value); }
		}
	}
}
