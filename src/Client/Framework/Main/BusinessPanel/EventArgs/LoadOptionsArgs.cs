namespace PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs
{
	/// <summary>
	/// How a module opens; the first flag opens it as a picker. The callers' other options name
	/// nothing the modules here use, so they are taken and left unread.
	/// </summary>
	public class LoadOptionsArgs : System.EventArgs
	{
		public LoadOptionsArgs(bool pickMode, bool a = false, bool b = false, bool c = false, bool d = false, object e = null, object f = null, object g = null, object h = null, object i = null)
		{
			PickMode = pickMode;
		}

		/// <summary>Whether the module is opened to choose entities and hand them back.</summary>
		public bool PickMode { get; }
	}
}
