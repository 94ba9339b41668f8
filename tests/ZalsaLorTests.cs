/*
 * Drives the plug-in's commands end to end through StandIn. Each test opens a session, with or
 * without a sample drawing, and types a command and its point or text answers. It waits for
 * prompts or forms, then reads the saved drawing text to check entities, layers, files and
 * registry values. InModelSpace joins the drawing's owner lines to the records that
 * StandIn.Objects parses, keeping model-space order. Tests that depend on remembered settings
 * first clear them under the key that GardaniaRegistryKey builds, so reads and deletes address the
 * same place.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 009: the ZalsaLor commands PPS, IPS, IAP, MLA, GTN and RAPL, typed at the command line.</summary>
    public class ZalsaLorTests
    {
        /// <summary>
        /// PPS gets its insertion point 100,200 in the same Run, so the whole command completes
        /// before the drawing is saved and inspected.
        /// </summary>
        [Fact]
        public void PoleScheduleIsCopiedBesideTheDrawingAndExplodedWherePicked()
        {
            using (StandIn acad = new StandIn("Layers.dwg"))
            {
                acad.Run("PPS", "100,200");
                string saved = acad.Saved();

                Assert.True(File.Exists(Path.Combine(acad.Folder, "Pole_Placement_Schedule.dxe")));
                Assert.Single(StandIn.Objects(saved, "BlockTableRecord").Values, b => b["Name"] == "MRL_Rate 3 Pole Placement Schedule_EATTEXT");
                // The reference is exploded and gone: its entities stand in model space, moved to the picked point.
                Assert.Empty(StandIn.Objects(saved, "BlockReference"));
                var texts = InModelSpace(saved, "DBText");
                // The text is expected at 100+5, 200-7.5, so its offset inside the schedule is
                // kept relative to the picked point rather than to the origin.
                Assert.Equal("105,192.5,0", texts.Single(t => t["TextString"] == "POLE PLACEMENT SCHEDULE")["Position"]);
                // The frame spans 160 by 40 from the pick, running 100 to 260 in X and 200 down to
                // 160 in Y, with the vertices in that order.
                Assert.Equal("100,200,0;260,200,0;260,160,0;100,160,0", InModelSpace(saved, "Polyline").Single()["Vertices"]);
            }
        }

        [Fact]
        public void PoleScheduleIsRefusedInADrawingNeverSaved()
        {
            // No drawing name is given, so the session works on a drawing that has never been
            // saved, which PPS must turn down.
            using (StandIn acad = new StandIn())
            {
                // PPS is typed rather than run so the test can reach the message form while the
                // command waits on it; the Run after the OK click lets it finish.
                acad.Type("PPS");
                Form message = acad.WaitForForm<Form>();
                // The message says the file is new; it has nothing to answer but OK.
                Assert.Equal(new[] { "OK" }, StandIn.On(message, () => StandIn.Controls<Button>(message).Select(b => b.Text).ToArray()));
                StandIn.Click(message, "OK");
                acad.Run();

                // Turning the command down means no schedule file is written and no text reaches
                // model space.
                Assert.False(File.Exists(Path.Combine(acad.Folder, "Pole_Placement_Schedule.dxe")));
                Assert.Empty(InModelSpace(acad.Saved(), "DBText"));
            }
        }

        [Fact]
        public void ImportPageSetupsAsksOnceForTheTemplateAndSendsPsetupin()
        {
            string template = Path.Combine(StandIn.Root, "out", "Templates", "GARDANIA.dwt");
            using (StandIn acad = new StandIn())
            {
                acad.Run();
                string key = GardaniaRegistryKey();
                // CreateSubKey takes a path without the hive, so everything up to the first
                // backslash is cut from the full key. Passing false lets DeleteValue pass quietly
                // when the value is absent, and the first IPS then has no remembered template and
                // must ask.
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key.Substring(key.IndexOf('\\') + 1))) k.DeleteValue("IPS_Source_File", false);
                acad.Type("IPS");
                Form dialog = acad.WaitForForm<Form>();
                // The dialog is expected to open in the Templates folder, found by the type name
                // of its folder combo box.
                Assert.Equal("Templates", StandIn.On(dialog, () => StandIn.Controls<Control>(dialog).Single(c => c.GetType().Name == "DirComboBox").Text));
                ChooseFile(dialog, template);
                acad.Run();
                // The second IPS shows no dialog because it reuses the remembered path, which is
                // why PSETUPIN is counted twice and no form is left open.
                acad.Run("IPS");

                // The chosen template path must be remembered under IPS_Source_File.
                Assert.Equal(template, Registry.GetValue(key, "IPS_Source_File", null));
                Assert.Equal(2, StandIn.Count(acad.Output, "(command \"._-PSETUPIN\" \"" + template + "\" \"*\"): not performed by the stand-in"));
                Assert.Empty(StandIn.OpenForms());
            }
        }

        /// <summary>Starts IAP with no settings kept from an earlier run, and returns its screen.</summary>
        private static Form StartIapWithDefaults(StandIn acad)
        {
            // The key is built only after an empty Run, in the same order as the IPS test, so the
            // CurVer values it reads are present.
            acad.Run();
            string key = GardaniaRegistryKey();
            // With false as its second argument, DeleteSubKeyTree ignores a missing Info_At_Point
            // subkey, so IAP always opens with its defaults.
            Registry.CurrentUser.DeleteSubKeyTree(key.Substring(key.IndexOf('\\') + 1) + "\\Info_At_Point", false);
            acad.Run("IAP");
            return acad.WaitForForm<Form>();
        }

        [Fact]
        public void InfoAtPointLabelsThePickedPointOnTheStandardTextLayer()
        {
            using (StandIn acad = new StandIn())
            {
                Form form = StartIapWithDefaults(acad);
                Assert.Equal("Info At Point (IAP)", form.Text);
                StandIn.Click(form, "Create");
                // Each prompt is awaited before typing, because a point typed early would answer
                // the wrong prompt.
                acad.WaitFor(() => acad.Output.EndsWith("Select a location to report."));
                acad.Type("1234.5,678.25");
                acad.WaitFor(() => acad.Output.EndsWith("Select a location for the label"));
                acad.Type("1250,700");
                // Close is clicked only once the form is visible again, after the label has been
                // placed.
                acad.WaitFor(() => StandIn.On(form, () => form.Visible));
                StandIn.Click(form, "Close");
                acad.WaitFor(() => StandIn.OpenForms().Count == 0);
                string saved = acad.Saved();

                var label = InModelSpace(saved, "DBText").Single();
                // Coordinates are written with three decimals, so 1234.5 and 678.25 read E
                // 1234.500 N 678.250.
                Assert.Equal("E 1234.500 N 678.250", label["TextString"]);
                Assert.Equal("1250,700,0", label["Position"]);
                Assert.Equal("MR_TXT_025", label["Layer"]);
                // The label's layer must exist with its text-size description, whether the drawing
                // had it or the command created it.
                Assert.Contains(StandIn.Objects(saved, "LayerTableRecord").Values, l => l["Name"] == "MR_TXT_025" && l["Description"] == "2.5mm Text");
                // Close keeps the settings for the next time.
                Assert.Equal("E N", Registry.GetValue(GardaniaRegistryKey() + "\\Info_At_Point", "FormatOfCoord", null));
            }
        }

        /// <summary>Create Many labels point after point until a pick is cancelled, also after a cancelled Create.</summary>
        [Fact]
        public void InfoAtPointCreateManyRunsAfterACancelledCreate()
        {
            using (StandIn acad = new StandIn())
            {
                Form form = StartIapWithDefaults(acad);
                StandIn.Click(form, "Create");
                acad.WaitFor(() => acad.Output.EndsWith("Select a location to report."));
                // Cancelling the first pick must return to the form without leaving a label, so
                // Create Many starts from a clean state.
                acad.Type("*cancel*");
                acad.WaitFor(() => StandIn.On(form, () => form.Visible));
                StandIn.Click(form, "Create Many");
                // Each point answers both the report prompt and the label prompt, so each label
                // sits on the point it reports.
                foreach (string point in new[] { "10,20", "30,40" })
                {
                    acad.WaitFor(() => acad.Output.EndsWith("Select a location to report."));
                    acad.Type(point);
                    acad.WaitFor(() => acad.Output.EndsWith("Select a location for the label"));
                    acad.Type(point);
                }
                // A third report prompt shows that Create Many loops, and cancelling it is what
                // ends the loop.
                acad.WaitFor(() => acad.Output.EndsWith("Select a location to report."));
                acad.Type("*cancel*");
                acad.WaitFor(() => StandIn.On(form, () => form.Visible));
                StandIn.Click(form, "Close");
                acad.WaitFor(() => StandIn.OpenForms().Count == 0);

                // The texts are sorted before comparing, because only the set of labels is
                // checked, not their order.
                Assert.Equal(new[] { "E 10.000 N 20.000", "E 30.000 N 40.000" }, InModelSpace(acad.Saved(), "DBText").Select(t => t["TextString"]).OrderBy(t => t));
            }
        }

        [Fact]
        public void MergeLayersMovesSurveyLayersToTheirGroupsAndTheUndoFileMovesThemBack()
        {
            using (StandIn acad = new StandIn("Survey.dwg"))
            {
                // The checkbox and OK click go through StandIn.On, the same helper the test uses
                // for reading form controls.
                Form form = OpenMergeLayers(acad);
                StandIn.On(form, () => StandIn.Controls<CheckBox>(form).Single(c => c.Name == "chkbxMergeSurveyLayers").Checked = true);
                StandIn.On(form, () => StandIn.Controls<Button>(form).Single(b => b.Text == "OK").PerformClick());
                Assert.Equal("Survey Layers Merged.", StandIn.On(form, () => StandIn.Controls<StatusStrip>(form).Single().Items["toolStripStatusMessages"].Text));
                StandIn.Click(form, "Exit");
                acad.Run();
                string merged = acad.Saved();

                var lines = InModelSpace(merged, "Line");
                // Each entity keeps the look its old layer gave it.
                var fence = lines.Single(l => l["StartPoint"] == "5,0,0");
                // The fence came from MRS_FENCE; after the merge it sits on its group layer but
                // carries colour 2, the fence linetype, lineweight and plot style as its own
                // properties.
                Assert.Equal("SURVEY_BOUNDARIES", fence["Layer"]);
                Assert.Equal("2", fence["Color"]);
                Assert.Equal("MRS_FENCE", fence["Linetype"]);
                Assert.Equal("LineWeight035", fence["LineWeight"]);
                Assert.Equal("Black_035", fence["PlotStyleName"]);
                Assert.Equal("SURVEY_FEATURES", lines.Single(l => l["StartPoint"] == "5,10,0")["Layer"]);
                Assert.Equal("SURVEY_FEATURES", InModelSpace(merged, "Circle").Single()["Layer"]);
                // A line already on SITE is not a survey layer and keeps its layer.
                Assert.Equal("SITE", lines.Single(l => l["StartPoint"] == "5,40,0")["Layer"]);
                var group = StandIn.Objects(merged, "LayerTableRecord").Values.Single(l => l["Name"] == "SURVEY_BOUNDARIES");
                // The group layer has its own colour 1, which is why the fence needs its colour 2
                // set directly.
                Assert.Equal("1", group["Color"]);
                Assert.Equal("Survey boundaries", group["Description"]);
                string undoFile = Path.Combine(acad.Folder, "MergeUNDOFiles", "Survey_SRVY_UNDO.INI");
                // The undo file is named after the drawing, and its row pairs SURVEY_BOUNDARIES
                // with MRS_FENCE and carries the same 2, LineWeight035 and Black_035 found on the
                // fence.
                Assert.Contains("SURVEY_BOUNDARIES,MRS_FENCE,False,False,False,2,LineWeight035,Black_035,True,", File.ReadAllLines(undoFile));
                // Purging the emptied mrs_* layers is sent as a command; the output shows its
                // answers.
                Assert.Contains("-purge: not performed by the stand-in [input: LA | mrs_* | N]", acad.Output);

                form = OpenMergeLayers(acad);
                StandIn.On(form, () =>
                {
                    StandIn.Controls<CheckBox>(form).Single(c => c.Name == "chkbxMergeSurveyLayers").Checked = true;
                    StandIn.Controls<CheckBox>(form).Single(c => c.Name == "chkbxPurgeDiscEnt").Checked = false;
                    // The undo choice makes the form read the undo file back instead of merging
                    // again.
                    StandIn.Controls<RadioButton>(form).Single(c => c.Name == "rbtnUNDOMergeLayers").Checked = true;
                    StandIn.Controls<Button>(form).Single(b => b.Text == "OK").PerformClick();
                });
                StandIn.Click(form, "Exit");
                acad.Run();
                string undone = acad.Saved();

                lines = InModelSpace(undone, "Line");
                fence = lines.Single(l => l["StartPoint"] == "5,0,0");
                Assert.Equal("MRS_FENCE", fence["Layer"]);
                // Undo must remove the per-entity overrides as well, so the fence again takes its
                // look from MRS_FENCE.
                Assert.False(fence.ContainsKey("Color") || fence.ContainsKey("Linetype") || fence.ContainsKey("LineWeight") || fence.ContainsKey("PlotStyleName"));
                Assert.Equal("MRS_KERB", lines.Single(l => l["StartPoint"] == "5,10,0")["Layer"]);
                Assert.Equal("MRS_TREE", InModelSpace(undone, "Circle").Single()["Layer"]);
            }
        }

        [Fact]
        public void GeotechnicalNotesInsertTheChosenWordingsAtThePickedPoint()
        {
            using (StandIn acad = new StandIn())
            {
                acad.Type("GTN");
                Form form = acad.WaitForForm<Form>();
                StandIn.On(form, () =>
                {
                    // The second wording is chosen for note 3, and note 6 gets free text; the
                    // other notes keep their defaults.
                    StandIn.Controls<RadioButton>(form).Single(r => r.Name == "rbtnNote3_2").Checked = true;
                    StandIn.Controls<TextBox>(form).Single(t => t.Name == "txtNote6_1").Text = "Groundwater was not met.";
                });
                StandIn.Click(form, "Insert Notes");
                // The prompt is matched exactly as the command words it.
                acad.WaitFor(() => acad.Output.EndsWith("Please select and insertion point"));
                acad.Run("100,50");
                string saved = acad.Saved();

                var heading = InModelSpace(saved, "DBText").Single();
                Assert.Equal("NOTES:", heading["TextString"]);
                Assert.Equal("100,50,0", heading["Position"]);
                // The heading is 5 high at the pick, and the notes start 4 below it at 100,46.
                Assert.Equal("5", heading["Height"]);
                Assert.Equal("MR_TXT_050", heading["Layer"]);
                var notes = InModelSpace(saved, "MText").Single();
                Assert.Equal("100,46,0", notes["Location"]);
                Assert.Equal("MR_TXT_035", notes["Layer"]);
                // The contents open with a paragraph format and then the numbered notes, so note
                // 1, the chosen note 3 and the typed note 6 can each be found by their number and
                // a tab.
                Assert.StartsWith("{\\\\pxi-3,l3,qj,t3;1.\tAll levels are to A.H.D.", notes["Contents"]);
                Assert.Contains("\\P3.\tThe drill core and samples on which the interpretation of this plan is based, are held by Geotechnical Branch; Brisbane.", notes["Contents"]);
                Assert.Contains("\\P6.\tGroundwater was not met.", notes["Contents"]);
                Assert.Empty(StandIn.OpenForms());
            }
        }

        [Fact]
        public void ReadAplDrawsOneFramePerSheetOnANonPlottingLayer()
        {
            using (StandIn acad = new StandIn("Survey.dwg"))
            {
                acad.Type("RAPL");
                // The sheet file is taken from the test data folder through the same file dialog
                // used by IPS.
                ChooseFile(acad.WaitForForm<Form>(), Path.Combine(StandIn.Root, "tests", "data", "Frames.apl"));
                acad.Run();
                string saved = acad.Saved();

                var frames = InModelSpace(saved, "Polyline");
                Assert.Equal(2, frames.Count);
                Assert.All(frames, f => Assert.Equal("MR_Frames_APL", f["Layer"]));
                // Sheet 1: 420 x 297 at 1:500 is 2100 x 1485, turned 30 degrees clockwise about its corner at 1000,2000.
                double c = Math.Cos(Math.PI / 6), s = Math.Sin(Math.PI / 6);
                // Corners run top-left, top-right, bottom-right, then the base corner. The width
                // vector is (2100 cos 30, -2100 sin 30), about (1818.65, -1050), and the height
                // vector is (742.5, 1286.03), so the first corner is near 1742.5,3286.03.
                AssertCorners(frames[0], new[] { (1000 + 1485 * s, 2000 + 1485 * c), (1000 + 2100 * c + 1485 * s, 2000 - 2100 * s + 1485 * c), (1000 + 2100 * c, 2000 - 2100 * s), (1000.0, 2000.0) });
                // Sheet 2 is not turned and spans 1050 by 742.5 up and to the right of 3500,2000.
                AssertCorners(frames[1], new[] { (3500.0, 2742.5), (4550.0, 2742.5), (4550.0, 2000.0), (3500.0, 2000.0) });
                var layer = StandIn.Objects(saved, "LayerTableRecord").Values.Single(l => l["Name"] == "MR_Frames_APL");
                Assert.Equal("30", layer["Color"]);
                Assert.Equal("False", layer["IsPlottable"]);
                // CLAYER in the saved text holds a layer record's key rather than its name, so it
                // is compared with the key of layer 0; the current layer after RAPL must be 0.
                Assert.Equal(StandIn.Objects(saved, "LayerTableRecord").Single(l => l.Value["Name"] == "0").Key, saved.Split('\n').Single(l => l.StartsWith("CLAYER=")).Substring(7).Trim());
            }
        }

        private static Form OpenMergeLayers(StandIn acad)
        {
            acad.Type("MLA");
            return acad.WaitForForm<Form>();
        }

        /// <summary>Types a path into Mono's file dialog and opens it.</summary>
        private static void ChooseFile(Form dialog, string path)
        {
            StandIn.On(dialog, () =>
            {
                // The editable, exact ComboBox is the file-name box; the type check skips derived
                // combo boxes such as the folder picker.
                StandIn.Controls<ComboBox>(dialog).Single(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                StandIn.Controls<Button>(dialog).Single(b => b.Text == "Open").PerformClick();
            });
        }

        /// <summary>The entities of a type in a saved drawing's model space, in their order.</summary>
        private static System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> InModelSpace(string drawing, string type)
        {
            // The key of the record named *Model_Space is the owner value that model-space
            // entities carry.
            string space = StandIn.Objects(drawing, "BlockTableRecord").Single(b => b.Value["Name"] == "*Model_Space").Key;
            // Lines of exactly three space-separated fields are read as key, type and owner. The
            // trailing CR is trimmed so CRLF text still matches, and the entities come out in the
            // drawing's line order.
            return drawing.Split('\n').Select(l => l.TrimEnd('\r').Split(' ')).Where(f => f.Length == 3 && f[1] == type && f[2] == space)
                .Select(f => StandIn.Objects(drawing, type)[f[0]]).ToList();
        }

        private static void AssertCorners(System.Collections.Generic.Dictionary<string, string> polyline, (double X, double Y)[] corners)
        {
            Assert.Equal("True", polyline["Closed"]);
            // The vertices are parsed with InvariantCulture, so a point decimal separator reads
            // the same on any locale.
            double[][] vertices = polyline["Vertices"].Split(';').Select(v => v.Split(',').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray()).ToArray();
            Assert.Equal(corners.Length, vertices.Length);
            for (int i = 0; i < corners.Length; i++)
            {
                // Comparing to 6 decimal places absorbs rounding from the sine and cosine of the
                // rotation.
                Assert.Equal(corners[i].X, vertices[i][0], 6);
                Assert.Equal(corners[i].Y, vertices[i][1], 6);
            }
        }

        /// <summary>The plug-in's settings key, as RegistryTools.GARDANIARegistryPath finds it from the CurVer values the stand-in writes.</summary>
        private static string GardaniaRegistryKey()
        {
            string root = @"HKEY_CURRENT_USER\Software\Autodesk\AutoCAD";
            // Two CurVer values are read in turn: the first names a release subkey under the root,
            // and the second, read from that subkey, names the level below which GARDANIA sits.
            string release = (string)Registry.GetValue(root, "CurVer", null);
            return root + "\\" + release + "\\" + (string)Registry.GetValue(root + "\\" + release, "CurVer", null) + "\\GARDANIA";
        }
    }
}
