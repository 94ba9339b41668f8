/*
 * Shows an AutoCAD profile's settings, reports whether the GARDANIA LISP files could be created,
 * and fills the profile list. It works from state shared across this partial class: profData holds
 * profile values read beforehand, prefs the live preferences, acadWindowCaption and
 * GARDANIAProfileNames the profile choice, appPath the install folder and CloseForm the done flag.
 * ProfileDetailsToTreeview rebuilds the tree from profData alone, so profData must be loaded
 * before each call. ProfilesToListBox lists only profiles equal to the chosen name, selects that
 * name and shows the active profile, making each control change through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

//COM Interop to Shell32
using Shell32;

namespace SellaTia
{
    public partial class GARDANIA_Configure : Form
    {
        /// <summary>
        /// Processes the user profile details and sends them to a treeview
        /// </summary>
        /// <param name="ProfilePropsTreeView">Treeview object to update</param>
        public void ProfileDetailsToTreeview(System.Windows.Forms.TreeView ProfilePropsTreeView)
        {
            //Clear tree
            ProfilePropsTreeView.Nodes.Clear();

            //Set top level node names
            TreeNode parNode = new TreeNode() { Text = "Files", Name = "Files" };
            // Every node here takes the same string as Name and Text. Name is the key that
            // TreeNodeCollection.Find and the string indexer match on, so a heading can be looked
            // up by its caption.
            TreeNode supportPaths = new TreeNode() { Name = "Support File Search Paths", Text = "Support File Search Paths" };
            TreeNode custFiles = new TreeNode() { Name = "Customisation Files", Text = "Customisation Files" };
            TreeNode customisationFile = new TreeNode() { Name = "Main Customisation File", Text = "Main Customisation File" };
            TreeNode enterpriseCustomisationFile = new TreeNode() { Name = "Enterprise Customisation File", Text = "Enterprise Customisation File" };
            TreeNode customIconLocation = new TreeNode() { Name = "Custom Icon Location", Text = "Custom Icon Location" };
            TreeNode printerSupportPaths = new TreeNode() { Name = "Printer Support Paths", Text = "Printer Support Paths" };
            TreeNode PrintSpoolerFileLocation = new TreeNode() { Name = "Print Spooler File Location", Text = "Print Spooler File Location" };
            TreeNode PrinterConfigurationSearchPath = new TreeNode() { Name = "Printer Configuration Search Path", Text = "Printer Configuration Search Path" };
            TreeNode PrinterDescriptionFileSearchPath = new TreeNode() { Name = "Printer Description File Search Path", Text = "Printer Description File Search Path" };
            TreeNode PlotStyleTableSearchPath = new TreeNode() { Name = "Plot Style Table Search Path", Text = "Plot Style Table Search Path" };
            TreeNode automaticSaveLoc = new TreeNode() { Name = "Automatic Save File Location", Text = "Automatic Save File Location" };
            // Each single-value setting gets one child node whose name and text are the value
            // itself, so the value appears under its heading when the tree is expanded.
            TreeNode automaticSaveLocChild = new TreeNode() { Name = profData.AutomaticFileSaveLocation, Text = profData.AutomaticFileSaveLocation };
            TreeNode templateSettings = new TreeNode() { Name = "Template Settings", Text = "Template Settings" };
            TreeNode drawingTemplateLocation = new TreeNode() { Name = "Drawing Template File Location", Text = "Drawing Template File Location" };
            TreeNode drawingTemplateLocationChild = new TreeNode() { Name = profData.DrawingTemplateFileLocation, Text = profData.DrawingTemplateFileLocation };
            TreeNode defaultTemplateQNEW = new TreeNode() { Name = "Default Template File Name for QNEW", Text = "Default Template File Name for QNEW" };
            TreeNode defaultTemplateQNEWChild = new TreeNode() { Name = profData.DefaultTemplateQNew, Text = profData.DefaultTemplateQNew };
            TreeNode defaultTemplateSheetCreationPSO = new TreeNode() { Name = "Default Template for Sheet Creation and Page Setup Overrides", Text = "Default Template for Sheet Creation and Page Setup Overrides" };
            TreeNode defaultTemplateSheetCreationPSOChild = new TreeNode() { Name = profData.DefaultTemplateSheetCreationPageSetupOverrides, Text = profData.DefaultTemplateSheetCreationPageSetupOverrides };
            TreeNode toolPalettesFileLocations = new TreeNode() { Name = "Tool Palettes File Locations", Text = "Tool Palettes File Locations" };
            TreeNode logFileLocation = new TreeNode() { Name = "Log File location", Text = "Log File location" };
            TreeNode logFileLocationChild = new TreeNode() { Name = profData.LogFileLocation, Text = profData.LogFileLocation };
            TreeNode plotAndPublishLogFileLocation = new TreeNode() { Name = "Plot and Publish Log File Location", Text = "Plot and Publish Log File Location" };
            TreeNode plotAndPublishLogFileLocationChild = new TreeNode() { Name = profData.PlotAndPublishLogs, Text = profData.PlotAndPublishLogs };
            TreeNode tempDrawingFileLocation = new TreeNode() { Name = "Temporary Drawing File Location", Text = "Temporary Drawing File Location" };
            // If a path value is null or empty, the child is still created but shows as a blank
            // node under its heading.
            TreeNode tempDrawingFileLocationChild = new TreeNode() { Name = profData.TempFilePath, Text = profData.TempFilePath };
            TreeNode tempExternalRefFileLocation = new TreeNode() { Name = "Temporary External Reference File Location", Text = "Temporary External Reference File Location" };
            TreeNode tempExternalRefFileLocationChild = new TreeNode() { Name = profData.TempXRefFilePath, Text = profData.TempXRefFilePath };

            // Add support paths to tree view
            foreach (string pth in profData.SupportPaths)
            {
                // There is one child per support path, in the order profData gives them.
                // TreeNodeCollection allows repeated keys, so a path listed twice shows twice and
                // a lookup by that key returns the first. An empty list leaves the heading with no
                // children.
                TreeNode spc = new TreeNode() { Name = pth, Text = pth };
                supportPaths.Nodes.Add(spc);
            }

            // Add customisation picks
            custFiles.Nodes.Add(customisationFile);
            // The enterprise child is attached before the main file's child, but the on-screen
            // order comes from the custFiles.Nodes.Add calls: main file, then enterprise file,
            // then icon location.
            enterpriseCustomisationFile.Nodes.Add(new TreeNode() { Name = profData.EnterpriseCustomisationFile, Text = profData.EnterpriseCustomisationFile });
            customisationFile.Nodes.Add(new TreeNode() { Name = profData.MainCustomisationFile, Text = profData.MainCustomisationFile });
            custFiles.Nodes.Add(enterpriseCustomisationFile);
            customIconLocation.Nodes.Add(new TreeNode() { Name = profData.CustomIconLocation, Text = profData.CustomIconLocation });
            custFiles.Nodes.Add(customIconLocation);

            //Build printer support nodes
            PrintSpoolerFileLocation.Nodes.Add(new TreeNode() { Name = profData.PrintSpoolerFileLocation, Text = profData.PrintSpoolerFileLocation });
            // Each printer heading holds a single path child. The four headings appear under
            // Printer Support Paths in the order they are added below.
            PrinterConfigurationSearchPath.Nodes.Add(new TreeNode() { Name = profData.PrinterConfigurationSearchPath, Text = profData.PrinterConfigurationSearchPath });
            PrinterDescriptionFileSearchPath.Nodes.Add(new TreeNode() { Name = profData.PrinterDescriptionFileSearchPath, Text = profData.PrinterDescriptionFileSearchPath });
            PlotStyleTableSearchPath.Nodes.Add(new TreeNode() { Name = profData.PlotStyleTableSearchPath, Text = profData.PlotStyleTableSearchPath });
            printerSupportPaths.Nodes.Add(PrintSpoolerFileLocation);
            printerSupportPaths.Nodes.Add(PrinterConfigurationSearchPath);
            printerSupportPaths.Nodes.Add(PrinterDescriptionFileSearchPath);
            printerSupportPaths.Nodes.Add(PlotStyleTableSearchPath);

            //Build auto save nodes
            automaticSaveLoc.Nodes.Add(automaticSaveLocChild);

            //Build template specfic nodes
            drawingTemplateLocation.Nodes.Add(drawingTemplateLocationChild);
            defaultTemplateQNEW.Nodes.Add(defaultTemplateQNEWChild);
            defaultTemplateSheetCreationPSO.Nodes.Add(defaultTemplateSheetCreationPSOChild);
            // The template headings are given their children before they are attached, so
            // attaching them in this order fixes their display order: location, QNEW, then sheet
            // creation.
            templateSettings.Nodes.Add(drawingTemplateLocation);
            templateSettings.Nodes.Add(defaultTemplateQNEW);
            templateSettings.Nodes.Add(defaultTemplateSheetCreationPSO);

            //Build tool pallettes
            foreach (string s in profData.ToolPalettesFileLocations)
            {
                // Tool palette locations are a list, like support paths, so each entry becomes its
                // own child and an empty list leaves the heading bare.
                TreeNode tn = new TreeNode() { Name = s, Text = s };
                toolPalettesFileLocations.Nodes.Add(tn);
            }

            //Build log file details
            logFileLocation.Nodes.Add(logFileLocationChild);
            plotAndPublishLogFileLocation.Nodes.Add(plotAndPublishLogFileLocationChild);

            //Build temp file details
            tempDrawingFileLocation.Nodes.Add(tempDrawingFileLocationChild);
            tempExternalRefFileLocation.Nodes.Add(tempExternalRefFileLocationChild);

            //Add parent node
            parNode.Nodes.Add(supportPaths);
            parNode.Nodes.Add(custFiles);
            parNode.Nodes.Add(printerSupportPaths);
            parNode.Nodes.Add(automaticSaveLoc);
            parNode.Nodes.Add(templateSettings);
            // These ten headings appear under Files in the order of these calls. Reordering them
            // changes only the display.
            parNode.Nodes.Add(toolPalettesFileLocations);
            parNode.Nodes.Add(logFileLocation);
            parNode.Nodes.Add(plotAndPublishLogFileLocation);
            parNode.Nodes.Add(tempDrawingFileLocation);
            parNode.Nodes.Add(tempExternalRefFileLocation);
            ProfilePropsTreeView.Nodes.Add(parNode);

            /////////////////////////////////////////////////////////////////////////
            //Add display preferences and user preferences in separate top level nodes
            ////////////////////////////////////////////////////////////////////////
            
            //Display Preferences
            TreeNode displayPreferc = new TreeNode() { Name = "Display Preferences", Text = "Display Preferences" };
            // Preference nodes embed the value in the caption, so a DisplayLayoutTabs value of 1
            // gives "Display Layout Tabs (1)". Because the value is part of Name as well, the
            // node's key changes from one profile to another.
            TreeNode layouttabs = new TreeNode() { Name = string.Format("Display Layout Tabs ({0})", profData.DisplayLayoutTabs), Text = string.Format("Display Layout Tabs ({0})", profData.DisplayLayoutTabs) };
            TreeNode scrollbars = new TreeNode() { Name = string.Format("Display Scroll Bars ({0})", profData.DisplayScrollBars), Text = string.Format("Display Scroll Bars ({0})", profData.DisplayScrollBars) };
            // string.Format writes each colour value in its string form, and a null value gives
            // empty brackets.
            TreeNode modelbackground = new TreeNode() { Name = string.Format("Model Background Colour ({0})", profData.ModelBackgroundColour), Text = string.Format("Model Background Colour ({0})", profData.ModelBackgroundColour) };
            TreeNode layoutbackground = new TreeNode() { Name = string.Format("Layout Background Colour ({0})", profData.LayoutBackgroundColour), Text = string.Format("Layout Background Colour ({0})", profData.LayoutBackgroundColour) };
            TreeNode modelcrosshair = new TreeNode() { Name = string.Format("Model Crosshair Colour ({0})", profData.ModelCrosshairColour), Text = string.Format("Model Crosshair Colour ({0})", profData.ModelCrosshairColour) };
            TreeNode layoutcrosshair = new TreeNode() { Name = string.Format("Layout Crosshair Colour ({0})", profData.LayoutCrosshairColour), Text = string.Format("Layout Crosshair Colour ({0})", profData.LayoutCrosshairColour) };
            // The percent sign is literal text after the value, so a CursorSize of 5 reads "Cursor
            // Size (5%)".
            TreeNode cursorsize = new TreeNode() { Name = string.Format("Cursor Size ({0}%)", profData.CursorSize), Text = string.Format("Cursor Size ({0}%)", profData.CursorSize) };

            //Add preferences content
            displayPreferc.Nodes.Add(layouttabs);
            // The seven display nodes are listed in the order added here. Display Preferences
            // becomes the second top-level node.
            displayPreferc.Nodes.Add(scrollbars);
            displayPreferc.Nodes.Add(modelbackground);
            displayPreferc.Nodes.Add(layoutbackground);
            displayPreferc.Nodes.Add(modelcrosshair);
            displayPreferc.Nodes.Add(layoutcrosshair);
            displayPreferc.Nodes.Add(cursorsize);

            //Add top node
            ProfilePropsTreeView.Nodes.Add(displayPreferc);


            //User Preferences
            TreeNode userPreferc = new TreeNode() { Name = "User Preferences", Text = "User Preferences" };
            // The caption only invites hovering. The hover text is set from ShortcutMenu by
            // SetShortcutModeTooltipText below, and it appears because Form1 enables
            // ShowNodeToolTips on the tree.
            TreeNode shortmode = new TreeNode() { Name = string.Format("Shortcut Mode ({0}) [Hover mouse for explanation]", profData.ShortcutMenu), Text = string.Format("Shortcut Mode ({0}) [Hover mouse for explanation]", profData.ShortcutMenu) };
            // A ShortcutTime of 250 is shown as "Long Right-Click Duration (250 milliseconds)".
            // The unit is part of the caption text only.
            TreeNode longrclick = new TreeNode() { Name = string.Format("Long Right-Click Duration ({0} milliseconds)", profData.ShortcutTime), Text = string.Format("Long Right-Click Duration ({0} milliseconds)", profData.ShortcutTime) };

            //Set tooltip text
            SetShortcutModeTooltipText(shortmode, profData.ShortcutMenu);
            
            //Add user preferences content
            userPreferc.Nodes.Add(shortmode);
            // User Preferences is added last, so it is the third and final top-level node.
            userPreferc.Nodes.Add(longrclick);

            //Add top node
            ProfilePropsTreeView.Nodes.Add(userPreferc);
        }

        /// <summary>
        /// Handles calling of functions to create LISP files
        /// </summary>
        /// <param name="acapp">AutoCAD application object</param>
        public void ProfileShortcutLISPFiles(dynamic acapp)
        {
            //Set the new profile so acaddoc.lsp runs
            string CreateGARDANIAProfileErrorACAD, CreateGARDANIAProfileErrorLOADDOTNET;
            // The messages below show that bools[0] reports whether acaddoc.lsp was created and
            // bools[1] whether LoaddotNet.lsp was. Each out string carries that file's error text
            // for the message. The list must hold at least two entries, or the checks below throw.
            List<bool> bools = CreateGARDANIAProfile(acapp, out CreateGARDANIAProfileErrorACAD, out CreateGARDANIAProfileErrorLOADDOTNET);
            // The desktop shortcut is attempted whatever the LISP results are, and its outcome
            // plays no part in setting CloseForm.
            CreateDesktopShortcut();

            // The four branches cover every true/false pair, so exactly one runs. Only two
            // successes set CloseForm, which Form1 reads right after this call to close itself.
            // Any failure instead shows one message naming the folder built from appPath: for
            // example, an appPath of C:\Tools gives C:\Tools\LISP_DotNet\LISP. In that case this
            // method leaves CloseForm as it was.
            if (bools[0] == true && bools[1] == true)
                CloseForm = true;
            else if (bools[0] == false && bools[1] == true)
                MessageBox.Show(string.Format("An error was encountered creating 'acaddoc.lsp' in folder:{2}    {0}\\LISP_DotNet\\LISP{2}The error message was:{2}{2}{1}{2}{2}You may not have permission to create this file, or your virus scanner{2}is not allowing the operation.{2}{2}Refer to the configuration document for further information.",appPath,CreateGARDANIAProfileErrorACAD, System.Environment.NewLine));
            else if (bools[0] == true && bools[1] == false)
                MessageBox.Show(string.Format("An error was encountered creating 'LoaddotNet.lsp' in folder:{2}    {0}\\LISP_DotNet\\LISP{2}The error message was :{2}{2}{1}{2}{2}You may not have permission to create this file, or your virus scanner{2}is not allowing the operation.{2}{2}Refer to the configuration document for further information.", appPath, CreateGARDANIAProfileErrorLOADDOTNET, System.Environment.NewLine));
            else if (bools[0] == false && bools[1] == false)
                MessageBox.Show(string.Format("Errors were encountered creating 'acaddoc.lsp' and 'LoaddotNet.lsp' in folder:{3}    {0}\\LISP_DotNet\\LISP{3}The error messages were:{3}{3}acaddoc.lsp :{3}{1}{3}{3}LoaddotNet.lsp :{3}{2}{3}{3}You may not have permission to create these files, or your virus scanner{3}is not allowing the operation.{3}{3}Refer to the configuration document for further information.", appPath, CreateGARDANIAProfileErrorACAD, CreateGARDANIAProfileErrorLOADDOTNET, System.Environment.NewLine));
        }

        /// <summary>
        /// Adds profiles to GARDANIA relevant profiles to list box. Displays label containing active profile.
        /// </summary>
        /// <param name="TargetListBox">Listbox to populate</param>
        /// <param name="TargetLabel">Label to populate</param>
        /// <param name="Profiles">List of profile names</param>
        public void ProfilesToListBox(System.Windows.Forms.ListBox TargetListBox, System.Windows.Forms.Label TargetLabel, List<string> Profiles)
        {
            //Set profile name for current
            string GARDANIAProfile = string.Empty;

            // Only the first match counts, so a caption containing both "map" and "civil" selects
            // the Map profile; any other caption falls back to the AutoCAD profile. The lookups
            // need "Map", "Civil" and "AutoCAD" keys in GARDANIAProfileNames or they throw.
            if (acadWindowCaption.ToLower().Contains("map"))
                GARDANIAProfile = GARDANIAProfileNames["Map"];
            else if (acadWindowCaption.ToLower().Contains("civil"))
                GARDANIAProfile = GARDANIAProfileNames["Civil"];
            else
                GARDANIAProfile = GARDANIAProfileNames["AutoCAD"];

            //Clear items in the listbox before (incase of error)
            TargetListBox.Invoke(new Action(delegate () { TargetListBox.Items.Clear(); }));

            //Add the profile name to list box
            foreach (string profile in Profiles)
                if (profile == GARDANIAProfile)
                    TargetListBox.Invoke(new Action(delegate () { TargetListBox.Items.Add(profile); }));

            //Select the active profile in the listbox (normally the first one)
            TargetListBox.Invoke(new Action(delegate () { TargetListBox.SelectedItem = GARDANIAProfile; }));

            //Set the active profile
            TargetLabel.Invoke(new Action(delegate () { TargetLabel.Text = "Current Profile : " + prefs.Profiles.ActiveProfile.ToString(); }));

        }

    }
}
