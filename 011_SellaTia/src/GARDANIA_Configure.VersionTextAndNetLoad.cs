/*
 * Builds version-specific text and paths for a configuration tool and writes a LISP startup file.
 * SetVersionBasedTextVariables reads the class field acadWindowCaption and, using acadExePath,
 * appPath, VersionNumber and GARDANIAProfileNames, fills the banner, shortcut name, shortcut
 * target and arguments, icon path and default profile path fields. WriteNetLoadCommands
 * regenerates a LISP file under appPath that issues a netload command for the customisation
 * assembly, and reports failure through a bool and an out message instead of throwing.
 * SetShortcutModeTooltipText turns a right-click setting number into a tree node tooltip.
 * GetProcessArguments asks WMI for the command line of a running acad.exe.
 */
using System;

using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Management;

using mcPad = System.Management.ManagementClass;
using mExMsg = System.Management.ManagementException;
using oPad = System.Management.ManagementObject;
using oBad = System.Management.ManagementBaseObject;

using colPad = System.Management.ManagementObjectCollection;
namespace SellaTia {
    // Requires System.Management

    public partial class GARDANIA_Configure
    {
        // build a custom version of the AutoCAD configuration utility with configuration settings specific for one's company

        // The first set are related to running the AutoCAD Configuration Utility
        // AutoCAD : 
        private static string acad_2013_2014_ID = "AutoCAD.Application.19";
        private static string acad_2015_2016_ID = "AutoCAD.Application.20";
        private static string acad_2017_ID = "AutoCAD.Application.21";

