/*
 * Builds the tool palette on the first run of the TMRBP command and shows it on every run. A
 * palette GUID is read from the registry, or created and stored, so the palette set keeps the same
 * identity across sessions. Block folders are listed into an XML document that is saved under the
 * temp folder. The tree is then loaded from BlockTree.xml beside the assembly if that file exists,
 * or otherwise built from the folder list. A text tab is always added, and a third tab only when
 * an OS-specific path file names an existing folder.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Windows;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BlockPalette
{
    public partial class GARDANIABlockPalette
    {
        internal static string AppPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        internal static string SettingsFile;

        [CommandMethod("TMRBP", CommandFlags.Session)]
        public void GARDANIATools()
        {
            // AppPath is refreshed on every run, but the palette below is built only once per
            // session, while GARDANIAPaletteSet is still null.
            AppPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location.ToString());
            if (GARDANIAPaletteSet == null)
            {
                string gardaniaToolsGUID = string.Empty;
                // When the value can't be read, a new GUID is generated and written back, so later
                // sessions find and reuse it.
                if (!GARDANIA.RegistryTools.ReadRegistryKey(out gardaniaToolsGUID, GARDANIA.RegistryTools.GARDANIARegistryPath(), GARDANIAToolsGUIDRegKeyName))
                {
                    gardaniaToolsGUID = Guid.NewGuid().ToString();
                    GARDANIA.RegistryTools.AddEditRegistryKey(GARDANIA.RegistryTools.GARDANIARegistryPath(), GARDANIAToolsGUIDRegKeyName, gardaniaToolsGUID);
                }

                GARDANIAPaletteSet = new PaletteSet("GARDANIA Tools", new Guid(gardaniaToolsGUID));
                BlockPalette gardaniaControl = new BlockPalette();
                TreeView treeView = gardaniaControl.treeViewBlocks;
                BlockDataProcesses bdp = new BlockDataProcesses(treeView);
                TreeNode tNode = new TreeNode();
                tNode.Text = tNode.Name = "GARDANIA Blocks";
                treeView.Nodes.Add(tNode);

                XmlDocument xDoc = new XmlDocument();

                // The folder list is rebuilt and saved on every first build, even when the tree
                // later comes from the cached BlockTree.xml.
                bdp.BlockFoldersToXML(xDoc);

                if (!Directory.Exists(folderListFolder))
                {
                    Directory.CreateDirectory(folderListFolder);
                }
                xDoc.Save(Path.Combine(folderListFolder, "FolderList.xml"));

                // Without a cached tree file, the tree is built from the fresh folder list and
                // then handed to TreeViewToBlockTreeFile.
                if (!File.Exists(Path.Combine(AppPath, "BlockTree.xml")))
                {
                    bdp.BlockDataToTreeView(xDoc);
                    bdp.TreeViewToBlockTreeFile();
                }
                else
                {
                    XmlDocument blockTreeDoc = new XmlDocument();
                    blockTreeDoc.Load(Path.Combine(AppPath, "BlockTree.xml"));
                    // BlockPath is set to AppPath only in the cached-file branch, before that file
                    // is read into the tree.
                    bdp.BlockPath = AppPath;
                    bdp.BlockDataToTreeView(blockTreeDoc);
                }

                treeView.Dock = DockStyle.Fill;

                GARDANIAPaletteSet.Size = gardaniaControl.Size;
                GARDANIAPaletteSet.Add("Blocks and Commands", gardaniaControl);
                EnterText textControl = new EnterText();
                GARDANIAPaletteSet.Add("GARDANIA Standard Text", textControl);
                string PLEPathFile = string.Empty;
                string os;
                // Only product names containing "Windows 7" or "Windows 10" select a path file;
                // any other name leaves PLEPathFile empty.
                GARDANIA.RegistryTools.ReadRegistryKey(out os, GARDANIA.RegistryTools.RegistryRoots.Local_Machine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
                if (os.Contains("Windows 7")) { PLEPathFile = "PLEPathWin7.txt"; }
                else if (os.Contains("Windows 10")) { PLEPathFile = "PLEPathWin10.txt"; }
                string PLEPath = null;
                if (PLEPathFile != string.Empty)
                {
                    // Only the first line of the chosen path file is used as the folder path.
                    StreamReader objReader = new StreamReader(Path.Combine(AppPath, PLEPathFile));
                    PLEPath = objReader.ReadLine();
                    objReader.Close();
                }
                // PLEPath is still null when no path file applied, and Directory.Exists returns
                // false for null, so the options tab is skipped.
                if (Directory.Exists(PLEPath))
                {
                    PerfectLiteCommands plCommands = new PerfectLiteCommands(gardaniaControl.treeViewBlocks.Width);
                    plCommands.PLEPath = PLEPath;
                    GARDANIAPaletteSet.Add("Perfect Lite Options", plCommands);
                    plCommands.SetButtons();
                }
            }
            GARDANIAPaletteSet.Visible = true;
        }

    }
}
