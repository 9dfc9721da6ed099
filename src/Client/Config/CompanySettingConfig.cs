using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of new companies.
	/// </summary>
	public class CompanySettingConfig : ConfigBase<CompanySettingConfig>
	{
		/// <summary>The category new ones get; empty for none.</summary>
		public Guid DefaultCategoryId
		{
			get { return Get(nameof(DefaultCategoryId), Guid.Empty); }
			set { Set(nameof(DefaultCategoryId), value); }
		}
	}
}
