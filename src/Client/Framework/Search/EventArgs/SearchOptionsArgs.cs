namespace PELDEBEX.Client.Framework.Search.EventArgs
{
	/// <summary>
	/// The search options that the search module's options editor shows and edits: the entity
	/// kinds searched and the widths of the result columns.
	/// </summary>
	public class SearchOptionsArgs : System.EventArgs
	{
		public SearchOptionsArgs(string[] options, int[] fieldWidths, bool isModified)
		{
			Options = options;
			FieldWidths = fieldWidths;
			IsModified = isModified;
		}

		public string[] Options { get; }

		public int[] FieldWidths { get; }

		/// <summary>Whether the user changed them in the editor.</summary>
		public bool IsModified { get; }
	}
}
