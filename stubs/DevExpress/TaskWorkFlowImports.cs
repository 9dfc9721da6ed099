// Stand-in for DevExpress and Word: namespaces that the task workflow page imports and that hold
// nothing it uses.
namespace DevExpress.XtraGrid.BandedGrid { internal static class TaskWorkFlowImport { } }
namespace Microsoft.Office.Interop.Word { internal static class TaskWorkFlowImport { } }
