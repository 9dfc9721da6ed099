// Stand-in for the server: namespaces that the client imports and that hold nothing it uses.
// A namespace of another assembly exists only through a type in it, hence the empty markers.
namespace PELDEBEX.ServerCluster.Configuration { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Constant { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Contact { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Data { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Default { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Displayer { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Exception { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Exceptions { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Interface { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Module.Utility { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Object.Module { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Permission.Action.Security { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Reply { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Security.Common { internal static class NamespaceMarker { } }
