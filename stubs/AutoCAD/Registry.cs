// Stand-in for what an AutoCAD install and Windows hold in the registry (AutoCAD can't be had here): at start the
// stand-in writes the values the plug-in reads. Mono keeps the registry in files (HKLM under its machine store).
using Microsoft.Win32;

namespace AcadStandIn
{
    internal static class StandInRegistry
    {
        /// <summary>
        /// AutoCAD's current release and profile (HKCU Software\Autodesk\AutoCAD CurVer, then that release's CurVer),
        /// and Windows' product name. RegisteredOrganization is left unset, as on a machine with none.
        /// </summary>
        internal static void Seed(Host host)
        {
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Autodesk\AutoCAD", "CurVer", "R21.0");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Autodesk\AutoCAD\R21.0", "CurVer", "ACAD-0001:409");
            try
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 10 Pro");
            }
            catch (System.Security.SecurityException)
            {
                host.Write("The machine registry is not writable: Windows' product name is not set (set MONO_REGISTRY_PATH to a writable folder).\n");
            }
        }
    }
}
