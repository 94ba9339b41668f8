/*
 * Converts System.Drawing graphics paths, or ready-made point lists, into AutoCAD closed 2D
 * polylines and solid-fill hatches, adding each new entity to a DBObjectCollection the caller
 * supplies. The methods keep no state of their own. The caller owns the collection and must still
 * append the entities to a drawing database. Each path-based method flattens the path first, so
 * curves become straight segments and every vertex gets a bulge of 0.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Drawing;
using Autodesk.AutoCAD.Colors;
using System.Collections.ObjectModel;


namespace GARDANIA.MUTCD.Export
{
    public class ACADFunctions
    {
        #region Public Constructors

        public ACADFunctions() { }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Flattens the path in place, so the caller's GraphicsPath is changed. It then copies each
        /// point at Z 0 into one closed polyline with zero widths, and the bulge list gets one
        /// entry per vertex to match the point list.
        /// </summary>
        public void ShapeToACADPolyline(DBObjectCollection ShapeEntities, System.Drawing.Drawing2D.GraphicsPath InputPath)
        {
            InputPath.Flatten();
            Point3dCollection polyPts = new Point3dCollection();
            DoubleCollection polyBulges = new DoubleCollection();
            for (int i = 0; i < InputPath.PointCount; i++)
            {
                Point3d polyPt = new Point3d(InputPath.PathPoints[i].X, InputPath.PathPoints[i].Y, 0);
                polyPts.Add(polyPt);
                polyBulges.Add(0);
            }
            // Arguments are type, vertices, elevation 0, closed true, start and end width 0, and
            // bulges. Closing joins the last point back to the first, so points A, B, C give the
            // segments AB, BC and CA.
            Polyline2d polyline = new Polyline2d(Poly2dType.SimplePoly, polyPts, 0, true, 0, 0, polyBulges);
            // SetDatabaseDefaults applies the working database's current settings such as layer
            // and colour; in the overload below, colour and layer are set after this call so they
            // are not overwritten by it.
            polyline.SetDatabaseDefaults();
            ShapeEntities.Add(polyline);
        }

        /// <summary>
        /// Same conversion as above, but the polyline takes the brush's colour and the named layer,
        /// which is layer 0 when the argument is omitted.
        /// </summary>
        public void ShapeToACADPolyline(DBObjectCollection ShapeEntities, System.Drawing.Drawing2D.GraphicsPath InputPath, System.Drawing.SolidBrush PenColour, string LayerName = "0")
        {
            InputPath.Flatten();
            Point3dCollection polyPts = new Point3dCollection();
            DoubleCollection polyBulges = new DoubleCollection();
            for (int i = 0; i < InputPath.PointCount; i++)
            {
                Point3d polyPt = new Point3d(InputPath.PathPoints[i].X, InputPath.PathPoints[i].Y, 0);
                polyPts.Add(polyPt);
                polyBulges.Add(0);
            }
            Polyline2d polyline = new Polyline2d(Poly2dType.SimplePoly, polyPts, 0, true, 0, 0, polyBulges);
            polyline.SetDatabaseDefaults();
            polyline.Color = Autodesk.AutoCAD.Colors.Color.FromColor(PenColour.Color);
            polyline.Layer = LayerName;
            ShapeEntities.Add(polyline);
        }

        /// <summary>
        /// Builds one closed polyline per point list without flattening, since the points are
        /// already 3D; an empty outer collection adds nothing.
        /// </summary>
        public void ShapeToACADPolyline(DBObjectCollection ShapeEntities, Collection<Autodesk.AutoCAD.Geometry.Point3dCollection> WMFPolys)
        {
            foreach (Point3dCollection polyPts in WMFPolys)
            {
                DoubleCollection polyBulges = new DoubleCollection();
                for (int i = 0; i < polyPts.Count; i++)
                {
                    polyBulges.Add(0);
                }
                Polyline2d polyline = new Polyline2d(Poly2dType.SimplePoly, polyPts, 0, true, 0, 0, polyBulges);
                polyline.SetDatabaseDefaults();
                ShapeEntities.Add(polyline);
            }
        }

        /// <summary>
        /// Makes a solid hatch with a single polyline boundary loop built from the flattened path's
        /// points; the first point is not repeated at the end of the loop.
        /// </summary>
        public void ShapeToACADHatch(DBObjectCollection ShapeEntities, System.Drawing.Drawing2D.GraphicsPath InputPath, System.Drawing.SolidBrush HatchColour)
        {
            InputPath.Flatten();
            Hatch oHatch = new Hatch();
            // The predefined pattern named Solid gives a plain fill in the hatch colour.
            oHatch.SetHatchPattern(HatchPatternType.PreDefined, "Solid");
            oHatch.Color = Autodesk.AutoCAD.Colors.Color.FromColor(HatchColour.Color);

            HatchLoop loop1 = new HatchLoop(HatchLoopTypes.Polyline);
            for (int i = 0; i < InputPath.PointCount; i++)
            {
                BulgeVertex polyPt = new BulgeVertex(new Point2d(InputPath.PathPoints[i].X, InputPath.PathPoints[i].Y), 0);
                loop1.Polyline.Add(polyPt);
            }
            oHatch.AppendLoop(loop1);
            ShapeEntities.Add(oHatch);
        }

        /// <summary>
        /// Like ShapeToACADHatch, but appends the path's first point again after the rest, so the
        /// boundary loop ends where it began. The path needs at least one point, since
        /// PathPoints[0] is read.
        /// </summary>
        public void OpenShapeToACADHatch(DBObjectCollection ShapeEntities, System.Drawing.Drawing2D.GraphicsPath InputPath, System.Drawing.SolidBrush HatchColour)
        {
            InputPath.Flatten();
            Hatch oHatch = new Hatch();
            oHatch.SetHatchPattern(HatchPatternType.PreDefined, "Solid");
            oHatch.Color = Autodesk.AutoCAD.Colors.Color.FromColor(HatchColour.Color);

            HatchLoop loop1 = new HatchLoop(HatchLoopTypes.Polyline);
            for (int i = 0; i < InputPath.PointCount; i++)
            {
                BulgeVertex polyPt = new BulgeVertex(new Point2d(InputPath.PathPoints[i].X, InputPath.PathPoints[i].Y), 0);
                loop1.Polyline.Add(polyPt);
            }
            BulgeVertex Finalpolypt = new BulgeVertex(new Point2d(InputPath.PathPoints[0].X, InputPath.PathPoints[0].Y), 0);
            loop1.Polyline.Add(Finalpolypt);
            oHatch.AppendLoop(loop1);
            ShapeEntities.Add(oHatch);
        }
        #endregion Public Methods

    }
}
