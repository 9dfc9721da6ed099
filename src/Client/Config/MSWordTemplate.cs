namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of Word templates: the number the next document's file name starts from.
	/// </summary>
	public class MSWordTemplate : ConfigBase<MSWordTemplate>
	{
		public long AutoNumber
		{
			get { return Get(nameof(AutoNumber), 0L); }
			set { Set(nameof(AutoNumber), value); }
		}
	}
}
