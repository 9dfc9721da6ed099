using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of new contacts.
	/// </summary>
	public class ContactSettingConfig : ConfigBase<ContactSettingConfig>
	{
		/// <summary>The category new ones get; empty for none.</summary>
		public Guid DefaultCategoryId
		{
			get { return Get(nameof(DefaultCategoryId), Guid.Empty); }
			set { Set(nameof(DefaultCategoryId), value); }
		}
	}
}
