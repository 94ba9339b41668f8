using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 001: MRLITE, and the lighting rules it rests on.</summary>
    public class LightingContoursTests
    {
        /// <summary>The settings screen shown after the one given, filled in for Luminaires.dwg.</summary>
        private static Form Settings(StandIn acad, Form shown = null)
        {
            Form form = null;
            acad.WaitFor(() => (form = StandIn.OpenForms().FirstOrDefault(f => f.GetType().Name == "frmMRLiteSettings" && f.Visible && f != shown)) != null);
            T Control<T>(string name) where T : Control => StandIn.Controls<T>(form).Single(c => c.Name == name);
            StandIn.On(form, () =>
            {
                Control<TextBox>("txtLumLayer").Text = "MRL_LUMINAIRES";
                Control<TextBox>("txtContourLevels").Text = "5,10!,20";
                Control<NumericUpDown>("nudGridSpacing").Value = 2;
            });
            return form;
        }

        [Fact]
        public void MrliteDrawsTheScheduleAndContoursAtTheirLuxLevels()
        {
            using (StandIn acad = new StandIn("Luminaires.dwg"))
            {
                acad.Run("MRLITE");
                Form form = Settings(acad);

                // Run selects the luminaires (the filter keeps the blocks on the layer), then asks for the schedule point.
                StandIn.Click(form, "Run");
                acad.WaitFor(() => acad.Output.EndsWith("Select luminaires to be processed."));
                acad.Run("all", "", "-40,60");
                acad.WaitFor(() => acad.Output.Contains("layuniso: not performed"));
                acad.Run();
                Assert.Contains("5 found, 2 filtered out", acad.Output);
                Assert.Contains("layiso: not performed by the stand-in [input: L | ]", acad.Output);
                // The join takes every line in the grid's extents, one unit beyond.
                Assert.Contains("_PEDIT: not performed by the stand-in [input: M | W | -51,-54 | 121,54 |  | Y | J | 0.005 | L | ON | ]", acad.Output);
                Assert.Equal("", StandIn.On(form, () => StandIn.Controls<StatusStrip>(form).Single().Items[0].Text));

                string saved = acad.Saved();

                // One contour line per crossed triangle, on the contour layer, at the height of its level; "!" marks the major one.
                var contours = StandIn.Objects(saved, "Line").Values.Where(l => l.ContainsKey("Layer") && l["Layer"] == "MRLite Contours").ToList();
                double Z(string point) => double.Parse(point.Split(',')[2], CultureInfo.InvariantCulture);
                Assert.All(contours, l => Assert.Equal(Z(l["StartPoint"]), Z(l["EndPoint"])));
                var byLevel = contours.GroupBy(l => Z(l["StartPoint"])).ToDictionary(g => g.Key, g => g.ToList());
                Assert.Equal(new[] { 5.0, 10.0, 20.0 }, byLevel.Keys.OrderBy(k => k));
                Assert.All(byLevel[10], l => Assert.Equal(("1", "Continuous", "Black_035"), (l["Color"], l["Linetype"], l["PlotStyleName"])));
                Assert.All(byLevel[5].Concat(byLevel[20]), l => Assert.Equal(("8", "MR_DSH", "Colour_8_018"), (l["Color"], l["Linetype"], l["PlotStyleName"])));
                // Brighter levels enclose less: the 20 lux contours lie within the 5 lux ones.
                double Reach(List<Dictionary<string, string>> lines) => lines.Max(l => Math.Abs(double.Parse(l["StartPoint"].Split(',')[1], CultureInfo.InvariantCulture)));
                Assert.True(Reach(byLevel[20]) < Reach(byLevel[10]) && Reach(byLevel[10]) < Reach(byLevel[5]));

                // The schedule: a heading row, then one row per luminaire in station order, below the picked point.
                var rows = StandIn.Objects(saved, "DBText").Values
                    .GroupBy(t => Math.Round(double.Parse(t["Position"].Split(',')[1], CultureInfo.InvariantCulture), 6))
                    .OrderByDescending(g => g.Key)
                    .Select(g => g.OrderBy(t => double.Parse(t["Position"].Split(',')[0], CultureInfo.InvariantCulture)).Select(t => t["TextString"]).ToArray())
                    .ToList();
                Assert.Equal(4, rows.Count);
                Assert.Equal(new[] { "Station", "X", "Y", "Mtg Hgt", "Outreach", "Rotation", "Tilt", "X Beam", "Y Beam", "Code", "MF", "Flux" }, rows[0]);
                // Station 1 leaves the maintenance factor blank: the lamp table's 0.85 is used. Its lamp is 2 m out along
                // the block's rotation plus a quarter turn (north: a bearing of 360), the beam a further tan(5°) x 10 m.
                Assert.Equal(new[] { "1", "0.000", "-5.000", "10", "2", "360.000", "5", "0.000", "-2.125", "4238136", "0.85", "23375" }, rows[1]);
                Assert.Equal("2", rows[2][0]);
                // Station 3's dynamic Block Rotation (0.1) and Symbol Rotation (6.2, taken as 6.2 - 2 pi) turn it further.
                Assert.Equal(new[] { "3", "70.000", "5.000", "8", "1.5", "179.037", "0", "70.025", "3.500", "4232085", "0.8", "9600" }, rows[3]);
            }
        }

        /// <summary>An empty selection re-opens the settings; a Run from there keeps its schedule and contours.</summary>
        [Fact]
        public void ARunFromTheSettingsAnEmptySelectionReopensKeepsWhatItDraws()
        {
            using (StandIn acad = new StandIn("Luminaires.dwg"))
            {
                acad.Run("MRLITE");
                Form first = Settings(acad);
                StandIn.Click(first, "Run");
                acad.WaitFor(() => acad.Output.EndsWith("Select luminaires to be processed."));
                acad.Type("");
                Form again = Settings(acad, first);
                StandIn.Click(again, "Run");
                acad.WaitFor(() => StandIn.Count(acad.Output, "Select luminaires to be processed.") == 2);
                acad.Type("all", "", "-40,60");
                acad.WaitFor(() => acad.Output.Contains("-40,60"));
                // Closed once the Run has drawn: the command then ends, and the queued layer commands run.
                StandIn.On(again, () => again.Close());
                acad.WaitFor(() => acad.Output.Contains("layuniso: not performed"));

                string saved = acad.Saved();
                Assert.Equal(4 * 12, StandIn.Objects(saved, "DBText").Count);
                Assert.Contains(StandIn.Objects(saved, "Line").Values, l => l.ContainsKey("Layer") && l["Layer"] == "MRLite Contours");
            }
        }

        [Fact]
        public void TheLuxUnderALampFollowsItsITableFluxAndTheCosineLaw()
        {
            using (StandIn acad = new StandIn())
            {
                acad.Run();
                Assembly plugin = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "GARDANIA");
                Type light = plugin.GetType("ACAD_Light.ACADLight");
                light.GetField("AllLampInfo").SetValue(null,
                    plugin.GetType("ACAD_Light.LampInfo").GetMethod("GetLampInfo").Invoke(null, new object[] { light.GetField("ITablePath").GetValue(null) }));
                object reporter = Activator.CreateInstance(plugin.GetType("GARDANIA.TaskProgress.ProgressReporter"));
                // MRLITE makes the folder of the calculation's trace before it calculates.
                Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "GARDANIA", "MRLite", "OutputFiles"));

                // One lamp at 10 m over the origin, aimed straight down, maintenance factor 0.85; grid every 10 m.
                string[] lampData = { null, "0,0,0;0;1;4238136;10;0;0;0.85" };
                IList grid = (IList)plugin.GetType("ACAD_Light.MR_Light").GetMethod("CalcIsolumenPoints").Invoke(null,
                    new object[] { lampData, 10.0, false, 0, reporter, new ToolStripStatusLabel(), new ToolStripProgressBar() });
                double Lux(double x, double y)
                {
                    object point = grid.Cast<object>().Single(p => (double)p.GetType().GetField("x").GetValue(p) == x && (double)p.GetType().GetField("y").GetValue(p) == y);
                    return (double)point.GetType().GetField("z").GetValue(point);
                }

                // lux = I (cd/klm, at gamma) x flux (27.5 klm) x maintenance factor x cos(incidence) / distance²
                Assert.Equal(11 * 11, grid.Count);
                Assert.Equal(300.0 * 27.5 * 0.85 / 100, Lux(0, 0), 6);
                Assert.Equal(270.4 * 27.5 * 0.85 * Math.Sqrt(0.5) / 200, Lux(10, 0), 6);
                Assert.Equal(270.4 * 27.5 * 0.85 * Math.Sqrt(0.5) / 200, Lux(0, -10), 6);
                // A point farther out gets less.
                Assert.True(Lux(50, 50) > 0 && Lux(50, 50) < Lux(10, 0));
            }
        }
    }
}
