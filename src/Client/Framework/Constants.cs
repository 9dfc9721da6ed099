namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Names of the actions the modules send one another, and their priorities.
	/// </summary>
	public enum Constants
	{
		ACTION_PreferenceChanges,
		PreferenceChanged,
		PRIORITY_BUSINESS_LOGIC_FRAMEWORK,
	}
}
