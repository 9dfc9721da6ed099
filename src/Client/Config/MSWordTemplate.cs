using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of Word templates: the number the next document's file name starts from, and
	/// the other version's default templates.
	/// </summary>
	public class MSWordTemplate : ConfigBase<MSWordTemplate>
	{
		public long AutoNumber
		{
			get { return Get(nameof(AutoNumber), 0L); }
			set { Set(nameof(AutoNumber), value); }
		}

		/// <summary>The default Word template of the other version's template page.</summary>
		public Guid MSWordTemplateId
		{
			get { return Get(nameof(MSWordTemplateId), Guid.Empty); }
			set { Set(nameof(MSWordTemplateId), value); }
		}

		/// <summary>The default HTML (email) template of the other version's template page.</summary>
		public Guid HTMLTemplateId
		{
			get { return Get(nameof(HTMLTemplateId), Guid.Empty); }
			set { Set(nameof(HTMLTemplateId), value); }
		}
	}
}
