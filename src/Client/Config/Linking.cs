namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The linking rules of the administration settings: whether a link between two entities
	/// may be shared on to a third.
	/// </summary>
	public enum Linking
	{
		AllowShareContactsCompanies,
		AllowShareCompanysContacts,
		AllowShareContactsCompaniesProject,
		AllowShareCompanysContactsProject,
		AllowShareProjectContacts,
		AllowShareProjectCompanies,
	}
}
