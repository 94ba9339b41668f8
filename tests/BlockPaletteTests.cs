/*
 * Drives the GARDANIA Tools palette. Each test opens the palette in a new StandIn session, works
 * its tree, tabs and menus, and checks either the drawing text StandIn saves or the BlockTree.xml
 * the palette writes. Control work runs inside StandIn.On. Actions that prompt at the command line
 * or open a dialog are queued with BeginInvoke instead, so the test thread stays free to answer
 * them. Protected Control event methods and private fields of the plug-in are reached by
 * reflection. Tests that change BlockTree.xml or the username variable restore the earlier values
 * in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 004: TMRBP, the GARDANIA Tools palette: its block tree, block inserts, tree editing and MR Tools menu.</summary>
    public class BlockPaletteTests
    {
        /// <summary>
        /// The tree file sits in the plug-in folder. Tests that delete or edit it restore the
        /// shipped text afterwards.
        /// </summary>
        private static readonly string BlockTreeFile = Path.Combine(StandIn.PluginFolder, "BlockTree.xml");

        /// <summary>
        /// Starts the stand-in, as a new AutoCAD session, and opens the palette with TMRBP. The palette is built
        /// once per session and kept in a static field of the plug-in, which outlives a test's session here.
        /// </summary>
        private static StandIn Session(out Form palette, string drawing = null)
        {
            // Before the first session the GARDANIA assembly may not be loaded yet, and then there
            // is no field to clear.
            Assembly plugin = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "GARDANIA");
            // Setting the static field to null makes the next TMRBP build a new palette for this
            // session instead of reusing the one from an earlier test.
            plugin?.GetType("BlockPalette.GARDANIABlockPalette").GetField("GARDANIAPaletteSet", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            StandIn acad = new StandIn(drawing);
            acad.Run("TMRBP");
            Form found = null;
            // Polls the open forms for a visible one titled GARDANIA Tools, capturing it in found
            // when it appears.
            acad.WaitFor(() => (found = StandIn.OpenForms().FirstOrDefault(f => f.Text == "GARDANIA Tools" && f.Visible)) != null);
            palette = found;
            return acad;
        }

        private static TreeView Tree(Form palette) => StandIn.Controls<TreeView>(palette).Single();

        /// <summary>
        /// Walks down from the single root node. The string indexer looks a child up by its Name
        /// key, so an unknown name gives null, and a further name then throws.
        /// </summary>
        private static TreeNode Node(Form palette, params string[] path) => StandIn.On(palette, () =>
        {
            TreeNode node = Tree(palette).Nodes[0];
            foreach (string name in path) node = node.Nodes[name];
            return node;
        });

        /// <summary>
        /// Calls a protected On... method of Control by name, so an event can be raised without
        /// real mouse input.
        /// </summary>
        private static void Raise(Control control, string handler, EventArgs e) =>
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        /// <summary>Double-clicks a node without waiting: the insert prompts at the command line.</summary>
        private static void DoubleClick(Form palette, TreeNode node) => palette.BeginInvoke((Action)(() =>
        {
            // Selecting the node first makes the double-click act on it.
            Tree(palette).SelectedNode = node;
            Raise(Tree(palette), "OnDoubleClick", EventArgs.Empty);
        }));

        /// <summary>
        /// Searches the top items and, depth-first, all of their drop-downs. First throws if no
        /// item has exactly that text.
        /// </summary>
        private static ToolStripMenuItem MenuItem(ToolStrip strip, string text) =>
            strip.Items.OfType<ToolStripMenuItem>().SelectMany(Flatten).First(i => i.Text == text);

        private static IEnumerable<ToolStripMenuItem> Flatten(ToolStripMenuItem item) =>
            new[] { item }.Concat(item.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(Flatten));

        private static void ClickMenu(Form palette, string text) =>
            StandIn.On(palette, () => MenuItem(StandIn.Controls<MenuStrip>(palette).Single(), text).PerformClick());

        /// <summary>Waits for a prompt, then types its answers.</summary>
        private static void Answer(StandIn acad, string prompt, params string[] lines)
        {
            // Typing only after the output ends with the prompt keeps the answers from arriving
            // before the command asks for them.
            acad.WaitFor(() => acad.Output.EndsWith(prompt));
            acad.Type(lines);
        }

        [Fact]
        public void TmrbpOpensThePaletteWithItsTabs()
        {
            using (StandIn acad = Session(out Form palette))
            {
                TabControl tabs = StandIn.Controls<TabControl>(palette).Single();
                // No Perfect Lite tab: the folder PLEPathWin10.txt names is not on this machine.
                Assert.Equal(new[] { "Blocks and Commands", "GARDANIA Standard Text" }, StandIn.On(palette, () => tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray()));
                Assert.Equal(new[] { "General", "Street Lighting" }, StandIn.On(palette, () => Tree(palette).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
                Assert.Equal(new[] { "North Arrow", "Drawing Title" }, StandIn.On(palette, () => Node(palette, "General").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
                Assert.Equal("MR Tools", StandIn.On(palette, () => StandIn.Controls<MenuStrip>(palette).Single().Items[0].Text));

                // Closing hides the palette; TMRBP shows the same one again.
                StandIn.On(palette, () => palette.Close());
                acad.Run("TMRBP");
                Assert.True(StandIn.On(palette, () => palette.Visible));
            }
        }

        [Fact]
        public void FirstRunWithoutBlockTreeBuildsTheTreeFromTheBlockFolders()
        {
            // Keeps the shipped file's text so the finally block can restore it after the delete.
            string shipped = File.ReadAllText(BlockTreeFile);
            File.Delete(BlockTreeFile);
            try
            {
                using (StandIn acad = Session(out Form palette))
                {
                    // Collects the text of every node without children, at any depth: the blocks,
                    // not the groups.
                    string[] Leaves(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Count == 0 ? new[] { n.Text } : Leaves(n.Nodes)).ToArray();
                    string[] blocks = StandIn.On(palette, () => Leaves(Tree(palette).Nodes[0].Nodes));
                    // Assert.Subset passes when all three names appear among the leaves; other
                    // blocks may also be present.
                    Assert.Subset(new HashSet<string>(blocks), new HashSet<string> { "Drawing Title", "Light Pole", "North Arrow" });
                }
                // The tree is written where the next start reads it.
                Assert.Contains("North Arrow", XDocument.Load(BlockTreeFile).Descendants("Block").Select(b => (string)b.Attribute("name")));
            }
            finally
            {
                File.WriteAllText(BlockTreeFile, shipped);
            }
        }

        [Fact]
        public void SelectingABlockShowsItsPreview()
        {
            using (StandIn acad = Session(out Form palette))
            {
                PictureBox preview = StandIn.Controls<PictureBox>(palette).Single();
                Image Select(params string[] path)
                {
                    TreeNode node = Node(palette, path);
                    // Selects the node and reads the preview's BackgroundImage in the same call,
                    // so the image matches that selection.
                    return StandIn.On(palette, () => { Tree(palette).SelectedNode = node; return preview.BackgroundImage; });
                }
                // The drawing's own thumbnail, a red arrow on white.
                Bitmap arrow = (Bitmap)Select("General", "North Arrow");
                // Checks the size and one pixel colour, 200,0,0 at (7,3), rather than comparing
                // the whole image.
                Assert.Equal(new Size(16, 16), arrow.Size);
                Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), arrow.GetPixel(7, 3).ToArgb());
                // A group node has no drawing, so its preview is cleared to null.
                Assert.Null(Select("General"));
            }
        }

        [Fact]
        public void DoubleClickInsertsTheBlockWithItsStoredSettings()
        {
            using (StandIn acad = Session(out Form palette))
            {
                // Model, annotative, rotated: placed, then turned by the angle typed.
                DoubleClick(palette, Node(palette, "General", "North Arrow"));
                // Each prompt is waited for by its exact text, then answered, because the insert
                // is still running after DoubleClick returns.
                Answer(acad, "Select an insertion point :", "100,50");
                Answer(acad, "Specify rotation angle: ", "90");
                acad.Run("");

                // Either (the current layout, Model here), exploded: its pieces stay, the reference goes.
                DoubleClick(palette, Node(palette, "Street Lighting", "Light Pole"));
                Answer(acad, "Select an insertion point :", "200,0");
                acad.Run("");

                // Layout: the layout is chosen, then the point and the attribute's value.
                DoubleClick(palette, Node(palette, "General", "Drawing Title"));
                acad.WaitFor(() => StandIn.OpenForms().Any(f => f.Text == "Select Layout" && f.Visible));
                Form layouts = StandIn.OpenForms().Single(f => f.Text == "Select Layout");
                // Only Layout1 is offered, and OK accepts it.
                Assert.Equal(new[] { "Layout1" }, StandIn.On(layouts, () => StandIn.Controls<ListBox>(layouts).Single().Items.Cast<string>().ToArray()));
                StandIn.Click(layouts, "OK");
                Answer(acad, "Select an insertion point :", "10,10");
                Answer(acad, "(Default = UNTITLED)", "ROADWORKS");
                acad.Run("");

                string saved = acad.Saved();
                var blocks = StandIn.Objects(saved, "BlockTableRecord");
                // Maps a block name to the key of its BlockTableRecord, which references point to
                // through their BlockTableRecord property.
                string Block(string name) => blocks.Single(b => b.Value["Name"] == name).Key;
                var references = StandIn.Objects(saved, "BlockReference");

                var arrow = references.Values.Single(r => r["BlockTableRecord"] == Block("North Arrow"));
                Assert.Equal("MR_TXT_035", arrow["Layer"]);
                Assert.Equal("100,50,0", arrow["Position"]);
                // The typed 90 degrees is stored in radians: 90 × π/180 = π/2 ≈ 1.5707963,
                // compared to 9 places.
                Assert.Equal(Math.PI / 2, double.Parse(arrow["Rotation"], CultureInfo.InvariantCulture), 9);
                Assert.Equal("True", arrow["Annotative"]);
                // The annotative arrow's Contexts holds the key of the 1:1 AnnotationScale object.
                Assert.Equal(StandIn.Objects(saved, "AnnotationScale").Single(s => s.Value["Name"] == "1:1").Key, arrow["Contexts"]);

                // Exploding leaves no reference to Light Pole. Its circle at 200,0,0 stays, on
                // MR_LITE_MINOR.
                Assert.DoesNotContain(references.Values, r => r["BlockTableRecord"] == Block("Light Pole"));
                var circle = StandIn.Objects(saved, "Circle").Values.Single(c => c.ContainsKey("Center") && c["Center"] == "200,0,0");
                Assert.Equal("MR_LITE_MINOR", circle["Layer"]);

                string title = references.Single(r => r.Value["BlockTableRecord"] == Block("Drawing Title")).Key;
                // A record line reads key, type, then owner key, so this checks that the title
                // reference belongs to *Paper_Space.
                Assert.Contains("\n" + title + " BlockReference " + Block("*Paper_Space"), saved);
                Assert.Equal("MR_TXT_050", references[title]["Layer"]);
                // Searches only the text after the title's record, where its indented TextString
                // line shows the typed attribute value.
                Assert.Contains("\n  TextString=ROADWORKS", saved.Substring(saved.IndexOf("\n" + title + " BlockReference", StringComparison.Ordinal)));

                // The user's layer is current again.
                string layer0 = StandIn.Objects(saved, "LayerTableRecord").Single(l => l.Value["Name"] == "0").Key;
                // Removing \r makes the check independent of line endings, and the surrounding
                // newlines make it match the whole CLAYER line.
                Assert.Contains("\nCLAYER=" + layer0 + "\n", saved.Replace("\r", ""));
            }
        }

        [Fact]
        public void StandardTextTabWritesTheTextOnTheLayerOfItsHeight()
        {
            using (StandIn acad = Session(out Form palette))
            {
                TabPage page = StandIn.Controls<TabPage>(palette).Single(t => t.Text == "GARDANIA Standard Text");
                ComboBox heights = StandIn.Controls<ComboBox>(page).Single();
                StandIn.On(palette, () =>
                {
                    StandIn.Controls<TabControl>(palette).Single().SelectedTab = page;
                    StandIn.Controls<TextBox>(page).Single().Text = "Main Street";
                    // Height 3.5 is the choice that should land the text on MR_TXT_035.
                    heights.SelectedItem = "3.5";
                });
                StandIn.Click(page, "Place Text");
                Answer(acad, "Select the text insertion point :", "5,5");
                acad.Run("");

                string saved = acad.Saved();
                var text = StandIn.Objects(saved, "DBText").Values.Single();
                Assert.Equal("Main Street", text["TextString"]);
                Assert.Equal("3.5", text["Height"]);
                Assert.Equal("5,5,0", text["Position"]);
                Assert.Equal("MR_TXT_035", text["Layer"]);
                // The layer's Color is checked as well, on the layer record named MR_TXT_035.
                Assert.Equal("2", StandIn.Objects(saved, "LayerTableRecord").Values.Single(l => l["Name"] == "MR_TXT_035")["Color"]);
            }
        }

        [Fact]
        public void TextStyleDimensionStyleAndLinetypeItemsDoTheirWork()
        {
            using (StandIn acad = Session(out Form palette))
            {
                ClickMenu(palette, "Create/Reset Text Styles");
                ClickMenu(palette, "Create/Reset Dimension Styles");
                ClickMenu(palette, "Reload linestyles");
                string saved = acad.Saved();

                var styles = StandIn.Objects(saved, "TextStyleTableRecord").Values.ToDictionary(t => t["Name"]);
                Assert.Equal("romans.shx", styles["MR_ROMANS"]["FileName"]);
                // MR_ROMANS has no ObliquingAngle entry at all, unlike MR_ROMANSI.
                Assert.False(styles["MR_ROMANS"].ContainsKey("ObliquingAngle"));
                // 15 degrees in radians: 15 × π/180 ≈ 0.2617994.
                Assert.Equal(15 * Math.PI / 180, double.Parse(styles["MR_ROMANSI"]["ObliquingAngle"], CultureInfo.InvariantCulture), 9);
                Assert.Equal("romanc.shx", styles["Parish_Vegetation_Soil"]["FileName"]);
                Assert.Equal("romant.shx", styles["Rivers_Creeks"]["FileName"]);

                string dimstyle = StandIn.Objects(saved, "DimStyleTableRecord").Single(d => d.Value["Name"] == "MR_Standard").Key;
                // The DIMSTYLE line must hold the key of MR_Standard, meaning that style is
                // current.
                Assert.Contains("\nDIMSTYLE=" + dimstyle + "\n", saved.Replace("\r", ""));

                Assert.Equal("A,0.5,-0.25", StandIn.Objects(saved, "LinetypeTableRecord").Values.Single(l => l["Name"] == "MR_DSH")["Pattern"]);

                // Reload all runs its three scripts, in order; the stand-in names their AutoCAD commands.
                ClickMenu(palette, "Reload all (Text Styles, Dimension Styles, Linestyles)");
                acad.Run("");
                string output = acad.Output;
                // Each script's command is found in the output together with its recorded input.
                // The positions must strictly increase: style, then linetype, then dimension
                // style. The output is passed as the failure message.
                int styleAt = output.IndexOf("-STYLE: not performed by the stand-in [input: Rivers_Creeks | romant.shx | 0 | 1 | 15 | N | N | N]", StringComparison.Ordinal);
                int linetypeAt = output.IndexOf("-LINETYPE: not performed by the stand-in [input: L | MR_DSH | GARDANIA.lin | ]", StringComparison.Ordinal);
                int dimstyleAt = output.IndexOf("-DIMSTYLE: not performed by the stand-in [input: S | MR_Standard]", StringComparison.Ordinal);
                Assert.True(styleAt > 0 && linetypeAt > styleAt && dimstyleAt > linetypeAt, output);
            }
        }

        [Fact]
        public void MenuItemNamingACommandOfThisProgramRunsIt()
        {
            using (StandIn acad = Session(out Form palette, "Layers.dwg"))
            {
                ClickMenu(palette, "Set Standard Layers To Default Settings (TMRL)");
                acad.Run("");
                // The item's label names TMRL; the check is for the echoed command _FENDATOR.
                Assert.Contains("Command: _FENDATOR", acad.Output);
            }
        }

        /// <summary>Tree editing is offered to the users the palette lists; the test runs as one of them.</summary>
        [Fact]
        public void ListedUserEditsTheTreeAndTheEditsAreSaved()
        {
            string shipped = File.ReadAllText(BlockTreeFile);
            // Keeps the current value so the finally block can restore it.
            string user = Environment.GetEnvironmentVariable("username");
            Environment.SetEnvironmentVariable("username", "jdoe");
            try
            {
                using (StandIn acad = Session(out Form palette))
                {
                    TreeView tree = Tree(palette);
                    // The control three parents above the tree holds the private contextMenuStrip1
                    // and DragDropSourceNode fields used below.
                    Control control = tree.Parent.Parent.Parent;
                    ContextMenuStrip menu = (ContextMenuStrip)control.GetType().GetField("contextMenuStrip1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                    // Midpoint of the node's bounds. For example, X 20 and Width 60 give 50.
                    Point Centre(TreeNode node) => new Point(node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Y + node.Bounds.Height / 2);
                    // Right-clicks the node, then picks the item from the menu shown; a dialog the item opens is waited for.
                    void Choose(TreeNode node, string item) => palette.BeginInvoke((Action)(() =>
                    {
                        node.EnsureVisible();
                        Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, Centre(node).X, Centre(node).Y, 0));
                        MenuItem(menu, item).PerformClick();
                    }));
                    Form Dialog(string title)
                    {
                        acad.WaitFor(() => StandIn.OpenForms().Any(f => f.Text == title && f.Visible));
                        // Single throws if two forms share the title.
                        return StandIn.OpenForms().Single(f => f.Text == title);
                    }

                    // A new group after General, renamed.
                    Choose(Node(palette, "General"), "Group");
                    acad.Run("");
                    // The new group is named New Group.
                    TreeNode group = Node(palette, "New Group");
                    Choose(group, "Rename");
                    acad.Run("");
                    // Types the new name into the tree's label-edit TextBox. EndEdit(false)
                    // commits the edit rather than cancelling it.
                    StandIn.On(palette, () => { StandIn.Controls<TextBox>(tree).Single().Text = "Signs"; group.EndEdit(false); });

                    // A new block in it, given its settings in the properties grid.
                    Choose(Node(palette, "Signs"), "Block");
                    acad.Run("");
                    Choose(Node(palette, "Signs", "New Block"), "Properties");
                    Form properties = Dialog("Block Properties");
                    StandIn.On(properties, () =>
                    {
                        object info = StandIn.Controls<PropertyGrid>(properties).Single().SelectedObject;
                        // Sets the block's settings through their property descriptors, by name,
                        // as the grid would.
                        var settings = System.ComponentModel.TypeDescriptor.GetProperties(info);
                        settings["Drawing"].SetValue(info, @"General\North Arrow.dwg");
                        settings["Layer"].SetValue(info, "MR_TXT_025");
                        settings["ModelOrLayout"].SetValue(info, "Model");
                        properties.Close();
                    });
                    acad.Run("");

                    // Drawing Title deleted, after the question.
                    Choose(Node(palette, "General", "Drawing Title"), "Delete");
                    Form alert = Dialog("Alert!");
                    // The & mnemonic is removed from button text before matching Yes.
                    StandIn.On(alert, () => StandIn.Controls<Button>(alert).Single(b => b.Text.Replace("&", "") == "Yes").PerformClick());
                    acad.Run("");

                    // Street Lighting dragged onto General goes before it.
                    StandIn.On(palette, () =>
                    {
                        TreeNode source = Node(palette, "Street Lighting"), target = Node(palette, "General");
                        // No real drag began, so the source node is put into the private field
                        // that the drop handler reads.
                        control.GetType().GetField("DragDropSourceNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, source);
                        // DragEventArgs takes screen coordinates, so the target's centre is
                        // converted from tree coordinates.
                        Point at = tree.PointToScreen(Centre(target));
                        Raise(tree, "OnDragDrop", new DragEventArgs(new DataObject(source), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
                    });

                    // Reload builds the tree again from the saved file.
                    Choose(Node(palette), "Reload");
                    acad.Run("");
                    // Renders the tree as text with children in brackets. A group Signs holding
                    // New Block gives Signs(New Block).
                    string Shape(TreeNodeCollection nodes) => string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Shape(n.Nodes) + ")" : "")));
                    // Street Lighting now comes first, Drawing Title is gone, and Signs holds its
                    // block.
                    Assert.Equal("Street Lighting(Light Pole),General(North Arrow),Signs(New Block)", StandIn.On(palette, () => Shape(tree.Nodes[0].Nodes)));
                }
                XElement block = XDocument.Load(BlockTreeFile).Descendants("Block").Single(b => (string)b.Attribute("name") == "New Block");
                Assert.Equal("Signs", (string)block.Parent.Attribute("name"));
                // The grid's Drawing setting is saved in the block's Path element.
                Assert.Equal(@"General\North Arrow.dwg", (string)block.Element("Path"));
                Assert.Equal("MR_TXT_025", (string)block.Element("Layer"));
                Assert.Equal("Model", (string)block.Element("ModelOrLayout"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("username", user);
                File.WriteAllText(BlockTreeFile, shipped);
            }
        }
    }
}