        // Regenerates LoaddotNet.lsp, which netloads the compiled .NET libraries at startup rather
        // than on first demand, so the referenced assemblies are resident by the time AutoCAD needs them.
        private bool WriteNetLoadCommands(out String Message)
        {
            // ret starts true and is cleared only in the catch, so any exception makes the method
            // return false: from building the paths, opening the file, formatting or writing.
            bool ret = true;
            try
            {
                // set the strings for LoaddotNet.lsp and its associated DotNet directory
                string acadpath = Path.Combine(appPath, "LISP_DotNet\\LISP\\LoaddotNet.lsp");
                // Both paths hang off appPath, so the LISP file and the DotNet folder it points to
                // always sit side by side under LISP_DotNet.
                string dotnetpath = Path.Combine(appPath, "LISP_DotNet\\DotNet");

                // The whole script is built in memory first, so the backslash doubling below can
                // run over all of it in one pass.
                StringBuilder sb = new StringBuilder();
                // A StreamWriter opened with only a path creates the file or truncates an existing
                // one. If the LISP_DotNet\LISP folder is missing, it throws
                // DirectoryNotFoundException, which the catch turns into a false return.
                StreamWriter foo = new StreamWriter(acadpath);

                // The template uses {0} for the DotNet directory and {1} for Environment.NewLine.
                // Each library keeps its comment line; all of them are built into one GARDANIA.dll,
                // which is netloaded once, after the first comment.
                sb.AppendFormat(";; Main customisation tools.  Could do with some separation.  Will happen over time.{1};; Commands include 'ET' (Enter Text), 'MLA' (Merge Layers), 'RAPL' (Read MX APL File), 'GTN' (Geotechnical Notes),{1};; 'CLS' (Layer Compliance Checker), 'SAS' (Select A Sign){1}(command \"netload\" \"{0}\\GARDANIA\\GARDANIA.dll\"){1}{1}" +
                    // Load the TMRBP (GARDANIA Block Palette) Command
                    ";; Block Palette.  Currently launched using 'TMRBP' command.{1}{1}" +

                    // Pavement marking overrules
                    ";; Pavement marking overrules that enable pavement marking line types to draw correctly despite zoom level.{1};; Commands are : 'ORON' (OverRules ON) and 'OROF' (OverRules OFf){1}{1}" +


                    // Checking Layers Standards
                    ";; Check that standard layers have the settings they're supposed to.{1}{1}" +


                    // Find the centroid of a polyline
                    ";; Find the centroid of a polyline{1}{1}" +

                    // Load the AutoCAD Annotation scale list
                    ";; GARDANIA Annotation Scale tools{1}" +

                    // Xref draw order tool
                    ";; XRef Draw Order{1}{1}", dotnetpath, Environment.NewLine);
                

                // AutoLISP treats a backslash inside a string as an escape, so every backslash in
                // the finished text is doubled. For example, a dotnetpath of
                // appPath\LISP_DotNet\DotNet becomes appPath\\LISP_DotNet\\DotNet inside the
                // netload call. Doing this after AppendFormat catches the separators in the
                // inserted path as well as those in the template.
                sb.Replace(@"\", @"\\");
                // Close flushes the buffered text to disk; without it the file could be left empty
                // or partial.
                foo.Write(sb.ToString());
                foo.Close();
                // An empty message goes with the true return to mark success.
                Message = string.Empty;
            }
            catch (Exception e)
            {
                // Only the exception text is passed back; the exception type and stack trace are
                // dropped.
                Message = e.Message;
                ret = false;
            }
            // True only when the whole file was formatted, written and closed without an
            // exception.
            return ret;
        }

        /// <summary>
        /// Writes what a right-click setting value does onto a tree node's tooltip, with {0} as the
        /// value and {1} as a line break. Only 0, 1, 2, 4, 8, 11, 16 and 27 have text. Any other
        /// value, such as 3, falls out of the switch and leaves the node's current tooltip
        /// untouched. TargetNode must not be null for a handled value.
        /// </summary>
        public void SetShortcutModeTooltipText (TreeNode TargetNode, int ShortcutMenuValue)
        {
            switch (ShortcutMenuValue)
            {
                // Value 0 is the only case that turns shortcut menus off, so its text lists no
                // mode lines.
                case 0:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect : {1}" +
                                                            "    - Shortcut menus = Off{1}{1}" +
                                                            "See 'Options - User Preferences - Right-click Customisation...'", ShortcutMenuValue, Environment.NewLine);
                    break;
                // Cases 1 and 2 differ only in which of Default and Edit mode shows the menu and
                // which repeats the last command.
                case 1:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect :{1}" +
                                                            "    - Shortcut menus = On{1}" +
                                                            "    - Time Sensitive Right-click = off{1}" +
                                                            "    - Default Mode = Shortcut Menu{1}" +
                                                            "    - Edit Mode = Repeat Last Command{1}" +
                                                            "    - Command Mode = ENTER{1}{1}" +
                                                            "See 'Options - User Preferences - Right-click Customisation...'", ShortcutMenuValue, Environment.NewLine);
                    break;
                case 2:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect :{1}" +
                                                            "    - Shortcut menus = On{1}" +
                                                            "    - Time Sensitive Right-click = off{1}" +
                                                            "    - Default Mode = Repeat Last Command{1}" +
                                                            "    - Edit Mode = Shortcut Menu{1}" +
                                                            "    - Command Mode = ENTER{1}{1}" +
                                                            "See 'Options - User Preferences - Right-click Customisation...'", ShortcutMenuValue, Environment.NewLine);
                    break;
                // Cases 4 and 8 both repeat the last command in Default and Edit mode and differ
                // only in when Command mode shows the menu.
                case 4:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect :{1}" +
                                                            "    - Shortcut menus = On{1}" +
                                                            "    - Time Sensitive Right-click = off{1}" +
                                                            "    - Default Mode = Repeat Last Command{1}" +
                                                            "    - Edit Mode = Repeat Last Command{1}" +
                                                            "    - Command Mode = Shortcut Menu:always enabled{1}{1}" +
                                                            "See 'Options - User Preferences - Right-click Customisation...'", ShortcutMenuValue, Environment.NewLine);
                    break;
                case 8:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect :{1}" +
                                                            "    - Shortcut menus = On{1}" + 
                                                            "    - Time Sensitive Right-click = off{1}" + 
                                                            "    - Default Mode = Repeat Last Command{1}" + 
                                                            "    - Edit Mode = Repeat Last Command{1}" + 
                                                            "    - Command Mode = Shortcut Menu:enabled when command options are present{1}{1}" +
                                                            "See 'Options - User Preferences - Right-click Customisation...'", ShortcutMenuValue, Environment.NewLine);
                    break;
                // 11 is 1 + 2 + 8, and its text combines the menu choices of those three cases:
                // menu in Default and Edit mode, and in Command mode when options are present.
                case 11:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect :{1}" + 
                                                            "    - Shortcut menus = On{1}" + 
                                                            "    - Time Sensitive Right-click = off{1}" + 
                                                            "    - Default Mode = Shorcut Menu{1}" + 
                                                            "    - Edit Mode = Shorcut Menu{1}" + 
                                                            "    - Command Mode = Shortcut Menu:enabled when command options are present{1}{1}" + 
                                                            "See 'Options - User Preferences - Right-click Customisation...'", ShortcutMenuValue, Environment.NewLine);
                    break;
                // With time-sensitive right-click on (16 and 27), Default and Command mode are
                // shown as greyed out.
                case 16:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect :{1}" + 
                                                            "    - Shortcut menus = On{1}" + 
                                                            "    - Time Sensitive Right-click = On{1}" + 
                                                            "    - Default Mode = Greyed Out{1}" + 
                                                            "    - Edit Mode = Repeat Last Command{1}" + 
                                                            "    - Command Mode = Greyed out{1}{1}" + 
                                                            "See 'Options - User Preferences - Right-click Customisation...'", ShortcutMenuValue, Environment.NewLine);
                    break;
                // 27 is 11 plus 16. Unlike the other cases, its text ends with a recommendation
                // after the Options pointer.
                case 27:
                    TargetNode.ToolTipText = string.Format("Value = {0}{1}Effect :{1}" + 
                                                            "    - Shortcut menus = On{1}" + 
                                                            "    - Time Sensitive Right-click = On{1}" + 
                                                            "    - Default Mode = Greyed Out{1}" + 
                                                            "    - Edit Mode = Shortcut Menu{1}" +
                                                            "    - Command Mode = Greyed out{1}{1}" +
                                                            "See 'Options - User Preferences - Right-click Customisation...'{1}{1}" +
                                                            "This option is a good compromise.{1}" +
                                                            "    - Quick right-click repeats last command.{1}" +
                                                            "    - Holding right-button for more than{1}" +
                                                            "      1/4 second presents context menu{1}{1}", ShortcutMenuValue, Environment.NewLine);
                    break;
            }
        }

        /// <summary>
        /// Picks the release by the first year found in acadWindowCaption, checked in the order
        /// 2013, 2014, 2015, 2016, 2017. It then picks the product by searching for map before
        /// civil, falling back to plain AutoCAD. A caption such as 'Autodesk AutoCAD Civil 3D 2015'
        /// sets the CIV2015 values; one holding both 2013 and 2016 is taken as 2013, and one
        /// holding both map and civil as Map. If no year matches, no field changes. A null caption
        /// throws.
        /// </summary>
        private void SetVersionBasedTextVariables()
        {
            // AutoCAD
            if (acadWindowCaption.Contains("2013"))
            {
                // The year test matches digits exactly, while the product test lower-cases the
                // caption so 'MAP', 'Map' and 'map' all match.
                if (acadWindowCaption.ToLower().Contains("map"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Map 3D 2013";
                    // The shortcut name appends VersionNumber after a dot. For example, version 1
                    // gives "GARDANIA MAP 3D 2013.1".
                    dtShortcutText = string.Format(@"GARDANIA MAP 3D 2013.{0}", VersionNumber);
                    // The exe path is wrapped in literal quotes so a folder name with spaces stays
                    // one token; an acadExePath of X gives the target "X\acad.exe".
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    // The profile name is quoted after /p so that names with spaces survive.
                    // GARDANIAProfileNames must contain the keys Map, Civil and AutoCAD, or the
                    // indexer throws KeyNotFoundException.
                    dtScArgs = @"/product MAP /language ""en-US"" /p """ + GARDANIAProfileNames["Map"] + @"""";
                    // Only the Map branches set mapIconPath and only the Civil branches set
                    // civIconPath, so the plain AutoCAD branches leave both as they were.
                    mapIconPath = Path.Combine(appPath, "MapIcons\\Map2013.exe");
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\MAP2013_Default.arg");
                }
                else if (acadWindowCaption.ToLower().Contains("civil"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Civil 3D 2013";
                    dtShortcutText = string.Format(@"GARDANIA CIVIL 3D 2013.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    // For 2013 and 2014 Civil, the AecBase.dbx path passed to /ld is a fixed
                    // Program Files location rather than one built from acadExePath, and these
                    // arguments carry no /product or /language switch.
                    dtScArgs = @" /ld """ +
                                "C:\\Program Files\\Autodesk\\AutoCAD Civil 3D 2013\\AecBase.dbx" + @""" /p """ + GARDANIAProfileNames["Civil"] + @"""";
                    // The %ProgramFiles% token is not expanded here, so the field holds it as
                    // literal text.
                    civIconPath = "%ProgramFiles%\\Autodesk\\AutoCAD Civil 3D 2013\\C3D.ico";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\CIV2013_Default.arg");
                }
                else
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD 2013";
                    // With VersionNumber 3 the plain AutoCAD shortcut text reads GARDANIA ACAD
                    // 2013.3.
                    dtShortcutText = string.Format(@"GARDANIA ACAD 2013.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @"/product ACAD /language ""en-US"" /p """ + GARDANIAProfileNames["AutoCAD"] + @"""";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\ACAD2013_Default.arg");
                }
            }

            else if (acadWindowCaption.Contains("2014"))
            {
                if (acadWindowCaption.ToLower().Contains("map"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Map 3D 2014";
                    dtShortcutText = string.Format(@"GARDANIA MAP 3D 2014.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product MAP /language ""en-US"" /p """ + GARDANIAProfileNames["Map"] + @"""";
                    mapIconPath = Path.Combine(appPath, "MapIcons\\Map2014.exe");
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\MAP2014_Default.arg");
                }
                else if (acadWindowCaption.ToLower().Contains("civil"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Civil 3D 2014";
                    dtShortcutText = string.Format(@"GARDANIA CIVIL 3D 2014.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    // The 2014 folder name has an extra Autodesk prefix compared with 2013, so the
                    // two paths cannot be made from one pattern by swapping the year.
                    dtScArgs = @" /ld """ +
                                "C:\\Program Files\\Autodesk\\Autodesk AutoCAD Civil 3D 2014\\AecBase.dbx" + @""" /p """ + GARDANIAProfileNames["Civil"] + @"""";
                    civIconPath = "%ProgramFiles%\\Autodesk\\Autodesk AutoCAD Civil 3D 2014\\C3D.ico";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\CIV2014_Default.arg");
                }
                else
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD 2014";
                    dtShortcutText = string.Format(@"GARDANIA ACAD 2014.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product ACAD /language ""en-US"" /p """ + GARDANIAProfileNames["AutoCAD"] + @"""";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\ACAD2014_Default.arg");
                }
            }

            else if (acadWindowCaption.Contains("2015"))
            {
                if (acadWindowCaption.ToLower().Contains("map"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Map 3D 2015";
                    dtShortcutText = string.Format(@"GARDANIA MAP 3D 2015.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product MAP /language ""en-US"" /p """ + GARDANIAProfileNames["Map"] + @"""";
                    mapIconPath = Path.Combine(appPath, "MapIcons\\Map2015.exe");
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\MAP2015_Default.arg");
                }
                else if (acadWindowCaption.ToLower().Contains("civil"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Civil 3D 2015";
                    dtShortcutText = string.Format(@"GARDANIA CIVIL 3D 2015.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    // From 2015 on, the Civil branches load AecBase.dbx from acadExePath and pass
                    // /product "C3D". The icon likewise comes from a C3D subfolder of acadExePath.
                    dtScArgs = @"  /ld """ + acadExePath + "\\AecBase.dbx" + @""" /product ""C3D"" /p """ + GARDANIAProfileNames["Civil"] + @"""";
                    civIconPath = acadExePath + "\\C3D\\C3D.ico";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\CIV2015_Default.arg");
                }
                else
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD 2015";
                    dtShortcutText = string.Format(@"GARDANIA ACAD 2015.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product ACAD /language ""en-US"" /p """ + GARDANIAProfileNames["AutoCAD"] + @"""";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\ACAD2015_Default.arg");
                }
            }

            else if (acadWindowCaption.Contains("2016"))
            {
                if (acadWindowCaption.ToLower().Contains("map"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Map 3D 2016";
                    dtShortcutText = string.Format(@"GARDANIA MAP 3D 2016.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product MAP /language ""en-US"" /p """ + GARDANIAProfileNames["Map"] + @"""";
                    mapIconPath = Path.Combine(appPath, "MapIcons\\Map2016.exe");
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\MAP2016_Default.arg");
                }
                else if (acadWindowCaption.ToLower().Contains("civil"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Civil 3D 2016";
                    dtShortcutText = string.Format(@"GARDANIA CIVIL 3D 2016.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @"  /ld """ + acadExePath + "\\AecBase.dbx" + @""" /product ""C3D"" /p """ + GARDANIAProfileNames["Civil"] + @"""";
                    civIconPath = acadExePath + "\\C3D\\C3D.ico";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\CIV2016_Default.arg");
                }
                else
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD 2016";
                    dtShortcutText = string.Format(@"GARDANIA ACAD 2016.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product ACAD /language ""en-US"" /p """ + GARDANIAProfileNames["AutoCAD"] + @"""";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\ACAD2016_Default.arg");
                }
            }


            else if (acadWindowCaption.Contains("2017"))
            {
                if (acadWindowCaption.ToLower().Contains("map"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Map 3D 2017";
                    dtShortcutText = string.Format(@"GARDANIA MAP 3D 2017.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product MAP /language ""en-US"" /p """ + GARDANIAProfileNames["Map"] + @"""";
                    mapIconPath = Path.Combine(appPath, "MapIcons\\Map2017.exe");
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\MAP2017_Default.arg");
                }
                else if (acadWindowCaption.ToLower().Contains("civil"))
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD Civil 3D 2017";
                    dtShortcutText = string.Format(@"GARDANIA CIVIL 3D 2017.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    // Only the 2017 Civil arguments add /language "en-US" after /product "C3D".
                    dtScArgs = @"  /ld """ + acadExePath + "\\AecBase.dbx" + @""" /product ""C3D"" /language ""en-US"" /p """ + GARDANIAProfileNames["Civil"] + @"""";
                    civIconPath = acadExePath + "\\C3D\\C3D.ico";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\CIV2017_Default.arg");
                }
                else
                {
                    bannerText = @"GARDANIA Customisation Configuration : AutoCAD 2017";
                    dtShortcutText = string.Format(@"GARDANIA ACAD 2017.{0}", VersionNumber);
                    dtScTarget = @"""" + acadExePath + "\\acad.exe" + @"""";
                    dtScArgs = @" /product ACAD /language ""en-US"" /p """ + GARDANIAProfileNames["AutoCAD"] + @"""";
                    defaultProfileToLoad = Path.Combine(appPath, @"Profiles(arg)\ACAD2017_Default.arg");
                }
            }

        }

        /// <summary>
        /// Runs a WQL query over Win32_Process for processes named acad.exe and returns the full
        /// command line of the single match, executable path included. With no running acad.exe, or
        /// with two or more, the count test fails and an empty string is returned, so callers
        /// cannot tell those cases apart.
        /// </summary>
        private string GetProcessArguments()
        {
            // Query the Win32_Process Windows Management Instrumentation (WMI) object for instances of acad.exe
            // Example WMI to try out : select CommandLine from Win32_Process Where Name="acad.exe"';

            string ProcessOptions = "select CommandLine from Win32_Process where Name='acad.exe'";

            // Building the searcher does not run the query; Get below does.
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(ProcessOptions);

            // Query to get the subset of instances.
            // if the Count is any value other than 1 no arguments are returned
            ManagementObjectCollection moCollection = moSearcher.Get();

            // Starts empty so every path that skips the loop returns string.Empty rather than
            // null.
            string ProcessArguments = string.Empty;
            // Requiring exactly one match means arguments are never taken from an arbitrary one of
            // several running sessions.
            if (moCollection.Count == 1)
            {
                foreach (ManagementObject mObject in moCollection)
                {
                    // The loop body runs once here and reads CommandLine, the one property the
                    // query selects.
                    ProcessArguments = mObject["CommandLine"].ToString();
                }
            }
            return ProcessArguments;
        }
    }
}
