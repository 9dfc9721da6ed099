namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// The default module's events (entity names changed, folder icons changed …): raising one hands
	/// it to every open module as an action of the same name.
	/// </summary>
	public class DefaultModuleEvents
	{
		internal DefaultModuleEvents()
		{
		}

		/// <summary>Hands an event to every open module.</summary>
		public void RaiseSupportedEvent(string eventKey, object sender, object args)
		{
			foreach (ModuleInfo info in ModuleInfoCollection.InstanceOf().Modules)
			{
				foreach (IModule module in info.Instances)
				{
					module.PerformAction(eventKey, sender, args);
				}
			}
		}
	}
}
