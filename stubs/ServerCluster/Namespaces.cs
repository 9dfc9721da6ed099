// Stand-in for the server: namespaces that the client imports and that hold nothing it uses.
// A namespace of another assembly exists only through a type in it, hence the empty markers.
namespace PELDEBEX.ServerCluster.Security.Common { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Data { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Common { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Default { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Module { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Contact { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Entity { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Exceptions { internal static class NamespaceMarker { } }
namespace PELDEBEX.ServerCluster.Interface { internal static class NamespaceMarker { } }
