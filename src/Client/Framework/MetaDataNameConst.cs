namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Module and action names, as the project pages name them.
	/// </summary>
	public static class MetaDataNameConst
	{
		public const string ModuleCategoryName = ModuleName.CATEGORY;

		public const string ActionBusinessPanelPickFirst = ActionName.GetSelectedEntity_List;
	}
}
