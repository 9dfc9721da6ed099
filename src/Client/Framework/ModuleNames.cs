namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Names of the client's modules, as the entity dialog names them.
	/// </summary>
	public static class ModuleNames
	{
		public const string Entity = "Entity";
	}
}
