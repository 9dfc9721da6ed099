namespace PELDEBEX.Client.Access.Cache.Shared
{
	/// <summary>
	/// A right a user may have on an item.
	/// </summary>
	public enum AccessRight
	{
		Full,
	}
}
