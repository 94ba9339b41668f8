/*
 * Provides a user control with a drop-down command menu at the top, a tree of block drawings in
 * the middle and a thumbnail preview below. Double-clicking a block leaf reads that node's
 * BlockInfo settings (target space, layer and insertion flags), switches layout and layer as
 * needed, inserts the drawing from the Blocks folder, and then restores the previous layer. Users
 * listed in ValidModifiers can also reorder, add, rename, delete and edit nodes. Renames, moves,
 * deletes and property edits each end by writing the whole tree back through
 * BlockDataProcesses.TreeViewToBlockTreeFile, and Reload rebuilds the tree from BlockTree.xml.
 * Most menu items carry a command string in their Tag, which one shared handler sends to the
 * active document.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using Autodesk.AutoCAD.EditorInput;
using System.Reflection;
using ZalsaLor;
using Microsoft.Win32;
using System.Linq;

namespace BlockPalette
{
    public partial class BlockPalette : UserControl
    {
        /// <summary>
        /// Root folder of the block drawings; each BlockInfo.Drawing is combined with it and
        /// normalised with Path.GetFullPath, so Drawing is a path relative to this folder.
        /// </summary>
        private string BlockPath = String.Empty;
        string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Screen point of the last right-click on a node; set by treeViewBlocks_MouseUp and reused
        /// to place the Properties dialog where the context menu opened.
        /// </summary>
        private Point ContextMenuPoint;
        /// <summary>
        /// Node picked up in ItemDrag and read back in DragDrop, because the drop handler locates
        /// only the target node from the mouse position.
        /// </summary>
        private TreeNode DragDropSourceNode;

        public BlockPalette()
        {
            InitializeComponent();

            // Overrides the BackColor that InitializeComponent gave the top menu item, so it has
            // to run after InitializeComponent or the designer value would remain.
            mRToolsToolStripMenuItem.BackColor = Color.FromArgb(255, 153, 180,209);

            // Editing is enabled only when the user name from the username environment variable is
            // in ValidModifiers; without AllowDrop no drag reaches treeViewBlocks_DragDrop, and
            // the tooltips filled by the Properties handler stay hidden.
            if (GARDANIABlockPalette.ValidModifiers.Contains(Environment.GetEnvironmentVariable("username")))
            {
                treeViewBlocks.ShowNodeToolTips = true;
                treeViewBlocks.AllowDrop = true;
            }

            // Same root that the help and browse entries below use; the Blocks folder under it
            // holds the drawings that the tree's BlockInfo.Drawing paths point into.
            BlockPath = Utilities.GetXDirectoriesUp(GARDANIABlockPalette.AppPath, 3);
            BlockPath = Path.Combine(BlockPath,"Blocks");

            // These three items keep a file or folder path in Tag instead of a command, and their
            // own click handlers pass that Tag to Process.Start, so the paths are fixed once here
            // at construction.
            gardaNiaCustomisationHelpToolStripMenuItem.Tag = Path.Combine(Utilities.GetXDirectoriesUp(GARDANIABlockPalette.AppPath, 3), "Help/GARDANIA_ACAD_Help.pdf");
            updateHistoryToolStripMenuItem.Tag = Path.Combine(Utilities.GetXDirectoriesUp(GARDANIABlockPalette.AppPath, 1), "UpdateCheck\\CustomisationUpdateCheck.exe");
            browseCustomisationFolderToolStripMenuItem.Tag = Utilities.GetXDirectoriesUp(GARDANIABlockPalette.AppPath, 3);

            // Each command item's Tag is the exact string Menu_Click sends to AutoCAD: the leading
            // underscore requests the command's global name and the trailing newline acts as Enter
            // so the command starts without further input.
            deleteUnusedScalesASDToolStripMenuItem.Tag = "_ASD\n";
            addSelectedAnnotationScalesASToolStripMenuItem.Tag = "_AS\n";
            addAllAnnotationScalesAASToolStripMenuItem.Tag = "_AAS\n";
            findAnnotativeScaleObjectsFASOToolStripMenuItem.Tag = "_FASO\n";

            createACoordinateTableCTBLToolStripMenuItem.Tag = "_CTBL\n";
            informationAtAPointIAPToolStripMenuItem.Tag = "_IAP\n";
            centroidOfAClosedPolylineToolStripMenuItem.Tag = "_CROID\n";
            xRefDrawOrderManagerToolStripMenuItem.Tag = "_XRDO\n";
            mergeLayersMLAToolStripMenuItem.Tag = "_MLA\n";
            gardaNiaShadowBoxSBXToolStripMenuItem.Tag = "_SBX\n";
            gardaNiaShadowBoxDeleteSBDToolStripMenuItem.Tag = "_SBD\n";

            gardaNiaFlattenEntitiesFEToolStripMenuItem.Tag = "_FE\n";
            gardaNiaMultipleOffsetOFMToolStripMenuItem.Tag = "_OFM\n";
            gardaNiaOffsetToLayerOLToolStripMenuItem.Tag = "_OL\n";
            gardaNiaOffsetLinePointsOLPToolStripMenuItem.Tag = "_OLP\n";
            gardaNiaRotateBlockRBToolStripMenuItem.Tag = "_RB\n";
            reverseLinePolylineREVPLToolStripMenuItem.Tag = "_REVPL\n";

            gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem.Tag = "_LAA\n";
            gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem.Tag = "_RPFF\n";
            gardaNiaReadMXAPLFileRAPLToolStripMenuItem.Tag = "_RAPL\n";
            gardaNiaSetupPlanUCSSPLANToolStripMenuItem.Tag = "_SPLAN\n";

            createStandardLayersCLAToolStripMenuItem.Tag = "_CLA\n";
            applyStandardLayerSettingsToolStripMenuItem.Tag = "_FENDATOR\n";

            drawingStatusDSTAToolStripMenuItem.Tag = "_DSTA\n";
            // Hidden but still tagged and wired to Menu_Click below, so showing it again needs
            // only Visible set to true.
            drawingStatusDSTAToolStripMenuItem.Visible = false;

            toggleLinetypeGenerationOnOffLTGToolStripMenuItem.Tag = "_LTG\n";

            resetToWorldUCWToolStripMenuItem.Tag = "_UCW\n";
            setTo3PointsUC3ToolStripMenuItem.Tag = "_UC3\n";
            setToObjectUCOToolStripMenuItem.Tag = "_UCO\n";
            rotateViewToCurrentUCSUCVToolStripMenuItem.Tag = "_UCV\n";

            createAViewportVPTToolStripMenuItem.Tag = "_VPT\n";
            lockUnlockAViewportVPLToolStripMenuItem.Tag = "_VPL\n";
            gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem.Tag = "_VPO\n";

            gardaNiaAddPolespostsPTSToolStripMenuItem.Tag = "_PTS\n";
            gardaNiaScaleBlocksSBToolStripMenuItem.Tag = "_SB\n";

            dAlignmentExport12DAToolStripMenuItem.Tag = "_12DA\n";
            gardaNiaChainagesCHGToolStripMenuItem.Tag = "_CHG\n";
            gardaNiaTadpolesTPToolStripMenuItem.Tag = "_TP\n";

            gardaNiaPedestrianCrosswalkCWToolStripMenuItem.Tag = "_CW\n";
            gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem.Tag = "_CWD\n";

            gardaNiaZebraCrossingZBToolStripMenuItem.Tag = "_ZB\n";
            gardaNiaDeleteZebraCrossingZBDToolStripMenuItem.Tag = "_ZBD\n";

            gardaNiaLightingContoursMRLITEToolStripMenuItem.Tag = "_MRLITE\n";

            soilTypeLegendSTLToolStripMenuItem.Tag = "_STL\n";
            rockTypeLegendRTLToolStripMenuItem.Tag = "_RTL\n";
            weatheringTypeLegendWTLToolStripMenuItem.Tag = "_WTL\n";
            updateSoilTypeLegendSTLUToolStripMenuItem.Tag = "_STLU\n";
            updateRockTypeLegendRTLUToolStripMenuItem.Tag = "_RTLU\n";
            updateWeatheringTypeLegendWTLUToolStripMenuItem.Tag = "_WTLU\n";
            geotechnicalNotesGTNToolStripMenuItem.Tag = "_GTN\n";

            mUTCDSignsToolStripMenuItem.Tag = "_SAS\n";

            // The three path items use dedicated handlers because their Tag is a path for
            // Process.Start rather than a command string.
            gardaNiaCustomisationHelpToolStripMenuItem.Click += GARDANIACustomisationHelpToolStripMenuItem_Click;
            updateHistoryToolStripMenuItem.Click += UpdateHistoryToolStripMenuItem_Click;
            browseCustomisationFolderToolStripMenuItem.Click += BrowseCustomisationFolderToolStripMenuItem_Click;

            // Every item wired to Menu_Click needs a Tag set above. The information-at-a-point
            // item is already wired to Menu_Click in InitializeComponent, so it is left out of
            // this list; adding it here would run its command twice per click.
            createACoordinateTableCTBLToolStripMenuItem.Click += Menu_Click;
            centroidOfAClosedPolylineToolStripMenuItem.Click += Menu_Click;
            xRefDrawOrderManagerToolStripMenuItem.Click += Menu_Click;
            mergeLayersMLAToolStripMenuItem.Click += Menu_Click;
            gardaNiaShadowBoxSBXToolStripMenuItem.Click += Menu_Click;
            gardaNiaShadowBoxDeleteSBDToolStripMenuItem.Click += Menu_Click;

            gardaNiaFlattenEntitiesFEToolStripMenuItem.Click += Menu_Click;
            gardaNiaMultipleOffsetOFMToolStripMenuItem.Click += Menu_Click;
            gardaNiaOffsetToLayerOLToolStripMenuItem.Click += Menu_Click;
            gardaNiaOffsetLinePointsOLPToolStripMenuItem.Click += Menu_Click;
            gardaNiaRotateBlockRBToolStripMenuItem.Click += Menu_Click;
            reverseLinePolylineREVPLToolStripMenuItem.Click += Menu_Click;

            gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem.Click += Menu_Click;
            gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem.Click += Menu_Click;
            gardaNiaReadMXAPLFileRAPLToolStripMenuItem.Click += Menu_Click;
            gardaNiaSetupPlanUCSSPLANToolStripMenuItem.Click += Menu_Click;

            createStandardLayersCLAToolStripMenuItem.Click += Menu_Click;
            // The four style items call methods of this class instead of a tagged command, so they
            // have no Tag.
            reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem.Click += RunAllScripts_Click;
            createResetTextStylesToolStripMenuItem.Click += CreateTextStyles_Click;
            reloadLinestylesExceptMREGEROSToolStripMenuItem.Click += ReloadLinestyles_Click;
            createResetDimensionStylesToolStripMenuItem.Click += CreateDimStyles_Click;

            deleteUnusedScalesASDToolStripMenuItem.Click += Menu_Click;
            addSelectedAnnotationScalesASToolStripMenuItem.Click += Menu_Click;
            addAllAnnotationScalesAASToolStripMenuItem.Click += Menu_Click;
            findAnnotativeScaleObjectsFASOToolStripMenuItem.Click += Menu_Click;
            applyStandardLayerSettingsToolStripMenuItem.Click += Menu_Click;
            drawingStatusDSTAToolStripMenuItem.Click += Menu_Click;
            toggleLinetypeGenerationOnOffLTGToolStripMenuItem.Click += Menu_Click;

            resetToWorldUCWToolStripMenuItem.Click += Menu_Click;
            setTo3PointsUC3ToolStripMenuItem.Click += Menu_Click;
            setToObjectUCOToolStripMenuItem.Click += Menu_Click;
            rotateViewToCurrentUCSUCVToolStripMenuItem.Click += Menu_Click;

            createAViewportVPTToolStripMenuItem.Click += Menu_Click;
            lockUnlockAViewportVPLToolStripMenuItem.Click += Menu_Click;
            gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem.Click += Menu_Click;

            gardaNiaAddPolespostsPTSToolStripMenuItem.Click += Menu_Click;
            gardaNiaScaleBlocksSBToolStripMenuItem.Click += Menu_Click;

            dAlignmentExport12DAToolStripMenuItem.Click += Menu_Click;
            gardaNiaChainagesCHGToolStripMenuItem.Click += Menu_Click;
            gardaNiaTadpolesTPToolStripMenuItem.Click += Menu_Click;

            gardaNiaPedestrianCrosswalkCWToolStripMenuItem.Click += Menu_Click;
            gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem.Click += Menu_Click;

            gardaNiaZebraCrossingZBToolStripMenuItem.Click += Menu_Click;
            gardaNiaDeleteZebraCrossingZBDToolStripMenuItem.Click += Menu_Click;

            gardaNiaLightingContoursMRLITEToolStripMenuItem.Click += Menu_Click;

            soilTypeLegendSTLToolStripMenuItem.Click += Menu_Click;
            rockTypeLegendRTLToolStripMenuItem.Click += Menu_Click;
            weatheringTypeLegendWTLToolStripMenuItem.Click += Menu_Click;
            updateSoilTypeLegendSTLUToolStripMenuItem.Click += Menu_Click;
            updateRockTypeLegendRTLUToolStripMenuItem.Click += Menu_Click;
            updateWeatheringTypeLegendWTLUToolStripMenuItem.Click += Menu_Click;
            geotechnicalNotesGTNToolStripMenuItem.Click += Menu_Click;

            mUTCDSignsToolStripMenuItem.Click += Menu_Click;

            // Owner strings matched against the machine's registered organisation to decide
            // whether the update checker is shown and started.
            var TLOwners = new List<string>()
            {
                "transport & main roads",
                "transport and main roads",
                "department of transport and main roads",
                "department",
                "transport",
                "main",
                "main roads",
                "roads",
            };

            // Registry.GetValue returns the supplied empty-string default when the value is
            // missing under the existing key.
            var regKey = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion",
                    "RegisteredOrganization", "");
            // Case-insensitive substring test: the organisation is lowercased and any contained
            // entry matches, so an organisation of "Roads Office" becomes "roads office", which
            // contains "roads" and turns the checker on.
            if (TLOwners.Any(s => regKey.ToLower().Contains(s)))
            {
                updateHistoryToolStripMenuItem.Visible = true;
                var progToRun = updateHistoryToolStripMenuItem.Tag.ToString();
                try
                {
                    // Started at construction with the argument ACAD Check, whereas the menu click
                    // passes ACAD Review; any failure to start, such as a missing exe, ends in the
                    // message box and construction carries on.
                    Process.Start(progToRun, "ACAD Check");
                }
                catch (Exception  )
                {
                    MessageBox.Show("Sorry can't run the update checker.  I'm sure you're disappointed :-).", "Oops", MessageBoxButtons.OK);
                }
            }
            else
            {
                updateHistoryToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Runs after an in-place edit started by Rename; e.Label is null when the user cancels or
        /// leaves the text unchanged, and then nothing is changed or saved.
        /// </summary>
        private void treeViewBlocks_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    e.Node.EndEdit(false);

                    // The tree is saved inside this event, before the TreeView would apply the new
                    // label itself, so Text and Name are assigned here to make the saved file hold
                    // the new name.
                    e.Node.Name = e.Node.Text = e.Label;

                    // Groups keep their name as a string Tag, so the Tag is renamed with them; a
                    // block leaf keeps its BlockInfo Tag and only its label changes.
                    if (e.Node.Nodes.Count > 0 || e.Node.Tag.GetType().ToString() == "System.String")
                        e.Node.Tag = e.Label;
                    
                    var BlockData = new BlockDataProcesses(treeViewBlocks);
                    BlockData.TreeViewToBlockTreeFile();
                }
                else
                {
                    // A blank label is rejected: cancelling keeps the old text and BeginEdit
                    // reopens the editor so the user can type a name again.
                    e.CancelEdit = true;
                    MessageBox.Show("Invalid tree node label.\nThe label cannot be blank", "Node Label Edit");
                    e.Node.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Shows the drawing's thumbnail for a block leaf and paints the selected node orange;
        /// BeforeSelect returns the previously selected node to the tree's background colour.
        /// </summary>
        private void treeViewBlocks_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A leaf named New Group is a freshly added empty group, not a block, so it takes the
            // else branch and clears the preview like any other group.
            if (treeViewBlocks.SelectedNode.Nodes.Count == 0 && treeViewBlocks.SelectedNode.Name != "New Group")
            {
                var myNode = treeViewBlocks.SelectedNode;
                // Compares the exact runtime type name, so only a Tag whose type is exactly
                // BlockInfo gets a preview.
                if (myNode.Tag.GetType().ToString() == "BlockPalette.BlockInfo")
                {
                    var myTag = (BlockInfo)myNode.Tag;
                    {
                        if (myTag.Drawing != null)
                        {
                            string blockdrawing = Path.Combine(BlockPath, myTag.Drawing);
                            blockdrawing = Path.GetFullPath(blockdrawing);
                            if (File.Exists(blockdrawing))
                            {
                                // Opens the drawing in a side Database with no default drawing and
                                // no document, read-sharing and an empty password, only to read
                                // its stored thumbnail; the database is disposed after the Bitmap
                                // is taken, and the Bitmap stays on the picture box.
                                using (var blockDb = new Database(false, true))
                                {
                                    blockDb.ReadDwgFile(blockdrawing, System.IO.FileShare.Read, true, "");

                                    Bitmap MyMemBmp = blockDb.ThumbnailBitmap;

                                    pictureBox1.BackgroundImage = MyMemBmp;
                                }
                            }
                        }
                    }
                }
                treeViewBlocks.SelectedNode.BackColor = Color.Orange;
            }
            else
            {
                pictureBox1.BackgroundImage = null;
                treeViewBlocks.SelectedNode.BackColor = Color.Orange;
            }
            
        }

        private void treeViewBlocks_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // reset background colour of previous selection
            if (treeViewBlocks.SelectedNode != null)
                treeViewBlocks.SelectedNode.BackColor = treeViewBlocks.BackColor;
        }

        /// <summary>
        /// Inserts the selected block leaf into the active drawing, while a group or an empty
        /// selection does nothing; any exception in the try is swallowed after the document lock is
        /// released, so a failed insertion ends without a message.
        /// </summary>
        private void treeViewBlocks_DoubleClick(object sender, System.EventArgs e)
        {
            Debug.AutoFlush = true;
            DocumentLock acLckDoc = null;
            try
            {
                if (treeViewBlocks.SelectedNode != null)  // exits sub without doing anything if only a group is highlighted.
                {
                    if (treeViewBlocks.SelectedNode.Nodes.Count == 0)
                    {
                        //lock document
                        var acDoc = Autodesk.AutoCAD.ApplicationServices.
                            Core.Application.DocumentManager.MdiActiveDocument;
                        // The palette is modeless, so the document must be locked before its
                        // database is changed. The lock is released at the early return below,
                        // after the layer is restored, and in the catch.
                        acLckDoc = acDoc.LockDocument();

                        BlockInfo blocktag = (BlockInfo)treeViewBlocks.SelectedNode.Tag;
                        string currentlayout = string.Empty;

                        // ModelOrLayout picks the target space: Layout asks for a layout in a
                        // LayoutSelect dialog opened at the mouse position, Either takes the
                        // current layout, and any other value leaves currentlayout empty.
                        if (blocktag.ModelOrLayout == "Layout")
                        {
                            var LayoutSelectForm = new LayoutSelect
                            {
                                StartPosition = FormStartPosition.Manual,
                                Location = MousePosition
                            };
                            LayoutSelectForm.ShowDialog();
                            currentlayout = LayoutSelectForm.SelectedLayout;
                        }
                        else if (blocktag.ModelOrLayout == "Either")
                        {
                            currentlayout = LayoutManager.Current.CurrentLayout;
                        }

                        // Traced: Model stays Model; Layout becomes the layout picked in the
                        // dialog; Either becomes the current layout name, which is Model when the
                        // Model tab is active. The test is case-insensitive, so a value of model
                        // also stays Model.
                        string insertintolayout = "Model";

                        if (blocktag.ModelOrLayout.ToLower() != "model")
                            insertintolayout = currentlayout;

                        // A paper-space target is made the current layout before the layer and
                        // insertion steps run.
                        if (insertintolayout != "Model")
                        {
                            LayoutManager.Current.CurrentLayout = insertintolayout;
                        }
                        else if (LayoutManager.Current.CurrentLayout.ToLower() != "model")
                        {
                            // Case of a model-space block while a layout tab is active: TILEMODE 0
                            // with CVPORT 1 means paper space itself is active rather than a
                            // viewport, so the insertion is refused; with a viewport active
                            // (CVPORT above 1) the block goes on into model space through it.
                            int tilemode = Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("TILEMODE"));
                            int cvport = Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CVPORT"));

                            if (tilemode == 0 && cvport == 1)
                            {
                                System.Windows.Forms.MessageBox.Show($"This symbol is meant for model space.{Environment.NewLine}" +
                                                                     $"Please either switch to the Model tab{Environment.NewLine}" +
                                                                     $"or be inside a viewport before inserting{Environment.NewLine}" +
                                                                     $"this block.");
                                acLckDoc.Dispose();
                                return;
                            }
                        }




                        // Looks up the standard settings for the block's layer. Layer 0 is not
                        // created, since every drawing already has it, but its info is still used
                        // to make it current.
                        LayerInfo l = LayerTools.GetStandardLayerInfo(blocktag.Layer);
                        if (blocktag.Layer != "0")
                            LayerTools.AddALayer(l.Name, l.ColourNumber, l.LineType, l.LineWeightIndex, l.PlotStyle, l.Description);

                        // The current layer is saved before switching, so it can be restored once
                        // the insertion finishes.
                        string currentlayer = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CLAYER").ToString();
                        LayerTools.SetLayerCurrent(l.Name);


                        string blockdrawing = Path.Combine(BlockPath, blocktag.Drawing);
                        blockdrawing = Path.GetFullPath(blockdrawing);

                        BlockDataProcesses BddP = new BlockDataProcesses();

                        // Drawings whose name contains LED.dwg go through the -INSERT command line
                        // instead of InsertBlockFromFile: the user picks a point, its X and Y are
                        // written into the command text, and nothing is sent if the point prompt
                        // is cancelled.
                        if (blocktag.Drawing.Contains(@"LED.dwg"))
                        {
                            Point3d insertpt;
                            bool cancelled;
                            insertpt = Utilities.Get3dPt("Select an insertion point :", out cancelled);
                            string ptstring = $"{insertpt.X},{insertpt.Y}";
                            if (!cancelled)
                                Utilities.SendACommand($"-INSERT {blockdrawing}{Environment.NewLine}{ptstring} 1 1 ");
                        }
                        else
                        {
                            Point3d InsertionPoint;
                            // The BlockInfo flags are converted to bool and passed along with the
                            // target layout; the point chosen during the insert comes back out for
                            // the rotation step.
                            BddP.InsertBlockFromFile(blockdrawing,
                                            Convert.ToBoolean(blocktag.NonZeroInsertion),
                                            Convert.ToBoolean(blocktag.Annotative),
                                            Convert.ToBoolean(blocktag.Explode), insertintolayout,
                                            blocktag.Rotation,
                                            out InsertionPoint);

                            // When Rotation is true, the newest entity in the drawing, found with
                            // EntLast, is taken to be the block just inserted and is rotated about
                            // its insertion point; this holds only if nothing else is added
                            // between the insert and this call.
                            if (Convert.ToBoolean(blocktag.Rotation))  
                            {
                                ObjectId InsertedBlockID = Autodesk.AutoCAD.Internal.Utils.EntLast();
                                BddP.RotateInsertedBlock(InsertedBlockID,  InsertionPoint);
                            }
                        }

                        // Restores the layer saved before insertion, then releases the document
                        // lock.
                        LayerTools.SetLayerCurrent(currentlayer);
                        acLckDoc.Dispose();
                    }
                }
            }
            catch (System.Exception  )
            {
                // ignored
                acLckDoc?.Dispose();
            }
        }

        /// <summary>
        /// Accepts any drag as a move; the drop handler decides whether the move is allowed.
        /// </summary>
        private void treeViewBlocks_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Reorders a node among its siblings: the drop point is converted from screen to tree
        /// coordinates to find the target node, and a drop outside any node is ignored.
        /// </summary>
        private void treeViewBlocks_DragDrop(object sender, DragEventArgs e)
        {
            Point target_point = treeViewBlocks.PointToClient(new Point(e.X, e.Y));

            TreeNode target_node = treeViewBlocks.GetNodeAt(target_point);

            if (target_node != null)
            {
                // Both nodes need a parent and the parents must share a Name, so top-level nodes
                // and moves between groups are refused with a message.
                if (DragDropSourceNode.Parent != null && target_node.Parent != null &&
                    DragDropSourceNode.Parent.Name == target_node.Parent.Name)
                {
                    // A clone is inserted next to the target before the original is removed.
                    // Moving up inserts at the target's index; moving down inserts after the
                    // target, because removing the earlier original then shifts everything back
                    // one. With siblings A B C D, dragging A onto C gives B C A D, dragging D onto
                    // B gives A D B C, and dropping a node on itself leaves the order unchanged.
                    TreeNode newNode = (TreeNode)DragDropSourceNode.Clone();
                    if (DragDropSourceNode.Index > target_node.Index)
                        target_node.Parent.Nodes.Insert(target_node.Index, newNode);
                    else
                        target_node.Parent.Nodes.Insert(target_node.Index + 1, newNode);
                    DragDropSourceNode.Remove();
                    treeViewBlocks.Invalidate();
                    // The clone is selected because the original node object is gone; the new
                    // order is then written to the tree file.
                    treeViewBlocks.SelectedNode = newNode;

                    BlockDataProcesses BlockData = new BlockDataProcesses(treeViewBlocks);
                    BlockData.TreeViewToBlockTreeFile();
                }
                else
                    MessageBox.Show("Sorry. Can only drag within the same parent node.");
            }
        }

        private void treeViewBlocks_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Stores the dragged node for DragDrop and starts a move; DoDragDrop does not return
            // until the drop ends.
            DragDropSourceNode = (TreeNode)e.Item;
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeViewBlocks_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Right-click opens the editing menu only for ValidModifiers users and only over a
            // node, selecting that node first so the menu items act on it.
            if (e.Button == MouseButtons.Right)
            {
                // Point where the mouse is clicked.
                Point p = new Point(e.X, e.Y);

                // Get the node at the current mouse pointer location.
                if (treeViewBlocks.GetNodeAt(p) != null)
                {
                    if (GARDANIABlockPalette.ValidModifiers.Contains(Environment.GetEnvironmentVariable("username")))
                    {
                        // Select the node at the mouse pointer.
                        treeViewBlocks.SelectedNode = treeViewBlocks.GetNodeAt(p);

                        ContextMenuPoint = PointToScreen(p);
                        //If it's a block then show the following menu.
                        if (treeViewBlocks.SelectedNode.Nodes.Count == 0)
                        {
                            newToolStripMenuItem.Visible = true;
                            renameToolStripMenuItem.Visible = true;
                            deleteToolStripMenuItem.Visible = true;
                            propertiesToolStripMenuItem.Visible = true;
                            reloadToolStripMenuItem.Visible = false;
                            contextMenuStrip1.Show(ContextMenuPoint);

                            treeViewBlocks.SelectedNode.BackColor = Color.Orange;
                        }
                        else if (treeViewBlocks.SelectedNode.Level == 0)
                        {
                            newToolStripMenuItem.Visible = true;
                            renameToolStripMenuItem.Visible = false;
                            deleteToolStripMenuItem.Visible = false;
                            propertiesToolStripMenuItem.Visible = false;
                            reloadToolStripMenuItem.Visible = true;
                            contextMenuStrip1.Show(ContextMenuPoint);

                            treeViewBlocks.SelectedNode.BackColor = Color.Orange;
                        }
                        else if (treeViewBlocks.SelectedNode.Nodes.Count > 0)
                        {
                            newToolStripMenuItem.Visible = true;
                            renameToolStripMenuItem.Visible = true;
                            deleteToolStripMenuItem.Visible = true;
                            propertiesToolStripMenuItem.Visible = false;
                            reloadToolStripMenuItem.Visible = false;
                            contextMenuStrip1.Show(ContextMenuPoint);

                            treeViewBlocks.SelectedNode.BackColor = Color.Orange;
                        }
                    }
                }
            }
        }

        private void blockToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
                // Adds a placeholder block with an empty BlockInfo. It goes next to the selected
                // node when that node has a non-string Tag (a block), or becomes the last child
                // when the Tag is a string (a group). Nothing is written to the tree file here;
                // the node is saved by the next rename, move, delete or property edit.
                TreeNode NewNode = new TreeNode();
                NewNode.Name = NewNode.Text = "New Block";     

                BlockInfo B = new BlockInfo();
                NewNode.Tag = B;

                TreeNode CurrentNode = treeViewBlocks.SelectedNode;
                var currentTag = CurrentNode?.Tag;
                var currentTagType = currentTag?.GetType().ToString();

                if (CurrentNode != null && currentTag != null && currentTagType != "System.String")
                {
                    // Index + 1 places the new block directly after the selected one within the
                    // same parent.
                    CurrentNode.Parent.Nodes.Insert(CurrentNode.Index+1, NewNode);
                    treeViewBlocks.SelectedNode = NewNode;
                }
                else if (CurrentNode != null && currentTagType == "System.String")
                {
                    CurrentNode.Nodes.Add(NewNode);
                    treeViewBlocks.SelectedNode = NewNode;

                }
                else
                    MessageBox.Show("No node selected. Please select an existing node and try again.");    
                
        }

        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var currentNode = treeViewBlocks.SelectedNode;

            // Asks for confirmation, with a stronger warning for a node that has children, because
            // Remove drops its whole subtree.
            if (currentNode.Nodes.Count > 0)
            {
                var dr = MessageBox.Show($"You are about to delete a group and all it\'s{Environment.NewLine}" +
                                         $"child groups/blocks.{Environment.NewLine}{Environment.NewLine}" +
                                         "Are you sure?", "Alert!", MessageBoxButtons.YesNo);

                if (dr == DialogResult.Yes)
                {
                    currentNode.Remove();
                }
            }
            else
            {
                var dr = MessageBox.Show($"You are about to delete a block.{Environment.NewLine}{Environment.NewLine}" +
                                         "Are you sure?", "Alert!", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    currentNode.Remove();
                }
            }
            // update treeview file
            BlockDataProcesses BlockData = new BlockDataProcesses(treeViewBlocks);
            // Runs whether or not the user answered Yes; after No the unchanged tree is simply
            // written again.
            BlockData.TreeViewToBlockTreeFile();
        }

        private void groupToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Adds an empty group, with a string Tag equal to its name, directly after the
            // selected node in the same parent. It is never added as a child, and the top-level
            // root is refused because it has no parent to insert into.
            TreeNode NewNode = new TreeNode();
            // New Group is the name AfterSelect checks to treat this childless node as a group
            // rather than a block.
            NewNode.Name = NewNode.Text = "New Group";
            NewNode.Tag = "New Group";

            TreeNode CurrentNode = treeViewBlocks.SelectedNode;

            if (CurrentNode != null && CurrentNode.Level != 0)
            {
                CurrentNode.Parent.Nodes.Insert(CurrentNode.Index + 1, NewNode);
                treeViewBlocks.SelectedNode = NewNode;
            }
            else
            {
                if (CurrentNode != null && CurrentNode.Level == 0)
                    MessageBox.Show("Please select a sub-node of \"GARDANIA Blocks\" before adding groups.");
                else
                    MessageBox.Show("No node selected. Please select an existing node and try again.");
            }
        }

        private void propertiesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Nodes whose Tag is not a BlockInfo, such as a new empty group, return at once.
            BlockInfo MyTag = treeViewBlocks.SelectedNode.Tag as BlockInfo;
            if (MyTag == null)
                return;

            PropertiesView PropertiesViewForm = new PropertiesView();
            PropertiesViewForm.StartPosition = FormStartPosition.Manual;
            PropertiesViewForm.Location = ContextMenuPoint;
            // The PropertyGrid edits the BlockInfo object that is the node's Tag, so the changes
            // are already on the node when the modal dialog closes and no copy-back is needed.
            PropertiesViewForm.propertyGrid.SelectedObject = MyTag;

            PropertiesViewForm.ShowDialog();

            string sBoolAnnotative = Convert.ToString(MyTag.Annotative);
            string sBoolDrawing = Convert.ToString(MyTag.Drawing);
            string sBoolExplode = Convert.ToString(MyTag.Explode);
            string sBoolLayer = Convert.ToString(MyTag.Layer);
            string sBoolModelOrLayout = Convert.ToString(MyTag.ModelOrLayout);
            string sBoolNonZeroInsertion = Convert.ToString(MyTag.NonZeroInsertion);
            string sBoolRotation = Convert.ToString(MyTag.Rotation);


            // The tooltip lists all seven settings, one per line, and a null value shows as blank;
            // it is visible only when ShowNodeToolTips was enabled for a ValidModifiers user.
            string NewToolTipText = $"Annotative = {sBoolAnnotative}{Environment.NewLine}" +
                                    $"Drawing = {sBoolDrawing}{Environment.NewLine}" +
                                    $"Explode = {sBoolExplode}{Environment.NewLine}" +
                                    $"Layer = {sBoolLayer}{Environment.NewLine}" +
                                    $"ModelOrLayout = {sBoolModelOrLayout}{Environment.NewLine}" +
                                    $"NonZeroInsertion = {sBoolNonZeroInsertion}{Environment.NewLine}" +
                                    $"Rotation = {sBoolRotation}{Environment.NewLine}";

            treeViewBlocks.SelectedNode.ToolTipText = NewToolTipText;


            BlockDataProcesses BlockData = new BlockDataProcesses();
            BlockData.TargetTreeView = treeViewBlocks;
            // Saves the tree so the edited settings persist in the tree file.
            BlockData.TreeViewToBlockTreeFile();


        } 

        private void reloadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Reload discards the tree in memory, including unsaved new nodes, and rebuilds it
            // from BlockTree.xml under GARDANIABlockPalette.AppPath.
            treeViewBlocks.Nodes.Clear();

            // The rebuilt root gets Name and Text but no Tag, so adding a block directly under it
            // is refused by blockToolStripMenuItem_Click.
            TreeNode TreeNodeReload = new TreeNode();
            TreeNodeReload.Text = TreeNodeReload.Name = "GARDANIA Blocks";
            treeViewBlocks.Nodes.Add(TreeNodeReload);

            XmlTextReader XMLReader = new XmlTextReader(Path.Combine(GARDANIABlockPalette.AppPath, "BlockTree.xml"));
            // With XmlResolver set to null the reader fetches no external resource the XML refers
            // to; the reader is closed once the document is loaded, before the nodes are built.
            XMLReader.XmlResolver = null;
            XmlDocument BlockTreeXmlDocument = new XmlDocument();
            BlockTreeXmlDocument.Load(XMLReader);
            XMLReader.Close();

            BlockDataProcesses BlockProcesses = new BlockDataProcesses(treeViewBlocks);
            BlockProcesses.BlockDataToTreeView(BlockTreeXmlDocument);

        }

        private void renameToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode myNode = treeViewBlocks.SelectedNode;
            // LabelEdit starts off false, so it is turned on here before opening the editor; the
            // result is handled in treeViewBlocks_AfterLabelEdit.
            treeViewBlocks.LabelEdit = true;
            if (!myNode.IsEditing)
            {
                myNode.BeginEdit();
            }
        }

        //==== Context Menu Clicks ========================================
        private void sendCommand(string CommandString)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(CommandString, false, false, true);
        }

        private void GARDANIACustomisationHelpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the help file whose path the constructor stored in Tag.
            Process.Start(gardaNiaCustomisationHelpToolStripMenuItem.Tag.ToString());
        }

        private void UpdateHistoryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Starts the update checker with ACAD Review, while construction starts it with ACAD
            // Check; this item is visible only when the organisation matched.
            Process.Start(updateHistoryToolStripMenuItem.Tag.ToString(), "ACAD Review");
        }

        private void Menu_Click(object sender, System.EventArgs e)
        {
            string toSend;
            // Shared handler for every tagged command item: it sends the Tag string to the active
            // document. SendStringToExecute queues the string to run when AutoCAD is next idle,
            // without activating the document or wrapping up an inactive one, and echoes it on the
            // command line.
            toSend = ((ToolStripMenuItem)sender).Tag.ToString();
            Autodesk.AutoCAD.ApplicationServices.Core.Application.
                DocumentManager.MdiActiveDocument.SendStringToExecute(toSend, false, false, true);
        }

        private void RunAllScripts_Click(object sender, System.EventArgs e)
        {
            // Runs the three style scripts by file name, in the order text styles, linetypes,
            // dimension styles.
            Utilities.RunAScript("Create and Reset Text Styles.scr");
            Utilities.RunAScript("Load Linetypes except MRE_GEROS.scr");
            Utilities.RunAScript("Create MR Standard Dimstyles.scr");
        }

        private void CreateTextStyles_Click(object sender, System.EventArgs e)
        {
            CreateTextStyles();
        }
        private static void CreateTextStyles()
        {
            var acDoc = Autodesk.AutoCAD.ApplicationServices.
                Core.Application.DocumentManager.MdiActiveDocument;
            // Locks the active document before changing its database, because the palette is not
            // modal.
            var acLckDoc = acDoc.LockDocument();

            var strMsg = String.Empty;

            // Each of the four text styles is created only when CheckTextStyle reports it missing,
            // so existing styles are left as they are here; strMsg receives each call's message
            // and is overwritten by the next.
            if (!Utilities.CheckTextStyle("MR_ROMANS"))
                Utilities.CreateTextStyle("MR_ROMANS", "romans.shx", 0, out strMsg);

            if (!Utilities.CheckTextStyle("MR_ROMANSI"))
                Utilities.CreateTextStyle("MR_ROMANSI", "romans.shx", 15, out strMsg);

            if (!Utilities.CheckTextStyle("Parish_Vegetation_Soil"))
                Utilities.CreateTextStyle("Parish_Vegetation_Soil", "romanc.shx", 0, out strMsg);

            if (!Utilities.CheckTextStyle("Rivers_Creeks"))
                Utilities.CreateTextStyle("Rivers_Creeks", "romant.shx", 15, out strMsg);


            acLckDoc.Dispose();
        }

        private void CreateDimStyles_Click(object sender, System.EventArgs e)
        {
            CreateDimStyles();
        }
        private static void CreateDimStyles()
        {
            var acDoc = Autodesk.AutoCAD.ApplicationServices.
                Core.Application.DocumentManager.MdiActiveDocument;
            var acLckDoc = acDoc.LockDocument();

            var strMsg = String.Empty; 

            // Creates or updates the MR_Standard dimension style and then makes it current, both
            // under the document lock taken above.
            Utilities.CreateModifyDimStyle("MR_Standard", out strMsg);
            Utilities.SetDimStyleCurrent("MR_Standard");

            acLckDoc.Dispose();
        }

        private void ReloadLinestyles_Click(object sender, EventArgs e)
        {
            ReloadLineStyles();
        }

        private static void ReloadLineStyles()
        {
            // load linetypes from files
            List<string> lintypeFiles = Directory.GetFiles(
                Path.Combine(Utilities.GetXDirectoriesUp(GARDANIABlockPalette.AppPath, 3), "Linestyles(lin)"), "*.lin").ToList();

            foreach (var linetypefilename in lintypeFiles)
            {
                Utilities.LoadAllLinetypesFromFile(linetypefilename);
            }
        }

        private void ResetGARDANIAScaleList_Click(object sender, EventArgs e)
        {
            ResetGARDANIAScaleList();
        }
        private static void ResetGARDANIAScaleList()
        {
            Utilities.RunAScript("ScaleListEdit.scr");
        }

        private void BrowseCustomisationFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the customisation root folder path stored in Tag to Process.Start.
            Process.Start(browseCustomisationFolderToolStripMenuItem.Tag.ToString());
        }
    }
}
