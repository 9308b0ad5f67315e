// Stand-in for the DevExpress WinForms suite (not served by any registry).
// Namespaces the program only names in `using` lines: one internal type each, so the directives resolve.
namespace DevExpress.Data { internal static class _Placeholder { } }
namespace DevExpress.Printing { internal static class _Placeholder { } }
namespace DevExpress.UserSkins { internal static class _Placeholder { } }
namespace DevExpress.Utils.Drawing { internal static class _Placeholder { } }
namespace DevExpress.Utils.Menu { internal static class _Placeholder { } }
namespace DevExpress.XtraBars.Docking2010 { internal static class _Placeholder { } }
namespace DevExpress.XtraBars.Localization { internal static class _Placeholder { } }
namespace DevExpress.XtraBars.Navigation { internal static class _Placeholder { } }
namespace DevExpress.XtraBars.ToolTips { internal static class _Placeholder { } }
namespace DevExpress.XtraBars.ToolbarForm { internal static class _Placeholder { } }
namespace DevExpress.XtraEditors.ViewInfo { internal static class _Placeholder { } }
namespace DevExpress.XtraExport { internal static class _Placeholder { } }
namespace DevExpress.XtraGrid.Export { internal static class _Placeholder { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class _Placeholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class _Placeholder { } }
namespace DevExpress.XtraLayout { internal static class _Placeholder { } }
namespace DevExpress.XtraPrintingLinks { internal static class _Placeholder { } }
namespace DevExpress.XtraVerticalGrid { internal static class _Placeholder { } }
namespace DevExpress.XtraVerticalGrid.Events { internal static class _Placeholder { } }
namespace DevExpress.XtraVerticalGrid.Rows { internal static class _Placeholder { } }
namespace DevExpress.XtraVerticalGrid.ViewInfo { internal static class _Placeholder { } }
namespace DevExpress.XtraWaitForm { internal static class _Placeholder { } }
