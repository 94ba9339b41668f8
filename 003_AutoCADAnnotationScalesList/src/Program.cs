/*
 * Runs a Windows Forms dialog inside AutoCAD that lists the active drawing's annotation scale
 * names, lets the user pick one, and then prompts for block references, text, dimensions,
 * multileaders and hatches, keeping those that carry the chosen scale. On load the list box is
 * filled from the drawing's annotation scale context collection. Find hides the form,
 * SelectedObject runs the prompt and filtering into FoundObjects, and FoundObjectsToTreeView turns
 * that list into labelled tree nodes tagged with each object. Double-clicking a node zooms the
 * current view to that entity's extents. Each database step first takes a document lock on the
 * active document, and ScaleProps holds a paper/drawing unit pair parsed from strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AutoCAD_AnnotationScalesList
{
    public class FindScaleForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folder of the running assembly, filled in the constructor; SelectedObject writes
        /// BTRPropDump.txt into it.
        /// </summary>
        private string AppPath = String.Empty;
        private Label scLabel;
        private Label fOLabel;
        private SplitContainer scScalesObjects;
        private ListBox scList;
        private TreeView fOTreeView;
        private Button FindButt;
        private Button CancelButt;

        /// <summary>
        /// Result of the latest Find, replaced on every click; FoundObjectsToTreeView reads it to
        /// build the tree.
        /// </summary>
        public List<DBObject> FoundObjects;
        
        public FindScaleForm()
        {
            // Location is the full path of the plug-in assembly file; GetDirectoryName strips the
            // file name, leaving only its folder.
            AppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location.ToString());
            
            // The load handler reads scales from whichever document is active when the form is
            // first shown, not when it is constructed.
            this.Load += new System.EventHandler(this.ScaleForm_Load);
            // Must run before the DoubleClick hookup below, because fOTreeView is only created
            // inside InitialiseForm.
            this.InitialiseForm();
            this.fOTreeView.DoubleClick += new System.EventHandler(this.fOTreeView_DoubleClick);
        }

        private void InitialiseForm()
        {
            // form properties
            this.Text = "Find Objects Using Scale";
            
            // Manual positioning is needed for Location to take effect; the form then opens at the
            // current cursor position in screen coordinates.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = System.Windows.Forms.Control.MousePosition;

            // initialise controls
            this.scLabel = new System.Windows.Forms.Label();
            this.fOLabel = new System.Windows.Forms.Label();
            
            this.scScalesObjects = new System.Windows.Forms.SplitContainer();
            this.scList = new System.Windows.Forms.ListBox();
            this.fOTreeView = new System.Windows.Forms.TreeView();
            
            this.FindButt = new System.Windows.Forms.Button();
            this.CancelButt = new System.Windows.Forms.Button();
            
            // add controls to form
            // split container
            this.scScalesObjects.Size = new System.Drawing.Size(300, 200);
            // With the 300 px container width this puts the splitter at 100 px; fixing Panel1
            // means resizing the form widens only the object tree.
            this.scScalesObjects.SplitterDistance = this.scScalesObjects.Width / 3;
            this.scScalesObjects.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            
            this.scScalesObjects.Panel1.Controls.Add(scLabel);
            scLabel.Location = new Point(2, 2);
            scLabel.Text = "Scales";
            this.scScalesObjects.Panel1.Controls.Add(scList);
            // The list sits 3 px below the "Scales" label and is sized to fill the rest of Panel1.
            scList.Location = new Point(2, scLabel.Bottom + 3);
            scList.Width = scScalesObjects.Panel1.Width;
            scList.Height = this.scScalesObjects.Panel1.Height - scList.Top;
            scList.SelectionMode = SelectionMode.One;
            // Without this the list box would snap its height to whole rows instead of matching
            // the panel exactly.
            scList.IntegralHeight = false;
            scList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.scScalesObjects.Panel2.Controls.Add(fOLabel);
            fOLabel.Location = new Point(2, 2);
            fOLabel.Text = "Found Objects";
            this.scScalesObjects.Panel2.Controls.Add(fOTreeView);
            fOTreeView.Location = new Point(fOLabel.Left, fOLabel.Bottom + 2);
            // Height is the panel height minus the tree's top, so the tree fills the space under
            // its label.
            fOTreeView.Size = new Size(scScalesObjects.Panel2.Width, scScalesObjects.Panel2.Height - fOTreeView.Top);
            fOTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.Controls.Add(this.scScalesObjects);
            
            // buttons
            this.CancelButt.Width = 50;
            // Right-aligns Cancel with the split container and puts it 5 px below it; with a right
            // edge of 300, Cancel's left edge is 250.
            this.CancelButt.Location = new Point(this.scScalesObjects.Right - this.CancelButt.Width, this.scScalesObjects.Bottom + 5);
            this.CancelButt.Text = "Cancel";
            this.CancelButt.Click += new System.EventHandler(this.CancelButt_Click);
            this.Controls.Add(this.CancelButt);
            
            this.FindButt.Width = 50;
            // Find sits 5 px left of Cancel; with both 50 px wide its left edge is 250 - 5 - 50 =
            // 195.
            this.FindButt.Location = new Point(this.CancelButt.Left - 5 - this.CancelButt.Width, this.CancelButt.Top);
            this.FindButt.Text = "Find";
            this.FindButt.Click += new System.EventHandler(this.FindButt_Click);
            this.Controls.Add(this.FindButt);
            
            // Sizes the client area to wrap the split container and buttons with a 5 px margin on
            // the right and below.
            this.ClientSize = new System.Drawing.Size(this.scScalesObjects.Right + 5, this.CancelButt.Bottom + 5);
            // Taken from the outer Size after ClientSize is set, so the user cannot shrink the
            // window below this initial layout.
            this.MinimumSize = new Size(this.Size.Width, this.Size.Height);
            
            // set anchor properties
            this.scScalesObjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Anchors are applied after all sizing so the ClientSize change above does not move or
            // stretch the controls; the buttons then track the bottom-right corner on resize.
            this.CancelButt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.FindButt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        }

        /// <summary>
        /// TopMost keeps the dialog above other windows, including the drawing, while it is open.
        /// </summary>
        private void ScaleForm_Load(object sender, EventArgs e)
        {
            // topmost property
            this.TopMost = true;
            
            // initialise database
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acCurEd = acDoc.Editor;
            DocumentLock acLckDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument();
            
            // get annotation scales from the drawing
            // gets context collection for the annotation scales
            ObjectContextManager ocm = acCurDb.ObjectContextManager;
            // ACDB_ANNOTATIONSCALES is AutoCAD's context collection of annotation scales; only
            // each scale's Name is listed, and SelectedObject looks the scale up again by that
            // same name.
            ObjectContextCollection occ =
                ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
            foreach (ObjectContext acObjContext in occ)
            {
                // adds just the name of the scale to the list box
                scList.Items.Add(acObjContext.Name);
            }
            
            // Releases the lock taken at the start of the handler once the names have been read.
            acLckDoc.Dispose();
        }

        /// <summary>
        /// The form is hidden so the user can pick objects in the drawing during the selection
        /// prompt, then shown again with the results.
        /// </summary>
        private void FindButt_Click(object sender, EventArgs e)
        {
            // hide the form
            this.Hide();
            
            // zero the list
            this.FoundObjects = null;
            
            // get the objects
            this.FoundObjects = SelectedObject();
            
            // display in the form
            this.FoundObjectsToTreeView();
            
            this.Show();
        }

        /// <summary>
        /// Rebuilds the tree as a flat list with one node per found object, labelled by matching
        /// substrings of the lowercased runtime type name. For example, a DBText object gives
        /// "DText", while a type that matches no branch, such as LineAngularDimension2, falls
        /// through to "Unknown".
        /// </summary>
        private void FoundObjectsToTreeView()
        {
            // zero the tree view
            this.fOTreeView.Nodes.Clear();
            
            // initialise database
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acCurEd = acDoc.Editor;
            DocumentLock acLckDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument();
            
            // start the transaction
            using(Transaction acTrans = acDoc.TransactionManager.StartTransaction())
            {
                // SelectedObject always returns a list, possibly empty, so an empty search simply
                // leaves the tree cleared.
                foreach(DBObject acDBObj in this.FoundObjects)
                {
                    // initialise the node
                    TreeNode acNode = new TreeNode();
                    
                    // get the type of the dbObject
                    string acDBObjType = acDBObj.GetType().ToString();
                    
                    if (acDBObjType.ToLower().Contains("blockreference"))
                    {
                        // casting to a blockreference object to get the name of the block
                        BlockReference acBlkRef = (BlockReference)acTrans.GetObject(acDBObj.ObjectId, OpenMode.ForRead);
                        
                        // Text and Name are both set, so the label is displayed and the node can
                        // also be found by key in Nodes; for example, a block called Door gives
                        // "Block (Door)".
                        acNode.Text = acNode.Name = "Block (" + acBlkRef.Name + ")";
                    }
                    else if (acDBObjType.ToLower().Contains("mtext"))
                    {
                        acNode.Text = acNode.Name = "MText";
                    }
                    else if (acDBObjType.ToLower().Contains("dbtext"))
                    {
                        acNode.Text = acNode.Name = "DText";
                    }
                    else if (acDBObjType.ToLower().Contains("mleader"))
                    {
                        acNode.Text = acNode.Name = "Multi-Leader";
                    }
                    else if (acDBObjType.ToLower().Contains("rotateddimension"))
                    {
                        acNode.Text = acNode.Name = "Rotated Dimension";
                    }
                    else if (acDBObjType.ToLower().Contains("aligneddimension"))
                    {
                        acNode.Text = acNode.Name = "Aligned Dimension";
                    }
                    else if (acDBObjType.ToLower().Contains("ordinatedimension"))
                    {
                        acNode.Text = acNode.Name = "Ordinate Dimension";
                    }
                    else if (acDBObjType.ToLower().Contains("diametricdimension"))
                    {
                        acNode.Text = acNode.Name = "Diametric Dimension";
                    }
                    else if (acDBObjType.ToLower().Contains("radialdimension"))
                    {
                        acNode.Text = acNode.Name = "Radial Dimension";
                    }
                    else if (acDBObjType.ToLower().Contains("arcdimension"))
                    {
                        acNode.Text = acNode.Name = "Arc Dimension";
                    }
                    else if (acDBObjType.ToLower().Contains("point3angulardimension"))
                    {
                        acNode.Text = acNode.Name = "3 Point Angular Dimension";
                    }
                    else if (acDBObjType.ToLower().Contains("hatch"))
                    {
                        acNode.Text = acNode.Name = "Hatch";
                    }
                    else
                    {
                        acNode.Text = acNode.Name = "Unknown";
                    }
                    
                    // Tag keeps the object so the double-click handler can recover its ObjectId
                    // and zoom to it.
                    acNode.Tag = acDBObj;
                    
                    // add the node to the tree view
                    this.fOTreeView.Nodes.Add(acNode);
                }
            }
            
            acLckDoc.Dispose();
        }

        /// <summary>
        /// Writes every public property of the given block definition to sb through reflection, and
        /// expands XData into one brace-enclosed group per registered application name.
        /// </summary>
        private void WriteProperties(StringBuilder sb, BlockTableRecord btr)
        {
            sb.AppendLine("  Block Properties {");
            // The property list comes from the BlockTableRecord type itself, so the same names are
            // written for every block definition passed in.
            PropertyInfo[] blockProperties = typeof(BlockTableRecord).GetProperties();
            foreach(PropertyInfo prop in blockProperties)
            {
                if(prop.Name == "XData")
                {
                    // XData is written once via its ToString, then its contents are listed item by
                    // item below it.
                    sb.AppendFormat("    - {0} = {1}{2}", prop.Name, prop.GetValue(btr, null), Environment.NewLine);

                    ResultBuffer XData = btr.XData;
                    if(XData != null)
                    {
                        TypedValue[] rBuf = XData.AsArray();
                        for(int i = 0; i < rBuf.Length; ++i)
                        {
                            TypedValue tv = rBuf[i];

                            // 1001 is the DXF group code for a registered application name; items
                            // before the first 1001 are not written.
                            if(tv.TypeCode == 1001) // RegAppName
                            {
                                sb.AppendFormat("      - AppName = {0} {1}{2}", tv.Value, "{", Environment.NewLine);

                                // start next loop
                                for(int j = i + 1; j < rBuf.Length; ++j)
                                {
                                    tv = rBuf[j];
                                    sb.AppendFormat("        - {0} = {1}{2}", tv.TypeCode.ToString(), tv.Value, Environment.NewLine);
                                    // The next application's 1001 item is written inside the
                                    // current group before the break, so it appears both here and
                                    // as the header of the next group.
                                    if(tv.TypeCode == 1001) // new RegAppName
                                    {
                                        // i will go back one loop + the other
                                        i = j - 1;
                                        break;
                                    }
                                }

                                sb.AppendLine("      }");
                            }
                        }
                    }
                }
                else
                {
                    sb.AppendFormat("    - {0} = {1}{2}", prop.Name, prop.GetValue(btr, null), Environment.NewLine);
                }
            }
            sb.AppendLine("  }");
        }

        private void CancelButt_Click(object sender, EventArgs e)
        {
            // Close ends the dialog; any search results held in FoundObjects go with it.
            this.Close();
        }

        private void fOTreeView_DoubleClick(object sender, EventArgs e)
        {
            
            // SelectedNode is null when nothing has been selected yet, for example after a
            // double-click on an empty tree.
            if(this.fOTreeView.SelectedNode != null)
            {
                TreeNode acNode = this.fOTreeView.SelectedNode;

                // cast the node.Tag to a DBObject
                DBObject acDBObj = (DBObject)acNode.Tag;

                // initialise the database
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;
                Editor acCurEd = acDoc.Editor;
                DocumentLock acLckDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument();
                
                // initialise the extents object
                Extents3d acExtents;
                
                // start the transaction
                using(Transaction acTrans = acDoc.TransactionManager.StartTransaction())
                {
                    // cast the dbObject as an entity
                    Entity acEnt = (Entity)acTrans.GetObject(acDBObj.ObjectId, OpenMode.ForRead);
                    // GeometricExtents is the entity's bounding box in world coordinates.
                    acExtents = acEnt.GeometricExtents;
                    
                    // Only reads were made, so committing changes nothing in the drawing.
                    acTrans.Commit();
                }
                
                // transfrom the extents to the display coordinates of the current view
                ViewTableRecord acCurView = acCurEd.GetCurrentView();
                // The product of PlaneToWorld for the view direction, a shift to the view target
                // and the negative view twist maps view (display) coordinates to world
                // coordinates. Its inverse moves the extents into view coordinates, which is what
                // the view's CenterPoint, Width and Height are measured in.
                acExtents.TransformBy((Matrix3d.Rotation(-acCurView.ViewTwist, acCurView.ViewDirection, acCurView.Target) * Matrix3d.Displacement(acCurView.Target - Point3d.Origin) * Matrix3d.PlaneToWorld(acCurView.ViewDirection)).Inverse());
                
                // zoom to the object
                ZoomWin(acCurEd, acExtents.MinPoint, acExtents.MaxPoint);
                
                acLckDoc.Dispose();
            }
        }

        /// <summary>
        /// Sets the current view to frame the box between min and max, dropping Z. For min (0,0)
        /// and max (10,4) the center becomes (5,2), the width 10 and the height 4.
        /// </summary>
        private void ZoomWin(Editor ed, Point3d min, Point3d max)
        {
            Point2d minPt = new Point2d(min.X, min.Y);
            Point2d maxPt = new Point2d(max.X, max.Y);
			
			ViewTableRecord view = ed.GetCurrentView();
			
            view.CenterPoint = minPt + ((maxPt - minPt) / 2.0);
            view.Height = maxPt.Y - minPt.Y;
            view.Width = maxPt.X - minPt.X;
            
            // The edited copy has no effect until it is written back to the editor here.
            ed.SetCurrentView(view);
        }

        /// <summary>
        /// Adds a new annotation scale named Name to the active drawing. Nothing is added if the
        /// context manager or collection is null, and any exception is written to the command line
        /// instead of being thrown.
        /// </summary>
        public void addScale(string Name, double PaperUnits, double DrawingUnits)
        {
            // initialise database
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acCurEd = acDoc.Editor;
            DocumentLock acLckDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument();

            try
            {
                // gets context collection for the annotation scales
                ObjectContextManager ocm = acCurDb.ObjectContextManager;
                ObjectContextCollection occ;
                if (ocm != null)
                {
                    occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                    if (occ != null)
                    {
                        AnnotationScale acNewAnnoScale = new AnnotationScale();
                        acNewAnnoScale.Name = Name;
                        // Paper and drawing units form the ratio; for example, 1 and 50 give a
                        // 1:50 scale.
                        acNewAnnoScale.PaperUnits = PaperUnits;
                        acNewAnnoScale.DrawingUnits = DrawingUnits;
                        occ.AddContext(acNewAnnoScale);
                    }
                }
            }
            catch (System.Exception ex)
            {
                acCurEd.WriteMessage(ex.ToString());
            }
            
            acLckDoc.Dispose();
        }
        
        /// <summary>
        /// Prompts for a filtered selection and returns the picked objects that carry the scale
        /// chosen in the list box. The list is empty when no scale is selected or the prompt does
        /// not end with OK.
        /// </summary>
        private List<DBObject> SelectedObject()
        {
            // initialise the return object
            List<DBObject> acDBObjList = new List<DBObject>();
            
            // initialise stringbuilder for the properties dump
            StringBuilder acSB = new StringBuilder();
            
            // get the name of the selected annotation scale
            if (scList.SelectedItem == null) return acDBObjList;
            string acSelAnnoScale = scList.SelectedItem.ToString();
            
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acCurEd = acDoc.Editor;
            DocumentLock acLckDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument();
            
            ObjectContextManager ocm = acCurDb.ObjectContextManager;
            ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
            // The scale object is found by the name the list box shows, and it is compared against
            // each object with HasContext below.
            ObjectContext acSelAnnoScaleObj = occ.GetContext(acSelAnnoScale);
            
            // prompt for selection
            PromptSelectionOptions acOpts = new PromptSelectionOptions();
            // The leading newline starts the prompt on a fresh command-line line.
            acOpts.MessageForAdding = "\nSelect annotative objects";
            
            // build the filter
            TypedValue[] acFlt = new TypedValue[8];
            // The <or ... or> pair wraps the entity-type (DXF 0) tests so any one of them passes;
            // DIMENSION covers every dimension subtype.
            acFlt.SetValue(new TypedValue((int)DxfCode.Operator, "<or"), 0);
            acFlt.SetValue(new TypedValue((int)DxfCode.Start, "INSERT"), 1);      // for a block
            acFlt.SetValue(new TypedValue((int)DxfCode.Start, "MTEXT"), 2);       // for mtext
            acFlt.SetValue(new TypedValue((int)DxfCode.Start, "TEXT"), 3);        // for dtext
            acFlt.SetValue(new TypedValue((int)DxfCode.Start, "DIMENSION"), 4);   // for dims
            acFlt.SetValue(new TypedValue((int)DxfCode.Start, "MULTILEADER"), 5); // for mleader
            acFlt.SetValue(new TypedValue((int)DxfCode.Start, "HATCH"), 6);       // for hatches
            acFlt.SetValue(new TypedValue((int)DxfCode.Operator, "or>"), 7);
            SelectionFilter acSelFlt = new SelectionFilter(acFlt);
            
            PromptSelectionResult acRslt = acCurEd.GetSelection(acOpts, acSelFlt);
            
            if (acRslt.Status != PromptStatus.OK)
            {
                // The lock is released on this early return as well, because the normal release
                // further down is skipped.
                acLckDoc.Dispose();
                return acDBObjList;
            }
            
            int tagcnt = 0;
            using(Transaction acTrans = acDoc.TransactionManager.StartTransaction())
            {
                foreach(SelectedObject acSelObj in acRslt.Value)
                {
                    ObjectId acObId = acSelObj.ObjectId;
                    DBObject acDBObj = acTrans.GetObject(acObId, OpenMode.ForRead);
                    
                    // An annotative object is kept if it carries the scale itself; if not and it
                    // is a block reference, it is kept when any annotative entity directly in its
                    // block definition carries the scale.
                    if (acDBObj.Annotative == AnnotativeStates.True)
                    {
                        if (acDBObj.HasContext(acSelAnnoScaleObj))
                        {
                            acDBObjList.Add(acDBObj);
                        }
                        else if (acObId.ObjectClass.DxfName == "INSERT")
                        {
                            BlockReference acBlkRef = (BlockReference)acTrans.GetObject(acObId, OpenMode.ForRead);
                            BlockTableRecord acBlkTblRec = (BlockTableRecord)acTrans.GetObject(acBlkRef.BlockTableRecord, OpenMode.ForRead);
                            // The counter is reset for each block, so only matches inside this
                            // definition count, and one match is enough to keep the reference.
                            tagcnt = 0;
                            foreach(ObjectId id in acBlkTblRec)
                            {
                                Entity acEnt = (Entity)acTrans.GetObject(id, OpenMode.ForRead);
                                if (acEnt.Annotative == AnnotativeStates.True && acEnt.HasContext(acSelAnnoScaleObj))
                                {
                                    tagcnt++; 
                                }
                            }
                            if (tagcnt > 0) acDBObjList.Add(acDBObj);
                        }
                    }
                    else
                    {
                        // A non-annotative object is only considered if it is a block reference,
                        // and then only the definition's entities that are themselves block
                        // references are tested, one level deep.
                        if (acObId.ObjectClass.DxfName == "INSERT")
                        {
                            BlockReference acBlkRef = (BlockReference)acTrans.GetObject(acObId, OpenMode.ForRead);
                            BlockTableRecord acBlkTblRec = (BlockTableRecord)acTrans.GetObject(acBlkRef.BlockTableRecord, OpenMode.ForRead);
                            tagcnt = 0;
                            foreach(ObjectId id in acBlkTblRec)
                            {
                                Entity acEnt = (Entity)acTrans.GetObject(id, OpenMode.ForRead);
                                if (id.ObjectClass.DxfName == "INSERT")
                                {
                                    if (acEnt.Annotative == AnnotativeStates.True && acEnt.HasContext(acSelAnnoScaleObj))
                                    {
                                        tagcnt++; 
                                    }
                                }
                            }
                            if (tagcnt > 0) acDBObjList.Add(acDBObj);
                        }
                    }
                }
            }
            
            // write the properties dump to a text file
            System.IO.StreamWriter sw = new StreamWriter(System.IO.Path.Combine(AppPath, "BTRPropDump.txt"));
            sw.Write(acSB.ToString());
            sw.Close();
            
            acLckDoc.Dispose();
            return acDBObjList;
        }
        
        private void RecurseBlocks(DBObject SearchObject, List<DBObject> AnnoObjectList)
        {

        }
    }
    
    /// <summary>
    /// Holds one scale's paper and drawing unit values as doubles.
    /// </summary>
    public class ScaleProps
    {
        public double PaperUnits;
        
        public double DrawingUnits;
        
        /// <summary>
        /// The parameterless constructor leaves both values at 0.
        /// </summary>
        public ScaleProps() {}
        
        public ScaleProps(string Paper_Units, string Drawing_Units)
        {
            // Invariant culture means "0.5" is always read with a dot as the decimal separator,
            // whatever the user's locale; for example, "1" and "100" give 1.0 and 100.0, while
            // text that is not a number raises FormatException.
            this.PaperUnits = Convert.ToDouble(Paper_Units, CultureInfo.InvariantCulture);
            this.DrawingUnits = Convert.ToDouble(Drawing_Units, CultureInfo.InvariantCulture);
        }
    }
}
