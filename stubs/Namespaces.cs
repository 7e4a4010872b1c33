// Stand-in for the host IDE's add-in API: the pages name these namespaces in using directives
// and call nothing in them, so each holds one empty internal type to exist at all.
namespace DevExpress.CodeRush.Common { internal static class NamespacePlaceholder {} }
namespace DevExpress.CodeRush.PlugInCore { internal static class NamespacePlaceholder {} }
namespace DevExpress.CodeRush.StructuralParser { internal static class NamespacePlaceholder {} }
