using System;
using System.Windows.Forms;

// Imported by the document folder page; the module registry's types are not used there.
namespace PELDEBEX.Client.Framework.ModuleInfoCollection { }

namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>The events one module raises for the others.</summary>
	public enum ModuleSupportType
	{
		ShowDocument,
	}

	/// <summary>
	/// Passes a module's event (by name) to the modules that listen for it.
	/// </summary>
	public static class DefaultModule
	{
		public static event Action<string, UserControl, object> SupportedEvent;

		public static void RaiseSupportedEvent(string eventName, UserControl sender, object args)
		{
			SupportedEvent?.Invoke(eventName, sender, args);
		}
	}
}
