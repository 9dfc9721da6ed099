// Stand-in for the server's business records, reduced to the references they hold to list items:
// a list item is in use while one of these refers to it.
using System;

namespace PELDEBEX.ServerCluster.Server
{
	public class TaskRecord
	{
		public Guid Id { get; set; }
		public Guid TypeId { get; set; }
		public Guid StatusId { get; set; }
		public Guid PriorityId { get; set; }
	}

	public class NoteRecord
	{
		public Guid Id { get; set; }
		public Guid TypeId { get; set; }
	}

	public class OpportunityRecord
	{
		public Guid Id { get; set; }
		public Guid TypeId { get; set; }
		public Guid StageId { get; set; }
	}

	public class ProjectRecord
	{
		public Guid Id { get; set; }
		public Guid TypeId { get; set; }
		public Guid StatusId { get; set; }
		public Guid PriorityId { get; set; }
	}

	public class TicketRecord
	{
		public Guid Id { get; set; }
		public Guid CategoryId { get; set; }
		public Guid StatusId { get; set; }
	}

	public class InvoiceRecord
	{
		public Guid Id { get; set; }
		public Guid TermId { get; set; }
		public Guid PaymentMethodId { get; set; }
	}

	public class PhoneCallRecord
	{
		public Guid Id { get; set; }
		public Guid StageId { get; set; }
	}
}
