using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Permission;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The services of the server, as the client sees them.
	/// </summary>
	public interface IClientImpl
	{
		TaskTypeService TaskTypeDB { get; }
		TaskStatusService TaskStatusDB { get; }
		TaskPriorityService TaskPriorityDB { get; }
		NoteTypeService NoteTypeDB { get; }
		OpportunityTypeService OpportunityTypeDB { get; }
		OpportunityStageService OpportunityStageDB { get; }
		ProjectTypeService ProjectTypeDB { get; }
		TicketCategoryService TicketCategoryDB { get; }
		TicketStatusService TicketStatusDB { get; }
		PhoneStageService PhoneStageDB { get; }
		InvoiceTermService InvoiceTermDB { get; }
		InvoicePaymentMethodService InvoicePaymentMethodDB { get; }
		ListService<InvoiceDiscount> InvoiceDiscountDB { get; }
		ListService<InvoiceProduct> InvoiceProductDB { get; }
		ListService<Currency> CurrencyDB { get; }
		ListService<Tax> TaxDB { get; }
		ListService<MessageTemplate> SMSTemplateDB { get; }
		ListService<UserGroup> UserGroupDB { get; }
		TaskPropertyService TaskPropertyDB { get; }
	}
}
