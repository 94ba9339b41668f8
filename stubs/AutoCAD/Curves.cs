// Stand-in for AutoCAD's curve entities (AutoCAD can't be had here): Line, Arc, Circle and the lightweight
// Polyline, with real geometry for the members the plug-in calls. Distances along a curve outside
// [0, length] throw, as in AutoCAD.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SegmentType { Line = 0, Arc = 1, Coincident = 2, Point = 3, Empty = 4 }

    public abstract class Curve : Entity
    {
        public abstract Point3d StartPoint { get; set; }
        public abstract Point3d EndPoint { get; set; }
        internal abstract double CurveLength { get; }
        internal abstract Point3d PointAt(double dist);
        internal abstract double DistAt(Point3d point);

        public Point3d GetPointAtDist(double value)
        {
            if (value < -1e-9 || value > CurveLength + 1e-9) throw new Exception(ErrorStatus.InvalidInput, "distance " + value + " off the curve");
            return PointAt(Math.Max(0, Math.Min(CurveLength, value)));
        }

        /// <summary>
        /// Any point is projected onto the curve and is never rejected. A point off the curve still
        /// gives a distance, and for a line it can even be below 0 or past the length. AutoCAD's
        /// GetDistAtPoint throws for a point that is not on the curve.
        /// </summary>
        public double GetDistAtPoint(Point3d point) => DistAt(point);

        public override Extents3d GeometricExtents
        {
            get
            {
                Extents3d e = new Extents3d(StartPoint, StartPoint);
                // The box is built from the start point and 64 points spaced evenly along the
                // curve. On an arc or circle it can therefore stop short of the true extreme
                // points, whereas AutoCAD bounds the curve exactly.
                for (int i = 1; i <= 64; i++) e.AddPoint(PointAt(CurveLength * i / 64));
                return e;
            }
        }
    }

    public class Line : Curve
    {
        public Line() { }
        public Line(Point3d pointer1, Point3d pointer2) { StartPoint = pointer1; EndPoint = pointer2; }

        public override Point3d StartPoint { get; set; }
        public override Point3d EndPoint { get; set; }
        public double Length => CurveLength;

        internal override double CurveLength => Geo.Dist(StartPoint, EndPoint);

        internal override Point3d PointAt(double dist) => Geo.Lerp(StartPoint, EndPoint, CurveLength == 0 ? 0 : dist / CurveLength);

        internal override double DistAt(Point3d p)
        {
            double len = CurveLength;
            return len == 0 ? 0 : ((p.X - StartPoint.X) * (EndPoint.X - StartPoint.X) + (p.Y - StartPoint.Y) * (EndPoint.Y - StartPoint.Y) + (p.Z - StartPoint.Z) * (EndPoint.Z - StartPoint.Z)) / len;
        }

        internal override void Draw(WorldDraw wd) { wd.Geometry.WorldLine(StartPoint, EndPoint); }
    }

    /// <summary>A counter-clockwise arc from StartAngle to EndAngle (radians) about Center.</summary>
    public class Arc : Curve
    {
        public Arc() { }
        public Arc(Point3d center, double radius, double startAngle, double endAngle) { Center = center; Radius = radius; StartAngle = startAngle; EndAngle = endAngle; }

        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public double Length => CurveLength;

        internal double Sweep
        {
            get
            {
                double s = (EndAngle - StartAngle) % (2 * Math.PI);
                return s <= 0 ? s + 2 * Math.PI : s;
            }
        }

        [NotSaved]
        public override Point3d StartPoint { get => Geo.Polar(Center, StartAngle, Radius); set => throw new Exception(ErrorStatus.InvalidInput); }
        [NotSaved]
        public override Point3d EndPoint { get => Geo.Polar(Center, EndAngle, Radius); set => throw new Exception(ErrorStatus.InvalidInput); }

        internal override double CurveLength => Radius * Sweep;
        internal override Point3d PointAt(double dist) => Geo.Polar(Center, StartAngle + dist / Radius, Radius);

        internal override double DistAt(Point3d p)
        {
            double a = (Math.Atan2(p.Y - Center.Y, p.X - Center.X) - StartAngle) % (2 * Math.PI);
            if (a < 0) a += 2 * Math.PI;
            // A point a hair before the start angle is the start point itself, not a full turn on.
            return (a > 2 * Math.PI - 1e-9 ? 0 : a) * Radius;
        }

        internal override void Draw(WorldDraw wd) { wd.Geometry.CircularArc(StartPoint, PointAt(CurveLength / 2), EndPoint, ArcType.ArcSimple); }
    }

    /// <summary>A circle in the XY plane; it starts and ends at angle 0 and runs counter-clockwise.</summary>
    public class Circle : Curve
    {
        public Circle() { }
        /// <summary>
        /// The normal argument is ignored, so the circle always lies parallel to the XY plane.
        /// AutoCAD's constructor takes it as the normal of the circle's plane.
        /// </summary>
        public Circle(Point3d center, Vector3d normal, double radius) { Center = center; Radius = radius; }

        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double Circumference => CurveLength;

        [NotSaved]
        public override Point3d StartPoint { get => Geo.Polar(Center, 0, Radius); set => throw new Exception(ErrorStatus.InvalidInput); }
        [NotSaved]
        public override Point3d EndPoint { get => StartPoint; set => throw new Exception(ErrorStatus.InvalidInput); }

        internal override double CurveLength => 2 * Math.PI * Radius;
        internal override Point3d PointAt(double dist) => Geo.Polar(Center, dist / Radius, Radius);

        internal override double DistAt(Point3d p)
        {
            double a = Math.Atan2(p.Y - Center.Y, p.X - Center.X);
            return (a < 0 ? a + 2 * Math.PI : a) * Radius;
        }

        internal override void Draw(WorldDraw wd)
        {
            wd.Geometry.CircularArc(StartPoint, PointAt(CurveLength / 2), PointAt(CurveLength * 0.75), ArcType.ArcSimple);
            wd.Geometry.CircularArc(PointAt(CurveLength * 0.75), PointAt(CurveLength * 0.875), EndPoint, ArcType.ArcSimple);
        }
    }

    /// <summary>The lightweight polyline: vertices with bulges (tan of a quarter of an arc segment's sweep) in the XY plane.</summary>
    public class Polyline : Curve
    {
        internal List<Point3d> vertices = new List<Point3d>(); // X, Y and the bulge in Z

        public bool Closed { get; set; }
        public int NumberOfVertices => vertices.Count;
        public double Length => CurveLength;

        /// <summary>
        /// The start and end widths are dropped, so every segment is kept with no width. AutoCAD
        /// stores them on the vertex.
        /// </summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            AssertWriteEnabled();
            vertices.Insert(index, new Point3d(pt.X, pt.Y, bulge));
        }

        private int Segments => Closed ? vertices.Count : Math.Max(0, vertices.Count - 1);
        private Point3d Vertex(int i) => new Point3d(vertices[i % vertices.Count].X, vertices[i % vertices.Count].Y, 0);

        public SegmentType GetSegmentType(int index)
        {
            if (index >= Segments) return vertices.Count == 1 ? SegmentType.Point : SegmentType.Empty;
            if (Geo.Dist(Vertex(index), Vertex(index + 1)) == 0) return SegmentType.Coincident;
            return vertices[index].Z == 0 ? SegmentType.Line : SegmentType.Arc;
        }

        public LineSegment3d GetLineSegmentAt(int index) => new LineSegment3d(Vertex(index), Vertex(index + 1));

        public CircularArc3d GetArcSegmentAt(int index)
        {
            Point3d a = Vertex(index), b = Vertex(index + 1);
            double bulge = vertices[index].Z, chord = Geo.Dist(a, b);
            double off = chord / 2 * (1 - bulge * bulge) / (2 * bulge); // centre from the chord's midpoint, to its left
            Point3d center = new Point3d((a.X + b.X) / 2 - off * (b.Y - a.Y) / chord, (a.Y + b.Y) / 2 + off * (b.X - a.X) / chord, 0);
            return new CircularArc3d(center, Geo.Dist(center, a), a, b, 4 * Math.Atan(bulge));
        }

        private double SegmentLength(int i) =>
            GetSegmentType(i) == SegmentType.Arc ? GetArcSegmentAt(i).Length : Geo.Dist(Vertex(i), Vertex(i + 1));

        [NotSaved]
        public override Point3d StartPoint { get => Vertex(0); set => throw new Exception(ErrorStatus.InvalidInput); }
        [NotSaved]
        public override Point3d EndPoint { get => Closed ? Vertex(0) : Vertex(vertices.Count - 1); set => throw new Exception(ErrorStatus.InvalidInput); }

        internal override double CurveLength => Enumerable.Range(0, Segments).Sum(SegmentLength);

        internal override Point3d PointAt(double dist)
        {
            for (int i = 0; i < Segments; i++)
            {
                double len = SegmentLength(i);
                if (dist <= len || i == Segments - 1)
                {
                    if (GetSegmentType(i) != SegmentType.Arc) return Geo.Lerp(Vertex(i), Vertex(i + 1), len == 0 ? 0 : dist / len);
                    CircularArc3d arc = GetArcSegmentAt(i);
                    return arc.PointAt(dist);
                }
                dist -= len;
            }
            return StartPoint;
        }

        /// <summary>The distance to where the point projects onto the nearest segment.</summary>
        internal override double DistAt(Point3d p)
        {
            double best = double.MaxValue, result = 0, before = 0;
            for (int i = 0; i < Segments; i++)
            {
                double len = SegmentLength(i), along;
                if (GetSegmentType(i) == SegmentType.Arc) along = GetArcSegmentAt(i).DistAt(p);
                else along = new Line(Vertex(i), Vertex(i + 1)).DistAt(p);
                along = Math.Max(0, Math.Min(len, along));
                double miss = Geo.Dist(p, PointAt(before + along));
                if (miss < best) { best = miss; result = before + along; }
                before += len;
            }
            return result;
        }

        internal override void Draw(WorldDraw wd)
        {
            for (int i = 0; i < Segments; i++)
            {
                if (GetSegmentType(i) == SegmentType.Arc)
                {
                    CircularArc3d arc = GetArcSegmentAt(i);
                    wd.Geometry.CircularArc(arc.StartPoint, arc.PointAt(arc.Length / 2), arc.EndPoint, ArcType.ArcSimple);
                }
                else wd.Geometry.WorldLine(Vertex(i), Vertex(i + 1));
            }
        }
    }

    internal static class Geo
    {
        internal static double Dist(Point3d a, Point3d b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
        internal static Point3d Lerp(Point3d a, Point3d b, double t) => new Point3d(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t);
        internal static Point3d Polar(Point3d c, double angle, double r) => new Point3d(c.X + r * Math.Cos(angle), c.Y + r * Math.Sin(angle), c.Z);
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    public class LineSegment3d
    {
        public LineSegment3d(Point3d point1, Point3d point2) { StartPoint = point1; EndPoint = point2; }

        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }
        public double Length => DatabaseServices.Geo.Dist(StartPoint, EndPoint);
    }

    /// <summary>An arc from StartPoint about Center through a signed sweep (positive counter-clockwise).</summary>
    public class CircularArc3d
    {
        private readonly double sweep;

        internal CircularArc3d(Point3d center, double radius, Point3d start, Point3d end, double sweep)
        {
            Center = center; Radius = radius; StartPoint = start; EndPoint = end; this.sweep = sweep;
        }

        public Point3d Center { get; }
        public double Radius { get; }
        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }
        public double Length => Math.Abs(sweep) * Radius;

        private double StartAngle => Math.Atan2(StartPoint.Y - Center.Y, StartPoint.X - Center.X);

        internal Point3d PointAt(double dist) => DatabaseServices.Geo.Polar(Center, StartAngle + Math.Sign(sweep) * dist / Radius, Radius);

        internal double DistAt(Point3d p)
        {
            double a = (Math.Atan2(p.Y - Center.Y, p.X - Center.X) - StartAngle) * Math.Sign(sweep) % (2 * Math.PI);
            return (a < 0 ? a + 2 * Math.PI : a) * Radius;
        }
    }

    public partial struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
    }
}
