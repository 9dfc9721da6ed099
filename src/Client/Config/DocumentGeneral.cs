namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the document module.
	/// </summary>
	public class DocumentGeneral : ConfigBase<DocumentGeneral>
	{
		public bool PromptCheckedOutDocument
		{
			get { return Get(nameof(PromptCheckedOutDocument), true); }
			set { Set(nameof(PromptCheckedOutDocument), value); }
		}
	}
}
