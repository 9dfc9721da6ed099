using System;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Listens to an event of a module; returns an answer, or null.
	/// </summary>
	public delegate EventArgs EventModuleHandler(string eventKey, object sender, EventArgs e);
}
