// Stand-in for DevExpress: namespaces that the grid pages import and that hold nothing they use.
namespace DevExpress.XtraEditors.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceMarker { } }
