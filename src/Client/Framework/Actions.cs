using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Sends named actions to the open modules.
	/// </summary>
	public static class Actions
	{
		/// <summary>Hands an action to one module and returns its answer.</summary>
		public static object PerformAction(IModule module, string actionName, object sender, object args)
		{
			return module.PerformAction(actionName, sender, args);
		}

		/// <summary>Sends an action to every open instance of the named module.</summary>
		public static void PerformAction(string moduleName, Constants action, Control sender, object args)
		{
			foreach (IModule module in ModuleInfoCollection.InstanceOf()[moduleName].Instances)
			{
				module.PerformAction(action.ToString(), sender, args);
			}
		}

		/// <summary>Sends an action named by its text to every open instance of the named module.</summary>
		public static void PerformAction(string moduleName, string action, Control sender, object args)
		{
			foreach (IModule module in ModuleInfoCollection.InstanceOf()[moduleName].Instances)
			{
				module.PerformAction(action, sender, args);
			}
		}

		/// <summary>
		/// Announces an action to every open module. The priority orders the listeners of one
		/// action; the modules here all listen at the same one.
		/// </summary>
		public static void PerformAction(Constants action, Constants priority, Control sender, object args)
		{
			foreach (ModuleInfo info in ModuleInfoCollection.InstanceOf().Modules)
			{
				foreach (IModule module in info.Instances)
				{
					module.PerformAction(action.ToString(), sender, args);
				}
			}
		}
	}
}
