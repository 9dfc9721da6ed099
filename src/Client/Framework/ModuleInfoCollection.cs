using System;
using System.Collections.Generic;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Main.Category;
using PELDEBEX.Client.Main.Entities;
using PELDEBEX.Client.Search;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// The program's modules by name; each one creates instances of its module and knows the open ones.
	/// </summary>
	public class ModuleInfoCollection
	{
		private static readonly ModuleInfoCollection s_instance = new ModuleInfoCollection();

		private readonly Dictionary<string, ModuleInfo> m_modules = new Dictionary<string, ModuleInfo>();

		private ModuleInfoCollection()
		{
			Register(SearchModule.ModuleName, options => new SearchModule());
			Register(ModuleName.CATEGORY, options => new FrmSelectCategory(options));
			Register(ModuleNames.Entity, options => new EntityModule(options));
		}

		/// <summary>The default module, which raises the program's events to the open modules.</summary>
		public static DefaultModuleEvents DefaultModule { get; } = new DefaultModuleEvents();

		public static ModuleInfoCollection InstanceOf()
		{
			return s_instance;
		}

		/// <summary>A module by name; a module this program does not hold has no instances and creates none.</summary>
		public ModuleInfo this[string name]
		{
			get
			{
				ModuleInfo module;
				if (!m_modules.TryGetValue(name, out module))
				{
					module = new ModuleInfo(name, null);
					m_modules[name] = module;
				}
				return module;
			}
		}

		internal IEnumerable<ModuleInfo> Modules
		{
			get { return m_modules.Values; }
		}

		private void Register(string name, Func<LoadOptionsArgs, IModule> create)
		{
			m_modules[name] = new ModuleInfo(name, create);
		}
	}
}
