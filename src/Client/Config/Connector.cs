namespace PELDEBEX.Client.Config
{
	/// <summary>The settings of the connector to the organisation's web service.</summary>
	public enum Connector
	{
		OrganizationID,
		URL,
	}
}
