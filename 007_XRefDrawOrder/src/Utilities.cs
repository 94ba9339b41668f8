/*
 * Reads AutoCAD drawing data for the XRef forms and provides highlighting, picking and view
 * helpers. Block references whose definition comes from an external reference are told apart from
 * other model-space entities. Both kinds of list are returned ordered by each entity's index in
 * the model-space full draw order, highest index first, using DescendingIntComparer as the key
 * order of a SortedList. GetXRefPaths turns each directly attached XRef's stored path into a
 * rooted path keyed by file name. ProcessXRefsToTreeView uses that map with GetDWGFormat to label
 * tree nodes, and stores each entity in its node's Tag for the form handlers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace XRefDrawOrder
{
    /// <summary>
    /// Holds only static members and keeps no state between calls.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Return the width of the control's text plus a margin
        /// </summary>
        public static int GetControlWidth(Control SourceControl, int Margin)
        {
            // MeasureString gives a float pixel width for the control's current text and font, and
            // the cast truncates it before the margin is added, so 83.7 with a margin of 10 gives
            // 93.
            return (int)SourceControl.CreateGraphics().MeasureString(SourceControl.Text, SourceControl.Font).Width + Margin;
        }

        /// <summary>
        /// Finds the entity's position by a linear scan of the full draw order, comparing object
        /// ids; callers use this index as a sort key.
        /// </summary>
        public static int GetDrawTableOrderOfEntity(ObjectIdCollection FullDrawOrder, Entity TestEnt)
        {
            int numFullOrder = FullDrawOrder.Count;
            ObjectId testEntID = TestEnt.Id;

            for (int i = 0; i < numFullOrder; i++)
            {
                if (FullDrawOrder[i] == testEntID)
                {
                    return i;
                }
            }
            
            // -1 means the entity's id is not in the collection.
            return -1;
        }

        /// <summary>
        /// This method will return a AutoCAD version number from a DWG file
        /// </summary>
        /// <param name="FileNameSpec"></param>
        /// <returns></returns>
        public static string GetDWGFormat(string FileNameSpec)
        {
            // Only the first six characters of the first text line are kept; in a DWG file these
            // hold the version code, such as AC1018.
            string strLine = "";

            using (StreamReader sr = new StreamReader(FileNameSpec))
            {
                // An empty file makes ReadLine return null, and a first line shorter than six
                // characters makes Substring throw.
                strLine = sr.ReadLine().Substring(0, 6);
            }

            // Maps the code to a release name, so AC1018 gives 2004; any code not listed here
            // falls through to the default text.
            switch (strLine)
            {
                case "AC1015":
                    return "2000";
                case "AC1018":
                    return "2004";
                case "AC1021":
                    return "2007";
                case "AC1024":
                    return "2010";
                case "AC1027":
                    return "2013";
                case "AC1032":
                    return "2018";
                default:
                    return "Not Recognised";
            }
        }

        /// <summary>
        /// Return the Model space draw order table
        /// </summary>
        /// <param name="CurrDBase"></param>
        /// <returns></returns>
        public static DrawOrderTable GetModelSpaceDrawOrderTable(Database CurrDBase)
        {
            DrawOrderTable Dot = null;

            // Walks from the block table to the model space record and opens that record's draw
            // order table for write.
            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                BlockTable Bt = Tx.GetObject(CurrDBase.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord Btr = Tx.GetObject(Bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                Dot = Tx.GetObject(Btr.DrawOrderTableId, OpenMode.ForWrite) as DrawOrderTable;
                Tx.Commit();
            }

            return Dot;
        }

        /// <summary>
        /// Return the sorted drawing entities but not the external references
        /// </summary>
        /// <param name="CurrDBase"></param>
        /// <returns></returns>
        public static List<Entity> GetModelSpaceEntsMinusXRefs(Database CurrDBase)
        {
            List<Entity> Ents = new List<Entity>();
            // Keys are draw-order positions and the comparer sorts them largest first.
            // SortedList.Add throws on a repeated key, so two entities sharing a position, such as
            // two that are not found (-1), cannot both be added.
            SortedList<int, Entity> SortedEnts = new SortedList<int, Entity>(new DescendingIntComparer());

            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                DrawOrderTable Dot = GetModelSpaceDrawOrderTable(CurrDBase);

                BlockTable Bt = Tx.GetObject(CurrDBase.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord Btr = Tx.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(CurrDBase), OpenMode.ForRead) as BlockTableRecord;

                Autodesk.AutoCAD.DatabaseServices.DrawOrderTable drawTable = null;
                int OrderTableModel = 0;
                drawTable = Dot;

                // The collection lists model space ids in draw order, and each entity's index in
                // it becomes its sort key.
                ObjectIdCollection FullDrawOrder = drawTable.GetFullDrawOrder((byte)OrderTableModel);

                // Check the object ID is indeed a block reference
                foreach (ObjectId ID in Btr)
                {
                    // The extra arguments skip erased objects and open objects on locked layers;
                    // the cast yields null for anything that is not a block reference.
                    BlockReference BlkRef = Tx.GetObject(ID, OpenMode.ForRead, false, true) as BlockReference;

                    if (BlkRef != null)
                    {
                        // Check if it is a reference block
                        if ((Tx.GetObject(BlkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord).IsFromExternalReference == false)
                        {
                            // Locally defined block references are kept, while those whose
                            // definition comes from an external reference are left out.
                            Entity Ent = Tx.GetObject(ID, OpenMode.ForRead) as Entity;
                            int DrawOrderTableShapeOrder = Utilities.GetDrawTableOrderOfEntity(FullDrawOrder, Ent);
                            SortedEnts.Add(DrawOrderTableShapeOrder, Ent);
                        }
                    }
                    else // Not a Block reference and so keep it in the list
                    {
                        Entity Ent = Tx.GetObject(ID, OpenMode.ForRead) as Entity;
                        int DrawOrderTableShapeOrder = Utilities.GetDrawTableOrderOfEntity(FullDrawOrder, Ent);
                        SortedEnts.Add(DrawOrderTableShapeOrder, Ent);
                    }
                }
            }

            // Enumerating Keys follows the descending comparer, so the list runs from the highest
            // draw-order index to the lowest.
            foreach (int key in SortedEnts.Keys)
            {
                Ents.Add(SortedEnts[key]);
            }

            return Ents;
        }

        /// <summary>
        /// Get all the XRefs that are in the current drawing
        /// </summary>
        /// <param name="CurrDBase"></param>
        /// <param name="CurrED"></param>
        /// <returns></returns>
        public static List<Entity> GetXRefEntities(Database CurrDBase, Editor CurrED)
        {
            List<Entity> XRefEnts = new List<Entity>();
            // Keeps only INSERT objects (block references) whose group code 67 is 0, which marks
            // objects in model space rather than paper space.
            SelectionFilter TypeFilter = new SelectionFilter(new[] {
                new TypedValue((int)DxfCode.Start, "INSERT"),
                new TypedValue((int)DxfCode.ViewportVisibility, 0)
            });

            // SelectAll searches the whole drawing without prompting; on any status other than OK
            // the returned list is empty.
            PromptSelectionResult ResSelection = CurrED.SelectAll(TypeFilter);
            
            SortedList<int, Entity> SortedEnts = new SortedList<int, Entity>(new DescendingIntComparer());

            if (ResSelection.Status == PromptStatus.OK)
            {
                ObjectId[] AutoCadObjects = ResSelection.Value.GetObjectIds();

                using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
                {
                    DrawOrderTable Dot = GetModelSpaceDrawOrderTable(CurrDBase);

                    int OrderTableModel = 0;
                    ObjectIdCollection FullDrawOrder = Dot.GetFullDrawOrder((byte)OrderTableModel);

                    foreach (ObjectId ID in AutoCadObjects)
                    {
                        // Check if it is a reference block
                        if (IsExternalReference(CurrDBase, ID) == true)
                        {
                            // IsExternalReference opens its own transaction for each id, and only
                            // references whose definition is an external reference get here.
                            Entity Ent = Tx.GetObject(ID, OpenMode.ForRead) as Entity;

                            int DrawOrderTableShapeOrder = Utilities.GetDrawTableOrderOfEntity(FullDrawOrder, Ent);
                            // Keying by draw-order index gives the same highest-first ordering as
                            // GetModelSpaceEntsMinusXRefs.
                            SortedEnts.Add(DrawOrderTableShapeOrder, Ent);
                        }
                    }

                    Tx.Commit();
                }
            }

            foreach (int key in SortedEnts.Keys)
            {
                XRefEnts.Add(SortedEnts[key]);
            }

            return XRefEnts;
        }

        /// <summary>
        /// Maps each directly attached XRef's file name, without extension, to an absolute path,
        /// resolving stored paths that are relative to the host drawing's folder. Dictionary.Add
        /// throws if two attached XRefs share a file name.
        /// </summary>
        public static Dictionary<string, string> GetXRefPaths(Database CurrDBase, Editor CurrEd)
        {
            Dictionary<string, string> XRefPaths = new Dictionary<string, string>();

            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                // The graph's root node is the host drawing, and only its outgoing nodes are
                // visited, so nested XRefs are not included.
                XrefGraph Graph = CurrDBase.GetHostDwgXrefGraph(true);

                for (int i = 0; i < Graph.RootNode.NumOut; i++)
                {
                    XrefGraphNode DWGXref = Graph.RootNode.Out(i) as XrefGraphNode;
                    BlockTableRecord Btr = Tx.GetObject(DWGXref.BlockTableRecordId, OpenMode.ForRead) as BlockTableRecord;

                    string XrefPath = Btr.PathName;
                    string XrefName = string.Empty;

                    // Relative paths are resolved against the folder of the database that owns the
                    // XRef's block record.
                    string ParentPath = Path.GetDirectoryName(Btr.Database.Filename);

                    // Parent directory
                    if (XrefPath.StartsWith(".."))
                    {
                        int DirectoriesBackCount = 0;
                        
                        string RedirectionText = @"\.\.";

                        // Counts every occurrence of two dots in the path, so ..\..\A\b.dwg gives
                        // a count of 2.
                        for (System.Text.RegularExpressions.Match PathMatch = System.Text.RegularExpressions.Regex.Match(XrefPath, RedirectionText); PathMatch.Success; PathMatch = PathMatch.NextMatch())
                        {
                            DirectoriesBackCount++;
                        }

                        for (int j = 0; j < DirectoriesBackCount; j++)
                        {
                            // Climbs one folder for each counted pair: with the host in C:\P\Q\R
                            // and ..\..\A\b.dwg, ParentPath becomes C:\P.
                            ParentPath = Directory.GetParent(ParentPath).ToString();
                        }

                        XrefPath = XrefPath.Replace(@"..\", string.Empty);
                        // Removing every ..\ leaves A\b.dwg, which combines to C:\P\A\b.dwg.
                        XrefPath = Path.Combine(ParentPath, XrefPath);
                    }

                    // A path that starts with .\ is relative to the host's folder, so removing .\
                    // and combining gives the absolute path.
                    if (XrefPath.StartsWith(".\\"))
                    {
                        XrefPath = XrefPath.Replace(@".\", string.Empty);
                        XrefPath = Path.Combine(ParentPath, XrefPath);
                    }

                    // Any other path that is not rooted, such as a bare file name, is also taken
                    // as relative to the host's folder.
                    if (!Path.IsPathRooted(XrefPath))
                    {
                        XrefPath = Path.Combine(ParentPath, XrefPath);
                    }

                    // This key matches what ProcessXRefsToTreeView and XrefVersionList derive from
                    // a block record's PathName, so lookups by file name find this path.
                    XrefName = Path.GetFileNameWithoutExtension(XrefPath);
                    XRefPaths.Add(XrefName, XrefPath);
                }
            }

            return XRefPaths;
        }

        /// <summary>
        /// Return a TRUE value if the object with the id is an external reference
        /// </summary>
        /// <param name="CurrDBase"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static bool IsExternalReference(Database CurrDBase, ObjectId ID)
        {
            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                // Returns false for ids that are not block references as well as for locally
                // defined blocks, and both exits commit the transaction.
                BlockReference BlkRef = Tx.GetObject(ID, OpenMode.ForRead, false, true) as BlockReference;

                if (BlkRef != null)
                {
                    // Check if it is a reference block
                    if ((Tx.GetObject(BlkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord).IsFromExternalReference == true)
                    {
                        Tx.Commit();
                        return true;
                    }
                }

                Tx.Commit();
            }

            return false;
        }

        /// <summary>
        /// Highlight the supplied entity
        /// </summary>
        /// <param name="EntToHighlight"></param>
        /// <param name="CurrDBase"></param>
        public static void HighlightEntity(Entity EntToHighlight, Database CurrDBase)
        {
            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                EntToHighlight.Highlight();
                Tx.Commit();
            }
        }

        /// <summary>
        /// Opens the entity by id, skipping erased objects, then hands it to the Entity overload,
        /// whose transaction nests inside this one.
        /// </summary>
        public static void HighlightEntity(ObjectId EntID, Database CurrDBase)
        {
            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                HighlightEntity(Tx.GetObject(EntID, OpenMode.ForRead, false) as Entity, CurrDBase);
                Tx.Commit();
            }
        }

        /// <summary>
        /// Reverse Highlight the supplied entity
        /// </summary>
        /// <param name="EntToUnHighlight"></param>
        /// <param name="CurrDBase"></param>
        public static void UnHighlightEntity(Entity EntToUnHighlight, Database CurrDBase)
        {
            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                EntToUnHighlight.Unhighlight();
                Tx.Commit();
            }
        }

        /// <summary>
        /// Rebuilds the tree's top level with one node per entity in list order, so the list's
        /// draw-order sorting becomes the display order. With DrawOrder true each node shows the
        /// block reference's name. With false it shows "name = version", which needs XRefPaths to
        /// hold the file name of each reference's definition.
        /// </summary>
        public static void ProcessXRefsToTreeView(Database CurrDBase, TreeView TargetTreeView, List<Entity> XRefsEnts, bool DrawOrder = true, Dictionary<string, string> XRefPaths = null)
        {
            TargetTreeView.Nodes.Clear();

            using (Transaction Tx = CurrDBase.TransactionManager.StartTransaction())
            {
                foreach (Entity Ent in XRefsEnts)
                {
                    BlockReference BlkRef = Tx.GetObject(Ent.ObjectId, OpenMode.ForRead) as BlockReference;

                    TreeNode TreeItem = new TreeNode();

                    if (DrawOrder == true)
                    {
                        TreeItem.Name = TreeItem.Text = BlkRef.Name;
                    }
                    else
                    {
                        BlockTableRecord Btr = Tx.GetObject(BlkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                        // The version comes from reading the header of the file at the mapped
                        // path, so a file whose header starts AC1027 is labelled "name = 2013".
                        TreeItem.Name = TreeItem.Text = string.Format("{0} = {1}", BlkRef.Name, GetDWGFormat(XRefPaths[Path.GetFileNameWithoutExtension(Btr.PathName)]));
                    }

                    // The entity stays with the node, so the selection and double-click handlers
                    // can reach it without another lookup.
                    TreeItem.Tag = Ent;

                    TargetTreeView.Nodes.Add(TreeItem);
                }

                Tx.Commit();
            }
        }

        public static void ResetTreeViewBackColour(TreeView TargetTView)
        {
            if (TargetTView.Nodes.Count > 0)
            {
                foreach (TreeNode Node in TargetTView.Nodes)
                {
                    // Sets every node at every depth back to the tree's own background colour.
                    RecurseTreeViewNodesColour(Node, TargetTView.BackColor);
                }
            }
        }

        /// <summary>
        /// Recursively set the backcolor of a node and its children
        /// </summary>
        private static void RecurseTreeViewNodesColour(TreeNode StartNode, System.Drawing.Color NodeColour)
        {
            StartNode.BackColor = NodeColour;

            if (StartNode.Nodes.Count > 0)
            {
                foreach (TreeNode Node in StartNode.Nodes)
                {
                    RecurseTreeViewNodesColour(Node, NodeColour);
                }
            }
        }

        #region Inferior things
        /// <summary>
        /// Send a command to the active document
        /// </summary>
        /// <param name="CommandText"></param>
        public static void SendACommand(string CommandText)
        {
            object AcadApp = Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
            // Gets ActiveDocument through late-bound reflection on the COM application object,
            // then calls its SendCommand with the given text.
            object ActiveDoc = AcadApp.GetType().InvokeMember("ActiveDocument", System.Reflection.BindingFlags.GetProperty, null, AcadApp, null);
            ActiveDoc.GetType().InvokeMember("SendCommand", System.Reflection.BindingFlags.InvokeMethod, null, ActiveDoc, new object[] { CommandText });
        }
        #endregion

        /// <summary>
        /// Select multiple entities
        /// </summary>
        /// <param name="CurrDB"></param>
        /// <param name="CurrEd"></param>
        /// <returns></returns>
        public static System.Collections.ObjectModel.Collection<PromptEntityResult> SelectManyEntities(Database CurrDB, Editor CurrEd)
        {
            // Prompts repeatedly until a prompt returns anything other than OK; AllowNone lets
            // Enter end the loop with status None instead of re-prompting.
            System.Collections.ObjectModel.Collection<PromptEntityResult> SelectedEntities = new System.Collections.ObjectModel.Collection<PromptEntityResult>();

            PromptEntityOptions PromptEntOpt = new PromptEntityOptions("\nSelect an object :");
            PromptEntOpt.AllowNone = true;
            PromptEntOpt.AllowObjectOnLockedLayer = true;

            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            PromptStatus PStatus = PromptStatus.OK;

            while (PStatus == PromptStatus.OK)
            {
                PromptEntityResult PEntResult = CurrEd.GetEntity(PromptEntOpt);

                PStatus = PEntResult.Status;

                if (PStatus == PromptStatus.OK)
                {
                    // Each pick is highlighted as it is added, with no check for repeats, so
                    // picking the same object twice adds it twice.
                    Utilities.HighlightEntity(PEntResult.ObjectId, CurrDB);
                    SelectedEntities.Add(PEntResult);
                }
            }
            return SelectedEntities;
        }

        public static PromptEntityResult SelectSingleEntity(Database CurrDB, Editor CurrEd)
        {
            PromptEntityOptions PromptEntOpt = new PromptEntityOptions("\nSelect an object :");
            PromptEntOpt.AllowNone = true;
            PromptEntOpt.AllowObjectOnLockedLayer = true;
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            // The result is returned whatever its status, so callers must check Status; only an OK
            // pick is highlighted.
            PromptEntityResult PEntResult = CurrEd.GetEntity(PromptEntOpt);

            if (PEntResult.Status == PromptStatus.OK)
            {
                Utilities.HighlightEntity(PEntResult.ObjectId, CurrDB);
            }

            return PEntResult;
        }

        /// <summary>
        /// Set the RTB component with the RTF message
        /// </summary>
        /// <param name="Messages"></param>
        /// <param name="Message"></param>
        public static void SetRTFMessage(RichTextBox Messages, string Message)
        {
            // Invoke runs the assignment on the thread that owns the box and waits for it to
            // finish; it needs the box's handle to exist.
            Messages.Invoke(new Action(() => { Messages.Rtf = Message; }));
        }

        /// <summary>
        /// Zoom to the window between two points
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public static void ZoomWin(Editor editor, Point3d min, Point3d max)
        {
            // Only X and Y are used; the view is centred between the corners and sized to their
            // extents, so min (0,0) and max (10,4) give centre (5,2), height 4 and width 10.
            Point2d minPoint = new Point2d(min.X, min.Y);
            Point2d maxPoint = new Point2d(max.X, max.Y);

            ViewTableRecord acView = new ViewTableRecord();

            acView.CenterPoint = minPoint + ((maxPoint - minPoint) / 2.0);
            acView.Height = maxPoint.Y - minPoint.Y;
            acView.Width = maxPoint.X - minPoint.X;
            editor.SetCurrentView(acView);
        }
    }

    /// <summary>
    /// Orders ints largest first and serves as the key order of the SortedLists above.
    /// </summary>
    internal class DescendingIntComparer : IComparer<int>
    {
        public int Compare(int x, int y)
        {
            int Result;

            try
            {
                Result = Convert.ToInt32(x);
                // Negating CompareTo reverses the order: Compare(2,5) returns 1, so 5 sorts before
                // 2.
                Result = Result.CompareTo(Convert.ToInt32(y)) * -1;
            }
            catch (System.Exception)
            {
                Result = x.ToString().CompareTo(y.ToString());
            }

            return Result;
        }
    }
}
