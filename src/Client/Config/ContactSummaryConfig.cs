/*
 * Lists the contact summary page's units, each with a number, in the same two groups as the
 * company page.
 */
using System.Collections.Generic;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the contact summary page.
	/// </summary>
	public class ContactSummaryConfig : SummaryConfig<ContactSummaryConfig>
	{
		protected override KeyValuePair<string, int>[] GeneralUnits
		{
			// The company page's general units also hold Contacts, while the item units of the two
			// pages match.
			get { return new[] { Unit("Information", int.MinValue), Unit("Notes", 5), Unit("Documents", 5) }; }
		}

		protected override KeyValuePair<string, int>[] ItemUnits
		{
			get { return new[] { Unit("Opportunities", 5), Unit("Tasks", 5), Unit("Invoices", 5) }; }
		}
	}
}
