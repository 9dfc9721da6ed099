/*
 * Lists the company summary page's units, each paired with a number, in two groups: general units
 * and item units.
 */
using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the company summary page.
	/// </summary>
	public class CompanySummaryConfig : SummaryConfig<CompanySummaryConfig>
	{
		protected override KeyValuePair<string, int>[] GeneralUnits
		{
			// Unlike the contact page, this group also holds Contacts, and Information alone gets
			// int.MinValue where the others get 5.
			get { return new[] { Unit("Information", int.MinValue), Unit("Contacts", 5), Unit("Notes", 5), Unit("Documents", 5) }; }
		}

		protected override KeyValuePair<string, int>[] ItemUnits
		{
			get { return new[] { Unit("Opportunities", 5), Unit("Tasks", 5), Unit("Invoices", 5) }; }
		}
	}
}
