// Stand-in for the server's entity kinds (PELDEBEX.ServerCluster.Object.EntityType).
namespace PELDEBEX.ServerCluster.Object
{
	public enum EntityType
	{
		Category,
		Company,
		Contact,
		Project,
		User,
		CATEGORY = Category,
		COMPANY = Company,
		CONTACT = Contact,
		PROJECT = Project,
		USER = User,
		// The names the document naming page gives the same kinds.
		CompanyEntityType = Company,
		ContactEntityType = Contact,
		ProjectEntityType = Project,
	}
}
