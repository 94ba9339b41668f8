// Stand-in for the registry keys an AutoCAD install holds (AutoCAD can't be had here). When the stand-in starts it
// writes the current release and product (the CurVer values under HKCU\Software\Autodesk\AutoCAD), which the
// plug-in reads to find its own settings key. Mono keeps the registry in files (~/.mono/registry).
using Microsoft.Win32;

namespace AcadStandIn
{
    internal static class AcadRegistry
    {
        private const string Release = "R21.0";
        private const string Product = "ACAD-0001:409";

        internal static void WriteCurrentVersion()
        {
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Autodesk\AutoCAD", "CurVer", Release);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Autodesk\AutoCAD\" + Release, "CurVer", Product);
        }
    }
}
