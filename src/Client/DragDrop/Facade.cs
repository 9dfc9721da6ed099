using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using PELDEBEX.Client.Framework.DragDrop;

namespace PELDEBEX.Client.DragDrop
{
	/// <summary>
	/// Decides what a drop on a tree does. The modules that accept drops on trees (documents dragged
	/// onto a folder) are not part of this program, so no drop is taken.
	/// </summary>
	public static class Facade
	{
		public static DragDropEffects GetDropEffect(TreeControl tree, DragEventArgs e, TreeViewParam param)
		{
			return DragDropEffects.None;
		}

		public static void DoDropAction(TreeControl tree, DragEventArgs e, TreeViewParam param)
		{
		}
	}
}
