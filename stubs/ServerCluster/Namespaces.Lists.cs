// Stand-in for the server: namespaces that the list pages import and that hold nothing they use.
namespace PELDEBEX.ServerCluster.Constant { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Exception { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Module.Utility { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Object.Module { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Permission.Action.Security { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Reply { internal static class NamespaceMarker { } }
