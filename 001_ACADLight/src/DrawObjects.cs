using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using ZalsaLor;

namespace ACAD_Light
{
    /// <summary>
    /// Draws the results of MRLITE in model space: the lamp schedule, the contour lines and, in
    /// debug mode, the grid points and triangles.
    /// </summary>
    public static class DrawObjects
    {
        /// <summary>
        /// All contours go on this layer (Object_Selection.SelectContours looks for them there), so the
        /// layer isolate and the polyline join queued after them take in every contour.
        /// </summary>
        private static string ContourLayer = "MRLite Contours";

        private static double ScheduleTextHeight = 1.0;

        private static string[] ScheduleHeadings = { "Station", "X", "Y", "Mtg Hgt", "Outreach", "Rotation", "Tilt",
                                                     "X Beam", "Y Beam", "Code", "MF", "Flux" };

        /// <summary>
        /// Writes the schedule as a text table whose top left corner is the picked point: a heading
        /// row, then one row per comma-separated record in the order given.
        /// </summary>
        public static void CreateLampSchedule(List<string> LightingInfo, PromptPointResult SchedulePoint)
        {
            List<string[]> Rows = new List<string[]> { ScheduleHeadings };
            Rows.AddRange(LightingInfo.Select(li => li.Split(',')));

            // Each column is as wide as its longest entry (a character is taken as 0.8 of the text
            // height), plus two characters.
            double[] ColumnX = new double[ScheduleHeadings.Length];
            for (int c = 1; c < ColumnX.Length; c++)
            {
                int Longest = Rows.Max(r => c - 1 < r.Length ? r[c - 1].Length : 0);
                ColumnX[c] = ColumnX[c - 1] + (Longest + 2) * 0.8 * ScheduleTextHeight;
            }

            List<Entity> Texts = new List<Entity>();
            Point3d Origin = SchedulePoint.Value;
            for (int r = 0; r < Rows.Count; r++)
            {
                for (int c = 0; c < Rows[r].Length && c < ColumnX.Length; c++)
                {
                    DBText Text = new DBText();
                    Text.SetDatabaseDefaults();
                    Text.Position = new Point3d(Origin.X + ColumnX[c], Origin.Y - (r + 1) * 2 * ScheduleTextHeight, Origin.Z);
                    Text.Height = ScheduleTextHeight;
                    Text.TextString = Rows[r][c];
                    Texts.Add(Text);
                }
            }
            AddToModelSpace(Texts);
        }

        /// <summary>
        /// Debug: the edges of one triangle of the triangulation, on the current layer.
        /// </summary>
        public static void DrawTriangle(Point3d Pt1, Point3d Pt2, Point3d Pt3)
        {
            List<Entity> Edges = new List<Entity>();
            foreach (Line Edge in new Line[] { new Line(Pt1, Pt2), new Line(Pt2, Pt3), new Line(Pt3, Pt1) })
            {
                Edge.SetDatabaseDefaults();
                Edges.Add(Edge);
            }
            AddToModelSpace(Edges);
        }

        /// <summary>
        /// One contour segment on the contour layer, with its own colour, linetype (Continuous if the
        /// drawing lacks it) and, in a drawing with named plot styles, plot style.
        /// </summary>
        public static void DrawContour(Point3d Pt1, Point3d Pt2, short Colour, string LineType, string PlotStyle)
        {
            Database AcDb = HostApplicationServices.WorkingDatabase;
            LayerTools.CreateLayer(ContourLayer, 7, "Continuous", 0);
            LayerTools.AddPlotStyle(PlotStyle);

            Line Segment = new Line(Pt1, Pt2);
            Segment.Layer = ContourLayer;
            Segment.Color = Color.FromColorIndex(ColorMethod.ByAci, Colour);
            using (Transaction Trans = AcDb.TransactionManager.StartTransaction())
            {
                LinetypeTable Linetypes = (LinetypeTable)Trans.GetObject(AcDb.LinetypeTableId, OpenMode.ForRead);
                Segment.Linetype = Linetypes.Has(LineType) ? LineType : "Continuous";
                Trans.Commit();
            }
            if (!AcDb.PlotStyleMode)
            {
                Segment.PlotStyleName = PlotStyle;
            }
            AddToModelSpace(new List<Entity> { Segment });
        }

        /// <summary>
        /// Debug: a point at every grid point, at the height of its illuminance, on the current layer.
        /// </summary>
        public static void DrawPoints(List<ptVertex> CalcGrid)
        {
            List<Entity> Points = new List<Entity>();
            foreach (ptVertex Pt in CalcGrid)
            {
                DBPoint GridPoint = new DBPoint(new Point3d(Pt.x, Pt.y, Pt.z));
                GridPoint.SetDatabaseDefaults();
                Points.Add(GridPoint);
            }
            AddToModelSpace(Points);
        }

        private static void AddToModelSpace(List<Entity> Entities)
        {
            Database AcDb = HostApplicationServices.WorkingDatabase;
            using (Transaction Trans = AcDb.TransactionManager.StartTransaction())
            {
                BlockTable Blocks = (BlockTable)Trans.GetObject(AcDb.BlockTableId, OpenMode.ForRead);
                BlockTableRecord ModelSpace = (BlockTableRecord)Trans.GetObject(Blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                foreach (Entity Ent in Entities)
                {
                    ModelSpace.AppendEntity(Ent);
                    Trans.AddNewlyCreatedDBObject(Ent, true);
                }
                Trans.Commit();
            }
        }
    }
}
