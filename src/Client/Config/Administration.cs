using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The administration settings: the linking rules that are allowed and the mandatory fields.
	/// </summary>
	public class Administration : ConfigBase<Administration>
	{
		/// <summary>The allowed linking rules; none until chosen.</summary>
		public static AdministrationSettings<Linking> LinkingSettings
		{
			get
			{
				return new AdministrationSettings<Linking>(InstanceOf().Get(nameof(LinkingSettings), string.Empty),
					text => (Linking)Enum.Parse(typeof(Linking), text), text => InstanceOf().Set(nameof(LinkingSettings), text));
			}
		}

		public static AdministrationSettings<MandatoryField> MandatoryFields
		{
			get
			{
				return new AdministrationSettings<MandatoryField>(InstanceOf().Get(nameof(MandatoryFields), string.Empty),
					MandatoryField.Parse, text => InstanceOf().Set(nameof(MandatoryFields), text));
			}
		}

		/// <summary>The rights the older administration page grants; none until granted.</summary>
		public static AdministrationSettings<Permission> Permissions
		{
			get
			{
				return new AdministrationSettings<Permission>(InstanceOf().Get(nameof(Permissions), string.Empty),
					text => (Permission)Enum.Parse(typeof(Permission), text), text => InstanceOf().Set(nameof(Permissions), text));
			}
		}

		/// <summary>The connector's settings (older administration page), each a text value.</summary>
		public static AdministrationSettings<Connector> Connector
		{
			get
			{
				return new AdministrationSettings<Connector>(key => InstanceOf().Get(nameof(Connector) + "." + key, string.Empty),
					(key, value) => InstanceOf().Set(nameof(Connector) + "." + key, value));
			}
		}
	}
}
