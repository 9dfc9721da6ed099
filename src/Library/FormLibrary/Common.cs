using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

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

		/// <summary>The node of a tree at a point, in screen coordinates when screen is true.</summary>
		public static Node FindTreeNode(TreeControl tree, int x, int y, bool screen)
		{
			Point point = new Point(x, y);
			return tree.GetNodeAt(screen ? tree.PointToClient(point) : point) as Node;
		}
	}
}
