/*
 * Lists the active drawing's external references in a tree, lets the user reorder them by drag and
 * drop, and on Update rewrites model space draw order to match. The Load handler captures the
 * document, database and editor into fields, then fills the tree under a document lock, tagging
 * each node with its ObjectId. ItemDrag records the source node and DragDrop records the target
 * node; both are shared through fields with DragNDropnode. buttonUpdate_Click reads the node tags
 * back in tree order, so it depends on the tree having been filled with ObjectId tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Autodesk.AutoCAD.DatabaseServices;

namespace ZalsaLor.AdditionalForms
{
    public class formArrangeXRefs : Form
    {
        #region fields
        /// <summary>
        /// Set in ItemDrag and read later in DragDrop and DragNDropnode, because the drop event
        /// itself carries no reference to where the drag began.
        /// </summary>
        private TreeNode DragDropSourceNode;
        /// <summary>
        /// Null when the drop lands below the last node, which DragDrop treats as a move to the
        /// bottom.
        /// </summary>
        private TreeNode DragDropTargetNode;

        /// <summary>
        /// Painted on the selected node by AfterSelect and cleared by BeforeSelect, so at most one
        /// top-level node shows it at a time.
        /// </summary>
        private Color NodeHighlightColour = Color.Orange;

        GraphNode XRefRoot;

        /// <summary>
        /// Captured once in Load and reused by buttonUpdate_Click to lock the document and reach
        /// its database.
        /// </summary>
        private Autodesk.AutoCAD.ApplicationServices.Document doc;
        private Autodesk.AutoCAD.DatabaseServices.Database db;
        private Autodesk.AutoCAD.EditorInput.Editor ed;
        #endregion
        public formArrangeXRefs()
        {
            InitializeComponent();
        }

        private void formArrangeXRefs_Load(object sender, EventArgs e)
        {
            // Access to the drawing 
            doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            db = doc.Database;
            ed = doc.Editor;

            // Each id is later opened as a BlockTableRecord, so the list is expected to hold block
            // table record ids.
            List<ObjectId> ids = Utilities.GetExternalReferencesAsObjectID(db);

            // Lock the document
            using (doc.LockDocument())
                ProcessXRefsToTreeView(treeViewXRefs, ids);

        }

        // Process the XRefs and add to the listBox
        private void ProcessXRefsToListBox(ListBox listBox, Autodesk.AutoCAD.DatabaseServices.Database db, Autodesk.AutoCAD.EditorInput.Editor ed)
        {
            // Clear if any items exist in the list
            listBox.Items.Clear();
            // XREF names are put into the listbox in the order they exist within the drawing

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                for (int i = 0; i < XRefRoot.NumOut; i++)
                {
                    XrefGraphNode xRefNode = XRefRoot.Out(i) as XrefGraphNode;
                    if (xRefNode.XrefStatus == XrefStatus.Resolved)
                    {
                        // Open the BlockTableRecord for read
                        BlockTableRecord xRefBTR = (BlockTableRecord)trans.GetObject(xRefNode.BlockTableRecordId, OpenMode.ForRead);

                        // Add the file name to the list
                        listBox.Items.Add(Path.GetFileName(xRefNode.Database.Filename));
                    }
                }
            }

        }

        /// <summary>
        /// Walks the direct children of XRefRoot, keeps only resolved ones, and tags each node with
        /// its XrefGraphNode rather than an ObjectId.
        /// </summary>
        private void ProcessXRefsToTreeView(TreeView treeView, Autodesk.AutoCAD.DatabaseServices.Database db, Autodesk.AutoCAD.EditorInput.Editor ed)
        {
            // Clear if any items exist in the list
            treeView.Nodes.Clear();
            // XREF names are put into the tree in the order they exist within the drawing

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                for (int i = 0; i < XRefRoot.NumOut; i++)
                {
                    XrefGraphNode xRefNode = XRefRoot.Out(i) as XrefGraphNode;
                    if (xRefNode.XrefStatus == XrefStatus.Resolved)
                    {
                        // Open the BlockTableRecord for read
                        BlockTableRecord xRefBTR = (BlockTableRecord)trans.GetObject(xRefNode.BlockTableRecordId, OpenMode.ForRead);

                        // Create node
                        TreeNode tn = new TreeNode();

                        // Formatting on item
                        tn.Name = tn.Text = Path.GetFileName(xRefNode.Name);
                        tn.Tag = xRefNode;

                        // add node to tree
                        treeView.Nodes.Add(tn);
                    }
                }
            }
        }

        /// <summary>
        /// Here the tags hold the BlockTableRecord objects themselves rather than their ObjectIds.
        /// </summary>
        private void ProcessXRefsToTreeView(TreeView treeView, List<BlockTableRecord> XRefs)
        {
            treeView.Nodes.Clear();

            using (Transaction transaction = db.TransactionManager.StartTransaction())
            {
                foreach (BlockTableRecord btr in XRefs)
                {
                    // Access each  BlockTableRecord

                    string name = btr.Name;

                    //Add the name to a tree node
                    TreeNode tn = new TreeNode();
                    // Formatting on item
                    tn.Name = tn.Text = name;
                    tn.Tag = btr;

                    // add node to tree
                    treeViewXRefs.Nodes.Add(tn);

                }
            }
        }

        /// <summary>
        /// The overload used on Load; the list order becomes the initial top-to-bottom order shown
        /// to the user.
        /// </summary>
        private void ProcessXRefsToTreeView(TreeView treeView, List<ObjectId> XRefs)
        {
            using (Transaction transaction = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId oid in XRefs)
                {
                    // Open each BlockTableRecord
                    BlockTableRecord btr = transaction.GetObject(oid, OpenMode.ForRead) as BlockTableRecord;

                    string name = btr.Name;

                    //Add the name to a tree node
                    TreeNode tn = new TreeNode();
                    // Formatting on item
                    tn.Name = tn.Text = name;
                    // The ObjectId tag is what buttonUpdate_Click casts back to rebuild the draw
                    // order, so every top-level node must carry one.
                    tn.Tag = oid;

                    // add node to tree
                    treeViewXRefs.Nodes.Add(tn);


                }
            }
        }

        // Event handler for the treeview to highlight the selected node
        private void treeViewXRefs_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Clears the highlight from every node, including nested ones, before the new
            // selection is painted by AfterSelect.
            ResetTreeViewBackColour(treeViewXRefs);
        }

        private void treeViewXRefs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeViewXRefs.SelectedNode.BackColor = NodeHighlightColour;
            
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // close the form
            this.Close();
        }

        private void buttonTop_Click(object sender, EventArgs e)
        {
            
        }
        #region Drag and drop
        private void treeViewXRefs_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //Record the original treenode we drag from, so we can access it later within drag drop event.
            DragDropSourceNode = e.Item as TreeNode;

            // The TreeNode itself is the drag payload, which is what DragEnter checks for with
            // GetDataPresent.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }
        

        private void treeViewXRefs_DragEnter(object sender, DragEventArgs e)
        {
            // A node of the tree is offered as a move, which is the only effect DoDragDrop permits;
            // without this DragDrop would not fire. A file or other outside data is refused.
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void treeViewXRefs_DragDrop(object sender, DragEventArgs e)
        {
            // Get the Tree view control and find the client coords of the mouse pointer
            Point target_point = treeViewXRefs.PointToClient(new Point(e.X, e.Y));

            DragDropTargetNode = (TreeNode)treeViewXRefs.GetNodeAt(target_point);

            // dummy for the new node
            TreeNode newNode = new TreeNode(); // use this after input validation

            if (DragDropTargetNode != null) // may be null if no Nodes are inthe form
            {
                // The checkbox skips the confirmation and moves the node at once; answering No
                // leaves the tree unchanged.
                if (!checkBoxSuppressMessages.Checked)
                {
                    MessageBoxButtons btns = MessageBoxButtons.YesNo;

                    //Please confirm the dragging operation
                    if (MessageBox.Show(string.Format("About to drag drawing '{0}' above drawing '{1}'\n\nIs this OK?", DragDropSourceNode.Name, DragDropTargetNode.Name), "Alert", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {

                        // Movement of Nodes
                        DragNDropnode(newNode);

                    }
                }
                else
                {
                    // Movement of Nodes
                    DragNDropnode(newNode);

                }
            }
            else
            {
                // Dropping on empty space below the nodes sends the dragged drawing to the end of
                // the list, the bottom of the draw order.
                if (!checkBoxSuppressMessages.Checked)
                {
                    MessageBoxButtons btns = MessageBoxButtons.YesNo;

                    //Please confirm the dragging operation
                    if (MessageBox.Show(string.Format("Drawing '{0}' will be placed at the bottom of the list.\n\nIs this OK?", DragDropSourceNode.Name), "Alert", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {

                        // Movement of Nodes
                        DragNDropnode(newNode, true);

                    }
                }
                else
                {
                    // Movement of Nodes to bottom
                    DragNDropnode(newNode, true);
                }


            }

            treeViewXRefs.Invalidate();
            treeViewXRefs.SelectedNode = newNode;
            treeViewXRefs.Focus();
        }

        private void DragNDropnode(TreeNode NodeCopy, bool ToBottom = false)
        {
            // A clone is inserted and the original removed afterwards; the clone carries the
            // source's Name, Text and Tag, so Update still finds the ObjectId.
            NodeCopy = (TreeNode)DragDropSourceNode.Clone();

            // The index is taken before the source is removed, so the result is still directly
            // above the target. Example: with A,B,C,D and A dropped on C, the clone goes in at
            // index 2 giving A,B,A',C,D, and removing A leaves B,A',C,D.
            if (!ToBottom) 
                treeViewXRefs.Nodes.Insert(treeViewXRefs.Nodes.IndexOf(DragDropTargetNode), NodeCopy);
            else
                treeViewXRefs.Nodes.Add(NodeCopy);

            DragDropSourceNode.Remove();
        }
     
        #endregion Drag and drop
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // The database is written from a form event rather than a command, so the document is
            // locked for the whole transaction.
            using (doc.LockDocument())
            using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
            {
                // Get the objectIDs from the tree nodes
                List<ObjectId> listOids = new List<ObjectId>();
                foreach (TreeNode item in treeViewXRefs.Nodes)
                {
                    // Top-level nodes only; their order here is the requested top-to-bottom draw
                    // order.
                    listOids.Add((ObjectId)item.Tag);
                }

                // Move each selected Draw order
                ObjectId previousReference = ObjectId.Null;
                for (int i = 0; i < listOids.Count; i++)
                {
                    ObjectId currentDrawing = listOids[i];

                    // the xref's references in model space, and model space's draworder table
                    BlockTableRecord btr = trans.GetObject(currentDrawing, OpenMode.ForRead) as BlockTableRecord;
                    ObjectId modelSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(doc.Database);
                    ObjectIdCollection moveDrawOrder = new ObjectIdCollection();
                    // Only references owned directly by model space are moved, since only model
                    // space's draw order table is changed.
                    foreach (ObjectId referenceId in btr.GetBlockReferenceIds(true, false))
                        if ((trans.GetObject(referenceId, OpenMode.ForRead) as Entity).BlockId == modelSpaceId)
                            moveDrawOrder.Add(referenceId);
                    // An xref with no model space references is skipped and previousReference
                    // keeps the last placed one, so the next xref goes below that instead.
                    if (moveDrawOrder.Count == 0)
                        continue;
                    BlockTableRecord modelSpace = trans.GetObject(modelSpaceId, OpenMode.ForRead) as BlockTableRecord;
                    DrawOrderTable currentDrawingsDrawOrderTable = trans.GetObject(modelSpace.DrawOrderTableId, OpenMode.ForWrite) as DrawOrderTable;

                    // Deal with the first element being move to top or below next drawing
                    if (previousReference.IsNull)
                        currentDrawingsDrawOrderTable.MoveToTop(moveDrawOrder);
                    else
                        currentDrawingsDrawOrderTable.MoveBelow(moveDrawOrder, previousReference);

                    // The first reference stands in for the whole group just moved, as the anchor
                    // for the next xref.
                    previousReference = moveDrawOrder[0];

                }

                // Commit the transaction
                trans.Commit();
            }

        }
        #region treeview colour reset

        // Resets the BackColour for all nodes in a tree
        private void ResetTreeViewBackColour(TreeView Target)
        {
            if (Target.Nodes.Count > 0)
            {
                foreach (TreeNode node in Target.Nodes)
                {
                    // Uses the tree's own BackColor so reset nodes look unselected.
                    RecurseTreeViewNodesColour(node, Target.BackColor);
                }
            }
        }

        // Iterates through the nodes in a TreeView
        private void RecurseTreeViewNodesColour(TreeNode StartNode, Color NodeColour)
        {
            // work on the start node
            StartNode.BackColor = NodeColour;

            // Recursion reaches every depth, although the loaders here only create top-level
            // nodes.
            if (StartNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in StartNode.Nodes)
                {
                    RecurseTreeViewNodesColour(node, NodeColour);
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created; the child controls are disposed
            // through base.Dispose as members of Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Wires the tree's drag and selection events; AllowDrop must stay true or DragEnter and
        /// DragDrop never fire.
        /// </summary>
        private void InitializeComponent()
        {
            treeViewXRefs = new System.Windows.Forms.TreeView();
            buttonClose = new System.Windows.Forms.Button();
            buttonUpdate = new System.Windows.Forms.Button();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            checkBoxSuppressMessages = new System.Windows.Forms.CheckBox();
            propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // treeViewXRefs
            // 
            treeViewXRefs.AllowDrop = true;
            treeViewXRefs.Dock = System.Windows.Forms.DockStyle.Fill;
            treeViewXRefs.Location = new System.Drawing.Point(0, 0);
            treeViewXRefs.Name = "treeViewXRefs";
            treeViewXRefs.Size = new System.Drawing.Size(249, 350);
            treeViewXRefs.TabIndex = 1;
            treeViewXRefs.ItemDrag += treeViewXRefs_ItemDrag;
            treeViewXRefs.BeforeSelect += treeViewXRefs_BeforeSelect;
            treeViewXRefs.AfterSelect += treeViewXRefs_AfterSelect;
            treeViewXRefs.DragDrop += treeViewXRefs_DragDrop;
            treeViewXRefs.DragEnter += treeViewXRefs_DragEnter;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonClose.Location = new System.Drawing.Point(437, 368);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(75, 23);
            buttonClose.TabIndex = 5;
            buttonClose.Text = "Close";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;
            // 
            // buttonUpdate
            // 
            buttonUpdate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonUpdate.Location = new System.Drawing.Point(356, 368);
            buttonUpdate.Name = "buttonUpdate";
            buttonUpdate.Size = new System.Drawing.Size(75, 23);
            buttonUpdate.TabIndex = 6;
            buttonUpdate.Text = "Update";
            buttonUpdate.UseVisualStyleBackColor = true;
            buttonUpdate.Click += buttonUpdate_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(12, 12);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(treeViewXRefs);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(propertyGrid1);
            splitContainer1.Size = new System.Drawing.Size(500, 350);
            splitContainer1.SplitterDistance = 249;
            splitContainer1.TabIndex = 7;
            // 
            // checkBoxSuppressMessages
            // 
            checkBoxSuppressMessages.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            checkBoxSuppressMessages.AutoSize = true;
            checkBoxSuppressMessages.Location = new System.Drawing.Point(177, 372);
            checkBoxSuppressMessages.Name = "checkBoxSuppressMessages";
            checkBoxSuppressMessages.Size = new System.Drawing.Size(164, 17);
            checkBoxSuppressMessages.TabIndex = 8;
            checkBoxSuppressMessages.Text = "Suppress Warning Messages";
            checkBoxSuppressMessages.UseVisualStyleBackColor = true;
            // 
            // propertyGrid1
            // 
            propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGrid1.HelpVisible = false;
            propertyGrid1.Location = new System.Drawing.Point(0, 0);
            propertyGrid1.Name = "propertyGrid1";
            propertyGrid1.Size = new System.Drawing.Size(247, 350);
            propertyGrid1.TabIndex = 0;
            propertyGrid1.ToolbarVisible = false;
            // 
            // formArrangeXRefs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(524, 403);
            Controls.Add(checkBoxSuppressMessages);
            Controls.Add(splitContainer1);
            Controls.Add(buttonUpdate);
            Controls.Add(buttonClose);
            Name = "formArrangeXRefs";
            Text = "XRef Draw Order";
            Load += formArrangeXRefs_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Controls built in InitializeComponent; propertyGrid1 fills the right panel of
        /// splitContainer1, beside the tree.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeViewXRefs;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox checkBoxSuppressMessages;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        
        #endregion
    }
}
