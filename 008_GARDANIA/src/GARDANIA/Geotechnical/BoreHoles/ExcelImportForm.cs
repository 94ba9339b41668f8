/*
 * Lets the user pick a workbook, worksheet, heading row, coordinate columns, block file, rotation
 * and layer in a property grid bound to one ExcelInfo object, and tick which headings become
 * labels. Settings are loaded from the registry when the form is built and saved back when it
 * closes. Edits in the grid reload the workbook or headings and reset the easting, northing and
 * block choices. Create Points checks the grid and then, for each selected row, inserts the block
 * at its coordinates, rotates it and adds text. The exI field and the static ExcelInfo.ExcelApp
 * are the state the handlers share.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using BlockPalette;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARDANIA.ExcelTools;
using GARDANIA.TypeConverters;
using Autodesk.AutoCAD.ApplicationServices;
using ACADApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using ZalsaLor;
using Microsoft.Office.Interop.Excel;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;


namespace GARDANIA.Geotechnical.BoreHoles
{
    public partial class ExcelImportForm : Form
    {
        /// <summary>
        /// Subkey name under the GARDANIA registry path; GetPreviousSettings and
        /// SaveCurrentSettings both append Checked_Headings to it, so the two must build the same
        /// path.
        /// </summary>
        public static string EI_Reg_Root_Key = "Excel_Import";
        /// <summary>
        /// Filled in by the constructor as AppPath joined with SettingsFileName.
        /// </summary>
        public string SettingsFileSpec = string.Empty;
        public string SettingsFileName = "ExcelImportSettings.xml";

        /// <summary>
        /// The one ExcelInfo shown in the property grid; every handler reads and writes the import
        /// settings through it.
        /// </summary>
        ExcelInfo exI;

        /// <summary>
        /// Static, and reset on every construction to the folder of the executing assembly; the
        /// help PDF is looked up here.
        /// </summary>
        public static string AppPath;

        /// <summary>
        /// Kills Excel processes left running without a window before anything else; an Excel the
        /// user works in is left open.
        /// </summary>
        public ExcelImportForm()
        {

            ExcelInfo.KillExcelProcesses();

            AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            SettingsFileSpec = Path.Combine(AppPath, SettingsFileName);

            InitializeComponent();
            // Manual start position is needed for the Location assignment to take effect, so the
            // form opens at the mouse cursor.
            StartPosition = FormStartPosition.Manual;
            Location = MousePosition;


            // The menu tick starts in step with TopMost, because the toggle handler flips the tick
            // and TopMost together.
            keepFormOnTopToolStripMenuItem.CheckState = CheckState.Checked;
            TopMost = true;

            // Starts unchecked; the toggle handler treats a checked item as a visible Excel
            // window.
            openInExcelToolStripMenuItem.CheckState = CheckState.Unchecked;

            ACADProcesses.Initialise();

            exI = new ExcelInfo();

            // Must run after exI exists, since it fills exI from the registry and rebuilds the
            // check list; the grid is bound afterwards so it shows the restored values.
            GetPreviousSettings();

            propertyGrid1.SelectedObject = exI;
        }

        #region Event Handlers

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before the workbook and Excel are closed, and both steps are
            // skipped when exI was never created.
            if(exI != null)
            {
                SaveCurrentSettings();
                exI.CloseOpenWorkBookAndApp();
            }
        }

        /// <summary>
        /// Runs the whole import: validate the grid, confirm the label choice, read the rows, make
        /// sure the layer exists and is current, then insert one block and its text per row.
        /// </summary>
        private void createPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(CheckPropertyGrid())
            {
                List<string> CheckedHeadings = GetCheckedHeadings();
                // BlockOnly is true only when nothing is ticked and the user answers Yes; on No
                // the import stops here.
                if(CheckDataList(out CheckedHeadings, out bool BlockOnly))
                {
                    // Each SelectedData holds one row's X and Y and a DataList that maps a ticked
                    // heading to its cell value.
                    List<SelectedData> Datas = exI.GetSelectedData(GetCheckedHeadings());

                    // The block is a drawing file named after the block; for BlockPath C:\Blocks
                    // and Block BH this gives C:\Blocks\BH.dwg.
                    string BlockFile = Path.Combine(exI.BlockPath, $"{exI.Block}.dwg");
                    string Layer = exI.OutputLayer;

                    // The form is shown modelessly, so the active document must be locked before
                    // its database is changed.
                    DocumentLock Lock = ACADApp.DocumentManager.MdiActiveDocument.LockDocument();

                    // Check layer exists
                    if (!LayerTools.CheckLayerExists(Layer))
                    {
                        // Standard layer names are created through AddStandardLayer; any other
                        // name gets a plain new layer.
                        if(LayerTools.CheckIfStandardLayer(Layer))
                        {
                            LayerTools.AddStandardLayer(Layer);
                        }
                        else
                        {
                            LayerTools.CreateALayer(Layer, 7); // Creates layer with white colour and continous linetype
                        }
                    }

                    // Set layer current
                    LayerTools.SetLayerCurrent(Layer);

                    // Insert the blocks
                    BlockDataProcesses bDP = new BlockDataProcesses();
                    foreach (SelectedData d in Datas)
                    {
                        // Z is always 0; only the easting and northing columns place the block.
                        Point3d p = new Point3d(d.X, d.Y, 0);
                        BlockTableRecord newBlock = null;
                        bDP.InsertBlockFromFile(BlockFile, true, true, false, "Model", true, p, out newBlock);

                        // rotate block if required
                        if (exI.Rotation != 0)
                        {
                            // EntLast is the entity just added, here the block reference, which is
                            // turned about its insertion point.
                            ACADProcesses.RotateEntity(Utils.EntLast(), p, exI.Rotation);
                        }

                        // add mtext
                        if (!BlockOnly)
                        {
                            bool TextCreated = false;
                            // if datalist has more than one key/value pair get text string and create mtext
                            if (d.DataList.Keys.Count > 1)
                            {
                                TextCreated = true;
                                string MText = string.Join(Environment.NewLine, d.DataList.Keys.Select(k => string.Format("{0}: {1}", k, d.DataList[k])).ToArray());
                                Point3d loc = new Point3d(p.X + 5, p.Y + 2.5, 0);
                                Utilities.AddMText(loc, MText, 5, false);
                            }
                            else if (d.DataList.Keys.Count == 1)
                            {
                                TextCreated = true;
                                string DText = d.DataList.ElementAt(0).Value;
                                Point3d loc = new Point3d(p.X + 5, p.Y - 2.5, 0);
                                Utilities.AddDTEXT(loc, DText, 5, 0);
                            }

                            // The text is turned about the block's insertion point, not its own,
                            // so it keeps its place beside the rotated block; an empty DataList
                            // adds no text and turns nothing.
                            if (TextCreated && exI.Rotation != 0)
                            {
                                ACADProcesses.RotateEntity(Utils.EntLast(), p, exI.Rotation);
                            }
                        }
                        
                    }

                    // The lock is released before zooming.
                    Lock.Dispose();

                    // Zooms to the points after the lock is released. This is skipped when the
                    // sheet returned no rows.
                    if (Datas.Count > 0)
                    {
                        ZoomToData(Datas);
                    }
                }
            }

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        

        /// <summary>
        /// Flips the menu tick and TopMost together, keeping the two in step.
        /// </summary>
        private void keepFormOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item.CheckState == CheckState.Unchecked)
            {
                item.CheckState = CheckState.Checked;
                TopMost = true;
            }
            else
            {
                item.CheckState = CheckState.Unchecked;
                TopMost = false;
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows or hides the Excel instance held in the static ExcelInfo.ExcelApp, with the tick
        /// matching the visibility.
        /// </summary>
        private void openInExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if(item.CheckState == CheckState.Checked)
            {
                item.CheckState = CheckState.Unchecked;
                ExcelInfo.ExcelApp.Visible = false;
            }
            else
            {
                item.CheckState = CheckState.Checked;
                ExcelInfo.ExcelApp.Visible = true;
            }
        }

        private void zoomToCurrentDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both coordinate columns must be set; with a null extent the view is left unchanged
            // but focus still moves.
            if(!string.IsNullOrEmpty(exI.EastingColumn) && !string.IsNullOrEmpty(exI.NorthingColumn))
            {
                Tuple<Point3d, Point3d> Extents = exI.GetCurrentDataExtents();
                if (Extents != null)
                    ACADProcesses.ZoomWin(ACADProcesses.ed, Extents.Item1, Extents.Item2);
                // Focus goes to the drawing view and then back to this form, so the zoom takes
                // effect and the form stays active.
                Utils.SetFocusToDwgView();
                Focus();

            }
            else
            {
                MessageBox.Show("No coordinate data selected.", "Alert", MessageBoxButtons.OK);
            }



        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the PDF next to the assembly with whatever program the shell has for that file
            // type.
            System.Diagnostics.Process.Start(System.IO.Path.Combine(AppPath, "EI_Help.pdf"));
        }

        // property value changed event
        private void propertyGrid1_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Branches on the grid label text, so these strings must match the display names of
            // the ExcelInfo properties.
            GridItem GItem = e.ChangedItem;

            // A new workbook replaces everything: the old one is closed, the active sheet becomes
            // the worksheet, headings are reread and each coordinate column falls back to its
            // converter's first choice, or empty if there is none.
            if (GItem.Label == "Current Workbook")
            {
                // Close old workbook
                exI.CloseOpenWorkBookAndApp();

                // Open new workbook
                exI.GetExcelWorkbook();
                exI.CurrentWorksheet = exI.GetActiveWorksheetName();

                exI.Headings = exI.GetHeadingsFromRow();

                if (EastingConverter.GetValues(exI).Count() > 0)
                {
                    exI.EastingColumn = EastingConverter.GetValues(exI)[0];
                }
                else
                {
                    exI.EastingColumn = string.Empty;
                }

                if (NorthingConverter.GetValues(exI).Count() > 0)
                {
                    exI.NorthingColumn = NorthingConverter.GetValues(exI)[0];
                }
                else
                {
                    exI.NorthingColumn = string.Empty;
                }

                if (exI.Headings.Count() > 0)
                {
                    SetCheckLists();
                }

            }
            // A new heading row or sheet rereads the headings; an easting or northing column is
            // kept while it is still among them, and is otherwise replaced by the first choice.
            if (GItem.Label == "Heading Row" || GItem.Label == "Worksheet")
            {
                SetCheckLists();

                if (!exI.Headings.Contains(exI.EastingColumn) && EastingConverter.GetValues(exI).Count() > 0)
                {
                    exI.EastingColumn = EastingConverter.GetValues(exI)[0];
                }

                if (!exI.Headings.Contains(exI.NorthingColumn) && NorthingConverter.GetValues(exI).Count() > 0)
                {
                    exI.NorthingColumn = NorthingConverter.GetValues(exI)[0];
                }

                // A different sheet name is also selected in Excel, so the workbook shows the
                // sheet being read.
                if (GItem.Label == "Worksheet" && GItem.Value.ToString() != e.OldValue as string)
                {
                    _Worksheet ws = ExcelInfo.GetSheetByName(GItem.Value.ToString());
                    ws.Select(Type.Missing);
                }



            }

            // A changed block folder resets the block to the first one its converter lists.
            if (GItem.Label == "Block Path" && GItem.Value.ToString() != e.OldValue as string)
            {
                exI.Block = BlockListConverter.GetValues(exI.BlockPath)[0];
            }

            // Refreshes the grid so values set here in code, such as columns and block, show up.
            propertyGrid1.Refresh();
        }
        #endregion



        # region Private Methods

        /// <returns>
        /// True if checked headings has content or block only is true
        /// false if checked headings empty and block yes/no is no.
        /// </returns>
        private bool CheckDataList(out List<string> CheckedHeadings, out bool BlockOnly)
        {
            CheckedHeadings = GetCheckedHeadings();
            if (CheckedHeadings.Count() == 0)
            {
                if (MessageBox.Show("No data values selected.\n\nDo you just want the blocks?", "Alert", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    BlockOnly = true;
                    return true;
                }
                else
                {
                    BlockOnly = false;
                    return false;
                }

            }
            BlockOnly = false;
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing that one message:
        /// worksheet, block folder, block name, heading row of at least 1, easting, northing,
        /// rotation, then layer. A column passes if its converter lists it or it is among the
        /// headings.
        /// </summary>
        private bool CheckPropertyGrid()
        {
            if (!WorksheetTypeConverter.GetValues().Contains(exI.CurrentWorksheet))
            {
                MessageBox.Show("Worksheet not valid.  Please check.");
                return false;
            }

            if (!Directory.Exists(exI.BlockPath))
            {
                MessageBox.Show("Block Path not valid.  Please check.");
                return false;
            }

            if (!BlockListConverter.GetValues(exI.BlockPath).Contains(exI.Block))
            {
                MessageBox.Show("Block name not valid.  Please check.");
                return false;
            }

            if (exI.HeadingRow < 1)
            {
                MessageBox.Show("Heading row must be greater than 0.");
                return false;
            }

            if (!string.IsNullOrEmpty(exI.EastingColumn))
            {
                if (!EastingConverter.GetValues(exI).Contains(exI.EastingColumn) && !exI.Headings.Contains(exI.EastingColumn))
                {
                    MessageBox.Show("Easting column not valid.  Please check.");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No Easting column provided.  Please check.");
                return false;
            }

            if (!string.IsNullOrEmpty(exI.NorthingColumn))
            {
                if (!NorthingConverter.GetValues(exI).Contains(exI.NorthingColumn) && !exI.Headings.Contains(exI.NorthingColumn))
                {
                    MessageBox.Show("Northing column not valid.  Please check.");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No Northing column provided.  Please check.");
                return false;
            }

            if (double.IsNaN(exI.Rotation))
            {
                MessageBox.Show("Rotation is not a valid number.  Please check.");
                return false;
            }

            if (string.IsNullOrEmpty(exI.OutputLayer))
            {
                MessageBox.Show("No layer provided.  Please check.");
                return false;
            }



            return true;
        }

        /// <summary>
        /// Keeps the order in which the ticked items appear in the list, each as its display text.
        /// </summary>
        private List<string> GetCheckedHeadings()
        {
            List<string> CheckedHeadings = new List<string>();
            foreach (var item in checkedListBoxData.CheckedItems)
            {
                CheckedHeadings.Add(item.ToString());
            }
            return CheckedHeadings;
        }

        /// <summary>
        /// Makes the CustPath registry value point at the folder three levels above the assembly
        /// folder, then loads exI from the registry and ticks the headings saved last time.
        /// </summary>
        private void GetPreviousSettings()
        {

            
            if (RegistryTools.SubKeyExists($@"{RegistryTools.GARDANIARegistryPath()}\{"CustPath"}"))
            {
                // Check current registry against CustPath
                string CurrentAssemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).ToString();
                RegistryTools.ReadRegistryKey(out string value, RegistryTools.GARDANIARegistryPath(), "CustPath");
                // The expansion lowercases the whole stored value; the later comparison ignores
                // case, so this does not change the match.
                if(value.ToLower().Contains("%appdata%"))
                {
                    value = value.ToLower().Replace("%appdata%", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                }
                if (value.ToLower().Contains("%programdata"))
                {
                    value = value.ToLower().Replace("%programdata%", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                }
                if (value.ToLower().Contains("%programfiles%"))
                {
                    value = value.ToLower().Replace("%programfiles%", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
                }



                // check if it contains the right path
                if(!CurrentAssemblyPath.ToLower().Contains(value.ToLower()))
                {
                    // replace with the right path
                    value = Directory.GetParent(CurrentAssemblyPath).FullName;
                    value = Directory.GetParent(value).FullName;
                    value = Directory.GetParent(value).FullName;
                    RegistryTools.AddEditRegistryKey(RegistryTools.GARDANIARegistryPath(), "CustPath", value);
                }





            }
            else
            {
                // create CustPath registry setting to current path
                // work back up three folders from here and call that CustPath
                string CurrentAssemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).ToString();
                string CustPath = Directory.GetParent(CurrentAssemblyPath).FullName;
                CustPath = Directory.GetParent(CustPath).FullName;
                CustPath = Directory.GetParent(CustPath).FullName;

                RegistryTools.AddEditRegistryKey(RegistryTools.GARDANIARegistryPath(), "CustPath", CustPath);

            }


            // Restores exI before the headings are read, since SetCheckLists reads the headings
            // through exI.
            exI.FromRegistry();

            // Headings can be null or empty after loading, and the check list is then left empty.
            if(exI.Headings != null && exI.Headings.Count() > 0)
            {
                SetCheckLists();
            }

            string SubKey = $@"{RegistryTools.GARDANIARegistryPath()}\{EI_Reg_Root_Key}\{"Checked_Headings"}";
            if(RegistryTools.KeyExists(SubKey))
            {
                // The HKEY_CURRENT_USER prefix is removed from the path so the key can be opened
                // relative to Registry.CurrentUser; each value under it holds one saved heading
                // name.
                string[] valuenames = Registry.CurrentUser.OpenSubKey(SubKey.Replace($@"{Registry.CurrentUser.ToString()}\", "")).GetValueNames();
                List<string> headingNames = new List<string>();
                foreach (string valuename in valuenames)
                {
                    if(RegistryTools.ReadRegistryKey(out string headingName, SubKey, valuename))
                    {
                        headingNames.Add(headingName);
                        
                    }
                }
                // Only saved names that are headings of the current sheet get ticked; the rest are
                // dropped.
                for (int i = 0; i < checkedListBoxData.Items.Count; i++)
                {
                    if (headingNames.Contains(checkedListBoxData.Items[i].ToString()))
                    {
                        checkedListBoxData.SetItemChecked(i, true);
                    }
                }

            }
            
            



        }

        
        /// <summary>
        /// Saves the exI settings, then replaces the ticked-headings subkey as a whole so old ticks
        /// don't remain.
        /// </summary>
        private void SaveCurrentSettings()
        {
            exI.ToRegistry();

            string SubKey = $@"{RegistryTools.GARDANIARegistryPath()}\{EI_Reg_Root_Key}\{"Checked_Headings"}";

            // delete subkey if it exists
            try
            {
                // The empty catch lets this pass when the subkey does not exist yet.
                Registry.CurrentUser.DeleteSubKeyTree(SubKey.Replace(Registry.CurrentUser.ToString() + "\\", ""));
            }
            catch { }
            
            List<string> CheckedValues = GetCheckedHeadings();
            foreach (string name in CheckedValues)
            {
                // Value names take the list index of the name, so Depth and Type give
                // CheckedItem_0 = Depth and CheckedItem_1 = Type; a repeated name reuses its first
                // index.
                RegistryTools.AddEditRegistryKey(SubKey, $"CheckedItem_{CheckedValues.IndexOf(name)}", name);
            }




        }

        /// <summary>
        /// Rereads the headings from the heading row and replaces the list items, which removes
        /// every tick.
        /// </summary>
        private void SetCheckLists()
        {
            exI.Headings = exI.GetHeadingsFromRow();
            checkedListBoxData.Items.Clear();
            checkedListBoxData.Items.AddRange(exI.Headings);
        }

        /// <summary>
        /// Zooms to the bounding box of the points; for (10,20) and (30,5) the window runs from
        /// (10,5) to (30,20). The caller only calls it when there is at least one point.
        /// </summary>
        private void ZoomToData(List<SelectedData> Data)
        {
            double minX = Data.Select(d => d.X).Min();
            double maxX = Data.Select(d => d.X).Max();
            double minY = Data.Select(d => d.Y).Min();
            double maxY = Data.Select(d => d.Y).Max();

            Point3d minPoint = new Point3d(minX, minY, 0);
            Point3d maxPoint = new Point3d(maxX, maxY, 0);

            ACADProcesses.ZoomWin(ACADProcesses.ed, minPoint, maxPoint);
        }
        #endregion
    }
}
