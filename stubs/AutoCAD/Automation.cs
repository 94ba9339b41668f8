// Stand-in for AutoCAD's automation (COM) object model (AutoCAD can't be had here): the application object behind
// ProgId AutoCAD.Application.21, which Interaction.CreateObject makes from the program's folder, its preferences
// (profiles, files, display, user), the active document's system variables and SendCommand. All of it is kept in the registry
// as AutoCAD keeps it (Registry.cs), so what a setup program sets is what AutoCAD and the plug-in read.
// Only the members the code calls.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using AcadStandIn;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static partial class Application
    {
        /// <summary>The automation object of this AutoCAD.</summary>
        public static object AcadApplication => new Interop.AcadApplication();

        /// <summary>The automation object's preferences.</summary>
        public static object Preferences => new Interop.AcadPreferences();
    }
}

namespace Autodesk.AutoCAD.Interop
{
    [ProgId("AutoCAD.Application.21")]
    public class AcadApplication
    {
        /// <summary>Answers only where the stand-in AutoCAD is installed, that is where it has started once.</summary>
        public AcadApplication()
        {
            if (AcadRegistry.Location == null) throw new COMException("AutoCAD.Application.21 is not installed.", unchecked((int)0x80040154));
        }

        /// <summary>The folder of acad.exe.</summary>
        public string Path => AcadRegistry.Location;
        public string Caption => "AutoCAD 2017";
        public AcadApplication Application => this;
        public string Version => Autodesk.AutoCAD.ApplicationServices.Core.Application.Version.ToString(2);
        public AcadPreferences Preferences => new AcadPreferences();
        public AcadDocument ActiveDocument => new AcadDocument();
    }

    public class AcadDocument
    {
        /// <summary>System variables kept in the registry, as values of the active profile.</summary>
        public object GetVariable(string Name)
        {
            return AcadRegistry.Setting(Name.ToUpperInvariant()) ?? throw new COMException("Error getting system variable " + Name, unchecked((int)0x80070057));
        }

        public void SetVariable(string Name, object Value)
        {
            AcadRegistry.SetSetting(Name.ToUpperInvariant(), Value);
        }

        /// <summary>Runs the text as typed at the command line, once the running command has ended.</summary>
        public void SendCommand(string command)
        {
            Host.Current.Send(command);
        }
    }

    public class AcadPreferences
    {
        public AcadPreferencesProfiles Profiles => new AcadPreferencesProfiles();
        public AcadPreferencesFiles Files => new AcadPreferencesFiles();
        public AcadPreferencesDisplay Display => new AcadPreferencesDisplay();
        public AcadPreferencesUser User => new AcadPreferencesUser();
    }

    public class AcadPreferencesProfiles
    {
        public string ActiveProfile
        {
            get => AcadRegistry.ActiveProfile;
            set => AcadRegistry.ActiveProfile = Existing(value);
        }

        public void GetAllProfileNames(out object pNames)
        {
            pNames = AcadRegistry.ProfileNames();
        }

