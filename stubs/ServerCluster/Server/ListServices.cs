// Stand-in for the server's list services, one for each …DB of the client; a list whose items other
// records refer to answers IsUsed from those records.
using System;
using System.Linq;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Permission;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Server
{
	/// <summary>
	/// Each service keeps one list table through ListService and answers IsUsed by scanning one
	/// record table for a record whose id field for that list equals the given id; TaskTypeService,
	/// for example, reports a type used while any stored TaskRecord has that TypeId.
	/// </summary>
	public class TaskTypeService : ListService<TaskType>
	{
		public TaskTypeService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<TaskRecord>().Any(r => r.TypeId == id);
	}

	public class TaskStatusService : ListService<TaskStatus>
	{
		public TaskStatusService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<TaskRecord>().Any(r => r.StatusId == id);
	}

	public class TaskPriorityService : ListService<TaskPriority>
	{
		public TaskPriorityService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<TaskRecord>().Any(r => r.PriorityId == id);
	}

	public class NoteTypeService : ListService<NoteType>
	{
		public NoteTypeService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<NoteRecord>().Any(r => r.TypeId == id);
	}

	public class OpportunityTypeService : ListService<OpportunityType>
	{
		public OpportunityTypeService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<OpportunityRecord>().Any(r => r.TypeId == id);
	}

	public class OpportunityStageService : ListService<OpportunityStage>
	{
		public OpportunityStageService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<OpportunityRecord>().Any(r => r.StageId == id);
	}

	public class ProjectTypeService : ListService<ProjectType>
	{
		public ProjectTypeService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<ProjectRecord>().Any(r => r.TypeId == id);
	}

	public class TicketCategoryService : ListService<TicketCategory>
	{
		public TicketCategoryService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<TicketRecord>().Any(r => r.CategoryId == id);
	}

	public class TicketStatusService : ListService<TicketStatus>
	{
		public TicketStatusService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<TicketRecord>().Any(r => r.StatusId == id);
	}

	public class PhoneStageService : ListService<PhoneStage>
	{
		public PhoneStageService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<PhoneCallRecord>().Any(r => r.StageId == id);
	}

	public class InvoiceTermService : ListService<InvoiceTerm>
	{
		public InvoiceTermService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<InvoiceRecord>().Any(r => r.TermId == id);
	}

	public class InvoicePaymentMethodService : ListService<InvoicePaymentMethod>
	{
		public InvoicePaymentMethodService(DataStore store) : base(store) { }
		public override bool IsUsed(Guid id) => Store.Table<InvoiceRecord>().Any(r => r.PaymentMethodId == id);
	}
}
