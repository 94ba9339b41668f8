/*
 * A modeless, always-on-top WinForms dialog that edits one InfoAtPoint settings object through a
 * property grid and labels picked drawing points with their coordinates. The constructor builds
 * the settings, makes their multileader style current, caches layer name lists in LayerTools and
 * hooks AutoCAD document events. Those handlers reload the lists and repair the settings when
 * another drawing becomes active or a -LAYER or PURGE command ends. Grid edits change which
 * related properties are browsable and choose a matching layer. The Create buttons make sure the
 * chosen layer exists, hide the form, and run CreateInfo once, or repeatedly until a pick is
 * cancelled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.AutoCAD.ApplicationServices.Core;

namespace ZalsaLor
{
    public class InfoAtPointForm:Form
    {
        private SplitContainer SplContainer { get; set; }
        private GARDANIA.CustomControls.CustomPropertyGrid PropGrid { get; set; }
        private Button CreateButton { get; set; }
        private Button CreateManyButton { get; set; }
        private Button CloseButton { get; set; }
        private Button HelpButton { get; set; }

        /// <summary>
        /// Client size in pixels. FormHeight is also used in InfoAtPointForm_Shown to place the
        /// splitter above the button strip.
        /// </summary>
        private int FormWidth = 330;
        private int FormHeight = 300;

        /// <summary>
        /// Set to true by CreateInfo when either point pick is cancelled. It is the only exit
        /// condition of the Create Many loop.
        /// </summary>
        bool PointSelectAborted;

        /// <summary>
        /// This is the same instance the property grid shows, so grid edits and the direct writes
        /// in this class change one shared settings object.
        /// </summary>
        InfoAtPoint IAP;

        //Initialise the form
        public InfoAtPointForm()
        {
            // The settings object must exist before InitialiseForm, which reads its heading width,
            // and before the grid is bound to it.
            IAP = new InfoAtPoint();

            //Set current mleader style and store alllayernames for layercombobox
            Utilities.SetMultileaderStyleCurrent(IAP.LeaderStyle);
            // Cached in static LayerTools fields. CheckMultileaderExists later tests the layer
            // name against StandardAndDwgLayers, so the lists are reloaded whenever the drawing or
            // its layers may have changed.
            LayerTools.DrawingLayers = LayerTools.GetAllDrawingLayerNames();
            LayerTools.StandardAndDwgLayers = LayerTools.GetStdAndDwgLayerNames();

            InitialiseForm();

            this.PropGrid.SelectedObject = IAP;

            //Handle revisions of drawings during the drawing session
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentActivated += new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(DocumentManager_DocumentActivated);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDeactivated += new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(DocumentManager_DocumentToBeDeactivated);
            // CommandEnded belongs to a single document, so it is attached only to the drawing
            // active now. The Activated and ToBeDeactivated handlers move it as the user switches
            // drawings.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.CommandEnded += new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(layerAndPurgeCommandEnded);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed += new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(DocumentManager_DocumentToBeDestroyed);

        }

        //Initialise the form, containing the form components including the property grid
        private void InitialiseForm()
        {
            this.ClientSize = new System.Drawing.Size(FormWidth, FormHeight);

            int buttonwidth = 80;

            this.SplContainer = new SplitContainer();
            this.PropGrid = new GARDANIA.CustomControls.CustomPropertyGrid();
            this.CreateButton = new Button();
            this.CreateManyButton = new Button();
            this.CloseButton = new Button();
            this.HelpButton = new Button();

            var buttonanchorstyle = AnchorStyles.Top | AnchorStyles.Right;

            // The grid's font is passed in, so the heading width is measured in the font the grid
            // actually uses.
            int maxWidth = IAP.GetMaxHeadingWidth(this.PropGrid.Font);

            //Split container placements
            this.SplContainer.Orientation = Orientation.Horizontal;
            this.SplContainer.Dock = DockStyle.Fill;

            //Property grid placements
            this.PropGrid.PropertySort = PropertySort.NoSort;
            // The name column gets 30 pixels of padding beyond the widest property heading.
            this.PropGrid.HeadingWidth = IAP.MaxHeadingWidth + 30;
            this.PropGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.PropGrid_PropertyValueChanged);
            this.PropGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropGrid.ToolbarVisible = false;

            //Help button placements
            this.HelpButton.Location = new System.Drawing.Point(SplContainer.Panel2.Width - (buttonwidth + 1), 1);
            this.HelpButton.Width = buttonwidth;
            this.HelpButton.Text = "Help";
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            this.HelpButton.Anchor= buttonanchorstyle;

            //Close button placements
            this.CloseButton.Location = new System.Drawing.Point(HelpButton.Left - buttonwidth - 2, 1);
            this.CloseButton.Width = buttonwidth;
            this.CloseButton.Text = "Close";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.CloseButton.Anchor = buttonanchorstyle;

            //Create many button placements
            this.CreateManyButton.Location = new System.Drawing.Point(CloseButton.Left - buttonwidth - 2, 1);
            this.CreateManyButton.Width = buttonwidth;
            this.CreateManyButton.Text = "Create Many";
            this.CreateManyButton.Click += new System.EventHandler(this.CreateManyButton_Click);
            this.CreateManyButton.Anchor = buttonanchorstyle;

            //Create button placements
            this.CreateButton.Location = new System.Drawing.Point(CreateManyButton.Left - buttonwidth - 2, 1);
            this.CreateButton.Width = buttonwidth;
            this.CreateButton.Text = "Create";
            this.CreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            this.CreateButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //Controls placements
            this.SplContainer.Panel1.Controls.Add(this.PropGrid);
            this.SplContainer.Panel2.Controls.Add(this.HelpButton);
            this.SplContainer.Panel2.Controls.Add(this.CreateButton);
            this.SplContainer.Panel2.Controls.Add(this.CreateManyButton);
            this.SplContainer.Panel2.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SplContainer);

            //Events
            this.Load += new EventHandler(this.InfoAtPointForm_Load);
            this.Shown += new EventHandler(this.InfoAtPointForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InfoAtPointForm_FormClosing);

            // Keeps the modeless dialog above the AutoCAD window while the user works in the
            // drawing.
            this.TopMost = true;
            this.Text = "Info At Point (IAP)";
        }
        #region Document management
        private void DocumentManager_DocumentToBeDestroyed(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            // Removes the handler from whichever document is active when this event fires.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.CommandEnded -= new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(layerAndPurgeCommandEnded);
        }

        private void DocumentManager_DocumentActivated(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            // Attaches the command handler to the newly active drawing, reloads its layer lists,
            // and repairs settings that name a style or layer this drawing lacks.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.CommandEnded += new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(layerAndPurgeCommandEnded);
            LayerTools.DrawingLayers = LayerTools.GetAllDrawingLayerNames();
            LayerTools.StandardAndDwgLayers = LayerTools.GetStdAndDwgLayerNames();
            var str = GARDANIA.TypeConverters.MLeaderStyles.GetValues();
            CheckMultileaderExists();
            PropGrid.Refresh();

        }

        private void DocumentManager_DocumentToBeDeactivated(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            // Detaches the handler from the drawing that is losing focus, so that only the active
            // document raises CommandEnded into this form.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.CommandEnded -= new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(layerAndPurgeCommandEnded);
        }

        private void layerAndPurgeCommandEnded(object sender, Autodesk.AutoCAD.ApplicationServices.CommandEventArgs e)
        {
            // Upper-casing makes the comparison independent of how the command name is cased.
            String globalCommandName = e.GlobalCommandName.ToUpper();
            // Only these two commands trigger a reload of the layer lists and a settings check.
            // Every other command just refreshes the grid.
            if (globalCommandName == "-LAYER" || globalCommandName == "PURGE")
            {
                LayerTools.DrawingLayers = LayerTools.GetAllDrawingLayerNames();
                LayerTools.StandardAndDwgLayers = LayerTools.GetStdAndDwgLayerNames();
                CheckMultileaderExists();
            }

            PropGrid.Refresh();
        }
        #endregion
        private void InfoAtPointForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Remove handlers
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentActivated -= new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(DocumentManager_DocumentActivated);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.CommandEnded -= new Autodesk.AutoCAD.ApplicationServices.CommandEventHandler(layerAndPurgeCommandEnded);


        }
       
        private void CheckMultileaderExists()
        {
            //Fixing multileaderstyleexistk
            string[] multileaderstyles = GARDANIA.TypeConverters.MLeaderStyles.GetValues();
            // If the stored style is missing from the current drawing's list, the first listed
            // style is used instead.
            if (!multileaderstyles.Contains(IAP.LeaderStyle))
            {
                IAP.LeaderStyle = multileaderstyles[0];
            }

            //Fixing layer doesnt exist
            if(!LayerTools.StandardAndDwgLayers.Contains(IAP.LayerName))
            {
                // Layer and text height are reset together, so the fallback text layer and its
                // height stay matched.
                IAP.LayerName = "MR_TXT_025";
                IAP.TextHeight = 2.5;
            }
        }

        //Property grid
        //Properties changed action
        private void PropGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The sender is the grid, and its SelectedObject is the same instance as IAP. The
            // casts and the IAP field therefore touch one object.
            PropertyGrid pgrid = (PropertyGrid)s;
            InfoAtPoint helper = ((InfoAtPoint)pgrid.SelectedObject);

            if (e.ChangedItem.PropertyDescriptor.Name == "FormatOfCoord")
            {
                // Both sides are lower-cased, so the check against the third coordinate format
                // does not depend on case.
                if (e.ChangedItem.Value.ToString().ToLower() == GARDANIA.TypeConverters.CoordFormat.GetValues()[2].ToLower()) //NORTHING/EASTING
                {
                    //Turn off leaders
                    IAP.Leader = false;
                    IAP.SetBrowsableLeaderProperties(false, false);

                    //Turn on offsets
                    IAP.SetBrowsableOffsetProperties(true, true);
                    
                }
                else
                {
                    //Turn off offse tproperties
                    IAP.SetBrowsableOffsetProperties(false, false);
                    // Leader properties stay browsable, and the second flag follows IAP.Leader, so
                    // leader detail properties appear only while a leader is switched on.
                    if (IAP.Leader)
                    {
                        IAP.SetBrowsableLeaderProperties(true, true);
                    }
                    else
                    {
                        IAP.SetBrowsableLeaderProperties(true, false);
                    }
                }
            }

            //if Leader property is changed set leaderrelated-properties to show etc.
            if (e.ChangedItem.PropertyDescriptor.Name == "Leader")
            {
                // The boolean is compared through its text form, where True becomes "true" after
                // ToLower.
                if (e.ChangedItem.Value.ToString().ToLower() == "true")
                {
                    IAP.SetBrowsableLeaderProperties(true, true);
                    // A leader label goes on the standard DIM layer. Plain text goes on a standard
                    // text layer chosen from the current text height.
                    IAP.LayerName = LayerTools.SetStandardDIMLayer();

                }
                else
                {
                    IAP.SetBrowsableLeaderProperties(true, false);
                    IAP.LayerName = LayerTools.SetStandardTextLayer(IAP.TextHeight);
                }
            }

            //Set current multileaderstyle.
            if (e.ChangedItem.PropertyDescriptor.Name == "LeaderStyle")
            {
                Utilities.SetMultileaderStyleCurrent(IAP.LeaderStyle);
            }

            //Update text layer when text height is changed. but only when its not a leader
            if (e.ChangedItem.PropertyDescriptor.Name == "TextHeight")
            {
                // While a leader is on, the layer stays on the DIM layer set above, so only
                // plain-text labels follow the height.
                if (!((InfoAtPoint)pgrid.SelectedObject).Leader)
                {
                    ((InfoAtPoint)pgrid.SelectedObject).LayerName = LayerTools.SetStandardTextLayer(Convert.ToDouble(e.ChangedItem.Value));
                }
            }

            //Hide point indicator properties depending on change
            if (e.ChangedItem.PropertyDescriptor.Name == "PointIndicatorType")
            {
                IAP.HandleBrowseablePointDisplayProps();
            }

            // Refreshing redraws the grid, so browsable changes made above appear or disappear at
            // once.
            PropGrid.Refresh();
        }
        
        #region Form related events
        //Position the form near the mouse cursor
        private void InfoAtPointForm_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.Manual;
            // Manual start position is needed, otherwise the default placement would override the
            // mouse position.
            this.Location = Control.MousePosition;
        }

        //Fix the splitter above the buttons
        private void InfoAtPointForm_Shown(object sender, EventArgs e)
        {
            // The split sits Panel1MinSize above the form height. With SplitContainer's default
            // minimum of 25, that gives 300 - 25 = 275 pixels for the grid. Fixing the splitter
            // stops the user from dragging it.
            this.SplContainer.SplitterDistance = FormHeight - SplContainer.Panel1MinSize;
            this.SplContainer.IsSplitterFixed = true;
        }
        #endregion
        #region Button operations
        //Create info button operator
        private void CreateButton_Click(object sender, EventArgs e)
        {
            if (IsLayerHandled())
            {
                // The form is hidden during the picks so the drawing area is free for point
                // selection, and it is shown again afterwards.
                this.Hide();
                CreateInfo();
                this.Show();
            }
        }

        //Create many info button operator
        private void CreateManyButton_Click(object sender, EventArgs e)
        {
            if (IsLayerHandled())
            {
                this.Hide();
                // Cleared first, so that a pick cancelled before (in Create too) does not skip the loop.
                PointSelectAborted = false;
                // Each pass places one label. The loop ends only when CreateInfo sets
                // PointSelectAborted after a cancelled pick.
                while (!PointSelectAborted)
                {
                    CreateInfo();
                }

                this.Show();
            }
        }

        //Close button operator
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Settings are saved only through this button. Closing the window in any other way
            // runs FormClosing without SaveSettings.
            IAP.SaveSettings();
            this.Close();
        }

        //Help button operator
        private void HelpButton_Click(object sender, EventArgs e)
        {
            // Prepare the process to run
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();

            // Locate the help file relative to the application
            var appPath = Utilities.GetXDirectoriesUp(IAP.AppPath, 3);
            var helpFilePath = System.IO.Path.Combine(appPath, "Help");
            start.FileName = Path.Combine(helpFilePath, "InfoAtPointHelp.pdf");            

            process.StartInfo = start;

            // Open the help file
            process.Start();
        }
        #endregion

        #region Create the info
        /// <summary>
        /// Reads the settings and asks for the reported point. It asks for a label location too,
        /// unless the format is the third CoordFormat value. It then places an optional point
        /// indicator and writes the label as a multileader, DTEXT, MText or a pair of rotated DTEXT
        /// values, as set by Leader, FormatOfCoord and SystemOfCoord. A cancelled pick sets
        /// PointSelectAborted and returns before anything is drawn.
        /// </summary>
        private void CreateInfo()
        {

            //Get settings
            InfoAtPoint IAP = (InfoAtPoint)this.PropGrid.SelectedObject;
            String pointtext = string.Empty;

            //Get doc handle
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            Autodesk.AutoCAD.EditorInput.Editor ed = doc.Editor;
            // The lock is required because this runs from a modeless form outside a command
            // context. The returned lock is released when this method ends.
            using Autodesk.AutoCAD.ApplicationServices.DocumentLock docLock = doc.LockDocument();

            //Get cur dwg's scale
            double currDwgScale = db.Cannoscale.Scale;
            //Get text height scaled appropriately
            double desiredTextHeight = IAP.TextHeight / currDwgScale;

       

            //Get XYZ
            bool IsOut;
            // IsOut reports that the user cancelled the pick. The returned point is ignored in
            // that case.
            Point3d pickedpoint = Utilities.Get3dPt("Select a location to report.", out IsOut);



            // pointModel is the translated version of the pick. It locates the point indicator and
            // supplies the values for labels under the first coordinate system.
            var pointModel = Utilities.TranslateCoordinates(doc, pickedpoint);

            if (IsOut)
            {
                PointSelectAborted = true;
                return;
            }

            //Declare
            Point3d pickedpointTxtLocation = new Point3d();
            Point3d pickedpointTxtLocationModel = new Point3d();

            //Get insert text point
            bool IsOutText;
            // Only formats other than the third one ask for a label location, with a rubber band
            // from the picked point. For the third format both label points stay at the default
            // origin, and the later offsets branch places the text relative to the picked point
            // instead.
            if (IAP.FormatOfCoord != GARDANIA.TypeConverters.CoordFormat.GetValues()[2])
            {
                pickedpointTxtLocation = Utilities.Get3dPtRB(pickedpoint, "Select a location for the label", out IsOutText);
                pickedpointTxtLocationModel = Utilities.TranslateCoordinates(doc, pickedpointTxtLocation);
                if (IsOutText)
                {
                    PointSelectAborted = true;
                    return;
                }

            }


            //Place a point indicator if script settings instruct to do so
            if (!(IAP.PointIndicatorType == "None"))
            {
                // The indicator is always placed at pointModel, whatever OrientToUCS says. The
                // indicator radius is passed twice.
                Utilities.PlacePointIndicator(
                    db,
                    IAP.PointIndicatorType,
                    pointModel,
                    this.IAP.SquareCubeIndicatorSize,
                    this.IAP.RectangleIndicatorSize.X, this.IAP.RectangleIndicatorSize.Y,
                    this.IAP.IndicatorRadius, this.IAP.IndicatorRadius,
                    this.IAP.BoxIndicatorSizes.X, this.IAP.BoxIndicatorSizes.Y, this.IAP.BoxIndicatorSizes.Z
                    );
            }


            //Set up variables which will be used in the code
            Point3d pickedpointInsertPt = new Point3d();
            Point3d pickedpointInsertPtLocation = new Point3d();

            // OrientToUCS chooses the points as picked; otherwise the translated points are used
            // for insertion.
            if (IAP.OrientToUCS)
            {
                pickedpointInsertPt = pickedpoint;
                pickedpointInsertPtLocation = pickedpointTxtLocation;
            }
            else
            {
                pickedpointInsertPt = pointModel;
                pickedpointInsertPtLocation = pickedpointTxtLocationModel;
            }

            if (IAP.Leader)
            {
                //Draw the info
                if (IAP.SystemOfCoord == GARDANIA.TypeConverters.CoordSystem.GetValues()[0])
                {
                    Utilities.CreateTextMultileader(
                    pickedpointInsertPt,
                    pickedpointInsertPtLocation,
                    GARDANIA.TypeConverters.CoordFormat.GetFormattedString(pointModel, IAP.FormatOfCoord, IAP.DecimalPoints),
                    desiredTextHeight,
                    IAP.OrientToUCS);

                }
                else
                {
                    Utilities.CreateTextMultileader(
                    pickedpointInsertPt,
                    pickedpointInsertPtLocation,
                    GARDANIA.TypeConverters.CoordFormat.GetFormattedString(pickedpoint, IAP.FormatOfCoord, IAP.DecimalPoints),
                    desiredTextHeight,
                    IAP.OrientToUCS);
                }
            }
            else
            {
                // The first and fourth formats become single DTEXT, the second and fifth become
                // MText, and the remaining formats fall through to two separate values.
                if (IAP.FormatOfCoord == GARDANIA.TypeConverters.CoordFormat.GetValues()[0] || IAP.FormatOfCoord == GARDANIA.TypeConverters.CoordFormat.GetValues()[3])
                {
                    if (IAP.SystemOfCoord == GARDANIA.TypeConverters.CoordSystem.GetValues()[0])
                    {
                        Utilities.AddDTEXT
                        (
                        //Point3d insertpoint,
                        pickedpointInsertPtLocation,

                        //String textval,
                        GARDANIA.TypeConverters.CoordFormat.GetFormattedString(pointModel, IAP.FormatOfCoord, IAP.DecimalPoints),

                        //double textheight,
                        desiredTextHeight,

                        //double rotationAngle,
                        0,

                        //bool isUCS
                        IAP.OrientToUCS
                        );
                    }
                    else
                    {
                        Utilities.AddDTEXT
                        (
                        //Point3d insertpoint,
                        pickedpointInsertPtLocation,

                        //String textval,
                        GARDANIA.TypeConverters.CoordFormat.GetFormattedString(pickedpoint, IAP.FormatOfCoord, IAP.DecimalPoints),

                        //double textheight,
                        desiredTextHeight,

                        //double rotationAngle,
                        0,

                        //bool isUCS
                        IAP.OrientToUCS
                        );
                    }
                }
                else if (IAP.FormatOfCoord == GARDANIA.TypeConverters.CoordFormat.GetValues()[1] || IAP.FormatOfCoord == GARDANIA.TypeConverters.CoordFormat.GetValues()[4])
                {
                    if (IAP.SystemOfCoord == GARDANIA.TypeConverters.CoordSystem.GetValues()[0])
                    {
                        Utilities.AddMText(
                            //Point3d insertpoint,
                            pickedpointInsertPtLocation,

                            //String textval,
                            GARDANIA.TypeConverters.CoordFormat.GetFormattedString(pointModel, IAP.FormatOfCoord, IAP.DecimalPoints),

                            //double textheight,
                            desiredTextHeight,

                            //bool isUCS
                            IAP.OrientToUCS
                           );
                    }
                    else
                    {
                        Utilities.AddMText(
                            //Point3d insertpoint,
                            pickedpointInsertPtLocation,

                            //String textval,
                            GARDANIA.TypeConverters.CoordFormat.GetFormattedString(pickedpoint, IAP.FormatOfCoord, IAP.DecimalPoints),

                            //double textheight,
                            desiredTextHeight,

                            //bool isUCS
                            IAP.OrientToUCS
                           );
                    }
                }
                else
                {
                    // Builds a fixed-point format string from DecimalPoints. For example, 3 gives
                    // "{0:F3}", which writes 1234.5678 as 1234.568.
                    var numformat = "{0:F" + IAP.DecimalPoints.ToString() + "}";
                    if (IAP.SystemOfCoord == GARDANIA.TypeConverters.CoordSystem.GetValues()[0])
                    {                        
                        // The X value is placed horizontally at XValueOffsets from the insertion
                        // point. The Y value below uses YValueOffsets and is rotated 90 degrees. Z
                        // is taken unchanged from the insertion point.
                        Utilities.AddDTEXT(new Point3d(pickedpointInsertPt.X + IAP.XValueOffsets.X, pickedpointInsertPt.Y + IAP.XValueOffsets.Y, pickedpointInsertPt.Z),
                            string.Format(numformat, pointModel.X),
                            desiredTextHeight, 0, IAP.OrientToUCS);                       
                        Utilities.AddDTEXT(new Point3d(pickedpointInsertPt.X + IAP.YValueOffsets.X, pickedpointInsertPt.Y + IAP.YValueOffsets.Y, pickedpointInsertPt.Z),
                           string.Format(numformat, pointModel.Y),
                           desiredTextHeight, Utilities.Deg2Rad(90), IAP.OrientToUCS);
                    }
                    else
                    {                        
                        Utilities.AddDTEXT(new Point3d(pickedpointInsertPt.X + IAP.XValueOffsets.X, pickedpointInsertPt.Y + IAP.XValueOffsets.Y, pickedpointInsertPt.Z),
                           string.Format(numformat, pickedpoint.X),
                           desiredTextHeight, 0, IAP.OrientToUCS);
                        Utilities.AddDTEXT(new Point3d(pickedpointInsertPt.X + IAP.YValueOffsets.X, pickedpointInsertPt.Y + IAP.YValueOffsets.Y, pickedpointInsertPt.Z),
                           string.Format(numformat, pickedpoint.Y),
                           desiredTextHeight, Utilities.Deg2Rad(90), IAP.OrientToUCS);
                    }
                }
            }

        }//CreateInfo()
        #endregion

        #region Layer handling
        /// <summary>
        /// Returns true after making IAP.LayerName current. A standard layer that is missing from
        /// the drawing is created first. A missing non-standard layer shows a message and returns
        /// false, so the Create buttons do nothing.
        /// </summary>
        private bool IsLayerHandled()
        {
            //Check layer exists in library, if it does, add it.
            if (LayerTools.CheckLayerExists(IAP.LayerName))
            {
                LayerTools.SetLayerCurrent(IAP.LayerName);                
                return true;
            }
            else
            {
                //Only standard layers can be added
                if (LayerTools.CheckIfStandardLayer(IAP.LayerName))
                {
                    //make and set layer current
                    LayerTools.AddStandardLayer(IAP.LayerName);                    
                    LayerTools.SetLayerCurrent(IAP.LayerName);                    
                    return true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Non-standard layer does not exist.\nPlease create and try again.");
                    return false;
                }

            }

        }
        #endregion
    }
}
