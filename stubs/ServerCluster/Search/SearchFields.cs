// Stand-in for the server's built-in search fields of each entity, whose names custom fields may
// not take: the fields the client's mandatory-field and field-label settings name.
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Search
{
	public static class SearchFields
	{
		public static readonly IList<string> CompanySearchFields = new[] { "Name", "Website", "Category", "Email", "Phone", "Address" };

		public static readonly IList<string> ContactSearchFields = new[] { "FirstName", "LastName", "MiddleName", "Prefix", "Company", "Category", "JobTitle", "Website", "Email", "Phone", "Address", "BusinessCard" };

		public static readonly IList<string> OpportunitySearchFields = new[] { "Name", "Property", "Type", "Stage" };

		public static readonly IList<string> ProjectSearchFields = new[] { "Name", "Category", "Type", "Status", "Priority" };

		public static readonly IList<string> TaskSearchFields = new[] { "Name", "Type", "Status", "Priority", "StartDate", "EndDate", "Complete" };
	}
}
