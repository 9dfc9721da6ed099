namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The services of the server, as the client sees them.
	/// </summary>
	public interface IClientImpl
	{
		PELDEBEX.ServerCluster.Common.MSWordFieldDB MSWordFieldDB { get; }

		PELDEBEX.ServerCluster.Document.DocumentTypeDB DocumentTypeDB { get; }
	}
}
