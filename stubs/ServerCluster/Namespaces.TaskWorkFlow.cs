// Stand-in for the server: namespaces that the task workflow page imports and that hold nothing it uses.
namespace PELDEBEX.ServerCluster.Configuration { internal static class TaskWorkFlowImport { } }
namespace PELDEBEX.ServerCluster.Displayer { internal static class TaskWorkFlowImport { } }
