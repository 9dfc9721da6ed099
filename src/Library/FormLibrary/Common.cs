using System.Windows.Forms;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// Helpers for the program's windows.
	/// </summary>
	public static class Common
	{
		/// <summary>Opens a window centred on its owner, or on the screen when there is none.</summary>
		public static void CenterFormStartPosition(Form form, object owner)
		{
			form.StartPosition = owner is Form ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
		}
	}
}
