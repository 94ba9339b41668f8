using System.Linq;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace ACAD_Light
{
    public class Object_Selection
    {
        /// <summary>
        /// Prompts the user to pick block references on LumLayer. Returns null if the layer is
        /// missing or the prompt does not return OK.
        /// </summary>
        public static SelectionSet SelectLuminaires(string LumLayer)
        {
            //Get current AutoCAD documents.
            Autodesk.AutoCAD.ApplicationServices.Document doc =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            //Initialise empty selection.
            SelectionSet Selection = null;

            using (Transaction Trans = db.TransactionManager.StartTransaction())
            {
                // Open the Layer table for read
                LayerTable Layers = (LayerTable)Trans.GetObject(db.LayerTableId, OpenMode.ForRead, false);
                // The filter restricts picks to INSERT entities on the luminaire layer.
                if (Layers.Has(LumLayer))
                {
                    //First filter will select objects from lumlayer.
                    TypedValue[] LumFilter = new TypedValue[]
                {
                    new TypedValue((int)DxfCode.LayerName, LumLayer),       //DXF 8
                    new TypedValue((int)DxfCode.Start, "INSERT")         //DXF 0
                };
                    SelectionFilter LumFlt = new SelectionFilter(LumFilter);

                    //Select all block references.
                    PromptSelectionOptions PSO = new PromptSelectionOptions();
                    PSO.MessageForAdding = "Select luminaires to be processed.";
                    PromptSelectionResult PSR = ed.GetSelection(PSO, LumFlt);

                    if (PSR.Status == PromptStatus.OK)
                    {
                        Selection = PSR.Value;
                    }

                    //If user hits ESC bring up the settings dialog.
                    if (PSR.Status == PromptStatus.Error)
                    {
                        Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(new frmMRLiteSettings());
                    }
                }
                // Committed, so that what a Run from the re-opened settings drew inside it stays.
                Trans.Commit();
                return Selection;
            }
        }

        /// <summary>
        /// Window-selects only LINE entities on the "MRLite Contours" layer between the two
        /// corners. Returns null if that layer is absent or nothing is selected.
        /// </summary>
        public static SelectionSet SelectContours(Point3d Pt1, Point3d Pt2)
        {
            //Get current AutoCAD documents.
            Autodesk.AutoCAD.ApplicationServices.Document doc =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            //Initialise empty selection.
            SelectionSet Selection = null;

            string IsolumenLayerName = "MRLite Contours";
            using (Transaction Trans = db.TransactionManager.StartTransaction())
            {
                // Open the Layer table for read
                LayerTable Layers = (LayerTable)Trans.GetObject(db.LayerTableId, OpenMode.ForRead, false);
                if (Layers.Has(IsolumenLayerName))
                {
                    //First filter will select objects from the isolumen layer.
                    TypedValue[] LumFilter = new TypedValue[]
                {
                    new TypedValue((int)DxfCode.LayerName, IsolumenLayerName),       //DXF 8
                    new TypedValue((int)DxfCode.Start, "LINE")         //DXF 0
                };
                    SelectionFilter LumFlt = new SelectionFilter(LumFilter);

                    //Select all lines inside the window.
                    PromptSelectionResult PSR = ed.SelectWindow(Pt1, Pt2, LumFlt);
                    if (PSR.Status == PromptStatus.OK)
                    {
                        Selection = PSR.Value;
                    }

                    //If user hits ESC bring up the settings dialog.
                    if (PSR.Status == PromptStatus.Error)
                    {
                        Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(new frmMRLiteSettings());
                    }
                }
                return Selection;
            }
        }
    }
}
