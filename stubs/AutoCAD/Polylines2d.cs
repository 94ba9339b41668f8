// Stand-in for AutoCAD's 2D polyline and the collections it is built from (AutoCAD can't be had here): vertices
// in a plane at an elevation, each with the bulge of the segment that leaves it. Only the members the plug-in
// calls.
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
    public enum Poly2dType { SimplePoly = 0 }

    public class Polyline2d : Entity
    {
        private readonly List<Point2d> vertices = new List<Point2d>();
        private readonly List<double> bulges = new List<double>();
        private readonly double elevation;
        private readonly bool closed;

        public Polyline2d() { }

        public Polyline2d(Poly2dType type, Point3dCollection vertices, double elevation, bool closed, double startWidth, double endWidth, DoubleCollection bulges)
        {
            if (bulges.values.Count != vertices.Count) throw new Exception(ErrorStatus.InvalidInput, "one bulge per vertex");
            foreach (Point3d p in vertices) this.vertices.Add(new Point2d(p.X, p.Y));
            this.bulges.AddRange(bulges.values);
            this.elevation = elevation;
            this.closed = closed;
        }
    }
}
