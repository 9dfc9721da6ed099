// Stand-in for the licence server: the features a client may use. It always refuses, so every
// licensed part of the program stays closed.
namespace PELDEBEX.ServerCluster.License
{
	public enum ClientFeatureType
	{
		Accounting, Calendar, CalendarSharing, Category, Chat, CollaborationFeature, Contact, EmailClient,
		Entities, GoogleMap, Hook, Link, MLMContactCategoryeSetting, Mail, MenuLetters, Note, OfficeIntegration,
		Opportunity, OutlookAddIn, PCPhone, PIM, PersonalCalendar, PhoneCallOutLimit, PostureDoc, Project,
		ProjectsFeature, SMS, Scan, Scans, Tax, TelephonyFeature, Ticket, VerticalScreening, WordMerge,
	}

	public static class LicenseServer
	{
		/// <summary>Whether the licence allows a feature: never.</summary>
		public static bool IsFeatureEnabled(ClientFeatureType feature)
		{
			return false;
		}
	}
}
