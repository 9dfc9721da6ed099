namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Carries out named actions on modules.
	/// </summary>
	public static class Actions
	{
		public static object PerformAction(IModule module, string actionName, object sender, object args)
		{
			return module.PerformAction(actionName, sender, args);
		}
	}
}
