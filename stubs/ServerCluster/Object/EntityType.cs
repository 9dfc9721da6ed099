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
	}
}
