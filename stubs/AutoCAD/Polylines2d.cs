// Stand-in for AutoCAD's 2D polyline and solid hatch entities and the collections they are built from
// (AutoCAD can't be had here). Only the members the plug-in calls, with real geometry: segments carry
// bulges (the tangent of a quarter of an arc segment's sweep, positive counter-clockwise) and the
// extents take in the arcs.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.Geometry
{
    public class Point3dCollection : IEnumerable<Point3d>
    {
        internal readonly List<Point3d> points = new List<Point3d>();

        public int Count => points.Count;
        public int Add(Point3d value) { points.Add(value); return points.Count - 1; }
        public IEnumerator<Point3d> GetEnumerator() => points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DoubleCollection
    {
        internal readonly List<double> values = new List<double>();

        public int Add(double value) { values.Add(value); return values.Count - 1; }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Objects that belong to no drawing yet, such as entities made to be added later.</summary>
    public class DBObjectCollection : IEnumerable<DBObject>
    {
        private readonly List<DBObject> objects = new List<DBObject>();

        public int Count => objects.Count;
        public DBObject this[int index] => objects[index];
        public int Add(DBObject value) { objects.Add(value); return objects.Count - 1; }
        public IEnumerator<DBObject> GetEnumerator() => objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum Poly2dType { SimplePoly = 0 }

    /// <summary>A 2D polyline: vertices in a plane at an elevation, each with the bulge of the segment that leaves it.</summary>
    public class Polyline2d : Entity
    {
        private readonly List<Point2d> vertices = new List<Point2d>();
        private readonly List<double> bulges = new List<double>();
        private readonly double elevation;
        private readonly bool closed;

        public Polyline2d(Poly2dType type, Point3dCollection vertices, double elevation, bool closed, double startWidth, double endWidth, DoubleCollection bulges)
        {
            if (bulges.values.Count != vertices.Count) throw new Exception(ErrorStatus.InvalidInput, "one bulge per vertex");
            foreach (Point3d p in vertices) this.vertices.Add(new Point2d(p.X, p.Y));
            this.bulges.AddRange(bulges.values);
            this.elevation = elevation;
            this.closed = closed;
        }


        public override Extents3d GeometricExtents => Bulges.Extents(vertices, bulges, closed, elevation);
    }

    public enum HatchPatternType { UserDefined = 0, PreDefined = 1, CustomDefined = 2 }

    [Flags]
    public enum HatchLoopTypes { Default = 0, External = 1, Polyline = 2 }

    public class BulgeVertex
    {
        public BulgeVertex(Point2d vertex, double bulge) { Vertex = vertex; Bulge = bulge; }

        internal Point2d Vertex { get; }
        internal double Bulge { get; }
    }

    public class BulgeVertexCollection
    {
        internal readonly List<BulgeVertex> vertices = new List<BulgeVertex>();

        public int Add(BulgeVertex value) { vertices.Add(value); return vertices.Count - 1; }
    }

    /// <summary>A closed boundary of a hatch; a polyline loop runs through its bulge vertices and back to the first.</summary>
    public class HatchLoop
    {
        public HatchLoop(HatchLoopTypes loopType) { LoopType = loopType; }

        internal HatchLoopTypes LoopType { get; }
        public BulgeVertexCollection Polyline { get; } = new BulgeVertexCollection();
    }

    /// <summary>A hatch filling its loops with a pattern ("Solid" fills them).</summary>
    public class Hatch : Entity
    {
        private readonly List<HatchLoop> loops = new List<HatchLoop>();
        private HatchPatternType patternType;
        public string PatternName { get; set; } = "";


        public void SetHatchPattern(HatchPatternType patType, string name)
        {
            patternType = patType;
            PatternName = name;
        }

        public void AppendLoop(HatchLoop loop)
        {
            if (loop.Polyline.vertices.Count == 0) throw new Exception(ErrorStatus.InvalidInput, "empty loop");
            loops.Add(loop);
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (loops.Count == 0) throw new Exception(ErrorStatus.InvalidInput, "no loops");
                Extents3d? all = null;
                foreach (HatchLoop loop in loops)
                {
                    List<Point2d> points = loop.Polyline.vertices.ConvertAll(v => v.Vertex);
                    Extents3d e = Bulges.Extents(points, loop.Polyline.vertices.ConvertAll(v => v.Bulge), true, 0);
                    if (all == null) all = e; else { Extents3d a = all.Value; a.AddExtents(e); all = a; }
                }
                return all.Value;
            }
        }
    }

    /// <summary>Geometry of vertex lists whose segments are straight or circular arcs given by bulges.</summary>
    internal static class Bulges
    {
        internal static Extents3d Extents(List<Point2d> vertices, List<double> bulges, bool closed, double z)
        {
            if (vertices.Count == 0) throw new Exception(ErrorStatus.InvalidInput, "no vertices");
            Extents3d e = new Extents3d(new Point3d(vertices[0].X, vertices[0].Y, z), new Point3d(vertices[0].X, vertices[0].Y, z));
            int segments = closed ? vertices.Count : vertices.Count - 1;
            for (int i = 0; i < vertices.Count; i++) e.AddPoint(new Point3d(vertices[i].X, vertices[i].Y, z));
            for (int i = 0; i < segments; i++)
            {
                double bulge = bulges[i];
                Point2d a = vertices[i], b = vertices[(i + 1) % vertices.Count];
                double chord = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                if (bulge == 0 || chord == 0) continue;
                // The centre lies off the chord's midpoint, to the left for a counter-clockwise (positive) bulge.
                double off = chord / 2 * (1 - bulge * bulge) / (2 * bulge);
                double cx = (a.X + b.X) / 2 - off * (b.Y - a.Y) / chord, cy = (a.Y + b.Y) / 2 + off * (b.X - a.X) / chord;
                double radius = Math.Sqrt((a.X - cx) * (a.X - cx) + (a.Y - cy) * (a.Y - cy));
                double sweep = 4 * Math.Atan(bulge), start = Math.Atan2(a.Y - cy, a.X - cx);
                // Each axis direction the arc passes through is an extreme point of the arc.
                for (int k = 0; k < 4; k++)
                {
                    double t = ((k * Math.PI / 2 - start) * Math.Sign(sweep)) % (2 * Math.PI);
                    if (t < 0) t += 2 * Math.PI;
                    if (t <= Math.Abs(sweep)) e.AddPoint(new Point3d(cx + radius * Math.Cos(k * Math.PI / 2), cy + radius * Math.Sin(k * Math.PI / 2), z));
                }
            }
            return e;
        }
    }
}
