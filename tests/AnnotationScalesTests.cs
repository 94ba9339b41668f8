/*
 * Drives the GARDANIA annotation scale commands and checks what they leave in the drawing. Most
 * tests run a command in a StandIn session, answer its form or prompts, and read the saved drawing
 * text through StandIn.Objects, which gives each object's properties by name under its key. One
 * test instead starts acad.exe under mono as a separate process and feeds it the commands on
 * standard input. Scale names are compared sorted, so the order the scales were created in has no
 * effect.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 003: the annotation scale commands AS, AAS, ASD, FASO and AIOBJECTSCALEREMOVEOTHERS.</summary>
    public class AnnotationScalesTests
    {
        /// <summary>The metre list, then the millimetre list.</summary>
        private static ListBox[] Lists(Form form)
        {
            // The form has exactly one SplitContainer. Panel1's only ListBox is the metre list and
            // Panel2's is the millimetre list; Single throws if either panel holds more or fewer
            // than one.
            SplitContainer split = StandIn.Controls<SplitContainer>(form).Single();
            return new[] { StandIn.Controls<ListBox>(split.Panel1).Single(), StandIn.Controls<ListBox>(split.Panel2).Single() };
        }

        /// <summary>
        /// Takes the Name of every AnnotationScale object in the saved text and sorts the names.
        /// </summary>
        private static string[] ScaleNames(string drawing) =>
            StandIn.Objects(drawing, "AnnotationScale").Values.Select(s => s["Name"]).OrderBy(n => n).ToArray();

        [Fact]
        public void AasAddsEveryListedScale()
        {
            using (StandIn acad = new StandIn())
            {
                // A new drawing already has 1:1, as the AS test shows, so AAS adds the other seven
                // and the saved drawing ends with eight.
                acad.Run("AAS");
                Assert.Contains("7 scales added", acad.Output);
                Assert.Equal(new[] { "1:1", "1:100", "1:100mm", "1:200", "1:200mm", "1:50", "1:500", "1:50mm" }, ScaleNames(acad.Saved()));
            }
        }

        /// <summary>The start command as the README gives it: AAS resets the listed scales, ASD purges the rest.</summary>
        [Fact]
        public void StartCommandWithAasAsdQsaveKeepsTheListedScales()
        {
            // Works on a copy in a fresh GUID-named temp folder, so QSAVE never writes over the
            // shared test drawing.
            string folder = Path.Combine(Path.GetTempPath(), "gardania-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string drawing = Path.Combine(folder, "Annotative.dwg");
            File.Copy(Path.Combine(StandIn.Root, "tests", "data", "Annotative.dwg"), drawing);
            // Builds the command line: mono, the quoted acad.exe path, the drawing, then /ld and
            // the plug-in DLL. Redirecting input and output requires UseShellExecute to be false.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(StandIn.Root, "out", "AutoCAD", "acad.exe") + "\" \"" + drawing
                + "\" /ld \"" + Path.Combine(StandIn.PluginFolder, "GARDANIA.dll") + "\"")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (Process acad = Process.Start(start))
            {
                // One command per line. Closing the stream marks the end of input after QSAVE.
                acad.StandardInput.Write("AAS\nASD\nQSAVE\n");
                acad.StandardInput.Close();
                string output = acad.StandardOutput.ReadToEnd();
                acad.WaitForExit();
                // The reset message shows that 1:100 already existed, and ASD removes exactly one
                // scale that is not listed.
                Assert.Contains("Annotation Scale 1:100 reset", output);
                Assert.Contains("1 annotation scale removed.", output);
            }
            string saved = File.ReadAllText(drawing);
            Assert.Equal(new[] { "1:1", "1:100", "1:100mm", "1:200", "1:200mm", "1:50", "1:500", "1:50mm" }, ScaleNames(saved));
            // The reset is also checked through the unit values it leaves on 1:100, not only
            // through the name.
            var scale100 = StandIn.Objects(saved, "AnnotationScale").Values.Single(s => s["Name"] == "1:100");
            Assert.Equal("1000", scale100["PaperUnits"]);
            Assert.Equal("100", scale100["DrawingUnits"]);
        }

        [Fact]
        public void AsListsTheMissingScalesAndAddsTheSelectedOnes()
        {
            using (StandIn acad = new StandIn())
            {
                acad.Run("AS");
                Form form = acad.WaitForForm<Form>();
                Assert.Equal("Add GARDANIA Scales", form.Text);
                ListBox[] lists = Lists(form);
                // The lists offer only scales the drawing lacks. With 1:1 present, the seven
                // others split into four metre names and three ending in mm.
                Assert.Equal(new[] { 4, 3 }, StandIn.On(form, () => lists.Select(l => l.Items.Count).ToArray()));
                StandIn.On(form, () => { lists[0].SelectedItem = "1:100"; lists[1].SelectedItem = "1:50mm"; });
                StandIn.Click(form, "OK");
                acad.WaitFor(() => acad.Output.Contains("1 Metre Scales added, 1 Millimetre scales added"));
                Assert.Equal(new[] { "1:1", "1:100", "1:50mm" }, ScaleNames(acad.Saved()));

                // A second AS no longer lists what the drawing now has.
                acad.Run("AS");
                form = acad.WaitForForm<Form>();
                lists = Lists(form);
                // After 1:100 and 1:50mm are added, each list is one shorter: 4 and 3 become 3 and
                // 2.
                Assert.Equal(new[] { 3, 2 }, StandIn.On(form, () => lists.Select(l => l.Items.Count).ToArray()));
                Assert.DoesNotContain("1:100", StandIn.On(form, () => lists[0].Items.Cast<string>().ToArray()));
                StandIn.Click(form, "Cancel");
            }
        }

        [Fact]
        public void FasoFindsObjectsUsingAScaleAndZoomsToThem()
        {
            using (StandIn acad = new StandIn("Annotative.dwg"))
            {
                acad.Run("FASO");
                Form form = acad.WaitForForm<Form>();
                Assert.Equal("Find Objects Using Scale", form.Text);
                ListBox scales = StandIn.Controls<ListBox>(form).Single();
                TreeView found = StandIn.Controls<TreeView>(form).Single();
                // Selects the scale and presses Find. It answers the selection prompt with all,
                // then an empty line to close it, and waits until the form is visible again before
                // reading the top-level node texts.
                string[] Find(string scale)
                {
                    StandIn.On(form, () => scales.SelectedItem = scale);
                    StandIn.Click(form, "Find");
                    acad.WaitFor(() => acad.Output.EndsWith("Select annotative objects"));
                    acad.Type("all", "");
                    acad.WaitFor(() => StandIn.On(form, () => form.Visible));
                    return StandIn.On(form, () => found.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                }
                // Annotative objects carrying the scale, not those without it.
                Assert.Equal(new[] { "DText" }, Find("1:50"));
                Assert.Equal(new[] { "MText" }, Find("1:500"));
                Assert.Equal(new[] { "MText", "Multi-Leader" }, Find("1:200"));
                // A plain block counts when a block nested one level in it carries the scale.
                Assert.Equal(new[] { "Block (Tag)" }, Find("1:100mm"));

                StandIn.On(form, () =>
                {
                    found.SelectedNode = found.Nodes[0];
                    // Control.OnDoubleClick is protected, so reflection calls it on the TreeView
                    // after the first found node is selected.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(found, new object[] { EventArgs.Empty });
                });
                var view = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetCurrentView();
                Assert.Equal(101, view.CenterPoint.X, 6);
                Assert.Equal(1.25, view.CenterPoint.Y, 6);
                Assert.Equal(2.5, view.Height, 6);
            }
        }

        [Fact]
        public void AiObjectScaleRemoveOthersKeepsOnlyTheCurrentScale()
        {
            using (StandIn acad = new StandIn("Annotative.dwg"))
            {
                // all answers the object selection, and the empty string ends it.
                acad.Run("AIOBJECTSCALEREMOVEOTHERS", "all", "");
                Assert.Contains("5 scales removed from 3 objects.", acad.Output);
                string saved = acad.Saved();
                // Afterwards the DBText, MText and MLeader each keep a single Contexts entry,
                // while the block reference still lists three.
                Assert.Equal("5", StandIn.Objects(saved, "DBText")["10"]["Contexts"]);
                Assert.Equal("5", StandIn.Objects(saved, "MText")["11"]["Contexts"]);
                Assert.Equal("5", StandIn.Objects(saved, "MLeader")["14"]["Contexts"]);
                Assert.Equal("F,1A,1B", StandIn.Objects(saved, "BlockReference")["20"]["Contexts"]);
            }
        }
    }
}
