using System.Collections.Generic;
using PELDEBEX.Client.Main.Category;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// The modules of the client, by name.
	/// </summary>
	public class ModuleInfoCollection
	{
		private static ModuleInfoCollection s_instance;

		private readonly Dictionary<string, ModuleInfo> m_modules = new Dictionary<string, ModuleInfo>
		{
			{ ModuleName.CATEGORY, new ModuleInfo(options => new FrmSelectCategory(options)) },
		};

		public static ModuleInfoCollection InstanceOf()
		{
			return s_instance ?? (s_instance = new ModuleInfoCollection());
		}

		public ModuleInfo this[string name]
		{
			get { return m_modules[name]; }
		}
	}
}
