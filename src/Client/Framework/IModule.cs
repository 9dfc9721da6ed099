using System;
using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// A part of the program that runs on its own and that others reach by named actions.
	/// </summary>
	public interface IModule : IDisposable
	{
		/// <summary>Does a named action and returns its answer, null for an action it does not know.</summary>
		object PerformAction(string action, object sender, object args);

		/// <summary>
		/// Shows the module's screen: inside parent when one is given, filling it when asked, else
		/// as a dialog, whose result it returns.
		/// </summary>
		DialogResult ShowUI(bool bShowStatusBar, Control parent, bool fill);

		/// <summary>Lets a handler listen to one of the module's events.</summary>
		void AddSupportedEvent(ModuleEventKeys eventKey, EventModuleHandler handler, bool asynchronous);
	}
}
