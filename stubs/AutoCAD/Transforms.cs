// Stand-in for AutoCAD's entity transforms (AutoCAD can't be had here): rotations about an axis and
// TransformBy, which moves an entity's points through a matrix and turns its angles by the matrix's turn about
// Z; a plane-to-world matrix; cross and perpendicular vectors. Only the members the plug-in calls.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>The origin and axes of a coordinate system.</summary>
    public struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            Origin = origin; Xaxis = xAxis; Yaxis = yAxis; Zaxis = zAxis;
        }

        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
        public Vector3d Zaxis { get; }
    }

    public partial struct Matrix3d
    {
        /// <summary>The coordinate system this matrix maps the world one to.</summary>
        public CoordinateSystem3d CoordinateSystem3d
        {
            get
            {
                double[] a = Values;
                return new CoordinateSystem3d(new Point3d(a[3], a[7], a[11]), new Vector3d(a[0], a[4], a[8]), new Vector3d(a[1], a[5], a[9]), new Vector3d(a[2], a[6], a[10]));
            }
        }

        /// <summary>A rotation by <paramref name="angle"/> radians about an axis through a point, counter-clockwise looking down the axis.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            Vector3d unit = axis.Normal();
            double x = unit.X, y = unit.Y, z = unit.Z, c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double[] r =
            {
                t * x * x + c, t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + c, t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c, 0,
                0, 0, 0, 1,
            };
            // Keep the centre where it is.
            for (int i = 0; i < 3; i++)
                r[i * 4 + 3] = new[] { center.X, center.Y, center.Z }[i] - (r[i * 4] * center.X + r[i * 4 + 1] * center.Y + r[i * 4 + 2] * center.Z);
            return new Matrix3d(r);
        }

        /// <summary>
        /// From the plane through the origin with this normal to the world: its X axis by the arbitrary axis rule
        /// (the normal crossed with the Y axis when it lies near the Z axis, else with the Z axis), Y = normal x X.
        /// </summary>
        public static Matrix3d PlaneToWorld(Vector3d normal)
        {
            Vector3d z = normal.Normal(), x = z.GetPerpendicularVector().Normal(), y = z.CrossProduct(x);
            return new Matrix3d(new double[] { x.X, y.X, z.X, 0, x.Y, y.Y, z.Y, 0, x.Z, y.Z, z.Z, 0, 0, 0, 0, 1 });
        }
    }

    public partial struct Vector3d
    {
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        /// <summary>A vector at right angles to this one: its cross product with the Y axis when it lies near the Z axis, else with the Z axis.</summary>
        public Vector3d GetPerpendicularVector() =>
            Math.Abs(X) < 1.0 / 64 && Math.Abs(Y) < 1.0 / 64 ? new Vector3d(0, 1, 0).CrossProduct(this) : new Vector3d(0, 0, 1).CrossProduct(this);

        internal Vector3d Normal()
        {
            double len = Math.Sqrt(X * X + Y * Y + Z * Z);
            return new Vector3d(X / len, Y / len, Z / len);
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Entity
    {
        /// <summary>
        /// Moves every point the entity keeps (position, centre, ends, vertices) through the matrix and turns
        /// its angles (rotation, arc start and end) by the matrix's turn about Z. A reference's attributes go with it.
        /// </summary>
        public void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            Point3d o = new Point3d(0, 0, 0).TransformBy(transform), x = new Point3d(1, 0, 0).TransformBy(transform);
            double turn = Math.Atan2(x.Y - o.Y, x.X - o.X);
            foreach (PropertyInfo p in DrawingFile.SavedProperties(GetType()))
            {
                if (p.PropertyType == typeof(Point3d)) p.SetValue(this, ((Point3d)p.GetValue(this)).TransformBy(transform));
                else if (new[] { "Rotation", "StartAngle", "EndAngle" }.Contains(p.Name)) p.SetValue(this, (double)p.GetValue(this) + turn);
            }
            if (this is Polyline pl)
                for (int i = 0; i < pl.vertices.Count; i++)
                {
                    Point3d v = new Point3d(pl.vertices[i].X, pl.vertices[i].Y, 0).TransformBy(transform);
                    pl.vertices[i] = new Point3d(v.X, v.Y, pl.vertices[i].Z);
                }
            if (this is MLeader ml)
                for (int i = 0; i < ml.leaderPoints.Count; i++) ml.leaderPoints[i] = ml.leaderPoints[i].TransformBy(transform);
            foreach (ObjectId a in Owned.ToList())
                if (a.Object is Entity attribute) attribute.TransformByOwner(transform);
        }

        private void TransformByOwner(Matrix3d transform)
        {
            bool write = writeEnabled;
            writeEnabled = true;
            TransformBy(transform);
            writeEnabled = write;
        }
    }
}
