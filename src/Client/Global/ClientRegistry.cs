using PELDEBEX.Client.Config;

namespace PELDEBEX.Client.Global
{
	/// <summary>
	/// The client's settings of this machine, kept in the data folder.
	/// </summary>
	public static class ClientRegistry
	{
		/// <summary>The language the user chose; empty for the default one.</summary>
		public static string LanguageName
		{
			get { return ClientRegistrySettings.InstanceOf().LanguageName; }
			set { ClientRegistrySettings.InstanceOf().LanguageName = value; }
		}

		/// <summary>The stored values.</summary>
		private class ClientRegistrySettings : ConfigBase<ClientRegistrySettings>
		{
			public string LanguageName
			{
				get { return Get(nameof(LanguageName), string.Empty); }
				set { Set(nameof(LanguageName), value); }
			}
		}
	}
}
