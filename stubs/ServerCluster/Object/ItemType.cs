// Stand-in for the server's item kinds (PELDEBEX.ServerCluster.Object).
namespace PELDEBEX.ServerCluster.Object
{
	public enum ItemType
	{
		Contact, DynamicTemplate, Mail, PhoneNo, Project, Scan,
	}
}
