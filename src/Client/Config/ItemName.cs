/*
 * Keeps the user's names for item types, singular and plural, each as a static property that reads
 * and writes the ConfigBase instance under its own property name, with the English word as
 * default.
 */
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

		public static string OpportunityPlural
		{
			get { return InstanceOf().Get(nameof(OpportunityPlural), "Opportunities"); }
			set { InstanceOf().Set(nameof(OpportunityPlural), value); }
		}

		/// <summary>
		/// The key is the string "Task" from nameof. Renaming any of these properties changes its
		/// key and leaves a value stored under the old name unread.
		/// </summary>
		public static string Task
		{
			get { return InstanceOf().Get(nameof(Task), "Task"); }
			set { InstanceOf().Set(nameof(Task), value); }
		}

		public static string TaskPlural
		{
			get { return InstanceOf().Get(nameof(TaskPlural), "Tasks"); }
			set { InstanceOf().Set(nameof(TaskPlural), value); }
		}

		public static string Invoice
		{
			get { return InstanceOf().Get(nameof(Invoice), "Invoice"); }
			set { InstanceOf().Set(nameof(Invoice), value); }
		}

		public static string InvoicePlural
		{
			get { return InstanceOf().Get(nameof(InvoicePlural), "Invoices"); }
			set { InstanceOf().Set(nameof(InvoicePlural), value); }
		}

		public static string Estimate
		{
			get { return InstanceOf().Get(nameof(Estimate), "Estimate"); }
			set { InstanceOf().Set(nameof(Estimate), value); }
		}

		public static string EstimatePlural
		{
			get { return InstanceOf().Get(nameof(EstimatePlural), "Estimates"); }
			set { InstanceOf().Set(nameof(EstimatePlural), value); }
		}

		/// <summary>
		/// Ticket, SMS and SMSPlural have no setter, so this class never changes them; each returns
		/// its stored value or its default.
		/// </summary>
		public static string Ticket
		{
			get { return InstanceOf().Get(nameof(Ticket), "Ticket"); }
		}

		public static string SMS
		{
			get { return InstanceOf().Get(nameof(SMS), "SMS"); }
		}

		public static string SMSPlural
		{
			// The plural default is the same text as the singular, "SMS".
			get { return InstanceOf().Get(nameof(SMSPlural), "SMS"); }
		}
	}
}
