/*
 * Reads point data from an Excel workbook through COM interop and keeps the import settings that
 * drive that read. Excel is started late-bound, the workbook is opened, and the heading row is
 * scanned for text. Coordinate and data columns are found by matching heading text, and each row
 * below the headings becomes a SelectedData or a point for the bounding box. Settings are saved to
 * and loaded from the registry or XML by reflecting over the public properties, skipping those
 * marked XmlIgnore; both loaders end in VerifySettings, which reopens the workbook and repairs
 * stale values. ExcelApp and ExcelWorkBook are static and shared by every instance and by the
 * static GetSheetByName, so a workbook must be opened before any sheet query. GetHeadingsFromRow
 * must run before row counting, because it sets FirstHeadingColumn.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace GARDANIA.ExcelTools
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing.Design;
    using System.IO;
    using System.Reflection;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Microsoft.Win32;
    using GARDANIA.Geotechnical.BoreHoles;
    using TypeConverters;

    /// <summary>
    /// The public properties serve two roles: they are the fields shown in a property grid and,
    /// unless marked XmlIgnore, the set of values written to the registry or XML.
    /// </summary>
    public class ExcelInfo
    {
        /// <summary>
        /// Name of the registry subkey, under the import form's root key, that holds one value per
        /// persisted property.
        /// </summary>
        public static string ExcelInfoRegKey = "Excel_Info";

        public ExcelInfo()
        {
        }

        /// <summary>
        /// Only records the file name; nothing is opened until OpenWorkWorkBook, FromRegistry or
        /// FromXML is called.
        /// </summary>
        public ExcelInfo(string FileName)
        {
            CurrentWorkbook = FileName;
        }

        /// <summary>
        /// Static, so one Excel instance is shared by all ExcelInfo objects; GetExcelWorkbook sets
        /// it and CloseOpenWorkBookAndApp clears it.
        /// </summary>
        public static Excel.Application ExcelApp;//to enable access from outside sources

        public static Excel.Workbook ExcelWorkBook;//to enable access from outside sources

        /// <summary>
        /// Hidden from the grid and never persisted, because XmlIgnore also makes ToRegistry and
        /// ToXML skip it; it is rebuilt from the sheet each time.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public string[] Headings { get; set; }

        [DisplayName("Current Workbook")]
        [Editor(typeof(GetFileConverter), typeof(UITypeEditor))]
        public string CurrentWorkbook { get; set; }

        [DisplayName("Worksheet")]
        [TypeConverter(typeof(WorksheetTypeConverter))]
        public string CurrentWorksheet { get; set; }

        [DisplayName("Block Path")]
        [Editor(typeof(GetPathConverter), typeof(UITypeEditor))]
        public string BlockPath { get; set; }

        [DisplayName("Block")]
        [TypeConverter(typeof(BlockListConverter))]
        public string Block { get; set; }

        [DisplayName("Heading Row")]
        [Description("The row number for the headings in the worksheet.")]
        public int HeadingRow { get; set; }

        [DisplayName("Easting Heading")]
        [TypeConverter(typeof(EastingConverter))]
        public string EastingColumn { get; set; }

        [DisplayName("Northing Heading")]
        [TypeConverter(typeof(NorthingConverter))]
        public string NorthingColumn { get; set; }

        /// <summary>
        /// Carries no attributes, so it is shown and persisted under its own property name.
        /// </summary>
        public double Rotation { get; set; }

        [DisplayName("Output Layer")]
        [TypeConverter(typeof(DrawingLayersConverter))]
        public string OutputLayer { get; set; }

        /// <summary>
        /// Hidden and never persisted. GetSelectedData builds its own local list of column numbers
        /// and does not fill this property.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public List<int> SelectedHeadingColumns { get; set; }

        /// <summary>
        /// Relative folder that is joined onto the customisation path or the registry "CustPath"
        /// value to give the default BlockPath.
        /// </summary>
        public string _blockPath = "Blocks\\Geotechnical\\Site Plans";

        /// <summary>
        /// Stays -1 until GetHeadingsFromRow finds a non-blank heading. GetLastRowWithValue counts
        /// rows in this column.
        /// </summary>
        public int FirstHeadingColumn = -1;

        /// <summary>
        /// Set by GetExcelWorkbook once Workbooks.Open has returned; OpenWorkWorkBook checks it
        /// before filling defaults.
        /// </summary>
        public bool WorkBookOpened;

        /// <summary>
        /// Fills defaults for a newly chosen file. CurrentWorksheet and HeadingRow are set before
        /// GetHeadingsFromRow because that method looks the sheet up by name and reads that row.
        /// </summary>
        public void OpenWorkWorkBook()
        {
            GetExcelWorkbook();
            if (WorkBookOpened)
            {
                HeadingRow = 1;
                //Get the block Path
                BlockPath = Path.Combine(ACADProcesses.GetCustomisationPath("GARDANIA_MAP"), _blockPath);
                CurrentWorksheet = GetActiveWorksheetName();
                // The first block the converter lists for the folder becomes the default block.
                Block = BlockListConverter.GetValues(BlockPath)[0];
                Headings = GetHeadingsFromRow();
                Rotation = 0;
            }
        }

        /// <summary>
        /// Closes the workbook without saving, quits Excel and releases the application COM object.
        /// Both statics are then nulled, so any later sheet query needs GetExcelWorkbook again.
        /// </summary>
        public void CloseOpenWorkBookAndApp()
        {
            if (ExcelWorkBook != null)
            {
                ExcelWorkBook.Close(false);
                ExcelApp.Quit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(ExcelApp))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
                ExcelApp = null;
                ExcelWorkBook = null;
            }
        }

        /// <summary>
        /// Each public property is looked up by name in the subkey. Values that are absent leave
        /// the property unchanged. Convert.ChangeType turns the stored string into the property's
        /// type, for example "2" becomes the int 2 for HeadingRow.
        /// </summary>
        public void FromRegistry()
        {
            string subKeyPath = string.Format(@"{0}\{1}\{2}", RegistryTools.GARDANIARegistryPath(), ExcelImportForm.EI_Reg_Root_Key, ExcelInfoRegKey);
            if (RegistryTools.KeyExists(subKeyPath))
            {
                foreach (PropertyInfo Info in GetType().GetProperties())
                {
                    string Value;
                    if (RegistryTools.ReadRegistryKey(out Value, subKeyPath, Info.Name))
                    {
                        // An empty stored BlockPath is rebuilt from the "CustPath" registry value
                        // plus the relative block folder.
                        if (Info.Name == "BlockPath" && string.IsNullOrEmpty(Value))
                        {
                            //no block path previously written to the registry
                            string BasePath;
                            RegistryTools.ReadRegistryKey(out BasePath, RegistryTools.GARDANIARegistryPath(), "CustPath");
                            Value = string.Format(@"{0}\{1}", BasePath, _blockPath);
                        }
                        // An empty Block takes the first block listed under BlockPath as it is
                        // currently set on this object.
                        if (Info.Name == "Block" && string.IsNullOrEmpty(Value))
                        {
                            Value = BlockListConverter.GetValues(BlockPath)[0];
                        }
                        // An empty HeadingRow becomes "1", because Convert.ChangeType cannot turn
                        // an empty string into an int.
                        if (Info.Name == "HeadingRow" && string.IsNullOrEmpty(Value))
                        {
                            Value = "1";
                        }
                        Info.SetValue(this, Convert.ChangeType(Value, Info.PropertyType));
                    }
                }
            }
            //after reading properties, check and verify settings are for current file.
            VerifySettings();
        }

        /// <summary>
        /// Works like FromRegistry, but missing or empty elements are skipped and the current value
        /// is kept; no per-property defaults are applied before VerifySettings.
        /// </summary>
        public void FromXML(XElement Source)
        {
            foreach (PropertyInfo Info in GetType().GetProperties())
            {
                if (Source.Element(Info.Name) != null && !string.IsNullOrEmpty(Source.Element(Info.Name).Value))
                {
                    Info.SetValue(this, Convert.ChangeType(Source.Element(Info.Name).Value, Info.PropertyType));
                }
            }
            VerifySettings();
        }

        /// <summary>
        /// The sheet Excel marks as active in the opened file, used when no valid sheet name is
        /// stored.
        /// </summary>
        public string GetActiveWorksheetName()
        {
            return ((Excel.Worksheet)ExcelWorkBook.ActiveSheet).Name;
        }

        /// <summary>
        /// Returns a 1-based Excel column number, suitable for row.Cells[i]. It scans the heading
        /// row from column 1 rightward.
        /// </summary>
        public int GetColumnIndexByHeading(string ColumnName)
        {
            Excel.Worksheet Sheet = GetSheetByName(CurrentWorksheet);
            dynamic Heading_row = Sheet.Rows[HeadingRow];
            int Heading_Index = -1;
            GetLastColumnWithValue();
            int i = 1;
            // The loop ends only when a cell in the heading row matches ColumnName after trimming.
            // The match is exact and case sensitive, on the displayed text the headings are read from.
            while (Heading_Index == -1)
            {
                dynamic cellA = Heading_row.Cells[i];
                if (((string)cellA.Text).Trim() == ColumnName)
                {
                    Heading_Index = i;
                }
                i = i + 1;
            }
            return Heading_Index;
        }

        /// <summary>
        /// Shows a wait dialog, then starts a new Excel instance through its ProgID and opens
        /// CurrentWorkbook with every optional argument left as Type.Missing. Each call starts
        /// another Excel and replaces the shared references.
        /// </summary>
        public void GetExcelWorkbook()
        {
            WaitForExcelOpen WaitDlg = new WaitForExcelOpen();
            WaitDlg.Show();
            ExcelApp = (Excel.Application)Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application");
            ExcelWorkBook = ExcelApp.Workbooks.Open(
                CurrentWorkbook, Type.Missing, Type.Missing, Type.Missing,
                 Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                 Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                 Type.Missing, Type.Missing, Type.Missing);
            WorkBookOpened = true;
        }

        /// <summary>
        /// Read headings from the Heading row.
        /// </summary>
        public string[] GetHeadingsFromRow()
        {
            // Blank heading cells are skipped, so array positions do not match column numbers.
            // Headings in C, D and F give a three-item array, and FirstHeadingColumn is 3. That is
            // why GetColumnIndexByHeading looks real columns up by text.
            Excel.Worksheet Sheet = GetSheetByName(CurrentWorksheet);
            dynamic row = Sheet.Rows[HeadingRow];
            List<string> Headings = new List<string>();
            FirstHeadingColumn = -1;
            int maxCol = GetLastColumnWithValue();
            for (int i = 1; i <= maxCol; i++)
            {
                dynamic cellA = row.Cells[i];
                // Text is the cell's displayed text, so a numeric heading comes back as it is
                // formatted on screen.
                string heading = cellA.Text;
                if (!string.IsNullOrEmpty(heading.Trim()))
                {
                    // Only the first non-blank heading of this row sets FirstHeadingColumn.
                    if (FirstHeadingColumn == -1)
                    {
                        FirstHeadingColumn = i;
                    }
                    Headings.Add(heading.Trim());
                }
            }
            return Headings.ToArray();
        }

        /// <summary>
        /// Gets the last (rightmost] column in the spreeadsheet data area that has data in it.
        /// </summary>
        /// <returns></returns>
        public int GetLastColumnWithValue()
        {
            // Stays 0 when the sheet's used range does not reach the heading row; the heading loop
            // then reads nothing.
            int lastCol = 0;
            Excel.Worksheet Sheet = GetSheetByName(CurrentWorksheet);
            // The intersection is the part of the heading row inside the used range, and its last
            // cell is the rightmost one. If the used range is A1:H20 and the headings end at F1,
            // the last cell is H1. H1 is empty, so End(xlToLeft) jumps to F1 and the result is 6.
            dynamic used = ExcelApp.Intersect(Sheet.UsedRange, Sheet.Rows[HeadingRow]);
            if (used != null)
            {
                used = used.Cells[used.Cells.Count];//this get the last cell of the original range above.

                if (used.Value == null || used.Value.ToString() == string.Empty)
                {
                    lastCol = used.End[Excel.XlDirection.xlToLeft].Column;
                }
                else
                    lastCol = used.Column;
            }
            return lastCol;
        }

        /// <summary>
        /// Works like GetLastColumnWithValue, but down the FirstHeadingColumn column, using
        /// End(xlUp) from the bottom used cell.
        /// </summary>
        public int GetLastRowWithValue()
        {
            int lastRow = 0;
            Excel.Worksheet Sheet = GetSheetByName(CurrentWorksheet);
            dynamic used = ExcelApp.Intersect(Sheet.UsedRange, Sheet.Columns[FirstHeadingColumn]);
            if (used != null)
            {
                used = used.Cells[used.Cells.Count];//this get the last cell of the original range above.

                // Convert.ToString(null) gives an empty string, so a null cell and an empty-text
                // cell are both treated as blank.
                if (Convert.ToString(used.Value) == string.Empty)
                {
                    lastRow = used.End[Excel.XlDirection.xlUp].Row;
                }
                else
                    lastRow = used.Row;
            }
            return lastRow;
        }

        /// <summary>
        /// Gets data from worksheet based on current sheet name, and selected headings.
        /// </summary>
        /// <param name="DataHeadings"></param>
        /// <returns>List<SelectedData></returns>
        public List<SelectedData> GetSelectedData(List<string> DataHeadings)
        {
            // Resolves the easting, northing and data columns first, then reads every row from
            // just below the headings to the last row.
            List<SelectedData> LocationData = new List<SelectedData>();

            int Easting_Index = GetColumnIndexByHeading(EastingColumn);
            int Northing_Index = GetColumnIndexByHeading(NorthingColumn);
            List<int> SelectedHeadingColumns = new List<int>();

            foreach (string Heading in DataHeadings)
            {
                SelectedHeadingColumns.Add(GetColumnIndexByHeading(Heading));
            }
            Excel.Worksheet Sheet = GetSheetByName(CurrentWorksheet);
            // The last row is measured only in FirstHeadingColumn. A row past the last filled cell
            // of that column is not read, even if it holds coordinates.
            int lastRow = GetLastRowWithValue();

            for (int i = HeadingRow + 1; i <= lastRow; i++)
            {
                dynamic row = Sheet.Rows[i];
                SelectedData BoreHoleDetails = new SelectedData();
                dynamic cellA = row.Cells[Easting_Index];
                dynamic cellB = row.Cells[Northing_Index];
                // Rows missing either coordinate are skipped entirely and add nothing to the
                // result.
                if (cellA.Value != null && cellB.Value != null)
                {
                    // Numeric cells arrive as double. Text is parsed with the current culture, and
                    // non-numeric text throws.
                    BoreHoleDetails.X = Convert.ToDouble(cellA.Value);
                    BoreHoleDetails.Y = Convert.ToDouble(cellB.Value);
                    for (int j = 0; j < SelectedHeadingColumns.Count; j++)
                    {
                        dynamic dataCell = row.Cells[SelectedHeadingColumns[j]];
                        // Blank data cells are left out, so a row's DataList can hold fewer
                        // entries than DataHeadings. Each entry is keyed by the requested heading
                        // text rather than the column number.
                        if (!string.IsNullOrEmpty(Convert.ToString(dataCell.Value)))
                        {
                            BoreHoleDetails.DataList.Add(DataHeadings[j], Convert.ToString(dataCell.Value));
                        }
                    }

                    LocationData.Add(BoreHoleDetails);
                }
            }
            return LocationData;
        }

        /// <summary>
        /// Creates a tuple that holds the bounding box extents of the current data for use with the zoom top extents routines
        /// </summary>
        /// <returns>Tuiple<Point3d, Point3d> cotaining the bounding box min and max extents.</returns>
        public Tuple<Point3d, Point3d> GetCurrentDataExtents()
        {
            // Applies the same row range and the same rule of needing both coordinates as
            // GetSelectedData, so the box covers the same points it would return.
            int Easting_Index = GetColumnIndexByHeading(EastingColumn);
            int Northing_Index = GetColumnIndexByHeading(NorthingColumn);
            Excel.Worksheet Sheet = GetSheetByName(CurrentWorksheet);
            int lastRow = GetLastRowWithValue();
            var PointList = new List<Tuple<double, double>>();
            for (int i = HeadingRow + 1; i <= lastRow; i++)
            {
                dynamic row = Sheet.Rows[i];
                dynamic cellA = row.Cells[Easting_Index];
                dynamic cellB = row.Cells[Northing_Index];
                if (cellA.Value != null && cellB.Value != null)
                {
                    double X = Convert.ToDouble(cellA.Value);
                    double Y = Convert.ToDouble(cellB.Value);
                    PointList.Add(new Tuple<double, double>(X, Y));
                }
            }
            // With no row that has both coordinates there are no extents. For rows at (100,50)
            // and (300,20) the extents are (100,20,0) and (300,50,0).
            if (PointList.Count == 0)
                return null;
            double Minx = PointList.Select(coord => coord.Item1).Min();
            double Maxx = PointList.Select(coord => coord.Item1).Max();
            double MinY = PointList.Select(coord => coord.Item2).Min();
            double MaxY = PointList.Select(coord => coord.Item2).Max();
            Point3d P1 = new Point3d(Minx, MinY, 0);
            Point3d P2 = new Point3d(Maxx, MaxY, 0);
            return new Tuple<Point3d, Point3d>(P1, P2);
        }

        /// <summary>
        /// Convenience overload for the sheet named in CurrentWorksheet.
        /// </summary>
        public Excel.Worksheet GetSheetByName()
        {
            return GetSheetByName(CurrentWorksheet);
        }

        /// <summary>
        /// Static, and it reads the shared workbook, so a workbook must already be open. Names are
        /// compared exactly and case-sensitively, and null is returned when no sheet matches.
        /// </summary>
        public static Excel.Worksheet GetSheetByName(string Name)
        {
            Excel.Worksheet Sheet = null;
            foreach (Excel.Worksheet page in ExcelWorkBook.Worksheets)
            {
                if (page.Name == Name)
                {
                    Sheet = page;
                    break;
                }
            }

            return Sheet;
        }

        public static void KillExcelProcesses()
        {
            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName("excel");
            foreach (System.Diagnostics.Process proc in procs)
            {
                // Only an Excel without a window, as one left over from an earlier import, is ended:
                // a session the user works in has its window and keeps its workbooks.
                if (proc.MainWindowHandle == IntPtr.Zero) proc.Kill();
            }
        }

        /// <summary>
        /// Clears the whole existing subkey tree, then writes every non-XmlIgnore public property
        /// as a string, so no stale values survive.
        /// </summary>
        public void ToRegistry()
        {
            string subKeyPath = string.Format(@"{0}\{1}\{2}", RegistryTools.GARDANIARegistryPath(), ExcelImportForm.EI_Reg_Root_Key, ExcelInfoRegKey);
            if (RegistryTools.SubKeyExists(subKeyPath)) //if it exists delete all subkeys to start with.
            {
                // DeleteSubKeyTree takes a path relative to the key it is called on, so the
                // HKEY_CURRENT_USER prefix is removed first.
                string basePath = subKeyPath.Replace(Registry.CurrentUser + "\\", "");
                Registry.CurrentUser.DeleteSubKeyTree(basePath);
            }
            foreach (PropertyInfo info in GetType().GetProperties())
            {
                if (!HasXMLIgnore(info))
                {
                    try
                    {
                        // A null property value makes ToString throw. The catch then stores an
                        // empty string, which FromRegistry treats as unset for BlockPath, Block
                        // and HeadingRow.
                        RegistryTools.AddEditRegistryKey(subKeyPath, info.Name, info.GetValue(this).ToString());
                    }
                    catch
                    {
                        RegistryTools.AddEditRegistryKey(subKeyPath, info.Name, "");
                    }
                }
            }
        }

        public XElement ToXML()
        {
            XElement ExcelInfoElement = new XElement("ExcelInfo");
            foreach (PropertyInfo info in GetType().GetProperties())
            {
                if (!HasXMLIgnore(info))
                {
                    // A null value gives an empty element. FromXML skips empty elements, so such a
                    // property keeps its current value on reload.
                    XElement Detail = new XElement(info.Name, info.GetValue(this));
                    ExcelInfoElement.Add(Detail);
                }
            }
            return ExcelInfoElement;
        }

        /// <summary>
        /// Matches on the attribute's text, for example its type name lowercased, rather than on
        /// its type.
        /// </summary>
        private bool HasXMLIgnore(PropertyInfo Info)
        {
            foreach (CustomAttributeData ca in Info.CustomAttributes)
            {
                if (ca.ToString().ToLower().Contains("xmlignore"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A property without a Browsable attribute counts as visible; one that has it is checked
        /// for its current value.
        /// </summary>
        private bool IsBrowsable(PropertyInfo Info)
        {
            foreach (CustomAttributeData ca in Info.CustomAttributes)
            {
                if (ca.ToString().Contains("Browsable"))
                {
                    return GetCurrentBrowseableValue(this, Info.Name);
                }
            }
            return true;
        }

        private bool GetCurrentBrowseableValue(Object PropertyObject, string PropertyName)
        {
            // Takes the BrowsableAttribute that TypeDescriptor holds for the property and reads
            // its non-public "Browsable" field by reflection, matching the name without regard to
            // case.
            BrowsableAttribute DynamicBrowsableAttribute = (BrowsableAttribute)TypeDescriptor.GetProperties(PropertyObject.GetType())[PropertyName].Attributes[typeof(BrowsableAttribute)];
            FieldInfo Field = (FieldInfo)DynamicBrowsableAttribute.GetType().GetField("Browsable", BindingFlags.NonPublic | BindingFlags.IgnoreCase | BindingFlags.Instance);
            return (bool)Field.GetValue(DynamicBrowsableAttribute);
        }

        /// <summary>
        /// Confirm settings and that they are valid for the current file.
        /// </summary>
        private void VerifySettings()
        {
            //first check that we have a file, and that valid settings are set.
            if (!string.IsNullOrEmpty(CurrentWorkbook))//should be set, but we may just have selected a file.
            {
                // The workbook is opened only when the file exists. This starts another Excel
                // instance, so the sheet, heading row and coordinate headings can be checked
                // against the real data.
                if (File.Exists(CurrentWorkbook)) //if the file still exists
                {
                    //must open the file to query data, so still need to open the excel file here.
                    GetExcelWorkbook();
                    if (!WorksheetTypeConverter.GetValues().ToList().Contains(CurrentWorksheet))
                    {
                        CurrentWorksheet = GetActiveWorksheetName();
                    }
                    // Excel row numbers start at 1, and GetHeadingsFromRow below needs a valid
                    // row.
                    if (HeadingRow < 1)
                    {
                        HeadingRow = 1;
                    }
                    Headings = GetHeadingsFromRow();
                    // A stored easting heading is kept if the sheet still has it. Otherwise it is
                    // replaced by the first value the converter offers, or by an empty string if
                    // the converter offers none.
                    if (!Headings.Contains(EastingColumn))
                    {
                        if (EastingConverter.GetValues(this).Count() > 0)
                        {
                            if (!EastingConverter.GetValues(this).Contains(EastingColumn))
                            {
                                EastingColumn = EastingConverter.GetValues(this)[0];
                            }
                        }
                        else
                        {
                            EastingColumn = string.Empty;
                        }
                    }
                    // Repairs the northing heading the same way as the easting heading.
                    if (!Headings.Contains(NorthingColumn))
                    {
                        if (NorthingConverter.GetValues(this).Count() > 0)
                        {
                            if (!NorthingConverter.GetValues(this).Contains(NorthingColumn))
                            {
                                NorthingColumn = NorthingConverter.GetValues(this)[0];
                            }
                        }
                        else
                        {
                            NorthingColumn = string.Empty;
                        }
                    }
                }
                else
                {
                    // The file name is placed on a line of its own between two line breaks.
                    System.Windows.Forms.MessageBox.Show(string.Format("File {1}'{0}'{1} cannot be found.  Please check.", CurrentWorkbook, Environment.NewLine));
                }
            }
            //second, check that block path is set, and that the block is valid for the folder selected.
            if (string.IsNullOrEmpty(BlockPath))
            {
                // Uses the same "CustPath" fallback as FromRegistry, for settings loaded from XML
                // or from an empty registry.
                string BlockLocation = "";
                RegistryTools.ReadRegistryKey(out BlockLocation, RegistryTools.GARDANIARegistryPath(), "CustPath");
                BlockPath = Path.Combine(BlockLocation, _blockPath);
            }
            if (string.IsNullOrEmpty(Block))
            {
                Block = BlockListConverter.GetValues(BlockPath)[0];
            }
            // Repeated here because the earlier check only runs when the workbook exists. A
            // missing file or an empty name would otherwise leave HeadingRow at 0.
            if (HeadingRow == 0)
            {
                HeadingRow = 1;
            }
        }
    }
}
