namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>The events one module raises for the others.</summary>
	public enum ModuleSupportType
	{
		ShowDocument,
	}
}
