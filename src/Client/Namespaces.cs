// Namespaces that the files import and that hold nothing they use.
namespace PELDEBEX.Client.Config.ClientConfig { }
namespace PELDEBEX.Client.Library.ClientUtils { }
namespace PELDEBEX.Client.Library.FormLibrary.Config.Objects { }
namespace PELDEBEX.Client.Library.FormLibrary.DataEdit { }
namespace PELDEBEX.Client.Framework.Security { }
namespace PELDEBEX.Client.Framework.Extensions { }
namespace PELDEBEX.Client.Main.CreateEntity { }
namespace PELDEBEX.Client.Framework.Preference { }
namespace PELDEBEX.Client.Preference { }
namespace PELDEBEX.Client.Framework.ModuleFramework { }
namespace PELDEBEX.Client.Framework.Services.Core { }
namespace PELDEBEX.Client.Main.Account { }
namespace PELDEBEX.Client.Main.Company { }
namespace PELDEBEX.Library.FormLibrary.Components { }
namespace PELDEBEX.Client.Main.Controls { }
namespace PELDEBEX.Client.Icon { }
namespace PELDEBEX.Client.Config.Configuration { }
