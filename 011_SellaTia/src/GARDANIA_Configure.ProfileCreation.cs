/*
 * Applies a set of stored profile values to AutoCAD's preferences object. Multi-entry path lists
 * are joined into semicolon-separated strings, and single paths, display toggles, colours and
 * shortcut-menu timing are copied one by one. Two setup files are then written, and their success
 * flags are returned in a fixed order. Most settings go through the preferences object, but
 * SHORTCUTMENU is set on the active document.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Shell32;
using Microsoft.Win32;


namespace SellaTia {
    public partial class GARDANIA_Configure {

            /// <summary>
            /// Returns two flags: index 0 is the ACADDOC lisp result and index 1 is the NETLOAD
            /// result. Because acapp is dynamic, its member calls are bound at run time, so a
            /// misnamed member fails only when the line runs.
            /// </summary>
            private List<bool> CreateGARDANIAProfile(dynamic acapp, out string ACADDOCLispMessage, out string NETLOADMessage) {

            List<bool> successList = new List<bool>();
            string profName = string.Empty;

            if (acadWindowCaption.ToLower().Contains("map")) {
                profName = GARDANIAProfileNames["Map"];
            }
            else if (acadWindowCaption.ToLower().Contains("civil")) {
                profName = GARDANIAProfileNames["Civil"];
            }
            else {
                profName = GARDANIAProfileNames["AutoCAD"];
            }


                    #region Support Paths
                    // AutoCAD expects one string for the support path. For example, entries C:\A
                    // and C:\B become "C:\A;C:\B". An empty list yields an empty string, which is
                    // written as-is.
                    string SupportPaths = string.Join(";",profData.SupportPaths.ToArray());
                    prefs.Files.SupportPath = SupportPaths;
                    #endregion

                    #region Plot Spooler Paths
                    prefs.Files.PrintSpoolerPath = profData.PrintSpoolerFileLocation;
                    #endregion

                     #region Printer Path
                    prefs.Files.PrinterConfigPath = profData.PrinterConfigurationSearchPath;
                    #endregion

                    #region Printer Description Path
                    prefs.Files.PrinterDescPath = profData.PrinterDescriptionFileSearchPath;
                    #endregion

                    #region Plot Style Path
                    prefs.Files.PrinterStyleSheetPath = profData.PlotStyleTableSearchPath;
                    #endregion

                    #region Autosave Path
                    prefs.Files.AutoSavePath = profData.AutomaticFileSaveLocation;
                    #endregion

                    #region Template Path
                    prefs.Files.TemplateDwgPath = profData.DrawingTemplateFileLocation;
                    #endregion

                    #region QNew Template
                    prefs.Files.QNewTemplateFile = profData.DefaultTemplateQNew;
                    #endregion

                    #region Default Template
                    prefs.Files.PageSetupOverridesTemplateFile = profData.DefaultTemplateSheetCreationPageSetupOverrides;
                    #endregion

                    #region Tool Palettes
                    // Tool palette locations use the same semicolon joining as the support paths,
                    // so the list order is kept in the final search order.
                    string toolPalettePath = string.Join(";",profData.ToolPalettesFileLocations.ToArray());
                    prefs.Files.ToolPalettePath = toolPalettePath;
                    #endregion

                    #region Log File Path
                    prefs.Files.LogFilePath = profData.LogFileLocation;
                    #endregion

                    #region Plot Log File Path
                    prefs.Files.PlotLogFilePath = profData.PlotAndPublishLogs;
                    #endregion

                    #region Temporary Files
                    prefs.Files.TempFilePath = profData.TempFilePath;
                    #endregion

                    #region Temporary XREF Path
                    prefs.Files.TempXrefPath = profData.TempXRefFilePath;
                    #endregion

                    #region Cross Hair Size
                    // In the AutoCAD preferences API, crosshair size is a percentage of the
                    // screen.
                    prefs.Display.CursorSize = profData.CursorSize;
                    #endregion

                    #region Layout Tabs
                    prefs.Display.DisplayLayoutTabs = profData.DisplayLayoutTabs;
                    #endregion

                    #region Scroll Bars
                    prefs.Display.DisplayScrollBars = profData.DisplayScrollBars;
                    #endregion

                    #region Background Colour - Model Tab
                    // Model and layout backgrounds are separate properties, so each tab keeps its
                    // own colour.
                    prefs.Display.GraphicsWinModelBackgrndColor = profData.ModelBackgroundColour;
                    #endregion

                    #region Background Colour - Layout Tab
                    prefs.Display.GraphicsWinLayoutBackgrndColor = profData.LayoutBackgroundColour;
                    #endregion

                    #region Crosshair Colour - Models
                    prefs.Display.ModelCrosshairColor = profData.ModelCrosshairColour;
                    #endregion

                    #region Crosshair Colour - Layouts
                    prefs.Display.LayoutCrosshairColor = profData.LayoutCrosshairColour;
                    #endregion

                    #region Shortcut menu
                    // SHORTCUTMENU is a system variable rather than a preferences property, so it
                    // is set on the active document. This requires a document to be open when the
                    // line runs.
                    acapp.ActiveDocument.SetVariable("SHORTCUTMENU", profData.ShortcutMenu);
                    // SCMTimeValue sets the click duration that separates a quick right-click from
                    // one that opens the shortcut menu.
                    prefs.User.SCMTimeValue = profData.ShortcutTime;
                    #endregion

                    // Both writers run even if the first fails, because neither add depends on the
                    // other's result. They also assign the two out messages, which the method must
                    // set before it returns.
                    successList.Add(CreateACADDOCLsp(out ACADDOCLispMessage));
                    successList.Add(WriteNetLoadCommands(out NETLOADMessage));

                    // Callers read the flags by position, so changing the order of the two adds
                    // above changes what each index means.
                    return successList;

        }
    }
}
