/*
 * Captures a snapshot of an application's file-location and display settings by reading them
 * through late-bound dynamic calls from a preferences object's Files, Display and User groups,
 * plus one variable of the active document. A caller either passes both objects to the
 * two-argument constructor or calls GetProfileData on an existing instance, which overwrites every
 * property. Clone copies the captured values into a new instance made with the parameterless
 * constructor. Any read failure is shown in a message box and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SellaTia
{
    public class ProfileData
    {
      
        /// <summary>
        /// Holds one entry per semicolon-separated segment of the lowercased support path, in the
        /// original order; an empty segment is kept as an empty string.
        /// </summary>
        public List<string> SupportPaths { get; set; }
        public string EnterpriseCustomisationFile { get; set; }
        public string MainCustomisationFile { get; set; }
        public string CustomIconLocation { get; set; }
        public string PrintSpoolerFileLocation { get; set; }
        public string PrinterConfigurationSearchPath { get; set; }
        public string PrinterDescriptionFileSearchPath { get; set; }
        public string PlotStyleTableSearchPath { get; set; }
        public string AutomaticFileSaveLocation { get; set; }
        public string DrawingTemplateFileLocation { get; set; }
        public string DefaultTemplateQNew { get; set; }
        public string DefaultTemplateSheetCreationPageSetupOverrides { get; set; }
        public List<string> ToolPalettesFileLocations { get; set; }
        public string LogFileLocation { get; set; }
        public string PlotAndPublishLogs { get; set; }
        public string TempFilePath { get; set; }
        public string TempXRefFilePath { get; set; }
        public bool DisplayLayoutTabs { get; set; }
        public bool DisplayScrollBars { get; set; }
        /// <summary>
        /// Colours are stored as the unsigned integers the preferences object returns, with no
        /// conversion to a colour type.
        /// </summary>
        public uint ModelBackgroundColour { get; set; }
        public uint LayoutBackgroundColour { get; set; }
        public int CursorSize { get; set; }
        public uint ModelCrosshairColour { get; set; }
        public uint LayoutCrosshairColour { get; set; }
        public int ShortcutMenu { get; set; }
        public int ShortcutTime { get; set; }

        /// <summary>
        /// Leaves both lists null and every other property at its default; Clone relies on this and
        /// then sets each property itself.
        /// </summary>
        public ProfileData() { }
        /// <summary>
        /// A failed read escapes this constructor after the message box, so the caller never
        /// receives a partly filled instance.
        /// </summary>
        public ProfileData(dynamic acapp, dynamic Preferences)
        {
            GetProfileData(acapp, Preferences);
        }

        public void GetProfileData(dynamic acapp, dynamic Preferences)
        {
            // Fresh lists are created on each call rather than cleared, so lists already shared
            // with an earlier clone keep their old contents.
            SupportPaths = new List<string>();
            ToolPalettesFileLocations = new List<string>();
            // Records which value is being read so the error message can name it.
            string source = string.Empty;
            try
            {
                source = "suppPathsString";
                string suppPathsString = Preferences.Files.SupportPath;
                suppPathsString = suppPathsString.ToLower();
                // For example, "C:\A;D:\B;" becomes "c:\a;d:\b;" and then the three entries
                // "c:\a", "d:\b" and "".
                string[] suppPathsArray = suppPathsString.Split(';');
                source = "SupportPaths";
                foreach (string s in suppPathsArray)
                {
                    SupportPaths.Add(s);
                }
                source = "EnterpriseCustomisationFile";
                EnterpriseCustomisationFile = Preferences.Files.EnterpriseMenuFile;
                source = "MainCustomisationFile";
                MainCustomisationFile = Preferences.Files.MenuFile;
                source = "CustomIconLocation";
                CustomIconLocation = Preferences.Files.CustomIconPath;
                // The source marker is not updated from here on, so a failure in any later read is
                // reported as CustomIconLocation.
                PrintSpoolerFileLocation = Preferences.Files.PrintSpoolerPath;
                PrinterConfigurationSearchPath = Preferences.Files.PrinterConfigPath;
                PrinterDescriptionFileSearchPath = Preferences.Files.PrinterDescPath;
                PlotStyleTableSearchPath = Preferences.Files.PrinterStyleSheetPath;
                AutomaticFileSaveLocation = Preferences.Files.AutoSavePath;
                DrawingTemplateFileLocation = Preferences.Files.TemplateDwgPath;
                DefaultTemplateQNew = Preferences.Files.QNewTemplateFile;
                DefaultTemplateSheetCreationPageSetupOverrides = Preferences.Files.PageSetupOverridesTemplateFile;
                string toolPath = Preferences.Files.ToolPalettePath;
                // Split the same way as the support path, but the case of the tool palette paths
                // is kept.
                string[] toolPathsString = toolPath.Split(';');
                foreach(string s in toolPathsString)
                {
                    ToolPalettesFileLocations.Add(s);
                }
                LogFileLocation = Preferences.Files.LogFilePath;
                PlotAndPublishLogs = Preferences.Files.PlotLogFilePath;
                TempFilePath = Preferences.Files.TempFilePath;
                TempXRefFilePath = Preferences.Files.TempXrefPath;
                DisplayLayoutTabs = Preferences.Display.DisplayLayoutTabs;
                DisplayScrollBars = Preferences.Display.DisplayScrollBars;
                ModelBackgroundColour = Preferences.Display.GraphicsWinModelBackgrndColor;
                LayoutBackgroundColour = Preferences.Display.GraphicsWinLayoutBackgrndColor;
                CursorSize = Preferences.Display.CursorSize;
                ModelCrosshairColour = Preferences.Display.ModelCrosshairColor;
                LayoutCrosshairColour = Preferences.Display.LayoutCrosshairColor;

                // The variable's value is converted to a 16-bit integer and then widened to int; a
                // value outside that range throws OverflowException, which the handler below
                // reports.
                ShortcutMenu =
                    Convert.ToInt16(
                        acapp.ActiveDocument.GetVariable(
                            "SHORTCUTMENU"));
                ShortcutTime = Preferences.User.SCMTimeValue; 

            }
            catch (Exception exception)
            {
                // With source "SupportPaths" the message reads "At value : SupportPaths", a line
                // break, "Error Message :", another line break, then the exception text.
                MessageBox.Show(string.Format("At value : {0}{2}Error Message :{2}{1}",
                        source,
                        exception.Message,
                        Environment.NewLine));
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Makes a shallow copy: the two lists are assigned by reference, so the clone and the
        /// original share them and a change to either list's contents shows in both.
        /// </summary>
        public ProfileData Clone()
        {
            return new ProfileData()
            {
                SupportPaths = this.SupportPaths,
                EnterpriseCustomisationFile = this.EnterpriseCustomisationFile,
                MainCustomisationFile = this.MainCustomisationFile,
                CustomIconLocation = this.CustomIconLocation,
                PrintSpoolerFileLocation = this.PrintSpoolerFileLocation,
                PrinterConfigurationSearchPath = this.PrinterConfigurationSearchPath,
                PrinterDescriptionFileSearchPath = this.PrinterDescriptionFileSearchPath,
                PlotStyleTableSearchPath = this.PlotStyleTableSearchPath,
                AutomaticFileSaveLocation = this.AutomaticFileSaveLocation,
                DrawingTemplateFileLocation = this.DrawingTemplateFileLocation,
                DefaultTemplateQNew = this.DefaultTemplateQNew,
                DefaultTemplateSheetCreationPageSetupOverrides = this.DefaultTemplateSheetCreationPageSetupOverrides,
                ToolPalettesFileLocations = this.ToolPalettesFileLocations,
                LogFileLocation = this.LogFileLocation,
                PlotAndPublishLogs = this.PlotAndPublishLogs,
                TempFilePath = this.TempFilePath,
                TempXRefFilePath = this.TempXRefFilePath,
                DisplayLayoutTabs = this.DisplayLayoutTabs,
                DisplayScrollBars = this.DisplayScrollBars,
                ModelBackgroundColour = this.ModelBackgroundColour,
                LayoutBackgroundColour = this.LayoutBackgroundColour,
                CursorSize = this.CursorSize,
                ModelCrosshairColour = this.ModelCrosshairColour,
                LayoutCrosshairColour = this.LayoutCrosshairColour,
                ShortcutMenu = this.ShortcutMenu,
                ShortcutTime = this.ShortcutTime,
            };
        }
    }
}
