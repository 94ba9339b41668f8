/*
 * Manages the layers of the active AutoCAD drawing through short database transactions. It creates
 * and styles layers, reads and sets their properties, reads standard layer definitions from an XML
 * file, restores layer states and moves entities between layers. AddALayer drives the main path:
 * it adds the named plot style, creates or reuses the layer, then assigns plot style and
 * description by the id CreateLayer returns, each step in its own transaction. GetLayerProps fills
 * static fields exposed by the upper-case read-only properties. These fields hold only the last
 * layer read and are shared by every caller. Standard layer names and settings are read from disk
 * anew on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace ZalsaLor
{
    public static class LayerTools
    {
        /// <summary>
        /// Colour index cached by GetLayerProps and exposed through COLOURNUM; it is 0 until a
        /// layer has been read.
        /// </summary>
        private static short ColourNum;

        /// <summary>
        /// The plot style name must be in the dictionary before AddPlotStyleToLayer looks it up,
        /// and the id from CreateLayer feeds both later steps, so the order matters. For a layer
        /// that already exists, CreateLayer keeps its colour, linetype and lineweight, but the last
        /// two steps still overwrite its plot style and description.
        /// </summary>
        public static void AddALayer(string LayerName, short ColorNum, string LineType, int LineWeightVal, string PlotStyle,
            string LyrDescrip)
        {
            // Fetched before the try so the catch block can report to the command line.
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
                // A failure is printed with its stack trace and not rethrown, so callers cannot
                // tell it happened. Steps that committed before it stay in the drawing.
                ed.WriteMessage("\n" + ex.Message + "\n" + ex.StackTrace);
            }

        }
        
        /// <summary>
        /// An existing name returns its id with none of the arguments applied; only a new layer
        /// gets the colour, linetype and lineweight.
        /// </summary>
        public static ObjectId CreateLayer(string LayerName, short ColorNum, string LineType, int LineWeightVal)
        {
            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // Returns the layer ObjectId if the layer name already exist
            // else creates a new layer and returns its ObjectId.

            ObjectId layerId = ObjectId.Null;
            // Uses the working database, while the other methods here use the active document's
            // database.
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                // Opened for write up front because the new-layer branch adds a record to it.
                LayerTable layerTable = (LayerTable)ts.GetObject(db.LayerTableId,OpenMode.ForWrite);

                if (layerTable.Has(LayerName))
                {
                    layerId = layerTable[LayerName];
                    // Check if it is deleted
                    if (layerId.IsErased)
                    {
                        // An erased record is opened with openErased set to true and restored by
                        // Erase(false). Its name is reused rather than a second record being
                        // added, and its old settings come back with it.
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
                        // Only indices above 255 are replaced; 300, for example, prints this
                        // message and becomes 0.
                        ed.WriteMessage(string.Format(" ERROR: Could not use LayerColor \"{0}\", using 0 instead.",ColorNum));
                        ColorNum = 0;
                    }
                    LayerTableRecord layerTableRecord = new LayerTableRecord();
                    layerTableRecord.Name = LayerName;
                    // set color - defaults to Index color 0
                    layerTableRecord.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, ColorNum);

                    // Opened read-only, only to resolve the linetype name.
                    LinetypeTable lt = ts.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    
                    // A linetype the drawing lacks is skipped without a message, and the new
                    // record keeps its default linetype. Nothing is loaded from a .lin file here,
                    // unlike in SetBasicLayerProperties.
                    if (lt.Has(LineType))
                    {
                        layerTableRecord.LinetypeObjectId = lt[LineType];
                    }

                    // Codes 1 to 7 pick 0.18 to 1.40 mm. Any other value, including the 0 that
                    // CreateALayer passes, leaves the record's default lineweight.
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

                    // Add puts the record in the table, and AddNewlyCreatedDBObject hands the new
                    // object to the transaction so it is committed or aborted with it.
                    layerId = layerTable.Add (layerTableRecord);
                    ts.AddNewlyCreatedDBObject (layerTableRecord, true);
                }
                // One commit covers both branches, so a restored erased layer is saved too.
                ts.Commit ();
            }
            return layerId;
        }

        /// <summary>
        /// Acts only on drawings with named plot styles; in colour-dependent mode (PlotStyleMode
        /// true) nothing happens.
        /// </summary>
        public static void AddPlotStyle(string PlotStyleName)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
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
                        // The name is stored with a PlaceHolder as its value, which is enough for
                        // AddPlotStyleToLayer to get an id by name.
                        DictionaryWithDefaultDictionary psd = (DictionaryWithDefaultDictionary)tr.GetObject(db.PlotStyleNameDictionaryId, OpenMode.ForWrite);
                        // An entry already present is left alone, so its id stays the one that
                        // layers already point to.
                        if (!(psd.Contains(PlotStyleName)))
                        {
                            psd.SetAt(PlotStyleName, ph);
                        }
                        tr.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Also skipped in colour-dependent mode. The name is expected in the dictionary already;
        /// AddALayer and ChkLayComply arrange that by calling AddPlotStyle first.
        /// </summary>
        public static void AddPlotStyleToLayer(ObjectId id, string PlotStyleName, string LyrDescrip)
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

        /// <summary>
        /// Opens the record with openErased and forceOpenOnLockedLayer both false. The description
        /// is replaced whole, so an empty string clears it.
        /// </summary>
        public static void AddDescriptionToLayer(ObjectId id, string LyrDescrip)
        {
            
            using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                    ((LayerTableRecord)tr.GetObject(id, OpenMode.ForWrite, false, false)).Description = LyrDescrip;
                tr.Commit();
            }
        }
        #region Local Variables

        /// <summary>
        /// Cache filled by GetLayerProps and read through the upper-case properties below. Before
        /// any call they hold these defaults, and each call overwrites all of them with the newest
        /// layer's values.
        /// </summary>
        private static bool OnOffState = true;
        private static bool FreezeState = true;
        private static bool LockState = true;
        private static ObjectId LType = ObjectId.Null;
        private static LineWeight LWeight = LineWeight.ByLineWeightDefault; 
        private static string PStyle = "";
        private static bool PlotState = true;
        private static string Descrip = "";
        #endregion


        #region Local Properties

        public static bool ONOFFSTATE
        {
            get { return OnOffState; }
        }

        public static bool FREEZESTATE
        {
            get { return FreezeState; }
        }

        public static bool LOCKSTATE
        {
            get { return LockState; }
        }

        public static short COLOURNUM
        {
            get { return ColourNum; }
        }

        public static ObjectId LTYPE
        {
            get { return LType; }
        }

        public static LineWeight LWEIGHT
        {
            get { return LWeight; }
        }

        public static string PSTYLE
        {
            get { return PStyle; }
        }

        public static bool PLOTSTATE
        {
            get { return PlotState; }
        }

        public static string DESCRIP
        {
            get { return Descrip; }
        }

        #endregion
        #region Local Methods

        #region GetLayerProps

        /// <summary>
        /// Fills the cached properties from the named layer. If that layer is
        /// missing, the indexer throws. No changes are made, so no commit is needed.
        /// </summary>
        public static void GetLayerProps(string layername)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                LayerTableRecord ltr = tr.GetObject (lt[layername], OpenMode.ForRead) as LayerTableRecord;
                // OnOffState takes IsOff, so ONOFFSTATE is true when the layer is turned off.
                OnOffState = ltr.IsOff;
                FreezeState = ltr.IsFrozen;
                LockState = ltr.IsLocked;
                // The colour index is cached as a short, the form that CreateLayer and
                // ChangeLayerOfEntities take.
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

        /// <summary>
        /// The parameter named ONOFFSTATE sets plottability, not on/off, and hides the property of
        /// that name within this method. The layer must exist, because the indexer is used without
        /// a Has check.
        /// </summary>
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

        /// <summary>
        /// A missing name changes nothing, since the transaction is disposed without a commit.
        /// </summary>
        public static void SetLayerCurrent(string LayerName)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            // The document lock lets this run outside a command, such as from a form's event.
            using (doc.LockDocument()) 
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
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
        /// Looks for the file in a LayerStates folder beside the temp folder: TEMPPREFIX loses its
        /// last folder, so C:\A\Temp\ gives C:\A\LayerStates\.
        /// </summary>
        public static void MRImportLayerState(string LayerStateFile)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            LayerStateManager lm = db.LayerStateManager;

            // Opens Layer state file
            string pathName = (string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("TEMPPREFIX");
            // RemoveEmptyEntries keeps a trailing backslash from making an empty last segment, so
            // the loop up to Length - 2 drops the real last folder name.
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
                    // A missing file and any import error are both ignored, so the caller gets no
                    // sign that nothing was imported.
                    lm.ImportLayerState(filename);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region RestoreLayState

        /// <summary>
        /// Does nothing if the drawing lacks the state, so a state kept in a file must be brought
        /// in by MRImportLayerState first.
        /// </summary>
        public static void RestoreLayState(string LayerStateName)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            LayerStateManager lm = db.LayerStateManager;

            // check to see if a defined layerstate exists
            if (lm.HasLayerState(LayerStateName))
            {
                // Only plot, colour, linetype, lineweight and plot style are restored; on/off,
                // freeze and lock stay as they are.
                lm.RestoreLayerState(LayerStateName, ObjectId.Null, 1, LayerStateMasks.Plot | LayerStateMasks.Color | LayerStateMasks.LineType | LayerStateMasks.LineWeight | LayerStateMasks.PlotStyle);
            }

        }


        #endregion
        #region ChkLayComply

        /// <summary>
        /// Only layers already in the drawing are updated, and names it lacks are skipped. Fields 1
        /// and 4 of each line are never read.
        /// </summary>
        public static void ChkLayComply()
        {
            // Checks Layer Compliance and if it fails then Creates the specified layers
            // and assigns the specified Colour, Linetype, Lineweight, and PStyle values.
            // It calls the functions:  AddPlotStyle, AddPlotStyleToLayer.

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            ObjectId id = ObjectId.Null;

            StreamReader FindExport1 = new StreamReader(@"C:\Apps\MR_CUST\ACAD\ACAD2010\lsp_vb\LISP\CALVINEX Standard Layer Definitions.txt");
            string strContents = FindExport1.ReadToEnd();
            // Blank lines vanish in this split, so the lines skipped below are counted among
            // non-empty lines only.
            string[] LayerDefLines = strContents.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                // Starting at index 3 skips the first three non-empty lines.
                for (int i = 3; i <= LayerDefLines.GetUpperBound(0); i++)
                {
                    // The fields used are 0 name, 2 colour index, 3 lineweight and 5 plot style.
                    // RemoveEmptyEntries drops empty fields, so a blank one shifts the rest left.
                    // A line with fewer than six fields throws on ElementAt.
                    string[] LayerProfile = LayerDefLines.ElementAt(i).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    string layname = LayerProfile.ElementAt(0);
                    if (lt.Has(layname))
                    {
                        // UpgradeOpen is called only while the table is still read-only, so later
                        // matching lines skip it.
                        if (!lt.IsWriteEnabled)
                            lt.UpgradeOpen();
                        id = lt[layname];

                        // The colour, lineweight and plot style are set on the existing layer.
                        LayerTableRecord ltr = tr.GetObject(id, OpenMode.ForWrite) as LayerTableRecord;

                        // Convert.ToInt16 throws on a field that is not a whole number, which
                        // abandons the outer transaction and everything done in it.
                        short colour = System.Convert.ToInt16(LayerProfile.ElementAt(2));
                        ltr.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, colour);


                        // Line weight
                        int lwt = System.Convert.ToInt32(LayerProfile.ElementAt(3));
                        // The file holds the weight itself, such as 25 for 0.25 mm, rather than
                        // CreateLayer's codes 1 to 7. Any other number keeps the layer's current
                        // lineweight.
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
                        // These helpers start their own transactions, which nest inside tr, so
                        // their changes last only when tr commits at the end.
                        AddPlotStyle(PStyle);
                        AddPlotStyleToLayer(id, PStyle, "");
                    }
                }
                tr.Commit();
            }
        }
        #endregion

        #endregion

        #region Standard layers

        // The lineweights of the codes 1 to 7 that CreateLayer takes.
        private static readonly LineWeight[] CodeLineWeights = { LineWeight.LineWeight018, LineWeight.LineWeight025, LineWeight.LineWeight035,
            LineWeight.LineWeight050, LineWeight.LineWeight070, LineWeight.LineWeight100, LineWeight.LineWeight140 };

        /// <summary>
        /// Reads a standard layer's entry (attributes name, colour, linetype, lineweight code, plotstyle and
        /// description) from LayerStates\Standard Layer Definitions.xml under the customisation root, three
        /// folders above this add-in. A name the file doesn't hold gets colour 7, Continuous, the default
        /// lineweight and the Normal plot style.
        /// </summary>
        public static LayerInfo GetStandardLayerInfo(string LayerName)
        {
            // The XML file is loaded again on each call; nothing is cached.
            string CustPath = Utilities.GetXDirectoriesUp(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), 3);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.Combine(CustPath, "LayerStates"), "Standard Layer Definitions.xml"));

            // Defaults for a name the file lacks. Lineweight code 0 makes CreateLayer keep its
            // default lineweight.
            LayerInfo info = new LayerInfo { Name = LayerName, ColourNumber = 7, LineType = "Continuous", LineWeightIndex = 0, PlotStyle = "Normal", Description = "" };
            // Every child node needs a name attribute, and a matching node needs the other four,
            // or reading .Value throws. There is no break, so with duplicate names the last match
            // wins.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                // The match ignores case, but info.Name keeps the caller's spelling, which
                // AddStandardLayer then uses as the layer name.
                if (string.Equals(node.Attributes["name"].Value, LayerName, StringComparison.OrdinalIgnoreCase))
                {
                    info.ColourNumber = Convert.ToInt16(node.Attributes["colour"].Value);
                    info.LineType = node.Attributes["linetype"].Value;
                    info.LineWeightIndex = Convert.ToInt32(node.Attributes["lineweight"].Value);
                    info.PlotStyle = node.Attributes["plotstyle"].Value;
                    info.Description = node.Attributes["description"].Value;
                }
            }
            return info;
        }

        /// <summary>
        /// The names of the drawing's layers that start with the given name, in any case.
        /// </summary>
        public static List<string> GetLayersStartingWith(string LayerName)
        {
            // An empty LayerName matches every layer, since every name starts with the empty
            // string.
            List<string> layers = new List<string>();
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId id in lt)
                {
                    LayerTableRecord ltr = (LayerTableRecord)tr.GetObject(id, OpenMode.ForRead);
                    if (ltr.Name.StartsWith(LayerName, StringComparison.OrdinalIgnoreCase))
                        layers.Add(ltr.Name);
                }
                tr.Commit();
            }
            return layers;
        }

        /// <summary>
        /// Gives an existing layer the standard colour, linetype and lineweight. A linetype the drawing
        /// lacks is loaded from the .lin file in LineStylesPath that defines it. Returns the layer's id, or
        /// ObjectId.Null when the drawing has no such layer.
        /// </summary>
        public static ObjectId SetBasicLayerProperties(string LayerName, string LineStylesPath, LayerInfo info)
        {
            ObjectId layerId = ObjectId.Null;
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                // Returning inside the using disposes the transaction uncommitted; nothing has
                // been changed at that point.
                if (!lt.Has(LayerName))
                    return layerId;

                LinetypeTable ltt = (LinetypeTable)tr.GetObject(db.LinetypeTableId, OpenMode.ForRead);
                if (!ltt.Has(info.LineType))
                {
                    // Each .lin file is scanned for a line starting with * and the name plus a
                    // comma, in any case: HIDDEN matches a line beginning *HIDDEN,. The first file
                    // that holds it is loaded and the search stops. GetFiles throws if
                    // LineStylesPath does not exist.
                    foreach (string linFile in Directory.GetFiles(LineStylesPath, "*.lin"))
                    {
                        if (File.ReadLines(linFile).Any(l => l.StartsWith("*" + info.LineType + ",", StringComparison.OrdinalIgnoreCase)))
                        {
                            db.LoadLineTypeFile(info.LineType, linFile);
                            break;
                        }
                    }
                }

                LayerTableRecord ltr = (LayerTableRecord)tr.GetObject(lt[LayerName], OpenMode.ForWrite);
                ltr.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, info.ColourNumber);
                // Checked again after the load; if no file defined the linetype, the layer keeps
                // its current one.
                if (ltt.Has(info.LineType))
                    ltr.LinetypeObjectId = ltt[info.LineType];
                // Codes outside 1 to 7 leave the lineweight as it is, as in CreateLayer.
                if (info.LineWeightIndex >= 1 && info.LineWeightIndex <= CodeLineWeights.Length)
                    ltr.LineWeight = CodeLineWeights[info.LineWeightIndex - 1];
                // The same id as lt[LayerName], returned after the commit.
                layerId = ltr.ObjectId;
                tr.Commit();
            }
            return layerId;
        }

        #endregion

        #region Layer lists and standard layer names

        /// <summary>
        /// The drawing's layer names, kept for the layer lists of a form.
        /// </summary>
        public static string[] DrawingLayers { get; set; }

        /// <summary>
        /// The standard layer names together with the drawing's, kept for the layer lists of a form.
        /// </summary>
        public static string[] StandardAndDwgLayers { get; set; }

        /// <summary>
        /// Names come in the layer table's order. The commit only ends the read-only transaction.
        /// </summary>
        public static string[] GetAllDrawingLayerNames()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                string[] names = lt.Cast<ObjectId>().Select(id => ((LayerTableRecord)tr.GetObject(id, OpenMode.ForRead)).Name).ToArray();
                tr.Commit();
                return names;
            }
        }

        /// <summary>
        /// The standard layer names and the drawing's, each once whatever its case, in alphabetical order.
        /// </summary>
        public static string[] GetStdAndDwgLayerNames()
        {
            // Standard names come first, so on a case clash Distinct keeps their spelling:
            // standard MR_DIM and drawing mr_dim give one MR_DIM. Both the XML file and the
            // drawing are read on every call.
            return StandardLayerNames().Concat(GetAllDrawingLayerNames()).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        /// <summary>
        /// The standard layer for dimensions and leaders.
        /// </summary>
        public static string SetStandardDIMLayer()
        {
            // Only returns the name; the layer is neither created nor made current here.
            return "MR_DIM";
        }

        /// <summary>
        /// The standard text layer for a text height: 2.5 gives "MR_TXT_025" and 5 gives "MR_TXT_050".
        /// </summary>
        public static string SetStandardTextLayer(double TextHeight)
        {
            // The height is multiplied by ten, rounded and padded to three digits, so 1.8 gives
            // MR_TXT_018. Math.Round sends halves to the even number, so 0.25 gives MR_TXT_002.
            // Heights of 100 or more give four digits.
            return "MR_TXT_" + Math.Round(TextHeight * 10).ToString("000");
        }

        public static bool CheckLayerExists(string LayerName)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                bool exists = lt.Has(LayerName);
                tr.Commit();
                return exists;
            }
        }

        /// <summary>
        /// True when the standard layer definitions hold the name, in any case.
        /// </summary>
        public static bool CheckIfStandardLayer(string LayerName)
        {
            // Loads the XML file on each call and compares names ignoring case.
            return StandardLayerNames().Contains(LayerName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Adds the layer with the settings the standard layer definitions give it.
        /// </summary>
        public static void AddStandardLayer(string LayerName)
        {
            // A name missing from the file is still created, with colour 7, Continuous, the
            // default lineweight and the Normal plot style.
            LayerInfo info = GetStandardLayerInfo(LayerName);
            AddALayer(info.Name, info.ColourNumber, info.LineType, info.LineWeightIndex, info.PlotStyle, info.Description);
        }

        private static List<string> StandardLayerNames()
        {
            string CustPath = Utilities.GetXDirectoriesUp(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), 3);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.Combine(CustPath, "LayerStates"), "Standard Layer Definitions.xml"));
            // Returns names in file order, with duplicates kept; a child node without a name
            // attribute throws here.
            return doc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(node => node.Attributes["name"].Value).ToList();
        }

        #endregion

        #region Moving entities between layers

        /// <summary>
        /// Moves every entity on one layer to another. The entities keep the look the old layer gave them: a
        /// colour, linetype, lineweight or plot style that was ByLayer is set to the value given.
        /// </summary>
        public static void ChangeLayerOfEntities(string FromLayer, string ToLayer, short ColourNum, ObjectId LType, LineWeight LWeight, string PStyle)
        {
            // The last four parameters have the types GetLayerProps caches (COLOURNUM, LTYPE,
            // LWEIGHT, PSTYLE), so a layer's cached settings can be passed straight in.
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // LType must be a linetype record of this drawing; its name is read once and
                // reused for every entity.
                string ltypeName = ((LinetypeTableRecord)tr.GetObject(LType, OpenMode.ForRead)).Name;
                foreach (Entity ent in EntitiesOnLayer(tr, db, FromLayer))
                {
                    // Only ByLayer settings are replaced, so an entity with its own colour,
                    // linetype, lineweight or plot style keeps it.
                    ent.Layer = ToLayer;
                    if (ent.Color.ColorMethod == ColorMethod.ByLayer)
                        ent.Color = Color.FromColorIndex(ColorMethod.ByAci, ColourNum);
                    // Linetype and plot style names are compared as text ignoring case, and colour
                    // and lineweight by their ByLayer values.
                    if (string.Equals(ent.Linetype, "ByLayer", StringComparison.OrdinalIgnoreCase))
                        ent.Linetype = ltypeName;
                    if (ent.LineWeight == LineWeight.ByLayer)
                        ent.LineWeight = LWeight;
                    if (string.Equals(ent.PlotStyleName, "ByLayer", StringComparison.OrdinalIgnoreCase))
                        ent.PlotStyleName = PStyle;
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Moves the entities on one layer that have the given linetype to another layer, where they take that
        /// layer's look again: colour, linetype, lineweight and plot style ByLayer.
        /// </summary>
        public static void ChangeLayerOfSelectEnts(string LineType, string FromLayer, string ToLayer)
        {
            // Matching is on the entity's own linetype name, ignoring case. Passing ByLayer moves
            // the entities that follow their layer's linetype.
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (Entity ent in EntitiesOnLayer(tr, db, FromLayer))
                {
                    if (string.Equals(ent.Linetype, LineType, StringComparison.OrdinalIgnoreCase))
                    {
                        ent.Layer = ToLayer;
                        // Colour index 256 with ColorMethod.ByLayer makes the colour follow the
                        // new layer.
                        ent.Color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
                        ent.Linetype = "ByLayer";
                        ent.LineWeight = LineWeight.ByLayer;
                        ent.PlotStyleName = "ByLayer";
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// The entities on the layer in every block of the drawing, model and paper space included, open for write.
        /// </summary>
        private static List<Entity> EntitiesOnLayer(Transaction tr, Database db, string LayerName)
        {
            // Walks every block table record, so entities inside block definitions move as well,
            // not just those in model and paper space.
            List<Entity> found = new List<Entity>();
            BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
            foreach (ObjectId btrId in bt)
            {
                foreach (ObjectId id in (BlockTableRecord)tr.GetObject(btrId, OpenMode.ForRead))
                {
                    // Each entity is opened for read and upgraded only on a match, so entities on
                    // other layers are not opened for write.
                    Entity ent = (Entity)tr.GetObject(id, OpenMode.ForRead);
                    if (string.Equals(ent.Layer, LayerName, StringComparison.OrdinalIgnoreCase))
                    {
                        ent.UpgradeOpen();
                        found.Add(ent);
                    }
                }
            }
            return found;
        }

        #endregion

        /// <summary>
        /// Creates a layer of the given colour with the Continuous linetype; an existing layer is left as it is.
        /// </summary>
        public static void CreateALayer(string LayerName, short ColorNum)
        {
            // Lineweight code 0 keeps the default lineweight. No plot style or description is set,
            // an existing layer is left unchanged, and the returned id is discarded.
            CreateLayer(LayerName, ColorNum, "Continuous", 0);
        }
    }
}
