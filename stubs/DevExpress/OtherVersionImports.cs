// Stand-in for DevExpress namespaces that the other-version pages import and use nothing from.
// A namespace of another assembly exists only through a type in it.
namespace DevExpress.XtraEditors.ViewInfo { internal static class OtherVersionImport { } }
