// Stand-in for DevExpress: namespaces that the client imports and that hold nothing it uses.
// A namespace of another assembly exists only through a type in it, hence the empty markers.
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Popup { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.BandedGrid { internal static class NamespaceMarker { } }
