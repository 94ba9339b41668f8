/*
 * Lists the active drawing's XRefs in a topmost tree near the mouse position, each labelled with
 * its name and the DWG version read from its file. Load fills the document, XRef entity and
 * name-to-path fields, and the form closes if there are no XRefs. Selecting a node clears all
 * highlights and then highlights that node's XRef; closing clears them too. Double-clicking opens
 * the referenced drawing and records its name, so the next time the tree gets focus that node's
 * label is refreshed from the file's current header.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Geometry;

namespace XRefDrawOrder
{
    public class XrefVersionList : Form
    {
        TreeView XRefListTView;
        /// <summary>
        /// Item1 is true once a double-clicked XRef's drawing has been opened and until its node is
        /// relabelled; Item2 is that XRef's block name, which is matched against node names.
        /// </summary>
        Tuple<bool, string> DrawingOpened;
        string DrawingOpenedPath;
        Autodesk.AutoCAD.ApplicationServices.Document doc;
        Autodesk.AutoCAD.DatabaseServices.Database db;
        Autodesk.AutoCAD.EditorInput.Editor ed;

        List<Entity> xrefEnts;
        /// <summary>
        /// Maps file names without extension to absolute paths; it comes from
        /// Utilities.GetXRefPaths and is set in PopulateTreeView.
        /// </summary>
        Dictionary<string, string> xrefPaths;

        public XrefVersionList()
        {
            this.Initialise();

            StartPosition = FormStartPosition.Manual;
            // With a manual start position the form opens at the cursor rather than where the
            // system would place it.
            this.Location = Cursor.Position;
        }

        void Initialise()
        {
            this.XRefListTView = new TreeView();
            this.XRefListTView.Location = new Point(5,5);
            this.XRefListTView.Size = new Size(300, 350);

            this.XRefListTView.BeforeSelect += new TreeViewCancelEventHandler(XRefListTView_BeforeSelect);
            this.XRefListTView.AfterSelect += new TreeViewEventHandler(XRefListTView_AfterSelect);
            this.XRefListTView.DoubleClick += new EventHandler(XRefListTView_DoubleClick);
            this.XRefListTView.GotFocus += new EventHandler(XRefListTView_GotFocus);

            this.ClientSize = new Size(XRefListTView.Right + 5, XRefListTView.Bottom + 5);
            this.XRefListTView.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.Load += new System.EventHandler(XrefVersionList_Load);
            this.FormClosing += new FormClosingEventHandler(XrefVersionList_FormClosing);

            this.Controls.Add(XRefListTView);

            this.Text = "XRef DWG Format";
            this.TopMost = true;
        }

        void XRefListTView_GotFocus(object sender, EventArgs e)
        {
            // If you have opened a file, when you come back, convert the XRef name and path and
            // substiute it into the XRef name for display
            if (this.DrawingOpened != null && this.DrawingOpened.Item1 == true)
            {
                // The header is read again here, so a file saved in another version since the list
                // was built shows its new version.
                string DWGFormat = Utilities.GetDWGFormat(this.DrawingOpenedPath);

                foreach (TreeNode Node in this.XRefListTView.Nodes)
                {
                    // Nodes are matched by a name that contains the stored block name, because
                    // node names carry the " = version" suffix.
                    if (Node.Name.Contains(this.DrawingOpened.Item2))
                    {
                        Node.Name = Node.Text = string.Format("{0} = {1}", this.DrawingOpened.Item2, DWGFormat);
                    }
                }

                // Clearing the tuple makes later focus events skip the relabel until another
                // drawing is opened.
                this.DrawingOpened = null;
            }
        }

        void XrefVersionList_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ResetEntityHighlights();
        }

        /// <summary>
        /// Open the file name highlighted (double clicked) object
        /// </summary>
        void XRefListTView_DoubleClick(object sender, EventArgs e)
        {
            TreeNode DoubleClickedNode = XRefListTView.SelectedNode;
            if (DoubleClickedNode == null)
            {
                return;
            }

            string XRefName = string.Empty;
            string XRefKey = string.Empty;
            string XRefPath = string.Empty;

            using (Transaction Tx = db.TransactionManager.StartTransaction())
            {
                Entity DWGXref = DoubleClickedNode.Tag as Entity;
                // The name of the block reference labels the entry. xrefPaths is keyed by file
                // name without extension, so the key is taken from the reference's definition.
                BlockReference XRef = Tx.GetObject(DWGXref.ObjectId, OpenMode.ForRead) as BlockReference;
                XRefName = XRef.Name;
                XRefKey = Path.GetFileNameWithoutExtension((Tx.GetObject(XRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord).PathName);
            }

            // The indexer throws KeyNotFoundException if the file name is missing from the map.
            XRefPath = xrefPaths[XRefKey];

            Autodesk.AutoCAD.ApplicationServices.DocumentCollection DocMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;

            // The drawing is opened only when the mapped file exists; otherwise no state is
            // recorded.
            if (File.Exists(XRefPath))
            {
                this.DrawingOpened = new Tuple<bool, string>(true, XRefName);
                this.DrawingOpenedPath = XRefPath;
                DocMgr.AppContextOpenDocument(XRefPath);
            }
        }

        /// <summary>
        /// Highlight the selected item.
        /// </summary>
        void XRefListTView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The newly selected node's entity is highlighted after BeforeSelect has already
            // cleared the earlier highlights.
            if (XRefListTView.SelectedNode != null)
            {
                Autodesk.AutoCAD.DatabaseServices.Entity SelectedEnt = e.Node.Tag as Autodesk.AutoCAD.DatabaseServices.Entity;
                Utilities.HighlightEntity(SelectedEnt, this.db);
            }
        }

        void XRefListTView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            ResetEntityHighlights();
        }

        void XrefVersionList_Load(object sender, System.EventArgs e)
        {
            // If the drawing has no XRefs, the form closes right after the message.
            if (PopulateTreeView() == false)
            {
                System.Windows.Forms.MessageBox.Show("No XRefs in drawing");
                this.Close();
            }
        }

        bool PopulateTreeView()
        {
            doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            db = doc.Database;
            ed = doc.Editor;

            // These fields are read again from whichever document is active each time the form
            // loads.
            xrefEnts = Utilities.GetXRefEntities(db, ed);
            xrefPaths = Utilities.GetXRefPaths(db, ed);

            if (xrefEnts.Count == 0)
            {
                return false;
            }

            if (xrefEnts.Count > 0)
            {
                // Passing false labels each node "name = version", which reads every XRef file's
                // header through the paths map.
                Utilities.ProcessXRefsToTreeView(db, XRefListTView, xrefEnts, false, xrefPaths);
            }

            return true;
        }

        /// <summary>
        /// Reset any highlights of the entities
        /// </summary>
        void ResetEntityHighlights()
        {
            // Unhighlights the entity of every top-level node, not only the selected one, so no
            // highlight outlasts a change of selection or the form closing.
            foreach (TreeNode treeNode in this.XRefListTView.Nodes)
            {
                Utilities.UnHighlightEntity(treeNode.Tag as Entity, this.db);
            }

            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            this.Focus();
        }
    }
}
