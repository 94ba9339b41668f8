using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Reflection;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.PlottingServices;
using Autodesk.AutoCAD.LayerManager;

using ZalsaLor;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ACADCheckStandardLayers
{
    public class CheckLayers
    {
        internal static string AppPath;
        internal static string CustPath;
        internal static string LayerStatePath;
        internal static string LineStylesPath;

        /// <summary>
        /// CommandFlags.Session runs the command in application context, so the document must be
        /// locked explicitly before layers are changed.
        /// </summary>
        [CommandMethod("FENDATOR", CommandFlags.Session)]
        public void CheckLayerSettings()
        {
            // The settings paths are recomputed on every run from the add-in's own folder, so
            // moving the DLL moves where settings are looked for.
            AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString());
            // The settings root is three folders above the add-in's folder.
            CustPath = Utilities.GetXDirectoriesUp(AppPath, 3);
            LayerStatePath = Path.Combine(CustPath, "LayerStates");
            LineStylesPath = Path.Combine(CustPath, "Linestyles(lin)");


            XmlDocument doc = new XmlDocument();
            // A missing or malformed definitions file throws here, before the document is locked
            // or any layer is touched.
            doc.Load(Path.Combine(LayerStatePath,"Standard Layer Definitions.xml"));

            // Get the current document and database
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = acDoc.Editor;

            // Lock the document
            using (DocumentLock docLock = acDoc.LockDocument())
            {
                XmlNode root = doc.DocumentElement;
                // The id is reassigned for every matching layer; a null id skips the plot style
                // and description for that layer only.
                ObjectId newLayerId = ObjectId.Null;

                // goes through all the standard layers
                foreach (XmlNode node in root.ChildNodes)
                {
                    // the name of the standard layer
                    string standardLayer = node.Attributes["name"].Value;

                    // info about the standard layer
                    LayerInfo info = LayerTools.GetStandardLayerInfo(standardLayer);

                    // add the plot style if it doesn't already exist
                    LayerTools.AddPlotStyle(info.PlotStyle);

                    // find all AutoCAD layers with that name
                    List<string> layers = LayerTools.GetLayersStartingWith(standardLayer);
                    // One standard name can match several drawing layers by prefix, and each of
                    // them gets the same properties.
                    foreach (string layer in layers)
                    {
                        // create the layer if it doesn't already exist
                        newLayerId = LayerTools.SetBasicLayerProperties(layer, LineStylesPath, info);

                        // continue only if the layer id is not null
                        if (newLayerId != ObjectId.Null)
                        {
                            // add the plot style if it's not null
                            LayerTools.AddPlotStyleToLayer(newLayerId, info.PlotStyle, info.Description);

                            // add the description 
                            LayerTools.AddDescriptionToLayer(newLayerId, info.Description);
                        }
                    }
                }
            }
        }
    }
}
