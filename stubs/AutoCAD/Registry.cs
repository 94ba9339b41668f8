// Stand-in for AutoCAD's registry keys (AutoCAD can't be had here). When the stand-in starts it writes what an
// AutoCAD install holds and the code reads: the current release and product (CurVer values under
// HKCU\Software\Autodesk\AutoCAD), the install folder (AcadLocation, under HKLM) and a first profile. Profiles are
// kept as AutoCAD keeps them: keys under the product's Profiles key, whose default value names the active profile;
// a profile's settings are values of its General key. Mono keeps the registry in files (~/.mono/registry, HKLM in
// $MONO_REGISTRY_PATH) and key names in lower case, so each profile key also holds its name, with its case, as its
// default value. Keys are flushed as they are written, so another program sees them at once.
using System;
using System.Linq;
using Microsoft.Win32;

namespace AcadStandIn
{
    internal static class AcadRegistry
    {
        private const string Release = "R21.0";
        private const string Product = "ACAD-0001:409";
        private const string ProductKey = @"Software\Autodesk\AutoCAD\" + Release + @"\" + Product;
        private const string InstallKey = @"SOFTWARE\Autodesk\AutoCAD\" + Release + @"\" + Product;
        private const string FirstProfile = "<<Unnamed Profile>>";

        /// <summary>Writes the install's keys, with the folder acad.exe runs from; a first profile only if there is none.</summary>
        internal static void WriteInstallKeys(string acadLocation)
        {
            Write(Registry.CurrentUser, @"Software\Autodesk\AutoCAD", "CurVer", Release);
            Write(Registry.CurrentUser, @"Software\Autodesk\AutoCAD\" + Release, "CurVer", Product);
            Write(Registry.LocalMachine, InstallKey, "AcadLocation", acadLocation);
            // Windows' product name; RegisteredOrganization is left unset, as on a machine with none.
            Write(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 10 Pro");
            using (RegistryKey profiles = Registry.CurrentUser.CreateSubKey(ProductKey + @"\Profiles"))
                if (profiles.GetSubKeyNames().Length == 0)
                {
                    Write(Registry.CurrentUser, ProfileKey(FirstProfile), "", FirstProfile);
                    ActiveProfile = FirstProfile;
                }
        }

        /// <summary>The folder of the installed acad.exe; null where the stand-in has never started.</summary>
        internal static string Location
        {
            get { using (RegistryKey install = Registry.LocalMachine.OpenSubKey(InstallKey)) return (string)install?.GetValue("AcadLocation"); }
        }

        internal static RegistryKey Profiles(bool writable) => Registry.CurrentUser.OpenSubKey(ProductKey + @"\Profiles", writable);

        internal static string ProfileKey(string profile) => ProductKey + @"\Profiles\" + profile;

        internal static string[] ProfileNames()
        {
            using (RegistryKey profiles = Profiles(false))
                return profiles.GetSubKeyNames().Select(k => { using (RegistryKey p = profiles.OpenSubKey(k)) return (string)p.GetValue("") ?? k; }).ToArray();
        }

        internal static string ActiveProfile
        {
            get { using (RegistryKey profiles = Profiles(false)) return (string)profiles.GetValue(""); }
            set { Write(Registry.CurrentUser, ProductKey + @"\Profiles", "", value); }
        }

        /// <summary>A setting of the active profile; null when it has none of that name.</summary>
        internal static object Setting(string name)
        {
            using (RegistryKey general = Registry.CurrentUser.OpenSubKey(ProfileKey(ActiveProfile) + @"\General")) return general?.GetValue(name);
        }

        internal static void SetSetting(string name, object value)
        {
            Write(Registry.CurrentUser, ProfileKey(ActiveProfile) + @"\General", name, value);
        }

        internal static void Write(RegistryKey root, string key, string name, object value)
        {
            using (RegistryKey k = root.CreateSubKey(key))
            {
                k.SetValue(name, value);
                k.Flush();
            }
        }
    }
}
