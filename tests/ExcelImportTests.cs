/*
 * Drives the EI command end to end. It clears the command's saved settings from the registry,
 * opens the form, fills the property grid by typing into its editor, ticks label columns and
 * clicks items in the form's AutoCAD menu, waiting on acad between steps. The first test reads the
 * saved drawing back to check each block's and label's position, rotation and layer, then reopens
 * EI to check that settings and ticks were kept. The helpers share only the Workbook path and the
 * Boreholes table, and OpenOnBoreholes must run before Choose or AssertViewOnBoreholes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 008: EI, Import Excel as Blocks, on tests/data/Boreholes.xlsx through the stand-in Excel.</summary>
    public class ExcelImportTests
    {
        /// <summary>
        /// On reopening, the form's CurrentWorkbook is compared with this exact string, so it must
        /// match the path typed into the grid.
        /// </summary>
        private static readonly string Workbook = Path.Combine(StandIn.Root, "tests", "data", "Boreholes.xlsx");

        /// <summary>The good rows of the Boreholes sheet (BH03 has no easting): id, easting, northing, depth.</summary>
        private static readonly (string Id, double E, double N, string Depth)[] Boreholes =
        {
            ("BH01", 512000.5, 6234000.25, "5"), ("BH02", 512050, 6234020, "8.5"), ("BH04", 512120.75, 6234075.5, "7.5"),
        };

        [Fact]
        public void ExcelImportPlacesABlockAndALabelAtEachBoreholeAndKeepsTheSettings()
        {
            using (StandIn acad = new StandIn())
            {
                Form form = OpenOnBoreholes(acad);
                PropertyGrid grid = StandIn.Controls<PropertyGrid>(form).Single();
                Set(grid, "Block", "Borehole");
                Set(grid, "Easting Heading", "Easting");
                Set(grid, "Northing Heading", "Northing");
                Set(grid, "Rotation", "30");
                Set(grid, "Output Layer", "GEO_BOREHOLES");
                CheckedListBox list = StandIn.Controls<CheckedListBox>(form).Single();
                Assert.Equal(new[] { "BH ID", "Easting", "Northing", "RL", "Depth" }, StandIn.On(list, () => list.Items.Cast<string>().ToArray()));
                // Indices 0 and 4 tick "BH ID" and "Depth", which become the label's two lines in
                // that order.
                StandIn.On(list, () => { list.SetItemChecked(0, true); list.SetItemChecked(4, true); });
                Choose(acad, form, "Create Points");
                StandIn.On(form, () => form.Close());
                string saved = acad.Saved();

                // The grid takes the rotation in degrees: 30 becomes π/6 radians on the block.
                double angle = Math.PI / 6;
                // InModelSpace keeps the drawing's own order, so blocks[i] and labels[i] pair with
                // Boreholes[i] by row.
                var blocks = InModelSpace(saved, "BlockReference");
                var labels = InModelSpace(saved, "MText");
                Assert.Equal(Boreholes.Length, blocks.Count);
                Assert.Equal(Boreholes.Length, labels.Count);
                string borehole = StandIn.Objects(saved, "BlockTableRecord").Single(b => b.Value["Name"] == "Borehole").Key;
                for (int i = 0; i < Boreholes.Length; i++)
                {
                    var (bh, block, label) = (Boreholes[i], blocks[i], labels[i]);
                    Assert.Equal(borehole, block["BlockTableRecord"]);
                    AssertPoint(bh.E, bh.N, block["Position"]);
                    Assert.Equal(angle, double.Parse(block["Rotation"], CultureInfo.InvariantCulture), 9);
                    Assert.Equal("GEO_BOREHOLES", block["Layer"]);
                    // The label, 5 right and 2.5 up of the borehole, turns with it.
                    Assert.Equal("BH ID: " + bh.Id + "\\nDepth: " + bh.Depth, label["Contents"].Replace("\\r", ""));
                    // The (5, 2.5) offset turned by 30°: for BH01 that gives x = 512000.5 + 4.3301
                    // − 1.25 = 512003.5801 and y = 6234000.25 + 2.5 + 2.1651 = 6234004.9151.
                    AssertPoint(bh.E + 5 * Math.Cos(angle) - 2.5 * Math.Sin(angle), bh.N + 5 * Math.Sin(angle) + 2.5 * Math.Cos(angle), label["Location"]);
                    Assert.Equal("GEO_BOREHOLES", label["Layer"]);
                }
                // A new layer, not a standard one: colour 7, which a drawing file leaves unwritten as a new layer's own.
                var layer = StandIn.Objects(saved, "LayerTableRecord").Values.Single(l => l["Name"] == "GEO_BOREHOLES");
                Assert.False(layer.ContainsKey("Color"));
                // Checking the view here shows that Create Points leaves the view on the
                // boreholes' extents, as Zoom To Current Data does.
                AssertViewOnBoreholes();

                // The next EI opens on the same workbook, sheet, settings and ticks.
                acad.Run("EI");
                // Screen also waits for the workbook that the reopened form loads from the kept
                // settings.
                form = Screen(acad);
                grid = StandIn.Controls<PropertyGrid>(form).Single();
                list = StandIn.Controls<CheckedListBox>(form).Single();
                // These are the object's property names, not the grid labels: "Easting Heading" is
                // read back as EastingColumn, and the numbers are read back as invariant strings.
                Assert.Equal(new[] { Workbook, "Boreholes", "Borehole", "2", "Easting", "Northing", "30", "GEO_BOREHOLES" },
                    StandIn.On(grid, () => new[] { "CurrentWorkbook", "CurrentWorksheet", "Block", "HeadingRow", "EastingColumn", "NorthingColumn", "Rotation", "OutputLayer" }
                        .Select(p => Convert.ToString(grid.SelectedObject.GetType().GetProperty(p).GetValue(grid.SelectedObject), CultureInfo.InvariantCulture)).ToArray()));
                // CheckedItems follows list order, so the ticks come back as "BH ID", then
                // "Depth".
                Assert.Equal(new[] { "BH ID", "Depth" }, StandIn.On(list, () => list.CheckedItems.Cast<string>().ToArray()));
                StandIn.On(form, () => form.Close());
            }
        }

        /// <summary>Zoom To Current Data takes in only the rows with both coordinates: BH03, with no easting, is left out.</summary>
        [Fact]
        public void ZoomToCurrentDataLeavesOutARowWithABlankCoordinate()
        {
            using (StandIn acad = new StandIn())
            {
                Form form = OpenOnBoreholes(acad);
                Choose(acad, form, "Zoom To Current Data");
                AssertViewOnBoreholes();
                StandIn.On(form, () => form.Close());
            }
        }

        /// <summary>EI with no saved settings, on the workbook's Boreholes sheet, whose headings are in row 2 from column B.</summary>
        private static Form OpenOnBoreholes(StandIn acad)
        {
            acad.Run();
            string key = GardaniaRegistryKey();
            // The key's leading hive name is cut off because the path is opened under
            // Registry.CurrentUser. Passing false means a missing Excel_Import key throws nothing.
            Registry.CurrentUser.DeleteSubKeyTree(key.Substring(key.IndexOf('\\') + 1) + "\\Excel_Import", false);
            acad.Run("EI");
            Form form = Screen(acad);
            PropertyGrid grid = StandIn.Controls<PropertyGrid>(form).Single();
            Set(grid, "Current Workbook", Workbook);
            // The workbook must finish opening before its sheets can be chosen in the Worksheet
            // row.
            WaitForExcel(acad);
            Set(grid, "Worksheet", "Boreholes");
            Set(grid, "Heading Row", "2");
            return form;
        }

        private static Form Screen(StandIn acad)
        {
            Form form = null;
            // The assignment inside the predicate keeps the form that was found. Requiring Visible
            // skips an instance that has not been shown yet.
            acad.WaitFor(() => (form = StandIn.OpenForms().FirstOrDefault(f => f.Text == "Import Excel as Blocks" && f.Visible)) != null);
            WaitForExcel(acad);
            return form;
        }

        /// <summary>Waits until the screen shown while Excel opens the workbook has closed itself.</summary>
        private static void WaitForExcel(StandIn acad) =>
            acad.WaitFor(() => !StandIn.OpenForms().Any(f => f.GetType().Name == "WaitForExcelOpen"));

        /// <summary>Types a value in the grid's row of that label and presses Enter.</summary>
        private static void Set(PropertyGrid grid, string label, string text)
        {
            StandIn.On(grid, () =>
            {
                // The root is reached from whatever row is selected, so the label search always
                // starts at the top. Single throws unless exactly one direct item carries that
                // label.
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                grid.SelectedGridItem = root.GridItems.Cast<GridItem>().Single(i => i.Label == label);
                // Selecting a row puts its editing TextBox inside PropertyGridView.
                Control view = StandIn.Controls<Control>(grid).Single(c => c.GetType().Name == "PropertyGridView");
                StandIn.Controls<TextBox>(view).Single().Text = text;
                // Enter is sent through the non-public ProcessDialogKey to commit the typed text
                // as a keypress would, which runs the property's setter.
                view.GetType().GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { Keys.Enter });
            });
        }

        /// <summary>Chooses an item of the AutoCAD menu and waits until it has run.</summary>
        private static void Choose(StandIn acad, Form form, string item)
        {
            bool done = false;
            // The click is posted with BeginInvoke so this thread is not held by the menu handler.
            // done turns true only after PerformClick returns, and acad.WaitFor polls it.
            form.BeginInvoke((Action)(() =>
            {
                MenuStrip menu = StandIn.Controls<MenuStrip>(form).Single();
                menu.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "AutoCAD").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
                done = true;
            }));
            acad.WaitFor(() => done);
        }

        /// <summary>The view is the boreholes' extents: BH01 at the lower left, BH04 at the upper right.</summary>
        private static void AssertViewOnBoreholes()
        {
            ViewTableRecord view = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetCurrentView();
            // The centre is the midpoint of BH01 and BH04: (512060.625, 6234037.875).
            Assert.Equal((512000.5 + 512120.75) / 2, view.CenterPoint.X, 6);
            Assert.Equal((6234000.25 + 6234075.5) / 2, view.CenterPoint.Y, 6);
            // 512120.75 − 512000.5 = 120.25 wide and 6234075.5 − 6234000.25 = 75.25 high, so the
            // view has no margin around the points.
            Assert.Equal(120.25, view.Width, 6);
            Assert.Equal(75.25, view.Height, 6);
        }

        private static void AssertPoint(double x, double y, string point)
        {
            // Points are "x,y,z" in invariant form, and z must be 0.
            double[] p = point.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            Assert.Equal(x, p[0], 6);
            Assert.Equal(y, p[1], 6);
            Assert.Equal(0, p[2], 6);
        }

        private static List<Dictionary<string, string>> InModelSpace(string drawing, string type)
        {
            // The model space record's key is its handle, which the drawing's owner field refers
            // to.
            string space = StandIn.Objects(drawing, "BlockTableRecord").Single(b => b.Value["Name"] == "*Model_Space").Key;
            // Only lines of exactly three space-separated fields, handle then type then owner, are
            // taken. Each handle then looks up its object's properties.
            return drawing.Split('\n').Select(l => l.TrimEnd('\r').Split(' ')).Where(f => f.Length == 3 && f[1] == type && f[2] == space)
                .Select(f => StandIn.Objects(drawing, type)[f[0]]).ToList();
        }

        private static string GardaniaRegistryKey()
        {
            string root = @"HKEY_CURRENT_USER\Software\Autodesk\AutoCAD";
            // The AutoCAD key's CurVer names the release. The release key's own CurVer names the
            // subkey under which GARDANIA is stored.
            string release = (string)Registry.GetValue(root, "CurVer", null);
            return root + "\\" + release + "\\" + (string)Registry.GetValue(root + "\\" + release, "CurVer", null) + "\\GARDANIA";
        }
    }
}
