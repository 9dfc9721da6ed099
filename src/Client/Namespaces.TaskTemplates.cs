// Namespaces that the task template files import and that hold nothing they use.
namespace PELDEBEX.Client.Framework.MetaData.BusinessEntity.TabInfo.Common { }
namespace PELDEBEX.Client.Icon.Extensions { }
namespace PELDEBEX.Client.Framework.Forms { }
namespace PELDEBEX.Client.Framework.Messaging { }
namespace PELDEBEX.Client.Framework.Client.Permission { }
namespace PELDEBEX.Client.Framework.Access { }
namespace PELDEBEX.Client.Library.ClientServerUtil { }
namespace PELDEBEX.Client.MetaData.DialogForm { }
namespace PELDEBEX.Client.Property.Item { }
namespace PELDEBEX.Client.Property.DialogForm.SysParam { }
namespace PELDEBEX.Client.Task.SyncService { }
namespace PELDEBEX.Client.Document.DialogForm { }
namespace PELDEBEX.Client.Document.Item { }
namespace PELDEBEX.Client.Calendar.Item { }
namespace PELDEBEX.Client.DragDrop.Support { }
namespace PELDEBEX.Client.Config.Registry { }
namespace PELDEBEX.DotNetMagic { }
