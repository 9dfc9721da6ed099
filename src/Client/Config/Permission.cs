namespace PELDEBEX.Client.Config
{
	/// <summary>The rights the administration settings grant every user.</summary>
	public enum Permission
	{
		AllowDeleteEntity,
		AllowDeleteItems,
		AllowShareCategory,
	}
}
