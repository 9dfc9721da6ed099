namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the entity editors.
	/// </summary>
	public static class EntityEditLanguage
	{
		public const string IDS_UNMAPPED = "IDS_UNMAPPED";
	}
}
