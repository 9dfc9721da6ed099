using System;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// A module the client knows, which creates instances of it.
	/// </summary>
	public class ModuleInfo
	{
		private readonly Func<LoadOptionsArgs, IModule> m_create;

		public ModuleInfo(Func<LoadOptionsArgs, IModule> create)
		{
			m_create = create;
		}

		/// <summary>Creates the module with its load options.</summary>
		public IModule CreateModule(LoadOptionsArgs options, bool show)
		{
			IModule module = m_create(options);
			if (show)
			{
				module.ShowUI(false, null, false);
			}
			return module;
		}
	}
}
