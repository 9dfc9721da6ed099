using System;
using System.Collections.Generic;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// One module of the program: creates its instances and keeps the ones created.
	/// </summary>
	public class ModuleInfo
	{
		private readonly Func<LoadOptionsArgs, IModule> m_create;

		private readonly List<IModule> m_instances = new List<IModule>();

		internal ModuleInfo(string name, Func<LoadOptionsArgs, IModule> create)
		{
			Name = name;
			m_create = create;
		}

		public string Name { get; }

		/// <summary>How many instances of the module there are.</summary>
		public int NumItems
		{
			get { return m_instances.Count; }
		}

		internal IEnumerable<IModule> Instances
		{
			get { return m_instances.ToArray(); }
		}

		public IModule CreateModule()
		{
			return CreateModule(null, false);
		}

		/// <summary>Creates the module with its load options, and shows it when asked.</summary>
		public IModule CreateModule(LoadOptionsArgs options, bool show)
		{
			if (m_create == null)
			{
				throw new InvalidOperationException("The program holds no module " + Name + ".");
			}
			IModule module = m_create(options);
			m_instances.Add(module);
			if (show)
			{
				module.ShowUI(false, null, false);
			}
			return module;
		}
	}
}
