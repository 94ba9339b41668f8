using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace ACAD_Light
{
    class LayerTools
    {
        private short ColourNum;

        /// <summary>
        /// Creates the layer if needed, then attaches the plot style and description. The plot
        /// style must be added to the dictionary before AddPlotStyleToLayer looks it up. Any
        /// failure is only written to the command line.
        /// </summary>
        public void AddALayer(string LayerName, short ColorNum, string LineType, int LineWeightVal, string PlotStyle,
            string LyrDescrip)
        {
            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            try
            {
                // Call Setup_PlotStyleToLayer_Assc - Start
                AddPlotStyle(PlotStyle);
                // Call Setup_PlotStyleToLayer_Assc - End

                // Call Setup_ALayer - Start
                ObjectId id1 = CreateLayer(LayerName, ColorNum, LineType, LineWeightVal);

                // Call Setup_PlotStyleToLayer_Assc - Start
                AddPlotStyleToLayer(id1, PlotStyle, LyrDescrip);
                // Call Setup_PlotStyleToLayer_Assc - End

                // Call Setup_ALayerDescrip - Start
                AddDescriptionToLayer(id1, LyrDescrip);
                // Call Setup_ALayerDescrip - End
            }
            catch (System.Exception ex)
            {
                ed.WriteMessage("\n" + ex.Message + "\n" + ex.StackTrace);
            }

        }
        
        public ObjectId CreateLayer(string LayerName, short ColorNum, string LineType, int LineWeightVal)
        {
            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // Returns the layer ObjectId if the layer name already exist
            // else creates a new layer and returns its ObjectId.

            ObjectId layerId = ObjectId.Null;
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                // The table is opened for write up front, because a new record may be added
                // further down.
                LayerTable layerTable = (LayerTable)ts.GetObject(db.LayerTableId,OpenMode.ForWrite);

                if (layerTable.Has(LayerName))
                {
                    layerId = layerTable[LayerName];
                    // Check if it is deleted
                    if (layerId.IsErased)
                    {
                        LayerTableRecord layerRecord = (LayerTableRecord)ts.GetObject(layerId, OpenMode.ForWrite,true);
                        layerRecord.Erase(false);
                        layerId = layerRecord.Id;
                    }
                }
                else
                {
                    //adjust range
                    if (ColorNum > 255)
                    {
                        ed.WriteMessage(string.Format(" ERROR: Could not use LayerColor \"{0}\", using 0 instead.",ColorNum));
                        ColorNum = 0;
                    }
                    LayerTableRecord layerTableRecord = new LayerTableRecord();
                    layerTableRecord.Name = LayerName;
                    // set color - defaults to Index color 0
                    layerTableRecord.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, ColorNum);

                    LinetypeTable lt = ts.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    
                    if (lt.Has(LineType))
                    {
                        layerTableRecord.LinetypeObjectId = lt[LineType];
                    }

                    // Codes 1 to 7 select lineweights from 0.18 to 1.40 mm. Any other code leaves
                    // the record's default lineweight.
                    switch (LineWeightVal)
                    {
                        case 1:
                            layerTableRecord.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight018;
                            break;
                        case 2:
                            layerTableRecord.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight025;
                            break;
                        case 3:
                            layerTableRecord.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight035;
                            break;
                        case 4:
                            layerTableRecord.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight050;
                            break;
                        case 5:
                            layerTableRecord.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight070;
                            break;
                        case 6:
                            layerTableRecord.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight100;
                            break;
                        case 7:
                            layerTableRecord.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight140;
                            break;

                    }

                    layerId = layerTable.Add (layerTableRecord);
                    ts.AddNewlyCreatedDBObject (layerTableRecord, true);
                }
                ts.Commit ();
            }
            return layerId;
        }

        public void AddPlotStyle(string PlotStyleName)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // PlotStyleMode is false when the drawing uses named plot styles. Colour-dependent
            // drawings have no named-style dictionary, so nothing is done for them.
            if (!(db.PlotStyleMode))
            {
                // If we are using named plot styles (not color-
                // dependent), we need to set the named style
                using (Transaction tr = db.TransactionManager.StartTransaction()) 
                {
                    // Add a plot style to the dictionary;
                    // not a massive deal if it already exists
                    using (PlaceHolder ph = new PlaceHolder()) 
                    {
                        DictionaryWithDefaultDictionary psd = (DictionaryWithDefaultDictionary)tr.GetObject(db.PlotStyleNameDictionaryId, OpenMode.ForWrite);
                        if (!(psd.Contains(PlotStyleName)))
                        {
                            // A PlaceHolder object is enough for a named plot style entry.
                            // Existing names are left alone, so repeated calls do no harm.
                            psd.SetAt(PlotStyleName, ph);
                        }
                        tr.Commit();
                    }
                }
            }
        }

        public void AddPlotStyleToLayer(ObjectId id, string PlotStyleName, string LyrDescrip)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            if (!(db.PlotStyleMode))
            {
                // Needs to be assigned to a variable to set
                // the appropriate plot style
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    DictionaryWithDefaultDictionary psd = (DictionaryWithDefaultDictionary)tr.GetObject(db.PlotStyleNameDictionaryId, OpenMode.ForRead);
                    
                    ((LayerTableRecord)tr.GetObject(id, OpenMode.ForWrite)).PlotStyleNameId = psd.GetAt(PlotStyleName);
                    tr.Commit();
                }
            }
        }

        public void AddDescriptionToLayer(ObjectId id, string LyrDescrip)
        {
            
            using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                    ((LayerTableRecord)tr.GetObject(id, OpenMode.ForWrite, false, false)).Description = LyrDescrip;
                tr.Commit();
            }
        }
        #region Local Variables

        private string layername = "";
        private bool OnOffState = true;
        private bool FreezeState = true;
        private bool LockState = true;
        private ObjectId LType = ObjectId.Null;
        private LineWeight LWeight = LineWeight.ByLineWeightDefault; 
        private string PStyle = "";
        private bool PlotState = true;
        private string Descrip = "";
        #endregion


        #region Local Properties

        /// <summary>
        /// This holds IsOff, so true means the layer is off.
        /// </summary>
        public bool ONOFFSTATE
        {
            get { return OnOffState; }
        }

        public bool FREEZESTATE
        {
            get { return FreezeState; }
        }

        public bool LOCKSTATE
        {
            get { return LockState; }
        }

        public short COLOURNUM
        {
            get { return ColourNum; }
        }

        public ObjectId LTYPE
        {
            get { return LType; }
        }

        public LineWeight LWEIGHT
        {
            get { return LWeight; }
        }

        public string PSTYLE
        {
            get { return PStyle; }
        }

        public bool PLOTSTATE
        {
            get { return PlotState; }
        }

        public string DESCRIP
        {
            get { return Descrip; }
        }

        #endregion
        #region Local Methods

        #region GetLayerProps

        public LayerTools()
        {
        }

        public LayerTools(string LayerName) 
        {
            layername = LayerName;
        }

        /// <summary>
        /// Fills the cached properties from the layer named in the constructor. If that layer is
        /// missing, the indexer throws. No changes are made, so no commit is needed.
        /// </summary>
        public void GetLayerProps()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                LayerTableRecord ltr = tr.GetObject (lt[layername], OpenMode.ForRead) as LayerTableRecord;
                OnOffState = ltr.IsOff;
                FreezeState = ltr.IsFrozen;
                LockState = ltr.IsLocked;
                ColourNum = ltr.Color.ColorIndex;
                LType = ltr.LinetypeObjectId;
                LWeight = ltr.LineWeight;
                PStyle = ltr.PlotStyleName;
                PlotState = ltr.IsPlottable;
                Descrip = ltr.Description;
            }
        }
        #endregion

        #region SetPlottable

        public static void SetPlottable(string layername, bool ONOFFSTATE)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                LayerTableRecord ltr = tr.GetObject(lt[layername], OpenMode.ForWrite) as LayerTableRecord;
                ltr.IsPlottable = ONOFFSTATE;
                tr.Commit();
            }
        }

        #endregion

        #region SetLayerCurrent

        public static void SetLayerCurrent(string LayerName)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            // The document is locked so that the change to the current layer is allowed when
            // called from outside a command context, such as a form.
            using (doc.LockDocument()) 
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // The transaction is committed only when the layer exists. Otherwise it is
                    // disposed without a commit, which aborts it.
                    if ((lt.Has(LayerName)))
                    {
                        db.Clayer = lt[LayerName];
                        tr.Commit();
                    }
                }
            }
        }

        #endregion

        

        #region MRImportLayerState

        /// <summary>
        /// Looks for the file in a LayerStates folder next to the temp folder's parent. TEMPPREFIX
        /// is split on backslashes and its last part dropped, so "C:\A\Temp\" gives
        /// "C:\A\LayerStates\". Import errors are swallowed.
        /// </summary>
        public static void MRImportLayerState(string LayerStateFile)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            LayerStateManager lm = db.LayerStateManager;

            // Opens Layer state file
            string pathName = (string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("TEMPPREFIX");
            string[] SplitDir = pathName.Split(new char[] { '\\' }, System.StringSplitOptions.RemoveEmptyEntries);
            string plPath = "";
            for (int i = 0; i <= SplitDir.Length - 2; i++)
            {
                plPath = plPath + SplitDir.ElementAt(i) + @"\";
            }

            plPath = plPath + @"LayerStates\";
            string filename = plPath + LayerStateFile;
            // check to see if the file exists first
            if (System.IO.File.Exists(filename))
            {
                try
                {
                    lm.ImportLayerState(filename);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region RestoreLayState

        public static void RestoreLayState(string LayerStateName)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            LayerStateManager lm = db.LayerStateManager;

            // check to see if a defined layerstate exists
            if (lm.HasLayerState(LayerStateName))
            {
                // Only the plot, colour, linetype, lineweight and plot style settings are
                // restored. The on, off and freeze state is left as it is.
                lm.RestoreLayerState(LayerStateName, ObjectId.Null, 1, LayerStateMasks.Plot | LayerStateMasks.Color | LayerStateMasks.LineType | LayerStateMasks.LineWeight | LayerStateMasks.PlotStyle);
            }

        }


        #endregion
        #region ChkLayComply

        public static void ChkLayComply()
        {
            // Checks Layer Compliance and if it fails then Creates the specified layers
            // and assigns the specified Colour, Linetype, Lineweight, and PStyle values.
            // It calls the functions:  AddPlotStyle, AddPlotStyleToLayer.

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            ObjectId id = ObjectId.Null;

            StreamReader FindExport1 = new StreamReader(@"C:\Apps\MR_CUST\ACAD\ACAD2010\lsp_vb\LISP\CALVINEX Standard Layer Definitions.txt");
            string strContents = FindExport1.ReadToEnd();
            string[] LayerDefLines = strContents.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                // The first three lines are skipped. Each later line is read as comma-separated
                // name, ?, colour, lineweight, ?, plot style. Empty fields are removed by the
                // split, so the positions shift when a field is blank.
                for (int i = 3; i <= LayerDefLines.GetUpperBound(0); i++)
                {
                    string[] LayerProfile = LayerDefLines.ElementAt(i).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    string layname = LayerProfile.ElementAt(0);
                    if (lt.Has(layname))
                    {
                        lt.UpgradeOpen();
                        id = lt[layname];

                        // The colour and lineweight go on a new record that is never added to the
                        // table, so they have no effect on the drawing. Only the plot style
                        // reaches the existing layer.
                        LayerTableRecord ltr = new LayerTableRecord();

                        // Convert throws on text that is not numeric, which ends the whole loop
                        // with nothing committed.
                        short colour = System.Convert.ToInt16(LayerProfile.ElementAt(2));
                        ltr.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, colour);


                        // Line weight
                        int lwt = System.Convert.ToInt32(LayerProfile.ElementAt(3));
                        switch (lwt)
                        {
                            case 18:
                                ltr.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight018;
                                break;
                            case 25:
                                ltr.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight025;
                                break;
                            case 35:
                                ltr.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight035;
                                break;
                            case 50:
                                ltr.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight050;
                                break;
                            case 70:
                                ltr.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight070;
                                break;
                            case 100:
                                ltr.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight100;
                                break;
                            case 140:
                                ltr.LineWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight.LineWeight140;
                                break;
                        }

                        string PStyle = LayerProfile.ElementAt(5);
                        LayerTools layertools = new LayerTools();
                        // These calls start their own transactions, nested inside the outer one.
                        layertools.AddPlotStyle(PStyle);
                        layertools.AddPlotStyleToLayer(id, PStyle, "");
                    }
                }
                tr.Commit();
            }
        }
        #endregion

        #endregion
    }
}
