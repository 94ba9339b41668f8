namespace BlockPalette
{
    partial class BlockPalette
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewBlocks = new System.Windows.Forms.TreeView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mRToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.gardaNiaCustomisationHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseCustomisationFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createStandardLayersCLAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyStandardLayerSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createResetTextStylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadLinestylesExceptMREGEROSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createResetDimensionStylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetMainRoadsScaleListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAllAnnotationScalesAASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSelectedAnnotationScalesASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUnusedScalesASDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findAnnotativeScaleObjectsFASOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createACoordinateTableCTBLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informationAtAPointIAPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centroidOfAClosedPolylineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xRefDrawOrderManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mergeLayersMLAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaShadowBoxSBXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaShadowBoxDeleteSBDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.objectEditsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaFlattenEntitiesFEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaMultipleOffsetOFMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaOffsetToLayerOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaOffsetLinePointsOLPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaRotateBlockRBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reverseLinePolylineREVPLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planLayoutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaReadMXAPLFileRAPLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaSetupPlanUCSSPLANToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawingStatusDSTAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleLinetypeGenerationOnOffLTGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uCSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToWorldUCWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setTo3PointsUC3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setToObjectUCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateViewToCurrentUCSUCVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createAViewportVPTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockUnlockAViewportVPLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.surveyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaAddPolespostsPTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaScaleBlocksSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dAlignmentExport12DAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaChainagesCHGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaTadpolesTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.gardaNiaPedestrianCrosswalkCWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.gardaNiaZebraCrossingZBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gardaNiaDeleteZebraCrossingZBDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.gardaNiaLightingContoursMRLITEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geotechnicalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soilTypeLegendSTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rockTypeLegendRTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weatheringTypeLegendWTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.updateSoilTypeLegendSTLUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateRockTypeLegendRTLUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateWeatheringTypeLegendWTLUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.geotechnicalNotesGTNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mUTCDSignsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewBlocks);
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer1.Size = new System.Drawing.Size(212, 453);
            this.splitContainer1.SplitterDistance = 309;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewBlocks
            // 
            this.treeViewBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewBlocks.Location = new System.Drawing.Point(0, 24);
            this.treeViewBlocks.Name = "treeViewBlocks";
            this.treeViewBlocks.Size = new System.Drawing.Size(212, 285);
            this.treeViewBlocks.TabIndex = 0;
            this.treeViewBlocks.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewBlocks_AfterLabelEdit);
            this.treeViewBlocks.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewBlocks_ItemDrag);
            this.treeViewBlocks.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBlocks_BeforeSelect);
            this.treeViewBlocks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewBlocks_AfterSelect);
            this.treeViewBlocks.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewBlocks_DragDrop);
            this.treeViewBlocks.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewBlocks_DragEnter);
            this.treeViewBlocks.DoubleClick += new System.EventHandler(this.treeViewBlocks_DoubleClick);
            this.treeViewBlocks.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewBlocks_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mRToolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(212, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mRToolsToolStripMenuItem
            // 
            this.mRToolsToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.mRToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.gardaNiaCustomisationHelpToolStripMenuItem,
            this.updateHistoryToolStripMenuItem,
            this.browseCustomisationFolderToolStripMenuItem,
            this.generalToolStripMenuItem,
            this.surveyToolStripMenuItem,
            this.designToolStripMenuItem,
            this.geotechnicalToolStripMenuItem,
            this.mUTCDSignsToolStripMenuItem});
            this.mRToolsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mRToolsToolStripMenuItem.Name = "mRToolsToolStripMenuItem";
            this.mRToolsToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.mRToolsToolStripMenuItem.Text = "MR Tools";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.versionToolStripMenuItem.Text = "Version : 5.4.1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(225, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(225, 6);
            // 
            // gardaNiaCustomisationHelpToolStripMenuItem
            // 
            this.gardaNiaCustomisationHelpToolStripMenuItem.Name = "gardaNiaCustomisationHelpToolStripMenuItem";
            this.gardaNiaCustomisationHelpToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.gardaNiaCustomisationHelpToolStripMenuItem.Text = "GARDANIA Customisation Help";
            // 
            // updateHistoryToolStripMenuItem
            // 
            this.updateHistoryToolStripMenuItem.Name = "updateHistoryToolStripMenuItem";
            this.updateHistoryToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.updateHistoryToolStripMenuItem.Text = "Update History";
            // 
            // browseCustomisationFolderToolStripMenuItem
            // 
            this.browseCustomisationFolderToolStripMenuItem.Name = "browseCustomisationFolderToolStripMenuItem";
            this.browseCustomisationFolderToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.browseCustomisationFolderToolStripMenuItem.Text = "Browse Customisation Folder";
            // 
            // generalToolStripMenuItem
            // 
            this.generalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scriptsToolStripMenuItem,
            this.createACoordinateTableCTBLToolStripMenuItem,
            this.informationAtAPointIAPToolStripMenuItem,
            this.centroidOfAClosedPolylineToolStripMenuItem,
            this.xRefDrawOrderManagerToolStripMenuItem,
            this.toolStripSeparator3,
            this.mergeLayersMLAToolStripMenuItem,
            this.gardaNiaShadowBoxSBXToolStripMenuItem,
            this.gardaNiaShadowBoxDeleteSBDToolStripMenuItem,
            this.toolStripSeparator4,
            this.objectEditsToolStripMenuItem,
            this.planLayoutsToolStripMenuItem,
            this.drawingStatusDSTAToolStripMenuItem,
            this.toggleLinetypeGenerationOnOffLTGToolStripMenuItem,
            this.uCSToolStripMenuItem,
            this.viewportsToolStripMenuItem});
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.generalToolStripMenuItem.Text = "General";
            // 
            // scriptsToolStripMenuItem
            // 
            this.scriptsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createStandardLayersCLAToolStripMenuItem,
            this.applyStandardLayerSettingsToolStripMenuItem,
            this.reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem,
            this.createResetTextStylesToolStripMenuItem,
            this.reloadLinestylesExceptMREGEROSToolStripMenuItem,
            this.createResetDimensionStylesToolStripMenuItem,
            this.resetMainRoadsScaleListToolStripMenuItem,
            this.addAllAnnotationScalesAASToolStripMenuItem,
            this.addSelectedAnnotationScalesASToolStripMenuItem,
            this.deleteUnusedScalesASDToolStripMenuItem,
            this.findAnnotativeScaleObjectsFASOToolStripMenuItem});
            this.scriptsToolStripMenuItem.Name = "scriptsToolStripMenuItem";
            this.scriptsToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.scriptsToolStripMenuItem.Text = "GARDANIA Standards";
            // 
            // createStandardLayersCLAToolStripMenuItem
            // 
            this.createStandardLayersCLAToolStripMenuItem.Name = "createStandardLayersCLAToolStripMenuItem";
            this.createStandardLayersCLAToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.createStandardLayersCLAToolStripMenuItem.Text = "Create Standard Layers (CLA)";
            // 
            // applyStandardLayerSettingsToolStripMenuItem
            // 
            this.applyStandardLayerSettingsToolStripMenuItem.Name = "applyStandardLayerSettingsToolStripMenuItem";
            this.applyStandardLayerSettingsToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.applyStandardLayerSettingsToolStripMenuItem.Text = "Set Standard Layers To Default Settings (TMRL)";
            // 
            // reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem
            // 
            this.reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem.Name = "reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem";
            this.reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem.Text = "Reload all (Text Styles, Dimension Styles, Linestyles)";
            // 
            // createResetTextStylesToolStripMenuItem
            // 
            this.createResetTextStylesToolStripMenuItem.Name = "createResetTextStylesToolStripMenuItem";
            this.createResetTextStylesToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.createResetTextStylesToolStripMenuItem.Text = "Create/Reset Text Styles";
            // 
            // reloadLinestylesExceptMREGEROSToolStripMenuItem
            // 
            this.reloadLinestylesExceptMREGEROSToolStripMenuItem.Name = "reloadLinestylesExceptMREGEROSToolStripMenuItem";
            this.reloadLinestylesExceptMREGEROSToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.reloadLinestylesExceptMREGEROSToolStripMenuItem.Text = "Reload linestyles";
            // 
            // createResetDimensionStylesToolStripMenuItem
            // 
            this.createResetDimensionStylesToolStripMenuItem.Name = "createResetDimensionStylesToolStripMenuItem";
            this.createResetDimensionStylesToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.createResetDimensionStylesToolStripMenuItem.Text = "Create/Reset Dimension Styles";
            // 
            // resetMainRoadsScaleListToolStripMenuItem
            // 
            this.resetMainRoadsScaleListToolStripMenuItem.Name = "resetMainRoadsScaleListToolStripMenuItem";
            this.resetMainRoadsScaleListToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.resetMainRoadsScaleListToolStripMenuItem.Text = "Reset GARDANIA Scale List";
            this.resetMainRoadsScaleListToolStripMenuItem.Visible = false;
            // 
            // addAllAnnotationScalesAASToolStripMenuItem
            // 
            this.addAllAnnotationScalesAASToolStripMenuItem.Name = "addAllAnnotationScalesAASToolStripMenuItem";
            this.addAllAnnotationScalesAASToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.addAllAnnotationScalesAASToolStripMenuItem.Text = "Add All GARDANIA Annotation Scales(AAS)";
            // 
            // addSelectedAnnotationScalesASToolStripMenuItem
            // 
            this.addSelectedAnnotationScalesASToolStripMenuItem.Name = "addSelectedAnnotationScalesASToolStripMenuItem";
            this.addSelectedAnnotationScalesASToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.addSelectedAnnotationScalesASToolStripMenuItem.Text = "Add Selected GARDANIA Annotation Scales (AS)";
            // 
            // deleteUnusedScalesASDToolStripMenuItem
            // 
            this.deleteUnusedScalesASDToolStripMenuItem.Name = "deleteUnusedScalesASDToolStripMenuItem";
            this.deleteUnusedScalesASDToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.deleteUnusedScalesASDToolStripMenuItem.Text = "Delete Unused Annotation Scales (ASD)";
            // 
            // findAnnotativeScaleObjectsFASOToolStripMenuItem
            // 
            this.findAnnotativeScaleObjectsFASOToolStripMenuItem.Name = "findAnnotativeScaleObjectsFASOToolStripMenuItem";
            this.findAnnotativeScaleObjectsFASOToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.findAnnotativeScaleObjectsFASOToolStripMenuItem.Text = "Find Annotative Scale Objects (FASO)";
            // 
            // createACoordinateTableCTBLToolStripMenuItem
            // 
            this.createACoordinateTableCTBLToolStripMenuItem.Name = "createACoordinateTableCTBLToolStripMenuItem";
            this.createACoordinateTableCTBLToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.createACoordinateTableCTBLToolStripMenuItem.Text = "Create a Coordinate Table (CTBL)";
            // 
            // informationAtAPointIAPToolStripMenuItem
            // 
            this.informationAtAPointIAPToolStripMenuItem.Name = "informationAtAPointIAPToolStripMenuItem";
            this.informationAtAPointIAPToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.informationAtAPointIAPToolStripMenuItem.Text = "Information At A Point (IAP) ";
            this.informationAtAPointIAPToolStripMenuItem.Click += new System.EventHandler(this.Menu_Click);
            // 
            // centroidOfAClosedPolylineToolStripMenuItem
            // 
            this.centroidOfAClosedPolylineToolStripMenuItem.Name = "centroidOfAClosedPolylineToolStripMenuItem";
            this.centroidOfAClosedPolylineToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.centroidOfAClosedPolylineToolStripMenuItem.Text = "Centroid of a Closed Polyline (CROID)";
            // 
            // xRefDrawOrderManagerToolStripMenuItem
            // 
            this.xRefDrawOrderManagerToolStripMenuItem.Name = "xRefDrawOrderManagerToolStripMenuItem";
            this.xRefDrawOrderManagerToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.xRefDrawOrderManagerToolStripMenuItem.Text = "XRef Draw Order Manager (XRDO)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(290, 6);
            // 
            // mergeLayersMLAToolStripMenuItem
            // 
            this.mergeLayersMLAToolStripMenuItem.Name = "mergeLayersMLAToolStripMenuItem";
            this.mergeLayersMLAToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.mergeLayersMLAToolStripMenuItem.Text = "Merge Layers (MLA)";
            // 
            // gardaNiaShadowBoxSBXToolStripMenuItem
            // 
            this.gardaNiaShadowBoxSBXToolStripMenuItem.Name = "gardaNiaShadowBoxSBXToolStripMenuItem";
            this.gardaNiaShadowBoxSBXToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.gardaNiaShadowBoxSBXToolStripMenuItem.Text = "GARDANIA Shadow Box (SBX)";
            // 
            // gardaNiaShadowBoxDeleteSBDToolStripMenuItem
            // 
            this.gardaNiaShadowBoxDeleteSBDToolStripMenuItem.Name = "gardaNiaShadowBoxDeleteSBDToolStripMenuItem";
            this.gardaNiaShadowBoxDeleteSBDToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.gardaNiaShadowBoxDeleteSBDToolStripMenuItem.Text = "GARDANIA Shadow Box Delete (SBD)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(290, 6);
            // 
            // objectEditsToolStripMenuItem
            // 
            this.objectEditsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gardaNiaFlattenEntitiesFEToolStripMenuItem,
            this.gardaNiaMultipleOffsetOFMToolStripMenuItem,
            this.gardaNiaOffsetToLayerOLToolStripMenuItem,
            this.gardaNiaOffsetLinePointsOLPToolStripMenuItem,
            this.gardaNiaRotateBlockRBToolStripMenuItem,
            this.reverseLinePolylineREVPLToolStripMenuItem});
            this.objectEditsToolStripMenuItem.Name = "objectEditsToolStripMenuItem";
            this.objectEditsToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.objectEditsToolStripMenuItem.Text = "Object Edits";
            // 
            // gardaNiaFlattenEntitiesFEToolStripMenuItem
            // 
            this.gardaNiaFlattenEntitiesFEToolStripMenuItem.Name = "gardaNiaFlattenEntitiesFEToolStripMenuItem";
            this.gardaNiaFlattenEntitiesFEToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.gardaNiaFlattenEntitiesFEToolStripMenuItem.Text = "GARDANIA Flatten Entities (FE)";
            // 
            // gardaNiaMultipleOffsetOFMToolStripMenuItem
            // 
            this.gardaNiaMultipleOffsetOFMToolStripMenuItem.Name = "gardaNiaMultipleOffsetOFMToolStripMenuItem";
            this.gardaNiaMultipleOffsetOFMToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.gardaNiaMultipleOffsetOFMToolStripMenuItem.Text = "GARDANIA Multiple Offset (OFM)";
            // 
            // gardaNiaOffsetToLayerOLToolStripMenuItem
            // 
            this.gardaNiaOffsetToLayerOLToolStripMenuItem.Name = "gardaNiaOffsetToLayerOLToolStripMenuItem";
            this.gardaNiaOffsetToLayerOLToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.gardaNiaOffsetToLayerOLToolStripMenuItem.Text = "GARDANIA Offset To Layer (OL)";
            // 
            // gardaNiaOffsetLinePointsOLPToolStripMenuItem
            // 
            this.gardaNiaOffsetLinePointsOLPToolStripMenuItem.Name = "gardaNiaOffsetLinePointsOLPToolStripMenuItem";
            this.gardaNiaOffsetLinePointsOLPToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.gardaNiaOffsetLinePointsOLPToolStripMenuItem.Text = "GARDANIA Offset Line Points (OLP)";
            // 
            // gardaNiaRotateBlockRBToolStripMenuItem
            // 
            this.gardaNiaRotateBlockRBToolStripMenuItem.Name = "gardaNiaRotateBlockRBToolStripMenuItem";
            this.gardaNiaRotateBlockRBToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.gardaNiaRotateBlockRBToolStripMenuItem.Text = "GARDANIA Rotate Block (RB)";
            // 
            // reverseLinePolylineREVPLToolStripMenuItem
            // 
            this.reverseLinePolylineREVPLToolStripMenuItem.Name = "reverseLinePolylineREVPLToolStripMenuItem";
            this.reverseLinePolylineREVPLToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.reverseLinePolylineREVPLToolStripMenuItem.Text = "Reverse Line/Polyline (REVPL)";
            // 
            // planLayoutsToolStripMenuItem
            // 
            this.planLayoutsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem,
            this.gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem,
            this.gardaNiaReadMXAPLFileRAPLToolStripMenuItem,
            this.gardaNiaSetupPlanUCSSPLANToolStripMenuItem});
            this.planLayoutsToolStripMenuItem.Name = "planLayoutsToolStripMenuItem";
            this.planLayoutsToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.planLayoutsToolStripMenuItem.Text = "Plan Layouts";
            // 
            // gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem
            // 
            this.gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem.Name = "gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem";
            this.gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem.Text = "GARDANIA Place Layouts along a Polyline (LAA)";
            // 
            // gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem
            // 
            this.gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem.Name = "gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem";
            this.gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem.Text = "GARDANIA Read 12da Plot Frames File (RPFF)";
            // 
            // gardaNiaReadMXAPLFileRAPLToolStripMenuItem
            // 
            this.gardaNiaReadMXAPLFileRAPLToolStripMenuItem.Name = "gardaNiaReadMXAPLFileRAPLToolStripMenuItem";
            this.gardaNiaReadMXAPLFileRAPLToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.gardaNiaReadMXAPLFileRAPLToolStripMenuItem.Text = "GARDANIA Read MX APL File (RAPL)";
            // 
            // gardaNiaSetupPlanUCSSPLANToolStripMenuItem
            // 
            this.gardaNiaSetupPlanUCSSPLANToolStripMenuItem.Name = "gardaNiaSetupPlanUCSSPLANToolStripMenuItem";
            this.gardaNiaSetupPlanUCSSPLANToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.gardaNiaSetupPlanUCSSPLANToolStripMenuItem.Text = "GARDANIA Setup Plan UCS (SPLAN)";
            // 
            // drawingStatusDSTAToolStripMenuItem
            // 
            this.drawingStatusDSTAToolStripMenuItem.Name = "drawingStatusDSTAToolStripMenuItem";
            this.drawingStatusDSTAToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.drawingStatusDSTAToolStripMenuItem.Text = "Drawing Status (DSTA)";
            // 
            // toggleLinetypeGenerationOnOffLTGToolStripMenuItem
            // 
            this.toggleLinetypeGenerationOnOffLTGToolStripMenuItem.Name = "toggleLinetypeGenerationOnOffLTGToolStripMenuItem";
            this.toggleLinetypeGenerationOnOffLTGToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.toggleLinetypeGenerationOnOffLTGToolStripMenuItem.Text = "Toggle Linetype Generation On/Off (LTG)";
            // 
            // uCSToolStripMenuItem
            // 
            this.uCSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetToWorldUCWToolStripMenuItem,
            this.setTo3PointsUC3ToolStripMenuItem,
            this.setToObjectUCOToolStripMenuItem,
            this.rotateViewToCurrentUCSUCVToolStripMenuItem});
            this.uCSToolStripMenuItem.Name = "uCSToolStripMenuItem";
            this.uCSToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.uCSToolStripMenuItem.Text = "UCS";
            // 
            // resetToWorldUCWToolStripMenuItem
            // 
            this.resetToWorldUCWToolStripMenuItem.Name = "resetToWorldUCWToolStripMenuItem";
            this.resetToWorldUCWToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.resetToWorldUCWToolStripMenuItem.Text = "Reset to World (UCW)";
            // 
            // setTo3PointsUC3ToolStripMenuItem
            // 
            this.setTo3PointsUC3ToolStripMenuItem.Name = "setTo3PointsUC3ToolStripMenuItem";
            this.setTo3PointsUC3ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.setTo3PointsUC3ToolStripMenuItem.Text = "Set to 3 points (UC3)";
            // 
            // setToObjectUCOToolStripMenuItem
            // 
            this.setToObjectUCOToolStripMenuItem.Name = "setToObjectUCOToolStripMenuItem";
            this.setToObjectUCOToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.setToObjectUCOToolStripMenuItem.Text = "Set to Object (UCO)";
            // 
            // rotateViewToCurrentUCSUCVToolStripMenuItem
            // 
            this.rotateViewToCurrentUCSUCVToolStripMenuItem.Name = "rotateViewToCurrentUCSUCVToolStripMenuItem";
            this.rotateViewToCurrentUCSUCVToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.rotateViewToCurrentUCSUCVToolStripMenuItem.Text = "Rotate View to Current UCS (UCV)";
            // 
            // viewportsToolStripMenuItem
            // 
            this.viewportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createAViewportVPTToolStripMenuItem,
            this.lockUnlockAViewportVPLToolStripMenuItem,
            this.gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem});
            this.viewportsToolStripMenuItem.Name = "viewportsToolStripMenuItem";
            this.viewportsToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.viewportsToolStripMenuItem.Text = "Viewports";
            // 
            // createAViewportVPTToolStripMenuItem
            // 
            this.createAViewportVPTToolStripMenuItem.Name = "createAViewportVPTToolStripMenuItem";
            this.createAViewportVPTToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.createAViewportVPTToolStripMenuItem.Text = "Create A Viewport (VPT)";
            // 
            // lockUnlockAViewportVPLToolStripMenuItem
            // 
            this.lockUnlockAViewportVPLToolStripMenuItem.Name = "lockUnlockAViewportVPLToolStripMenuItem";
            this.lockUnlockAViewportVPLToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.lockUnlockAViewportVPLToolStripMenuItem.Text = "Lock/Unlock A Viewport (VPL)";
            // 
            // gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem
            // 
            this.gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem.Name = "gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem";
            this.gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem.Text = "GARDANIA Create viewport from MS pline (VPO)";
            // 
            // surveyToolStripMenuItem
            // 
            this.surveyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gardaNiaAddPolespostsPTSToolStripMenuItem,
            this.gardaNiaScaleBlocksSBToolStripMenuItem});
            this.surveyToolStripMenuItem.Name = "surveyToolStripMenuItem";
            this.surveyToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.surveyToolStripMenuItem.Text = "Survey";
            // 
            // gardaNiaAddPolespostsPTSToolStripMenuItem
            // 
            this.gardaNiaAddPolespostsPTSToolStripMenuItem.Name = "gardaNiaAddPolespostsPTSToolStripMenuItem";
            this.gardaNiaAddPolespostsPTSToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.gardaNiaAddPolespostsPTSToolStripMenuItem.Text = "GARDANIA Add poles/posts (PTS)";
            // 
            // gardaNiaScaleBlocksSBToolStripMenuItem
            // 
            this.gardaNiaScaleBlocksSBToolStripMenuItem.Name = "gardaNiaScaleBlocksSBToolStripMenuItem";
            this.gardaNiaScaleBlocksSBToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.gardaNiaScaleBlocksSBToolStripMenuItem.Text = "GARDANIA Scale Blocks (SB)";
            // 
            // designToolStripMenuItem
            // 
            this.designToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dAlignmentExport12DAToolStripMenuItem,
            this.gardaNiaChainagesCHGToolStripMenuItem,
            this.gardaNiaTadpolesTPToolStripMenuItem,
            this.toolStripSeparator5,
            this.gardaNiaPedestrianCrosswalkCWToolStripMenuItem,
            this.gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem,
            this.toolStripSeparator6,
            this.gardaNiaZebraCrossingZBToolStripMenuItem,
            this.gardaNiaDeleteZebraCrossingZBDToolStripMenuItem,
            this.toolStripSeparator9,
            this.gardaNiaLightingContoursMRLITEToolStripMenuItem});
            this.designToolStripMenuItem.Name = "designToolStripMenuItem";
            this.designToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.designToolStripMenuItem.Text = "Design";
            // 
            // dAlignmentExport12DAToolStripMenuItem
            // 
            this.dAlignmentExport12DAToolStripMenuItem.Name = "dAlignmentExport12DAToolStripMenuItem";
            this.dAlignmentExport12DAToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.dAlignmentExport12DAToolStripMenuItem.Text = "12D Alignment Export (12DA)";
            // 
            // gardaNiaChainagesCHGToolStripMenuItem
            // 
            this.gardaNiaChainagesCHGToolStripMenuItem.Name = "gardaNiaChainagesCHGToolStripMenuItem";
            this.gardaNiaChainagesCHGToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.gardaNiaChainagesCHGToolStripMenuItem.Text = "GARDANIA Chainages (CHG)";
            // 
            // gardaNiaTadpolesTPToolStripMenuItem
            // 
            this.gardaNiaTadpolesTPToolStripMenuItem.Name = "gardaNiaTadpolesTPToolStripMenuItem";
            this.gardaNiaTadpolesTPToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.gardaNiaTadpolesTPToolStripMenuItem.Text = "GARDANIA Tadpoles (TP)";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(284, 6);
            // 
            // gardaNiaPedestrianCrosswalkCWToolStripMenuItem
            // 
            this.gardaNiaPedestrianCrosswalkCWToolStripMenuItem.Name = "gardaNiaPedestrianCrosswalkCWToolStripMenuItem";
            this.gardaNiaPedestrianCrosswalkCWToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.gardaNiaPedestrianCrosswalkCWToolStripMenuItem.Text = "GARDANIA Pedestrian Crosswalk (CW)";
            // 
            // gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem
            // 
            this.gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem.Name = "gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem";
            this.gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem.Text = "GARDANIA Delete Pedestrian Crosswalk (CWD)";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(284, 6);
            // 
            // gardaNiaZebraCrossingZBToolStripMenuItem
            // 
            this.gardaNiaZebraCrossingZBToolStripMenuItem.Name = "gardaNiaZebraCrossingZBToolStripMenuItem";
            this.gardaNiaZebraCrossingZBToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.gardaNiaZebraCrossingZBToolStripMenuItem.Text = "GARDANIA Zebra Crossing (ZB)";
            // 
            // gardaNiaDeleteZebraCrossingZBDToolStripMenuItem
            // 
            this.gardaNiaDeleteZebraCrossingZBDToolStripMenuItem.Name = "gardaNiaDeleteZebraCrossingZBDToolStripMenuItem";
            this.gardaNiaDeleteZebraCrossingZBDToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.gardaNiaDeleteZebraCrossingZBDToolStripMenuItem.Text = "GARDANIA Delete Zebra Crossing (ZBD)";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(284, 6);
            // 
            // gardaNiaLightingContoursMRLITEToolStripMenuItem
            // 
            this.gardaNiaLightingContoursMRLITEToolStripMenuItem.Name = "gardaNiaLightingContoursMRLITEToolStripMenuItem";
            this.gardaNiaLightingContoursMRLITEToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.gardaNiaLightingContoursMRLITEToolStripMenuItem.Text = "GARDANIA Lighting Contours (MRLITE)";
            // 
            // geotechnicalToolStripMenuItem
            // 
            this.geotechnicalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.soilTypeLegendSTLToolStripMenuItem,
            this.rockTypeLegendRTLToolStripMenuItem,
            this.weatheringTypeLegendWTLToolStripMenuItem,
            this.toolStripSeparator7,
            this.updateSoilTypeLegendSTLUToolStripMenuItem,
            this.updateRockTypeLegendRTLUToolStripMenuItem,
            this.updateWeatheringTypeLegendWTLUToolStripMenuItem,
            this.toolStripSeparator8,
            this.geotechnicalNotesGTNToolStripMenuItem});
            this.geotechnicalToolStripMenuItem.Name = "geotechnicalToolStripMenuItem";
            this.geotechnicalToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.geotechnicalToolStripMenuItem.Text = "Geotechnical";
            // 
            // soilTypeLegendSTLToolStripMenuItem
            // 
            this.soilTypeLegendSTLToolStripMenuItem.Name = "soilTypeLegendSTLToolStripMenuItem";
            this.soilTypeLegendSTLToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.soilTypeLegendSTLToolStripMenuItem.Text = "Soil Type Legend (STL)";
            // 
            // rockTypeLegendRTLToolStripMenuItem
            // 
            this.rockTypeLegendRTLToolStripMenuItem.Name = "rockTypeLegendRTLToolStripMenuItem";
            this.rockTypeLegendRTLToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.rockTypeLegendRTLToolStripMenuItem.Text = "Rock Type Legend (RTL)";
            // 
            // weatheringTypeLegendWTLToolStripMenuItem
            // 
            this.weatheringTypeLegendWTLToolStripMenuItem.Name = "weatheringTypeLegendWTLToolStripMenuItem";
            this.weatheringTypeLegendWTLToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.weatheringTypeLegendWTLToolStripMenuItem.Text = "Weathering Type Legend (WTL)";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(287, 6);
            // 
            // updateSoilTypeLegendSTLUToolStripMenuItem
            // 
            this.updateSoilTypeLegendSTLUToolStripMenuItem.Name = "updateSoilTypeLegendSTLUToolStripMenuItem";
            this.updateSoilTypeLegendSTLUToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.updateSoilTypeLegendSTLUToolStripMenuItem.Text = "Update Soil Type Legend (STLU)";
            // 
            // updateRockTypeLegendRTLUToolStripMenuItem
            // 
            this.updateRockTypeLegendRTLUToolStripMenuItem.Name = "updateRockTypeLegendRTLUToolStripMenuItem";
            this.updateRockTypeLegendRTLUToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.updateRockTypeLegendRTLUToolStripMenuItem.Text = "Update Rock Type Legend (RTLU)";
            // 
            // updateWeatheringTypeLegendWTLUToolStripMenuItem
            // 
            this.updateWeatheringTypeLegendWTLUToolStripMenuItem.Name = "updateWeatheringTypeLegendWTLUToolStripMenuItem";
            this.updateWeatheringTypeLegendWTLUToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.updateWeatheringTypeLegendWTLUToolStripMenuItem.Text = "Update Weathering Type Legend (WTLU)";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(287, 6);
            // 
            // geotechnicalNotesGTNToolStripMenuItem
            // 
            this.geotechnicalNotesGTNToolStripMenuItem.Name = "geotechnicalNotesGTNToolStripMenuItem";
            this.geotechnicalNotesGTNToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.geotechnicalNotesGTNToolStripMenuItem.Text = "Geotechnical Notes (GTN)";
            // 
            // mUTCDSignsToolStripMenuItem
            // 
            this.mUTCDSignsToolStripMenuItem.Name = "mUTCDSignsToolStripMenuItem";
            this.mUTCDSignsToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.mUTCDSignsToolStripMenuItem.Text = "MUTCD Signs (SAS)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(212, 140);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.reloadToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(128, 114);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupToolStripMenuItem,
            this.blockToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // groupToolStripMenuItem
            // 
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.groupToolStripMenuItem.Text = "Group";
            this.groupToolStripMenuItem.Click += new System.EventHandler(this.groupToolStripMenuItem_Click);
            // 
            // blockToolStripMenuItem
            // 
            this.blockToolStripMenuItem.Name = "blockToolStripMenuItem";
            this.blockToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.blockToolStripMenuItem.Text = "Block";
            this.blockToolStripMenuItem.Click += new System.EventHandler(this.blockToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.reloadToolStripMenuItem.Text = "Reload";
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.reloadToolStripMenuItem_Click);
            // 
            // BlockPalette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BlockPalette";
            this.Size = new System.Drawing.Size(212, 453);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.TreeView treeViewBlocks;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blockToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mRToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaCustomisationHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createACoordinateTableCTBLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mergeLayersMLAToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaShadowBoxSBXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaShadowBoxDeleteSBDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem objectEditsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaFlattenEntitiesFEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaMultipleOffsetOFMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaOffsetToLayerOLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaOffsetLinePointsOLPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaRotateBlockRBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reverseLinePolylineREVPLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planLayoutsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaPlaceLayoutsAlongAPolylineLAAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaRead12daPlotFramesFileRPFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaReadMXAPLFileRAPLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaSetupPlanUCSSPLANToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadAllTextStylesDimensionStylesLinestylesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createResetTextStylesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadLinestylesExceptMREGEROSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createResetDimensionStylesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetMainRoadsScaleListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drawingStatusDSTAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleLinetypeGenerationOnOffLTGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uCSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToWorldUCWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setTo3PointsUC3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setToObjectUCOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotateViewToCurrentUCSUCVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createAViewportVPTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockUnlockAViewportVPLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaCreateViewportFromMSPlineVPOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem surveyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaAddPolespostsPTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaScaleBlocksSBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem designToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dAlignmentExport12DAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaChainagesCHGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaTadpolesTPToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaPedestrianCrosswalkCWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaDeletePedestrianCrosswalkCWDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaZebraCrossingZBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaDeleteZebraCrossingZBDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geotechnicalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soilTypeLegendSTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rockTypeLegendRTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weatheringTypeLegendWTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem updateSoilTypeLegendSTLUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateRockTypeLegendRTLUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateWeatheringTypeLegendWTLUToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem geotechnicalNotesGTNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applyStandardLayerSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createStandardLayersCLAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mUTCDSignsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centroidOfAClosedPolylineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteUnusedScalesASDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSelectedAnnotationScalesASToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAllAnnotationScalesAASToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findAnnotativeScaleObjectsFASOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informationAtAPointIAPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseCustomisationFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xRefDrawOrderManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem gardaNiaLightingContoursMRLITEToolStripMenuItem;
    }
}