        /// <summary>
        /// Makes a profile from an exported one: a REGEDIT4 file whose keys [...\Profiles\&lt;name&gt;\&lt;key&gt;] hold
        /// "name"="text" and "name"=dword:hex values. Paths are kept as the file holds them.
        /// </summary>
        public void ImportProfile(string ProfileName, string RegFile, bool IncludePathInfo)
        {
            string[] lines = File.ReadAllLines(RegFile);
            using (RegistryKey profiles = AcadRegistry.Profiles(true)) profiles.DeleteSubKeyTree(ProfileName, false);
            AcadRegistry.Write(Registry.CurrentUser, AcadRegistry.ProfileKey(ProfileName), "", ProfileName);
            string key = null;
            foreach (string line in lines.Select(l => l.Trim()))
            {
                if (line.StartsWith("["))
                {
                    string exported = line.Trim('[', ']');
                    int at = exported.IndexOf(@"\Profiles\", StringComparison.OrdinalIgnoreCase);
                    string[] parts = exported.Substring(at + @"\Profiles\".Length).Split(new[] { '\\' }, 2);
                    key = AcadRegistry.ProfileKey(ProfileName) + (parts.Length > 1 ? @"\" + parts[1] : "");
                }
                else if (key != null && line.Contains("="))
                {
                    int eq = line.IndexOf('=');
                    string name = line.Substring(0, eq) == "@" ? "" : line.Substring(0, eq).Trim('"');
                    string value = line.Substring(eq + 1);
                    if (value.StartsWith("dword:")) AcadRegistry.Write(Registry.CurrentUser, key, name, unchecked((int)Convert.ToUInt32(value.Substring(6), 16)));
                    else AcadRegistry.Write(Registry.CurrentUser, key, name, value.Substring(1, value.Length - 2).Replace("\\\"", "\"").Replace(@"\\", @"\"));
                }
            }
        }

        /// <summary>AutoCAD keeps the active profile: it cannot be deleted.</summary>
        public void DeleteProfile(string ProfileName)
        {
            if (string.Equals(Existing(ProfileName), ActiveProfile, StringComparison.OrdinalIgnoreCase))
                throw new COMException("The active profile cannot be deleted.", unchecked((int)0x80070057));
            using (RegistryKey profiles = AcadRegistry.Profiles(true)) profiles.DeleteSubKeyTree(ProfileName);
        }

        /// <summary>Moves the profile's keys to the new name; the active profile stays active under it.</summary>
        public void RenameProfile(string origProfileName, string newProfileName)
        {
            bool active = string.Equals(Existing(origProfileName), ActiveProfile, StringComparison.OrdinalIgnoreCase);
            using (RegistryKey profiles = AcadRegistry.Profiles(true))
            {
                using (RegistryKey from = profiles.OpenSubKey(origProfileName))
                using (RegistryKey to = profiles.CreateSubKey(newProfileName))
                    Copy(from, to);
                AcadRegistry.Write(profiles, newProfileName, "", newProfileName);
                profiles.DeleteSubKeyTree(origProfileName);
            }
            if (active) AcadRegistry.ActiveProfile = newProfileName;
        }

        private static void Copy(RegistryKey from, RegistryKey to)
        {
            foreach (string name in from.GetValueNames()) to.SetValue(name, from.GetValue(name));
            to.Flush();
            foreach (string sub in from.GetSubKeyNames())
                using (RegistryKey f = from.OpenSubKey(sub))
                using (RegistryKey t = to.CreateSubKey(sub))
                    Copy(f, t);
        }

        private static string Existing(string profile)
        {
            return AcadRegistry.ProfileNames().FirstOrDefault(p => string.Equals(p, profile, StringComparison.OrdinalIgnoreCase))
                ?? throw new COMException("Profile " + profile + " does not exist.", unchecked((int)0x80070057));
        }
    }

    /// <summary>Settings of the active profile, values of its General key, typed as the automation object types them.</summary>
    public abstract class AcadProfileSettings
    {
        protected static string Text(string name) => (string)AcadRegistry.Setting(name) ?? "";
        protected static int Number(string name) => Convert.ToInt32(AcadRegistry.Setting(name) ?? 0);
        protected static void Set(string name, object value) => AcadRegistry.SetSetting(name, value);
    }

    public class AcadPreferencesFiles : AcadProfileSettings
    {
        public string SupportPath { get => Text("SupportPath"); set => Set("SupportPath", value); }
        public string EnterpriseMenuFile => Text("EnterpriseMenuFile");
        public string MenuFile => Text("MenuFile");
        public string CustomIconPath => Text("CustomIconPath");
        public string PrintSpoolerPath { get => Text("PrintSpoolerPath"); set => Set("PrintSpoolerPath", value); }
        public string PrinterConfigPath { get => Text("PrinterConfigPath"); set => Set("PrinterConfigPath", value); }
        public string PrinterDescPath { get => Text("PrinterDescPath"); set => Set("PrinterDescPath", value); }
        public string PrinterStyleSheetPath { get => Text("PrinterStyleSheetPath"); set => Set("PrinterStyleSheetPath", value); }
        public string AutoSavePath { get => Text("AutoSavePath"); set => Set("AutoSavePath", value); }
        // Kept under AutoCAD's own value name, which the plug-in reads (008 ACADProcesses).
        public string TemplateDwgPath { get => Text("TemplatePath"); set => Set("TemplatePath", value); }
        public string QNewTemplateFile { get => Text("QNewTemplateFile"); set => Set("QNewTemplateFile", value); }
        public string PageSetupOverridesTemplateFile { get => Text("PageSetupOverridesTemplateFile"); set => Set("PageSetupOverridesTemplateFile", value); }
        public string ToolPalettePath { get => Text("ToolPalettePath"); set => Set("ToolPalettePath", value); }
        public string LogFilePath { get => Text("LogFilePath"); set => Set("LogFilePath", value); }
        public string PlotLogFilePath { get => Text("PlotLogFilePath"); set => Set("PlotLogFilePath", value); }
        public string TempFilePath { get => Text("TempFilePath"); set => Set("TempFilePath", value); }
        public string TempXrefPath { get => Text("TempXrefPath"); set => Set("TempXrefPath", value); }
    }

    public class AcadPreferencesDisplay : AcadProfileSettings
    {
        public bool DisplayLayoutTabs { get => Number("DisplayLayoutTabs") != 0; set => Set("DisplayLayoutTabs", value ? 1 : 0); }
        public bool DisplayScrollBars { get => Number("DisplayScrollBars") != 0; set => Set("DisplayScrollBars", value ? 1 : 0); }
        public uint GraphicsWinModelBackgrndColor { get => Colour("GraphicsWinModelBackgrndColor"); set => Set("GraphicsWinModelBackgrndColor", unchecked((int)value)); }
        public uint GraphicsWinLayoutBackgrndColor { get => Colour("GraphicsWinLayoutBackgrndColor"); set => Set("GraphicsWinLayoutBackgrndColor", unchecked((int)value)); }
        public uint ModelCrosshairColor { get => Colour("ModelCrosshairColor"); set => Set("ModelCrosshairColor", unchecked((int)value)); }
        public uint LayoutCrosshairColor { get => Colour("LayoutCrosshairColor"); set => Set("LayoutCrosshairColor", unchecked((int)value)); }
        public int CursorSize { get => Number("CursorSize"); set => Set("CursorSize", value); }

        private static uint Colour(string name) => unchecked((uint)Number(name));
    }

    public class AcadPreferencesUser : AcadProfileSettings
    {
        public int SCMTimeValue { get => Number("SCMTimeValue"); set => Set("SCMTimeValue", value); }
    }
}
