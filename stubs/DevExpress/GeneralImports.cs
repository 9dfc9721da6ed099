// Stand-in for DevExpress namespaces that the General page imports and uses nothing from
// (menus, popups, grid, tabs). A namespace of another assembly exists only through a type in it.
namespace DevExpress.XtraEditors.Menu { internal static class GeneralPageImport { } }
namespace DevExpress.XtraEditors.Popup { internal static class GeneralPageImport { } }
namespace DevExpress.Utils.Menu { internal static class GeneralPageImport { } }
namespace DevExpress.XtraGrid { internal static class GeneralPageImport { } }
namespace DevExpress.XtraGrid.Views.Grid { internal static class GeneralPageImport { } }
namespace DevExpress.XtraGrid.Views.Base { internal static class GeneralPageImport { } }
namespace DevExpress.XtraGrid.Columns { internal static class GeneralPageImport { } }
namespace DevExpress.XtraTab { internal static class GeneralPageImport { } }
