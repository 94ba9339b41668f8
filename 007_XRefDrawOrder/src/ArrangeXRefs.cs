/*
 * A floating WinForms dialog lists the active drawing's model space entities and xrefs in a
 * checkbox tree, and rewrites the model space draw order to match the tree's order. On Load,
 * PopulateTreeView reads the active document and stores an Entity in each item node's Tag. A
 * "ModelSpace" group node, when present, sits at index 0, and its children are the non-xref
 * entities; the xrefs are the other top-level nodes. Drag and drop and the up/down buttons reorder
 * nodes by inserting a clone and removing the original. Update then walks the tree from top to
 * bottom and chains the draw order from it. Checking or selecting nodes highlights their entities
 * in the drawing, those highlights are cleared before each change and on close, and the context
 * menu zooms the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Color = System.Drawing.Color;

namespace XRefDrawOrder
{

    /// <summary>
    /// A top-most dialog. The doc, db and ed fields are only set in PopulateTreeView during Load,
    /// so every handler that uses them relies on Load having run first.
    /// </summary>
    public class ArrangeXRefs : Form
    {
        #region Global variables
        /// <summary>
        /// Folder of the executing assembly; Help_Click looks for Instructions.pdf here.
        /// </summary>
        private string AppPath = string.Empty;
        /// <summary>
        /// Horizontal gap in pixels between the bottom-row buttons, which are laid out from right
        /// to left.
        /// </summary>
        private int ControlGap = 10;
        /// <summary>
        /// Set by Load when the drawing has nothing to list, so that FormClosing skips clearing
        /// highlights on the empty tree.
        /// </summary>
        public bool FormToBeClosed = false;
        //
        private TreeView XRefListTView;
        private Button UpButton;
        private Button DownButton;
        private Button UpdateBtn;
        private Button CloseBtn;
        private Button HelpBtn;
        private ContextMenu cm;
        private MenuItem zoomToEntMI;
        private MenuItem zoomPreviosuMI;
        private MenuItem zoomExtentsMI;
        private MenuItem getFromDWGMI;
        //
        private TreeNode DragDropSourceNode;
        /// <summary>
        /// Node under the drop point; null when the drop lands on empty space below the last node,
        /// which means "move to the bottom".
        /// </summary>
        private TreeNode DragDropTargetNode;
        //
        private Document doc;
        private Database db;
        private Editor ed;
        //
        private bool MessagePresented = false;
        private Color NodeHighlightColour = Color.Orange;
        #endregion

        #region Constructors
        public ArrangeXRefs()                                               //Main form constructor
        {
            // The PDF opened by Help is expected beside the assembly.
            AppPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            InitialiseComponents();

            // Manual is needed for the Location set next to be honoured, so the dialog opens with
            // its top-left corner at the mouse.
            StartPosition = FormStartPosition.Manual;
            Location = MousePosition;
        }
        #endregion

        #region Form and control management

        /// <summary>
        /// Builds the layout in code. Positions are chained from earlier controls: Up and Down sit
        /// right of the tree, and Help, Close and Update are placed right to left below it. Each
        /// button is placed from the one created before it, so the creation order matters.
        /// </summary>
        private void InitialiseComponents()
        {
            XRefListTView = new TreeView();
            XRefListTView.Location = new Point(5, 5);
            XRefListTView.Size = new Size(300, 350);
            XRefListTView.AllowDrop = true;
            XRefListTView.CheckBoxes = true;
            // With HideSelection off the selected node stays marked after focus moves to the
            // drawing. OwnerDrawText lets XRefListTView_DrawNode paint that unfocused selection
            // itself.
            XRefListTView.HideSelection = false;
            XRefListTView.DrawMode = TreeViewDrawMode.OwnerDrawText;
            // BeforeCheck enforces the rule against mixing xrefs with model space entities, and
            // AfterCheck cascades the group's check and highlights. BeforeSelect clears
            // highlights, and AfterSelect sets them.
            XRefListTView.AfterCheck += XRefListTView_AfterCheck;
            XRefListTView.BeforeCheck += XRefListTView_BeforeCheck;
            XRefListTView.AfterSelect += XRefList_AfterSelect;
            XRefListTView.BeforeSelect += XRefList_BeforeSelect;
            XRefListTView.DrawNode += XRefListTView_DrawNode;
            XRefListTView.DragEnter += XRefList_DragEnter;
            XRefListTView.DragDrop += XRefList_DragDrop;
            XRefListTView.ItemDrag += XRefList_ItemDrag;


            // Square size for the two image-only arrow buttons.
            Size SmallBtnSize = new Size(30, 30);

            UpButton = new Button();
            // MoveUpDown compares this Name to tell the two arrow buttons apart, since both share
            // that handler.
            UpButton.Name = "UpButton";
            UpButton.FlatStyle = FlatStyle.Flat;
            UpButton.FlatAppearance.BorderSize = 0;
            UpButton.Text = string.Empty;
            UpButton.BackgroundImage = Properties.Resources.UpArrow;
            UpButton.BackgroundImageLayout = ImageLayout.Zoom;
            UpButton.Size = SmallBtnSize;
            // Placed 5 px right of the tree, aligned with its top edge.
            UpButton.Location = new Point(XRefListTView.Right + 5, XRefListTView.Top);
            UpButton.Click += MoveUpDown;

            DownButton = new Button();
            DownButton.Name = "DownButton";
            DownButton.FlatStyle = FlatStyle.Flat;
            DownButton.FlatAppearance.BorderSize = 0;
            DownButton.Text = string.Empty;
            DownButton.BackgroundImage = Properties.Resources.DownArrow;
            DownButton.BackgroundImageLayout = ImageLayout.Zoom;
            DownButton.Size = SmallBtnSize;
            DownButton.Location = new Point(UpButton.Left, UpButton.Bottom + 5);
            DownButton.Click += MoveUpDown;

            HelpBtn = new Button();
            HelpBtn.Text = "Help";
            HelpBtn.Width = Utilities.GetControlWidth(HelpBtn, 10);
            // Help's right edge lines up with the tree's right edge, 5 px below the tree.
            HelpBtn.Location = new Point(XRefListTView.Right - HelpBtn.Width, XRefListTView.Bottom + 5);
            HelpBtn.Click += Help_Click;

            CloseBtn = new Button();
            CloseBtn.Text = "Close";
            CloseBtn.Width = Utilities.GetControlWidth(CloseBtn, 10);
            // Placed left of Help with ControlGap between them. For example, if Help.Left is 240
            // and Close is 60 wide, Close.Left is 240 - 10 - 60 = 170.
            CloseBtn.Location = new Point(HelpBtn.Left - ControlGap - CloseBtn.Width, XRefListTView.Bottom + 5);
            CloseBtn.Click += Close_Click;

            UpdateBtn = new Button();
            UpdateBtn.Text = "Update";
            UpdateBtn.Width = Utilities.GetControlWidth(UpdateBtn, 10);
            UpdateBtn.Location = new Point(CloseBtn.Left - ControlGap - UpdateBtn.Width, XRefListTView.Bottom + 5);
            UpdateBtn.Click += Update_Click;

            cm = new ContextMenu();
            zoomToEntMI = new MenuItem("Zoom To Selected");
            zoomToEntMI.Click += ZoomToEntMI_Click;
            cm.MenuItems.Add(zoomToEntMI);

            zoomPreviosuMI = new MenuItem("Zoom Previous");
            zoomPreviosuMI.Click += ZoomPreviosuMI_Click;
            cm.MenuItems.Add(zoomPreviosuMI);

            zoomExtentsMI = new MenuItem("Zoom Extents");
            zoomExtentsMI.Click += ZoomExtentsMI_Click;
            cm.MenuItems.Add(zoomExtentsMI);

            getFromDWGMI = new MenuItem("Find from DWG object");
            getFromDWGMI.Click += GetFromDWG_Click;
            cm.MenuItems.Add(getFromDWGMI);



            // The menu items act on the tree's SelectedNode.
            XRefListTView.ContextMenu = cm;

            // Width comes from the Up button's right edge plus a 5 px margin: the tree spans x 5
            // to 305, Up spans 310 to 340, so the client width is 345.
            ClientSize = new Size(UpButton.Right + 5, CloseBtn.Bottom + 5);

            // The tree stretches with the form, the arrows stay at the top right, and the bottom
            // buttons stay at the bottom right.
            XRefListTView.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            UpButton.Anchor=DownButton.Anchor=AnchorStyles.Top | AnchorStyles.Right;
            HelpBtn.Anchor = CloseBtn.Anchor = UpdateBtn.Anchor 
                = AnchorStyles.Bottom | AnchorStyles.Right;


            // The tree is filled at Load rather than in the constructor, so the form can show a
            // message and close itself when there is nothing to list.
            Load += ArrangeXRefs_Load;
            FormClosing += ArrangeXRefs_FormClosing;

            Controls.Add(XRefListTView);
            Controls.Add(UpButton);
            Controls.Add(DownButton);
            Controls.Add(HelpBtn);
            Controls.Add(CloseBtn);
            Controls.Add(UpdateBtn);
            Text = "XRef Draw Order";
            // Keeps the dialog above the AutoCAD window while the user works in the drawing.
            TopMost = true;
        }

        /// <summary>
        /// Clears every highlight the dialog set, unless Load is closing an empty form.
        /// </summary>
        private void ArrangeXRefs_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!FormToBeClosed) //if form was not closed because the drawing had nothing to list
            {
                ResetEntityHighlights();
            }
        }

        /// <summary>
        /// Fills the tree, or reports an empty drawing and closes.
        /// </summary>
        private void ArrangeXRefs_Load(object sender, EventArgs e)
        {
            if (!PopulateTreeView()) //returns false if no object in drawing
            {
                MessageBox.Show("No XRefs in drawing.");
                FormToBeClosed = true;
                Close();
            }
        }

        #endregion

        #region Control events
        /// <summary>
        /// Rewrites the model space draw order from the tree. Trace: with ModelSpace{A, B}, X1, X2
        /// the list becomes A, B, X1, X2. A goes to the top, then B below A, X1 below B and X2
        /// below X1, so the tree's first entry is drawn on top of everything else.
        /// </summary>
        private void Update_Click(object sender, EventArgs e)
        {
            // The handler runs from a modeless form, outside any command, so the document is
            // locked before the draw order table is changed.
            using (doc.LockDocument())
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                DrawOrderTable msDrawTbl = Utilities.GetModelSpaceDrawOrderTable(db);
                List<Entity> ents = new List<Entity>();
                foreach (TreeNode n in XRefListTView.Nodes)
                {
                    // The group contributes its children in tree order; any other top-level node
                    // contributes its own Tag.
                    if (n.Name == "ModelSpace")
                    {
                        foreach (TreeNode c in n.Nodes)
                        {
                            ents.Add((Entity) c.Tag);
                        }
                    }
                    else
                    {
                        ents.Add((Entity) n.Tag);
                    }
                }

                // Each entity is placed directly below the previous one in the list, so the final
                // order follows the list exactly, whatever order the table had before.
                for (int i = 0; i < ents.Count; i++)
                {
                    Entity ent = ents[i];
                    // MoveToTop and MoveBelow take an ObjectIdCollection, so each id is wrapped in
                    // its own one-item collection.
                    ObjectIdCollection idcol = new ObjectIdCollection();
                    idcol.Add(ent.ObjectId);
                    if (i == 0)
                    {
                        msDrawTbl.MoveToTop(idcol);
                    }
                    else
                    {
                        msDrawTbl.MoveBelow(idcol, ents[i - 1].ObjectId);
                    }
                }

                tr.Commit();
            }
            // A regeneration is sent so the display shows the new order; the trailing space ends
            // the command string as Enter would.
            Utilities.SendACommand("Regenall ");

        }

        /// <summary>
        /// Clears highlights before closing; FormClosing clears them again unless FormToBeClosed is
        /// set.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            ResetEntityHighlights();
            Close();
        }

        private void Help_Click(object sender, EventArgs e)
        {
            // Opens the PDF with whatever program the system associates with .pdf files.
            System.Diagnostics.Process.Start(System.IO.Path.Combine(AppPath, "Instructions.pdf"));
        }

        /// <summary>
        /// Lets the user pick an object in the drawing and selects its node in the tree. Highlights
        /// are cleared both before and after the prompt, so the only highlight left is the one
        /// AfterSelect sets when FindEntityInTree selects the matching node.
        /// </summary>
        private void GetFromDWG_Click(object sender, EventArgs e)
        {
            ResetEntityHighlights();
            PromptEntityResult per =
                    Utilities.SelectSingleEntity(db, ed);
            ResetEntityHighlights();
            if (per.Status == PromptStatus.OK)
            {
                try
                {
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // Decides whether the xref nodes or the model space children are searched.
                        bool IsFromXRef = Utilities.IsExternalReference(db, per.ObjectId);

                        // Opened for read only to compare its ObjectId; the transaction is never
                        // committed because nothing is changed.
                        Entity ent = tr.GetObject(per.ObjectId, OpenMode.ForRead) as Entity;

                        FindEntityInTree(ent, IsFromXRef);
                    }
                }
                catch (Exception exc)
                {
                    // Failures are reported on the command line instead of being thrown into the
                    // form.
                    ed.WriteMessage("Error: " + exc.Message);
                }
            }
            // Focus passes through the drawing view and ends on this form, so the user can keep
            // working in the tree.
            Utils.SetFocusToDwgView();
            Focus();
        }

        /// <summary>
        /// Zooms to the selected node. An xref node uses its own GeometricExtents; the group uses
        /// the box enclosing all its children.
        /// </summary>
        private void ZoomToEntMI_Click(object sender, EventArgs e)
        {
            Extents3d ext;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                if (XRefListTView.SelectedNode.Name != "ModelSpace")
                {
                    ext = (XRefListTView.SelectedNode.Tag as Entity).GeometricExtents;
                    tr.Commit();
                }
                else
                {
                    List<Entity> ents = new List<Entity>();
                    foreach (TreeNode n in XRefListTView.SelectedNode.Nodes)
                    {
                        ents.Add(n.Tag as Entity);
                    }

                    // Example for the group: child extents (0,0)-(10,5) and (4,-2)-(20,3) give xs
                    // {0, 10, 4, 20} and ys {0, 5, -2, 3}, so the zoom box runs from (0,-2) to
                    // (20,5). Union drops duplicate values, which leaves Min and Max unchanged.
                    List<double> xs = ents.Select(ent => new {ent, ext = ent.GeometricExtents})
                        .Select(@t => @t.ext.MinPoint.X)
                        .Union(ents.Select(ent => new {ent, ext = ent.GeometricExtents})
                            .Select(@t => @t.ext.MaxPoint.X)).ToList();

                    List<double> ys = ents.Select(ent => new {ent, ext = ent.GeometricExtents})
                        .Select(@t => @t.ext.MinPoint.Y)
                        .Union(ents.Select(ent => new {ent, ext = ent.GeometricExtents})
                            .Select(@t => @t.ext.MaxPoint.Y)).ToList();

                    List<double> zs = ents.Select(ent => new {ent, ext = ent.GeometricExtents})
                        .Select(@t => @t.ext.MinPoint.Z)
                        .Union(ents.Select(ent => new {ent, ext = ent.GeometricExtents})
                            .Select(@t => @t.ext.MaxPoint.Z)).ToList();

                    ext = new Extents3d(new Point3d(xs.Min(), ys.Min(), zs.Min()),
                        new Point3d(xs.Max(), ys.Max(), zs.Max()));
                }
            }

            Utilities.ZoomWin(ed, ext.MinPoint, ext.MaxPoint);

        }
        private void ZoomPreviosuMI_Click(object sender, EventArgs e)
        {
            // Queued on the command line and run when AutoCAD is idle; the trailing space acts as
            // Enter. The three false arguments mean no document activation, no wrap-up of an
            // inactive document, and no echo of the command.
            doc.SendStringToExecute("Zoom P ", false, false, false);

        }
        private void ZoomExtentsMI_Click(object sender, EventArgs e)
        {
            doc.SendStringToExecute("Zoom E ", false, false, false);

        }

        #region Drag and Drop

        /// <summary>
        /// Records the dragged node, because DragDrop needs it and cannot rely on the selection.
        /// DoDragDrop blocks until the drop or a cancel.
        /// </summary>
        private void XRefList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DragDropSourceNode = e.Item as TreeNode;
            // Set the drag node and initiate the DragDrop
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void XRefList_DragEnter(object sender, DragEventArgs e)
        {
            // Only the tree's own nodes move: a file or other outside data is refused, so no drop follows.
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Drop rules: the group node cannot be dragged. Xrefs may land only on top-level nodes or
        /// empty space, and model space children only on other children or empty space. A drop on
        /// empty space sends the node to the end of its own list.
        /// </summary>
        private void XRefList_DragDrop(object sender, DragEventArgs e)
        {
            if (DragDropSourceNode.Name != "ModelSpace")
            {
                // e.X and e.Y are screen coordinates, so they are converted to tree client
                // coordinates before hit-testing.
                Point targetPoint = XRefListTView.PointToClient(new Point(e.X, e.Y));
                DragDropTargetNode = XRefListTView.GetNodeAt(targetPoint);
                if (DragDropSourceNode.Parent == null) //dragged node is an Xref
                {
                    if (DragDropTargetNode == null)
                    {
                        DragNDropnode(true);
                    }
                    else if (DragDropTargetNode.Parent == null)
                    {
                        DragNDropnode();
                    }
                    else
                    {
                        MessageBox.Show("Cannot drag XRef node into ModelSpace.");
                    }
                }
                else //dragged node is in Modelspace
                {
                    if (DragDropTargetNode == null)
                    {
                        DragNDropnode(true);
                    }
                    else if (DragDropTargetNode.Parent == null)
                    {
                        MessageBox.Show("Cannot drag modelspace content to XRef tree.");
                    }
                    else
                    {
                        DragNDropnode();
                    }
                }

                // Forces a repaint so the owner-drawn selection is redrawn at the moved node.
                XRefListTView.Invalidate();
                XRefListTView.Focus();
            }
            else
            {
                MessageBox.Show("Cannot drag ModelSpace node.");
            }

        }

        #endregion


        /// <summary>
        /// Checking or unchecking the group cascades to each child. Each child change fires
        /// BeforeCheck again, which can cancel it while an xref is checked. The flag is reset after
        /// the loop so the next separate attempt can warn again.
        /// </summary>
        private void XRefListTView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Name == "ModelSpace")
            {
                if (e.Node.Checked)
                {
                    //apply to any child nodes
                    foreach (TreeNode n in e.Node.Nodes)
                    {
                        n.Checked = true;
                    }
                    MessagePresented = false;
                }
                else
                {
                    //apply to any child nodes
                    foreach (TreeNode n in e.Node.Nodes)
                    {
                        n.Checked = false;
                    }
                    MessagePresented = false;
                }
            }

            // Highlights for every checked node are reapplied after each change; BeforeCheck has
            // already cleared them all.
            SetCheckedHighlights();
        }

        /// <summary>
        /// Keeps xref nodes and model space children from being checked together. A top-level xref
        /// is refused while any model space child is checked, and a child is refused while any xref
        /// is checked. The group node itself is never refused here; its children are filtered one
        /// by one.
        /// </summary>
        private void XRefListTView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Level == 0) //high level (xref or modelspace)
            {
                if (MSChecked() > 0 && e.Node.Name != "ModelSpace") //can't have a checked model space and also a bespoke xref node checked
                {
                    if (!MessagePresented)
                    {
                        MessageBox.Show("Combined XRef and ModelSpace selections not allowed.");
                        MessagePresented = true;
                    }

                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                if (XrefChecked() > 0)//can't have a checked bespoke xref node, and a checked model space without xref
                {
                    if (!MessagePresented) 
                    {
                        MessageBox.Show("Combined XRef and ModelSpace selections not allowed.");
                        MessagePresented = true;
                    }

                    e.Cancel = true;
                    return;
                }
            }

            // Every permitted change starts from a clean slate, so an unchecked node loses its
            // highlight and AfterCheck highlights only what is still checked.
            ResetEntityHighlights();
        }

        /// <summary>
        /// Checked nodes take priority: when any are checked, the checked set is highlighted
        /// instead of the selection. Otherwise the selected xref is highlighted, or every child
        /// when the group is selected.
        /// </summary>
        private void XRefList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (XrefChecked() > 0 || MSChecked() > 0)
            {
                SetCheckedHighlights();
            }
            else
            {
                if (XRefListTView.SelectedNode.Name != "ModelSpace")
                {
                    Utilities.HighlightEntity(XRefListTView.SelectedNode.Tag as Entity, db);
                }
                else
                {
                    foreach (TreeNode n in XRefListTView.SelectedNode.Nodes)
                    {
                        Utilities.HighlightEntity(n.Tag as Entity, db);
                    }
                }
            }

            Utils.SetFocusToDwgView();
            Focus();
        }

        /// <summary>
        /// Clears the previous selection's highlights before the new one is applied.
        /// </summary>
        private void XRefList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            ResetEntityHighlights();
        }

        /// <summary>
        /// Only the selected node is custom-painted, and only while the tree lacks focus, as a gray
        /// band with a focus rectangle. Focus is often sent to the drawing, and this keeps the
        /// selection visible. Every other node uses default drawing.
        /// </summary>
        private void XRefListTView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!e.Node.TreeView.Focused && e.Node == e.Node.TreeView.SelectedNode)
            {
                Font nodeFont = e.Node.NodeFont ?? e.Node.TreeView.Font;
                e.Graphics.FillRectangle(Brushes.Gray, e.Bounds);
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds, SystemColors.HighlightText, SystemColors.Highlight);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.HighlightText);
            }
            else
            {
                e.DrawDefault = true;
            }

        }

        #endregion

        #region Methods
        
        #region Dragnd Methods
        /// <summary>
        /// Inserts a clone at the new place, then removes the original, so the target's index is
        /// read while the source is still in the list. Trace: [MS, X1, X2, X3] with X1 dropped on
        /// X3 inserts at 3, giving [MS, X1, X2, X1', X3], then becomes [MS, X2, X1', X3]. The
        /// dropped node lands directly above its target.
        /// </summary>
        private void DragNDropnode(bool ToBottom = false)
        {
            TreeNode newNode = (TreeNode)DragDropSourceNode.Clone();
            if (!ToBottom)
            {
                if (DragDropTargetNode.Name != "ModelSpace")
                {
                    if (DragDropSourceNode.Parent == null) //node was an Xref
                    {
                        XRefListTView.Nodes.Insert(XRefListTView.Nodes.IndexOf(DragDropTargetNode), newNode);
                    }
                    else //node was in modelspace
                    {
                        // A model space child's list is the group's list, which is Nodes[0].
                        XRefListTView.Nodes[0].Nodes.Insert(XRefListTView.Nodes[0].Nodes.IndexOf(DragDropTargetNode),
                            newNode);
                    }
                }
                else
                {
                    if (DragDropSourceNode.Parent == null) //node was an Xref
                    {
                        // An xref dropped on the group goes directly below it, since nothing may
                        // sit above the group.
                        XRefListTView.Nodes.Insert(XRefListTView.Nodes.IndexOf(DragDropTargetNode) + 1,
                            newNode);
                    }
                    else //node was in modelspace
                    {
                        // A child dropped on the group header goes to the top of the group.
                        XRefListTView.Nodes[0].Nodes.Insert(0, newNode);
                    }
                }
            }
            else
            {
                if (DragDropSourceNode.Parent == null) //node was an Xref
                {
                    XRefListTView.Nodes.Add(newNode);
                }
                else //node was in modelspace
                {
                    XRefListTView.Nodes[0].Nodes.Add(newNode);
                }
            }

            DragDropSourceNode.Remove();
            // Selecting the clone fires BeforeSelect and AfterSelect, which move the highlight to
            // the moved entity.
            XRefListTView.SelectedNode = newNode;

        }
        #endregion

        /// <summary>
        /// Builds the tree label from the last dot-separated part of entity.Drawable.ToString();
        /// for example, a string ending in ".Circle" gives "Circle". Known types get a layer and a
        /// few key values, with coordinates and sizes to three decimals (a radius of 2.5 shows as
        /// 2.500). Any other type shows only the class name.
        /// </summary>
        private string EntToNodeName(Entity entity)
        {
            string className = entity.Drawable.ToString();
            string[] classType = className.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string ClsType = classType[classType.Length - 1];
            switch (ClsType)
            {
                case "Arc":
                    Arc arc = entity as Arc;
                    return $"{ClsType} : Lyr ({arc.Layer}), Ctr ({arc.Center:F3}), Rad ({arc.Radius:F3})";
                case "BlockReference":
                    BlockReference blk = entity as BlockReference;
                    return $@"{@"Block"} : Lyr ({blk.Layer}), Name ({blk.Name})";
                case "Circle":
                    Circle circ = entity as Circle;
                    return $"{ClsType} : Lyr ({circ.Layer}), Ctr ({circ.Center:F3}), Rad ({circ.Radius:F3})";
                case "DBPoint":
                    DBPoint pt = entity as DBPoint;
                    return $@"{@"Point"} : Lyr ({pt.Layer}), Coord ({pt.Position:F3})";
                case "DBText":
                    DBText dtxt = entity as DBText;
                    return $@"{@"DText"} : Lyr ({dtxt.Layer}), Text ({dtxt.TextString})";
                case "Ellipse":
                    Ellipse ellip = entity as Ellipse;
                    return $"{ClsType} : Lyr ({ellip.Layer}), Ctr ({ellip.Center}), Size ({ellip.MajorAxis:f3}x{ellip.MinorAxis:F3})";
                case "Hatch":
                    Hatch hatch = entity as Hatch;
                    return $@"{ClsType} : Lyr ({hatch.Layer}), Pattern ({hatch.PatternName})";
                case "Leader":
                    Leader ldr = entity as Leader;
                    return $@"{ClsType} : Lyr ({ldr.Layer}), Text ({ldr.Annotation})";
                case "Line":
                    Line ln = entity as Line;
                    return $"{ClsType} : Lyr ({ln.Layer}), Points ({ln.StartPoint:F3} to {ln.EndPoint:F3})";
                case "MText":
                    MText txt = entity as MText;
                    // Only the first non-empty line is shown. Empty text leaves firstLine empty,
                    // and the label then reads "1st Line (...)".
                    string[] lns = txt.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    string firstLine = lns.Length > 0 ? lns[0] : string.Empty;
                    return $@"{@"MText"} : Lyr ({txt.Layer}), 1st Line ({firstLine}...)";
                case "Polyline":
                    Polyline pline = entity as Polyline;
                    return $@"{ClsType} : Lyr ({pline.Layer}), No. Pts ({pline.NumberOfVertices})";
                case "Ray":
                    Ray ray = entity as Ray;
                    return $@"{ClsType} : Lyr ({ray.Layer})";
                case "Spline":
                    Spline spline = entity as Spline;
                    return $@"{ClsType} : Lyr ({spline.Layer})";
                case "Xline":
                    Xline xLn = entity as Xline;
                    return $@"{ClsType} : Lyr ({xLn.Layer})";
                default:
                    return ClsType;
            }
        }
    
        /// <summary>
        /// Matches by ObjectId, searching xref nodes for xref picks and the group's children
        /// otherwise. Setting SelectedNode fires AfterSelect, which highlights the entity. When
        /// nothing matches, the selection is left unchanged.
        /// </summary>
        private void FindEntityInTree(Entity EntityToFind, bool IsFromXRef)
        {
            if (IsFromXRef)
            {
                foreach (TreeNode n in XRefListTView.Nodes)
                {
                    if (n.Name != "ModelSpace")
                    {
                        if (((Entity) n.Tag).ObjectId == EntityToFind.ObjectId)
                        {
                            XRefListTView.SelectedNode = n;
                        }
                    }
                }
            }
            else
            {
                foreach (TreeNode n in XRefListTView.Nodes[0].Nodes)
                {
                    if (((Entity) n.Tag).ObjectId == EntityToFind.ObjectId)
                    {
                        XRefListTView.SelectedNode = n;
                    }
                }
            }
        }

        /// <summary>
        /// Checked nodes are moved first. The xref list is gathered before the children, so a
        /// checked child found while xrefs are checked stops the move with a message. With nothing
        /// checked, the selected node moves alone, unless it is the group.
        /// </summary>
        private void MoveUpDown(object sender, EventArgs e)
        {
            Button oBtn = sender as Button;
            List<TreeNode> XrefNodesToMove = new List<TreeNode>();
            foreach (TreeNode n in XRefListTView.Nodes)
            {
                if (n.Name != "ModelSpace")
                {
                    if (n.Checked)
                    {
                        XrefNodesToMove.Add(n);
                    }
                }
            }

            List<TreeNode> MSNodesToMove = new List<TreeNode>();
            foreach (TreeNode n in XRefListTView.Nodes[0].Nodes)
            {
                if (n.Checked)
                {
                    if (XrefNodesToMove.Count > 0)
                    {
                        MessageBox.Show("Cannot logically reorder ModelSpace entities and Xrefs at the same time.");
                        return;
                    }
                    MSNodesToMove.Add(n);
                }
            }

            if (XrefNodesToMove.Count > 0 || MSNodesToMove.Count > 0)
            {
                if (oBtn.Name == "UpButton")
                {
                    if (XrefNodesToMove.Count > 0)
                    {
                        MoveNodesUp(XrefNodesToMove);
                    }

                    if (MSNodesToMove.Count > 0)
                    {
                        MoveNodesUp(MSNodesToMove);
                    }
                }
                else
                {
                    if (XrefNodesToMove.Count > 0)
                    {
                        MoveNodesDown(XrefNodesToMove);
                    }

                    if (MSNodesToMove.Count > 0)
                    {
                        MoveNodesDown(MSNodesToMove);
                    }
                }

            }
            else
            {
                if (XRefListTView.SelectedNode != null)
                {
                    if (XRefListTView.SelectedNode.Name != "ModelSpace")
                    {
                        if (oBtn.Name == "UpButton")
                        {
                            MoveNodesUp(new List<TreeNode>() { XRefListTView.SelectedNode });
                        }
                        else
                        {
                            MoveNodesDown(new List<TreeNode>() { XRefListTView.SelectedNode });
                        }
                    }
                    else
                    {
                        MessageBox.Show("Cannot move ModelSpace node.");
                    }
                }
                else
                {
                    MessageBox.Show("No XRef or ModeSpace entity selected.");
                }
            }

        }

        /// <summary>
        /// Processes nodes top to bottom, inserting each clone one place higher and then removing
        /// the original. Trace: children [A, B, C] with B moved gives [B', A, B, C], then [B', A,
        /// C]. A child already at index 0 is reinserted at 0 and stays on top. Adjacent checked
        /// nodes therefore move up together.
        /// </summary>
        private void MoveNodesUp(List<TreeNode> NodesToMove)
        {
            foreach (TreeNode node in NodesToMove)
            {
                TreeNode newNode = (TreeNode)node.Clone();
                if (node.Parent == null) //is an XRef node
                {
                    int i = XRefListTView.Nodes.IndexOf(node);
                    // Index 0 is kept for the ModelSpace group, so an xref at index 1 is
                    // reinserted at 1 and stays just below it. Without that group (a drawing
                    // of xrefs only) the xref at index 1 goes to the top, and the top one stays.
                    if (i - 1 > 0 || (i == 1 && XRefListTView.Nodes[0].Name != "ModelSpace"))
                    {
                        XRefListTView.Nodes.Insert(i - 1, newNode);
                    }
                    else
                    {
                        XRefListTView.Nodes.Insert(1, newNode);
                    }
                }
                else //is modelspace node
                {
                    int i = XRefListTView.Nodes[0].Nodes.IndexOf(node);
                    if (i - 1 != -1)
                    {
                        XRefListTView.Nodes[0].Nodes.Insert(i - 1, newNode);
                    }
                    else
                    {
                        XRefListTView.Nodes[0].Nodes.Insert(0, newNode);
                    }
                }

                // Selection follows the node only for a single move, so that a multi-node move
                // does not trigger AfterSelect for each node.
                if (NodesToMove.Count == 1)
                {
                    XRefListTView.SelectedNode = newNode; //set new location only if one node to select
                }

                node.Remove();
            }
        }

        /// <summary>
        /// Works from the last node upward, so lower nodes move first and do not block those above
        /// them. The insert goes at index + 2 because the original still holds its slot. Trace: [A,
        /// B, C] with A moved gives [A, B, A', C], then [B, A', C]. For B the index 3 is past the
        /// end, so B is appended and the list ends as [A, C, B'].
        /// </summary>
        private void MoveNodesDown(List<TreeNode> NodesToMove)
        {
            for (int i = NodesToMove.Count - 1; i >= 0; i--)
            {
                TreeNode node = NodesToMove[i];
                TreeNode newNode = (TreeNode)node.Clone();
                if (node.Parent == null) //is an XRef node
                {
                    int k = XRefListTView.Nodes.IndexOf(node);
                    if (k + 2 <= XRefListTView.Nodes.Count - 1) //entries in list at position k could be 0,1,2
                    {
                        XRefListTView.Nodes.Insert(k + 2, newNode);
                    }
                    else
                    {
                        XRefListTView.Nodes.Add(newNode);
                    }
                }
                else //is modelspace node
                {
                    int j = XRefListTView.Nodes[0].Nodes.IndexOf(node);
                    if (j + 2 <= XRefListTView.Nodes[0].Nodes.Count - 1)
                    {
                        XRefListTView.Nodes[0].Nodes.Insert(j + 2, newNode);
                    }
                    else
                    {
                        XRefListTView.Nodes[0].Nodes.Add(newNode);
                    }
                }

                if (NodesToMove.Count == 1)
                {
                    XRefListTView.SelectedNode = newNode; //set new location only if one node to select
                }

                node.Remove();
            }
        }

        /// <summary>
        /// Counts the checked children of Nodes[0], which is the group whenever model space
        /// entities exist.
        /// </summary>
        private int MSChecked()
        {
            int count = 0;
            foreach (TreeNode n in XRefListTView.Nodes[0].Nodes)
            {
                if (n.Checked)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// Captures the active document into doc, db and ed, which every later handler uses.
        /// Returns false only when the drawing has neither model space entities nor xrefs.
        /// </summary>
        private bool PopulateTreeView()
        {

            doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            db = doc.Database;
            ed = doc.Editor;

            List<Entity> MSEnts = Utilities.GetModelSpaceEntsMinusXRefs(db);
            List<Entity> XRefEnts = Utilities.GetXRefEntities(db, ed);
            if (MSEnts.Count == 0 & XRefEnts.Count == 0) //drawing has nutin
            {
                return false;
            }

            // ProcessXRefsToTreeView clears the list, so the xref nodes go in first.
            if (XRefEnts.Count > 0)
            {
                Utilities.ProcessXRefsToTreeView(db, XRefListTView, XRefEnts, true, null);
            }

            // The ModelSpace group is put before any xref nodes, so when it exists it is always
            // Nodes[0]. Code that relies on that position depends on this order.
            if (MSEnts.Count > 0)
            {
                TreeNode MSnode = new TreeNode();
                MSnode.Name = MSnode.Text = "ModelSpace";
                // The transaction is held open while EntToNodeName reads each entity's properties;
                // it is never committed, since nothing is written.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    foreach (Entity ent in MSEnts)
                    {
                        TreeNode n = new TreeNode();
                        // The label doubles as Name; the Tag holds the Entity that Update, zooming
                        // and highlighting all read.
                        n.Name = n.Text = EntToNodeName(ent);
                        n.Tag = ent;
                        MSnode.Nodes.Add(n);
                    }
                }

                XRefListTView.Nodes.Insert(0, MSnode);
            }
            return true;
        }

        /// <summary>
        /// Unhighlights every entity in the tree, both top-level xrefs and group children, then
        /// passes focus through the drawing back to this form.
        /// </summary>
        private void ResetEntityHighlights()
        {
            foreach (TreeNode n in XRefListTView.Nodes)
            {
                if (n.Name != "ModelSpace")
                {
                    Utilities.UnHighlightEntity(n.Tag as Entity, db);
                }
                else
                {
                    foreach (TreeNode c in n.Nodes)
                    {
                        Utilities.UnHighlightEntity(c.Tag as Entity, db);
                    }
                }
            }
            Utils.SetFocusToDwgView();
            Focus();
        }

        /// <summary>
        /// Gathers checked xref nodes and checked group children, then highlights them. The Name
        /// test guards reading Nodes[0]'s children as model space entities when Nodes[0] is an
        /// xref.
        /// </summary>
        private void SetCheckedHighlights()
        {
            List<Entity> checkedEnts = new List<Entity>();

            if (XrefChecked() > 0)
            {
                foreach (TreeNode n in XRefListTView.Nodes)
                {
                    if (n.Name != "ModelSpace")
                    {
                        if (n.Checked)
                        {
                            checkedEnts.Add(n.Tag as Entity);
                        }
                    }
                }
            }

            if (MSChecked() > 0 && XRefListTView.Nodes[0].Name == "ModelSpace")
            {
                foreach (TreeNode n in XRefListTView.Nodes[0].Nodes)
                {
                    if (n.Checked)
                    {
                        checkedEnts.Add(n.Tag as Entity);
                    }
                }
            }

            if (checkedEnts.Count > 0)
            {
                foreach (Entity ent in checkedEnts)
                {
                    Utilities.HighlightEntity(ent, db);
                }
            }
        }
        
        /// <summary>
        /// Counts checked top-level nodes other than the group; children below any node are not
        /// counted.
        /// </summary>
        private int XrefChecked()
        {
            int count = 0;
            foreach (TreeNode n in XRefListTView.Nodes)
            {
                if (n.Name != "ModelSpace")
                {
                    if (n.Checked)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        #endregion

    }
}
