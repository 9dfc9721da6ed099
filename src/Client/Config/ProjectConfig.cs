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
	}
}
