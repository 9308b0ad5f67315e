// Namespaces of the maker's libraries that files only name in a using directive: each needs one
// type to exist; nothing from them is used.
namespace SolveTia { internal static class NamespaceMarker { } }
namespace SolveTia.Serialization { internal static class NamespaceMarker { } }
namespace SolveTia.Properties { internal static class NamespaceMarker { } }
namespace SolveTia.Components.Materials { internal static class NamespaceMarker { } }
namespace SolveTia.Components.Libraries { internal static class NamespaceMarker { } }
namespace SolveTia.Components.Graphics { internal static class NamespaceMarker { } }
namespace SolveTiaApp { internal static class NamespaceMarker { } }
namespace PeaceUtilities { internal static class NamespaceMarker { } }
namespace PeaceUtilities.Serialization { internal static class NamespaceMarker { } }
namespace UtlTools.Serialization { internal static class NamespaceMarker { } }
namespace XUtils { internal static class NamespaceMarker { } }
namespace XEngTools.Base { internal static class NamespaceMarker { } }
namespace X { internal static class NamespaceMarker { } }
namespace XEngTools
{
    /// <summary>Texts looked up by key; like StringTable it returns the key's marker, "#key|*".</summary>
    public static class Utl { public static string getTxt(string key) => "#" + key + "|*"; }
}
namespace XC { internal static class NamespaceMarker { } }
namespace IOLibrary { internal static class NamespaceMarker { } }
namespace ExtendedData { internal static class NamespaceMarker { } }
