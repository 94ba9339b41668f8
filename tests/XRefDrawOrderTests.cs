using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>
    /// Part 007: XRDO (the draw order of model space entities and xrefs) and XRV (the xrefs' releases), on
    /// tests/data/XRefs/Host.dwg: DText "Note" (10), MText "Title" (11), xref A (12, a 2018 drawing) and
    /// xref B (13, a 2013 drawing), drawn bottom to top as A, Note, Title, B. XrefsOnly.dwg holds the two xrefs
    /// alone, A below B.
    /// </summary>
    public class XRefDrawOrderTests
    {
        /// <summary>Opens a host drawing, with the drawings it attaches beside it.</summary>
        private static StandIn OpenHost(string drawing = "Host.dwg")
        {
            StandIn acad = new StandIn();
            foreach (string file in Directory.GetFiles(Path.Combine(StandIn.Root, "tests", "data", "XRefs")))
                File.Copy(file, Path.Combine(acad.Folder, Path.GetFileName(file)));
            acad.Run("OPEN", Path.Combine(acad.Folder, drawing));
            return acad;
        }

        private static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        private static void DoubleClickFirst(Form form, TreeView tree) => StandIn.On(form, () =>
        {
            tree.SelectedNode = tree.Nodes[0];
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { EventArgs.Empty });
        });

        [Fact]
        public void XrdoReordersEntitiesAndXrefsAndUpdateSavesTheDrawOrder()
        {
            using (StandIn acad = OpenHost())
            {
                acad.Run("XRDO");
                Form form = acad.WaitForForm<Form>();
                Assert.Equal("XRef Draw Order", form.Text);
                TreeView tree = StandIn.Controls<TreeView>(form).Single();
                Button up = StandIn.Controls<Button>(form).Single(b => b.Name == "UpButton");
                Button down = StandIn.Controls<Button>(form).Single(b => b.Name == "DownButton");
                TreeNode ms = StandIn.On(form, () => tree.Nodes[0]);
                Assert.Equal(new[] { "ModelSpace", "B", "A" }, StandIn.On(form, () => Texts(tree.Nodes)));
                Assert.Equal(new[] { "MText : Lyr (0), 1st Line (Title...)", "DText : Lyr (0), Text (Note)" }, StandIn.On(form, () => Texts(ms.Nodes)));

                // The selected entity moves down; then the ticked xref moves up.
                StandIn.On(form, () => { tree.SelectedNode = ms.Nodes[0]; down.PerformClick(); });
                StandIn.On(form, () => { tree.Nodes[2].Checked = true; up.PerformClick(); });
                Assert.Equal(new[] { "ModelSpace", "A", "B" }, StandIn.On(form, () => Texts(tree.Nodes)));
                Assert.Equal("DText : Lyr (0), Text (Note)", StandIn.On(form, () => ms.Nodes[0].Text));

                // With an xref ticked, ticking an entity is refused with a message; a file dragged onto the tree is refused.
                IAsyncResult ticking = form.BeginInvoke((Action)(() => ms.Nodes[0].Checked = true));
                Form message = null;
                acad.WaitFor(() => (message = StandIn.OpenForms().FirstOrDefault(f => f != form && f.Visible)) != null);
                StandIn.On(message, () => message.Close());
                form.EndInvoke(ticking);
                Assert.False(StandIn.On(form, () => ms.Nodes[0].Checked));
                DragEventArgs file = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { acad.Drawing }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                StandIn.On(form, () => typeof(Control).GetMethod("OnDragEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { file }));
                Assert.Equal(DragDropEffects.None, file.Effect);

                StandIn.Click(form, "Update");
                acad.WaitFor(() => acad.Output.Contains("Regenall"));

                // Zoom To Selected on xref A: the extents of A's text, inserted at 50,20.
                StandIn.On(form, () => { tree.SelectedNode = tree.Nodes[1]; tree.ContextMenu.MenuItems[0].PerformClick(); });
                var view = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetCurrentView();
                Assert.Equal(52, view.CenterPoint.X, 6);
                Assert.Equal(21.25, view.CenterPoint.Y, 6);
                Assert.Equal(2.5, view.Height, 6);

                // Find from DWG object: the picked MText's node is selected.
                form.BeginInvoke((Action)(() => tree.ContextMenu.MenuItems[3].PerformClick()));
                acad.WaitFor(() => acad.Output.EndsWith("Select an object :"));
                acad.Type("11");
                acad.WaitFor(() => StandIn.On(form, () => tree.SelectedNode == ms.Nodes[1]));

                // Bottom to top: B, A, Note, Title; the list read top down.
                string saved = acad.Saved();
                Assert.Equal("13,12,11,10", StandIn.Objects(saved, "DrawOrderTable").Values.Single()["Order"]);
            }
        }

        /// <summary>Without a ModelSpace group the second xref can reach the top, and the top one stays there.</summary>
        [Fact]
        public void XrdoUpOnADrawingOfXrefsOnlyMovesToTheTop()
        {
            using (StandIn acad = OpenHost("XrefsOnly.dwg"))
            {
                acad.Run("XRDO");
                Form form = acad.WaitForForm<Form>();
                TreeView tree = StandIn.Controls<TreeView>(form).Single();
                Button up = StandIn.Controls<Button>(form).Single(b => b.Name == "UpButton");
                Assert.Equal(new[] { "B", "A" }, StandIn.On(form, () => Texts(tree.Nodes)));
                StandIn.On(form, () => { tree.SelectedNode = tree.Nodes[1]; up.PerformClick(); });
                Assert.Equal(new[] { "A", "B" }, StandIn.On(form, () => Texts(tree.Nodes)));
                StandIn.On(form, () => up.PerformClick());
                Assert.Equal(new[] { "A", "B" }, StandIn.On(form, () => Texts(tree.Nodes)));
            }
        }

        [Fact]
        public void XrvListsEachXrefsReleaseAndOpensTheDoubleClickedOne()
        {
            using (StandIn acad = OpenHost())
            {
                acad.Run("XRV");
                Form form = acad.WaitForForm<Form>();
                Assert.Equal("XRef DWG Format", form.Text);
                TreeView tree = StandIn.Controls<TreeView>(form).Single();
                Assert.Equal(new[] { "B = 2013", "A = 2018" }, StandIn.On(form, () => Texts(tree.Nodes)));

                DoubleClickFirst(form, tree);
                Assert.Equal(Path.Combine(acad.Folder, "B.dwg"), Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name);
            }
            // An xref named other than its file, attached by the file's bare name.
            using (StandIn acad = OpenHost("Renamed.dwg"))
            {
                acad.Run("XRV");
                Form form = acad.WaitForForm<Form>();
                TreeView tree = StandIn.Controls<TreeView>(form).Single();
                Assert.Equal(new[] { "Site = 2013" }, StandIn.On(form, () => Texts(tree.Nodes)));
                DoubleClickFirst(form, tree);
                Assert.Equal(Path.Combine(acad.Folder, "B.dwg"), Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name);
            }
        }
    }
}
