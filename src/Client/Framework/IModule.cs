using System;
using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// A module of the client: a window that is shown and answers named actions.
	/// </summary>
	public interface IModule : IDisposable
	{
		/// <summary>Shows the module, as a dialog when modal, and returns how it was closed.</summary>
		DialogResult ShowUI(bool modal, Control parent, bool showStatusBar);

		/// <summary>Carries out a named action and returns its result.</summary>
		object PerformAction(string actionName, object sender, object args);
	}
}
