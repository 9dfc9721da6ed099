using PELDEBEX.Client.Framework.Business;

namespace PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs
{
	/// <summary>
	/// The entities a module hands to its listeners.
	/// </summary>
	public class MultiEntityArgs : System.EventArgs
	{
		public MultiEntityArgs(IEntityItem[] entities)
		{
			Entities = entities;
		}

		public IEntityItem[] Entities { get; }
	}
}
