// Stand-in for the server's list records (PELDEBEX.ServerCluster.Module): the types, statuses,
// stages, terms and templates that the preference list pages edit.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
	public class TaskType : DefaultObjectBase
	{
	}

	public class TaskStatus : DefaultObjectBase
	{
		/// <summary>The number of the item's icon.</summary>
		public int Icon { get; set; }

		/// <summary>The same number, under the name the task template dialog reads.</summary>
		public int IconIndex => Icon;
		public bool IsCompleted { get; set; }
	}

	public class TaskPriority : DefaultObjectBase
	{
		/// <summary>The number of the item's icon.</summary>
		public int Icon { get; set; }

		/// <summary>The same number, under the name the task template dialog reads.</summary>
		public int IconIndex => Icon;
	}

	public class NoteType : DefaultObjectBase
	{
	}

	public class OpportunityType : DefaultObjectBase
	{
	}

	public class OpportunityStage : DefaultObjectBase
	{
		public bool IsCompletedWon { get; set; }

		public bool IsCompletedLost { get; set; }

		public int Probability { get; set; }
	}

	public class ProjectType : DefaultObjectBase
	{
		/// <summary>The number of the item's icon.</summary>
		public int Icon { get; set; }
	}

	public class TicketCategory : DefaultObjectBase
	{
	}

	public class TicketStatus : DefaultObjectBase
	{
		public bool IsClose { get; set; }
	}

	public class PhoneStage : DefaultObjectBase
	{
	}

	public enum InvoiceDiscountType { None, Percent, Amount }

	public class InvoiceDiscount : DefaultObjectBase
	{
		public InvoiceDiscountType Type { get; set; }

		public bool ApplyToTax { get; set; }
	}

	public class InvoicePaymentMethod : DefaultObjectBase
	{
	}

	public class InvoiceProduct : ObjectBase
	{
		public string Description { get; set; }
	}

	public class InvoiceTerm : DefaultObjectBase
	{
		public int DefaultDays { get; set; }
	}

	/// <summary>An SMS message template.</summary>
	public class MessageTemplate : ObjectBase
	{
		public string Body { get; set; }

		/// <summary>The names of the properties, for bindings.</summary>
		public static class PropertyNames
		{
			public const string Name = "Name";
			public const string Body = "Body";
		}
	}

	public static class SMSTemplate
	{
		public const string NAME_FIELD_NAME = "Name";
	}
}
