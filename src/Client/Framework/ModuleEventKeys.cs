namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// The events a module raises to those that listen to it.
	/// </summary>
	public enum ModuleEventKeys
	{
		/// <summary>The entities chosen in a picker changed; the arguments are a MultiEntityArgs.</summary>
		EntitySelected,
	}
}
