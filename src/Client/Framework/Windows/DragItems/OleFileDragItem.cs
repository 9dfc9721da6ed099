namespace PELDEBEX.Client.Framework.Windows.DragItems
{
	/// <summary>
	/// Files dragged from the shell: Data holds their paths as a string array.
	/// </summary>
	public class OleFileDragItem
	{
		public OleFileDragItem(string[] paths)
		{
			Data = paths;
		}

		public object Data { get; }
	}
}
