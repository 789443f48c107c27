// Stand-in for the Infragistics library, which can't be had here: namespaces the project's files
// name in using lines only (no type of them is used), so that those lines compile.
namespace Infragistics.Win.UltraWinToolbars { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinDataSource { internal static class NamespaceMarker { } }
namespace Infragistics.Win.DefaultEmbeddableEditors { internal static class NamespaceMarker { } }
