/*
 * Declares the server services the client reaches through ServerProvider.Server, each as a
 * read-only property. ClientImpl implements it by building a new service on the host's store for
 * each read. Any member added here must also be added to ClientImpl, or ClientImpl no longer
 * compiles.
 */
using PELDEBEX.ServerCluster.MetaData;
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
		ServerSettingDB ServerSettingDB { get; }
		/// <summary>
		/// The generic ListService entries share one service class, and only their type argument
		/// differs.
		/// </summary>
		ListService<CompanyMeta> CompanyMetaDB { get; }
		ListService<ContactMeta> ContactMetaDB { get; }
		ListService<OpportunityMeta> OpportunityMetaDB { get; }
		ListService<ProjectMeta> ProjectMetaDB { get; }
		ListService<TaskMeta> TaskMetaDB { get; }
		NoteSettingsDB NoteSettingsDB { get; }

		CalendarDB CalendarDB { get; }

		InvoiceNumberDB InvoiceNumberDB { get; }

		InvoiceCompanyDB InvoiceCompanyDB { get; }

		BinaryFileTransferImpl BinaryFileTransferImpl { get; }

		ProjectPropertyDB ProjectPropertyDB { get; }

		ProjectCategoryDB ProjectCategoryDB { get; }

		OpportunityPropertyDB OpportunityPropertyDB { get; }

		InvoiceStatusDB InvoiceStatusDB { get; }

		InvoiceTemplateDB InvoiceTemplateDB { get; }

		CalendarCategoryDB CalendarCategoryDB { get; }
		/// <summary>
		/// From here on, members name their types by full namespace, because the usings above do
		/// not import the Common or Document namespaces.
		/// </summary>
		PELDEBEX.ServerCluster.Common.MSWordFieldService MSWordFieldDB { get; }

		PELDEBEX.ServerCluster.Document.DocumentTypeService DocumentTypeDB { get; }

		PELDEBEX.ServerCluster.Document.DocumentCategoryService DocumentCategoryDB { get; }

		/// <summary>
		/// This member alone is typed as an interface rather than a concrete service, so an
		/// implementation may return any type that implements it.
		/// </summary>
		PELDEBEX.ServerCluster.Common.IMSWordTemplateDB MSWordTemplateDB { get; }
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
		TaskTemplateDB TaskTemplateDB { get; }
		TaskTemplateListDB TaskTemplateListDB { get; }
		ProjectAutoItemDB ProjectAutoItemDB { get; }
	}
}
