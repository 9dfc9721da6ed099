/*
 * Implements the client's service interface over one server host. Every property builds a fresh
 * service object around the host's store on each read, so no service instance is kept between
 * calls, yet all of them work on the same store. ServerProvider.Connect creates one of these for
 * each connection, and InvoiceGlobal tells connections apart by comparing this object's reference.
 */
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Permission;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// The client side of the server: hands each call to the server's services.
	/// </summary>
	internal class ClientImpl : IClientImpl
	{
		/// <summary>
		/// Set once by the constructor and never checked for null, so a null host shows up only
		/// when a property reads m_host.Store and throws a NullReferenceException.
		/// </summary>
		private readonly ServerHost m_host;

		public ClientImpl(ServerHost host)
		{
			m_host = host;
		}

		/// <summary>
		/// An expression-bodied property runs its new on every get, so reading ServerSettingDB
		/// twice gives two separate objects; keep the returned one when several calls should share
		/// it.
		/// </summary>
		public ServerSettingDB ServerSettingDB => new ServerSettingDB(m_host.Store);
		/// <summary>
		/// The five meta lists all use the one generic ListService, and only the type argument
		/// differs among them.
		/// </summary>
		public ListService<CompanyMeta> CompanyMetaDB => new ListService<CompanyMeta>(m_host.Store);
		public ListService<ContactMeta> ContactMetaDB => new ListService<ContactMeta>(m_host.Store);
		public ListService<OpportunityMeta> OpportunityMetaDB => new ListService<OpportunityMeta>(m_host.Store);
		public ListService<ProjectMeta> ProjectMetaDB => new ListService<ProjectMeta>(m_host.Store);
		public ListService<TaskMeta> TaskMetaDB => new ListService<TaskMeta>(m_host.Store);
		public NoteSettingsDB NoteSettingsDB => new NoteSettingsDB(m_host.Store);

		public CalendarDB CalendarDB => new CalendarDB(m_host.Store);

		public InvoiceNumberDB InvoiceNumberDB => new InvoiceNumberDB(m_host.Store);

		public InvoiceCompanyDB InvoiceCompanyDB => new InvoiceCompanyDB(m_host.Store);

		public BinaryFileTransferImpl BinaryFileTransferImpl => new BinaryFileTransferImpl(m_host.Store);

		public ProjectPropertyDB ProjectPropertyDB => new ProjectPropertyDB(m_host.Store);

		public ProjectCategoryDB ProjectCategoryDB => new ProjectCategoryDB(m_host.Store);

		public OpportunityPropertyDB OpportunityPropertyDB => new OpportunityPropertyDB(m_host.Store);

		public InvoiceStatusDB InvoiceStatusDB => new InvoiceStatusDB(m_host.Store);

		public InvoiceTemplateDB InvoiceTemplateDB => new InvoiceTemplateDB(m_host.Store);

		public CalendarCategoryDB CalendarCategoryDB => new CalendarCategoryDB(m_host.Store);
		/// <summary>
		/// These four spell out their getters and name their types by namespace, but they behave
		/// like the shorter ones and build a new service on each read.
		/// </summary>
		public PELDEBEX.ServerCluster.Common.MSWordFieldService MSWordFieldDB
		{
			get { return new PELDEBEX.ServerCluster.Common.MSWordFieldService(m_host.Store); }
		}

		public PELDEBEX.ServerCluster.Document.DocumentTypeService DocumentTypeDB
		{
			get { return new PELDEBEX.ServerCluster.Document.DocumentTypeService(m_host.Store); }
		}

		/// <summary>
		/// DocumentCategoryDB in the shared cache reads the folder list from the service returned
		/// here and writes folder changes through it.
		/// </summary>
		public PELDEBEX.ServerCluster.Document.DocumentCategoryService DocumentCategoryDB
		{
			get { return new PELDEBEX.ServerCluster.Document.DocumentCategoryService(m_host.Store); }
		}

		/// <summary>
		/// The property is typed as the interface while the object built is an
		/// MSWordTemplateService, so callers reach only what the interface declares.
		/// </summary>
		public PELDEBEX.ServerCluster.Common.IMSWordTemplateDB MSWordTemplateDB
		{
			get { return new PELDEBEX.ServerCluster.Common.MSWordTemplateService(m_host.Store); }
		}
		public TaskTypeService TaskTypeDB => new TaskTypeService(m_host.Store);
		public TaskStatusService TaskStatusDB => new TaskStatusService(m_host.Store);
		public TaskPriorityService TaskPriorityDB => new TaskPriorityService(m_host.Store);
		public NoteTypeService NoteTypeDB => new NoteTypeService(m_host.Store);
		public OpportunityTypeService OpportunityTypeDB => new OpportunityTypeService(m_host.Store);
		public OpportunityStageService OpportunityStageDB => new OpportunityStageService(m_host.Store);
		public ProjectTypeService ProjectTypeDB => new ProjectTypeService(m_host.Store);
		public TicketCategoryService TicketCategoryDB => new TicketCategoryService(m_host.Store);
		public TicketStatusService TicketStatusDB => new TicketStatusService(m_host.Store);
		public PhoneStageService PhoneStageDB => new PhoneStageService(m_host.Store);
		public InvoiceTermService InvoiceTermDB => new InvoiceTermService(m_host.Store);
		public InvoicePaymentMethodService InvoicePaymentMethodDB => new InvoicePaymentMethodService(m_host.Store);
		/// <summary>
		/// The invoice discounts and products, currencies, taxes, message templates and user groups
		/// reuse ListService in the same way, each with its own element type.
		/// </summary>
		public ListService<InvoiceDiscount> InvoiceDiscountDB => new ListService<InvoiceDiscount>(m_host.Store);
		public ListService<InvoiceProduct> InvoiceProductDB => new ListService<InvoiceProduct>(m_host.Store);
		public ListService<Currency> CurrencyDB => new ListService<Currency>(m_host.Store);
		public ListService<Tax> TaxDB => new ListService<Tax>(m_host.Store);
		public ListService<MessageTemplate> SMSTemplateDB => new ListService<MessageTemplate>(m_host.Store);
		public ListService<UserGroup> UserGroupDB => new ListService<UserGroup>(m_host.Store);
		public TaskPropertyService TaskPropertyDB => new TaskPropertyService(m_host.Store);
		public TaskTemplateDB TaskTemplateDB => new TaskTemplateDB(m_host.Store);
		public TaskTemplateListDB TaskTemplateListDB => new TaskTemplateListDB(m_host.Store);
		public ProjectAutoItemDB ProjectAutoItemDB => new ProjectAutoItemDB(m_host.Store);
	}
}
