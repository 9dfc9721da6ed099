namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Names of the actions modules answer.
	/// </summary>
	public static class ActionName
	{
		/// <summary>Hands back the entities chosen in a picker.</summary>
		public const string GetSelectedEntity_List = "GetSelectedEntity_List";
	}
}
