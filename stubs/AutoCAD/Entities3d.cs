// Stand-in for AutoCAD's 3D face and 3D polyline entities (AutoCAD can't be had here). Only the members
// the plug-in calls.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A 3D face of three or four corners, each edge shown or not.</summary>
    public class Face : Entity
    {
        private readonly Point3d[] vertices = new Point3d[4];
        private readonly bool[] edgesVisible = { true, true, true, true };

        public Face() { }

        public Face(Point3d pt0, Point3d pt1, Point3d pt2, bool edge1On, bool edge2On, bool edge3On, bool edge4On)
        {
            vertices = new[] { pt0, pt1, pt2, pt2 };
            edgesVisible = new[] { edge1On, edge2On, edge3On, edge4On };
        }
    }

    public enum Poly3dType { SimplePoly = 0 }

    public class Polyline3d : Entity
    {
        private readonly List<Point3d> vertices = new List<Point3d>();
        private readonly bool closed;

        public Polyline3d() { }

        public Polyline3d(Poly3dType type, Point3dCollection vertices, bool closed)
        {
            this.vertices = vertices.ToList();
            this.closed = closed;
        }
    }
}
