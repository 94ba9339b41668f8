/*
 * Creates a two-vertex lightweight polyline between two points in the model space of the active
 * drawing, commits it and returns it.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using appServices = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Overrule_Examples
{
    public class ObjectCreators
    {
        //---------------------------------------------------------------
        public static Polyline Add2ptPolyline(Point3d NextStart, Point3d NextEnd)
        {
            // Only X and Y are kept, so the Z values of both input points are dropped.
            Point2d pt1 = new Point2d(NextStart.X, NextStart.Y);
            Point2d pt2 = new Point2d(NextEnd.X, NextEnd.Y);
            var doc = appServices.DocumentManager.MdiActiveDocument;
            Database CurrentDB = doc.Database;
            Polyline LinePlot = new Polyline();

            using (Transaction myTrans = CurrentDB.TransactionManager.StartTransaction())
            {
                var myBlockTable = myTrans.GetObject(CurrentDB.BlockTableId, OpenMode.ForRead) as BlockTable;
                var myModelSpace = myTrans.GetObject(myBlockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // Both vertices get zero bulge and zero widths, so the single segment is straight.
                // The entity is appended to model space and registered with the transaction before
                // Commit, so the returned polyline is already stored in the drawing.
                LinePlot.SetDatabaseDefaults();
                LinePlot.AddVertexAt(0, pt1, 0, 0, 0);
                LinePlot.AddVertexAt(1, pt2, 0, 0, 0);
                
                myModelSpace.AppendEntity(LinePlot);
                myTrans.AddNewlyCreatedDBObject(LinePlot, true);
                myTrans.Commit();
            }

            return LinePlot;
        }
    }
}
