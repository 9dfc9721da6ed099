namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The names the user gives the program's item types.
	/// </summary>
	public class ItemName : ConfigBase<ItemName>
	{
		public static string Opportunity
		{
			get { return InstanceOf().Get(nameof(Opportunity), "Opportunity"); }
			set { InstanceOf().Set(nameof(Opportunity), value); }
		}

		public static string Invoice
		{
			get { return InstanceOf().Get(nameof(Invoice), "Invoice"); }
			set { InstanceOf().Set(nameof(Invoice), value); }
		}

		public static string Task
		{
			get { return InstanceOf().Get(nameof(Task), "Task"); }
			set { InstanceOf().Set(nameof(Task), value); }
		}

		public static string Ticket
		{
			get { return InstanceOf().Get(nameof(Ticket), "Ticket"); }
		}
	}
}
