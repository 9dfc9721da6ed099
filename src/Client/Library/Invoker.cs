namespace PELDEBEX.Client.Library
{
	/// <summary>
	/// Delegates for calls queued onto a control's thread.
	/// </summary>
	public class Invoker
	{
		public delegate void VoidDelegate();
	}
}
