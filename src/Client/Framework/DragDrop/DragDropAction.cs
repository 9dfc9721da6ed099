namespace PELDEBEX.Client.Framework.DragDrop
{
	/// <summary>
	/// What a drop does with the dragged items.
	/// </summary>
	public enum DragDropAction
	{
		COPY,
		MOVE,
		LINK,
	}

	/// <summary>
	/// Where a drop happens; the controls that need no more than the control pass null.
	/// </summary>
	public interface IDragParam
	{
	}
}
