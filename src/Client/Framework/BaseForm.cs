using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Answers a named action sent to a form; returns the answer, or null.
	/// </summary>
	public delegate EventArgs ActionModuleHandler(string key, object sender, EventArgs e);

	/// <summary>
	/// Base of the program's module forms: a form takes the actions it registers, by name.
	/// </summary>
	public class BaseForm : XtraForm
	{
		private readonly Dictionary<string, ActionModuleHandler> m_actions = new Dictionary<string, ActionModuleHandler>();

		/// <summary>Registers the actions the form takes; a form adds its own after the base's.</summary>
		public virtual void RegisterHandlers()
		{
		}

		/// <summary>Lets the form take an action; it runs at once, whatever the flag callers pass.</summary>
		protected void AddSupportedAction(string action, ActionModuleHandler handler, bool asynchronous)
		{
			m_actions[action] = handler;
		}

		/// <summary>Hands an action to the form; an action it did not register is answered with null.</summary>
		public EventArgs PerformAction(string action, object sender, EventArgs args)
		{
			ActionModuleHandler handler;
			return m_actions.TryGetValue(action, out handler) ? handler(action, sender, args) : null;
		}
	}
}
