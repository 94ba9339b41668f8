using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using GARDANIA.MUTCD.Export;

namespace GARDANIA.MUTCD.SignShapes
{
    /// <summary>
    /// Base of the sign boards: up to three nested paths (the outside edge, the edge strip and the
    /// border band), the bounds they take up, and drawing them to a bitmap or to AutoCAD entities.
    /// A shape that has no edge strip or border leaves that path null.
    /// </summary>
    public abstract class SignShape
    {
        public GraphicsPath OutsidePath;
        public GraphicsPath EdgeStripPath;
        public GraphicsPath BorderPath;
        /// <summary>
        /// Set by GetBounds from the outside path, which holds the other two.
        /// </summary>
        public RectangleF Bounds;

        public void GetBounds()
        {
            Bounds = OutsidePath.GetBounds();
        }

        /// <summary>
        /// Scales every path about the origin (0, 0). Bounds is not updated.
        /// </summary>
        public void Scale(float XFactor, float YFactor)
        {
            Matrix ScaleMatrix = new Matrix();
            ScaleMatrix.Scale(XFactor, YFactor);
            foreach (GraphicsPath path in new GraphicsPath[] { OutsidePath, EdgeStripPath, BorderPath })
            {
                if (path != null) path.Transform(ScaleMatrix);
            }
        }

        /// <summary>
        /// Fills the outside path, then the edge strip, then the border band, each over the one
        /// before. A null brush leaves that path unfilled.
        /// </summary>
        public void DrawSign(Graphics DrawTarget, SolidBrush BackgroundBrush, SolidBrush BorderBrush, SolidBrush InsideBrush)
        {
            if (BackgroundBrush != null && OutsidePath != null) DrawTarget.FillPath(BackgroundBrush, OutsidePath);
            if (BorderBrush != null && EdgeStripPath != null) DrawTarget.FillPath(BorderBrush, EdgeStripPath);
            if (InsideBrush != null && BorderPath != null) DrawTarget.FillPath(InsideBrush, BorderPath);
        }

        /// <summary>
        /// Adds one closed polyline per path to ShapeEntities, outside first.
        /// </summary>
        public void DrawToACAD(DBObjectCollection ShapeEntities)
        {
            ACADFunctions ACADFuncs = new ACADFunctions();
            foreach (GraphicsPath path in new GraphicsPath[] { OutsidePath, EdgeStripPath, BorderPath })
            {
                if (path != null && path.PointCount > 0) ACADFuncs.ShapeToACADPolyline(ShapeEntities, path);
            }
        }

        /// <summary>
        /// Reads an ARC segment of a sign definition: X and Y at any depth, WIDTH, HEIGHT,
        /// START_ANGLE and SWEEP_ANGLE as its own children.
        /// </summary>
        protected void ExtractArc(XElement ArcNode, out float X, out float Y, out float Width, out float Height, out float StartAngle, out float SweepAngle)
        {
            X = Convert.ToSingle(ArcNode.Descendants("X").First().Value);
            Y = Convert.ToSingle(ArcNode.Descendants("Y").First().Value);
            Width = Convert.ToSingle(ArcNode.Element("WIDTH").Value);
            Height = Convert.ToSingle(ArcNode.Element("HEIGHT").Value);
            StartAngle = Convert.ToSingle(ArcNode.Element("START_ANGLE").Value);
            SweepAngle = Convert.ToSingle(ArcNode.Element("SWEEP_ANGLE").Value);
        }

        /// <summary>
        /// Reads a LINE segment of a sign definition: START_POINT/X, START_POINT/Y, END_POINT/X and
        /// END_POINT/Y.
        /// </summary>
        protected void ExtractLine(XElement LineNode, out float X1, out float Y1, out float X2, out float Y2)
        {
            X1 = Convert.ToSingle(LineNode.Element("START_POINT").Element("X").Value);
            Y1 = Convert.ToSingle(LineNode.Element("START_POINT").Element("Y").Value);
            X2 = Convert.ToSingle(LineNode.Element("END_POINT").Element("X").Value);
            Y2 = Convert.ToSingle(LineNode.Element("END_POINT").Element("Y").Value);
        }
    }
}
