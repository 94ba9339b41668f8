// Stand-in for AutoCAD namespaces that the plug-in imports but uses nothing from (AutoCAD can't be had here).
namespace Autodesk.AutoCAD.PlottingServices
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.AutoCAD.LayerManager
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.AutoCAD.Windows
{
    internal static class NamespaceMarker { }
}
