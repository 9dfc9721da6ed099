using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// A part of the program that runs on its own and that others reach by named actions.
	/// </summary>
	public interface IModule
	{
		/// <summary>Does a named action and returns its answer, null for an action it does not know.</summary>
		object PerformAction(string action, object sender, object args);

		/// <summary>Shows the module's screen inside a container.</summary>
		void ShowUI(bool bShowStatusBar, Control parent, bool fill);
	}
}
