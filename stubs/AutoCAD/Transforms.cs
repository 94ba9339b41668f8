// Stand-in for AutoCAD's transformations of points and entities (AutoCAD can't be had here): rotations about an
// axis, the coordinate system a matrix gives, and Entity.TransformBy for the entities the plug-in moves. An entity
// keeps its plane, so a transformation is taken as a move and a turn in the XY plane. Only the members the plug-in
// calls.
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Matrix3d
    {
        /// <summary>A turn through an angle (radians, counter-clockwise looking down the axis) about an axis through a point.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            double len = Math.Sqrt(axis.X * axis.X + axis.Y * axis.Y + axis.Z * axis.Z);
            double x = axis.X / len, y = axis.Y / len, z = axis.Z / len;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double[] r =
            {
                t * x * x + c, t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + c, t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c, 0,
                0, 0, 0, 1,
            };
            // The centre stays where it is.
            for (int i = 0; i < 3; i++) r[i * 4 + 3] = (i == 0 ? center.X : i == 1 ? center.Y : center.Z) - (r[i * 4] * center.X + r[i * 4 + 1] * center.Y + r[i * 4 + 2] * center.Z);
            return new Matrix3d(r);
        }

        /// <summary>Where the matrix takes the world's origin and axes.</summary>
        public CoordinateSystem3d CoordinateSystem3d => new CoordinateSystem3d(Apply(new Point3d(0, 0, 0)), Direction(new Vector3d(1, 0, 0)), Direction(new Vector3d(0, 1, 0)));

        internal Vector3d Direction(Vector3d v)
        {
            double[] a = Values;
            return new Vector3d(a[0] * v.X + a[1] * v.Y + a[2] * v.Z, a[4] * v.X + a[5] * v.Y + a[6] * v.Z, a[8] * v.X + a[9] * v.Y + a[10] * v.Z);
        }

        /// <summary>The angle the matrix turns the X axis through in the XY plane.</summary>
        internal double TurnInPlane
        {
            get
            {
                Vector3d x = Direction(new Vector3d(1, 0, 0));
                return Math.Atan2(x.Y, x.X);
            }
        }
    }

    public struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis)
        {
            Origin = origin;
            Xaxis = xAxis;
            Yaxis = yAxis;
        }

        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
        public Vector3d Zaxis => Xaxis.CrossProduct(Yaxis);
    }

    public partial struct Vector3d
    {
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        /// <summary>A vector at right angles to this one: its cross product with the Y axis when it lies near the Z axis, else with the Z axis.</summary>
        public Vector3d GetPerpendicularVector() =>
            Math.Abs(X) < 1.0 / 64 && Math.Abs(Y) < 1.0 / 64 ? new Vector3d(0, 1, 0).CrossProduct(this) : new Vector3d(0, 0, 1).CrossProduct(this);
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Entity
    {
        public void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            double turn = transform.TurnInPlane;
            switch (this)
            {
                case Line l:
                    l.StartPoint = l.StartPoint.TransformBy(transform);
                    l.EndPoint = l.EndPoint.TransformBy(transform);
                    break;
                case Polyline p:
                    // X and Y of each vertex move; its bulge (kept in Z) stays.
                    for (int i = 0; i < p.vertices.Count; i++)
                    {
                        Point3d v = new Point3d(p.vertices[i].X, p.vertices[i].Y, 0).TransformBy(transform);
                        p.vertices[i] = new Point3d(v.X, v.Y, p.vertices[i].Z);
                    }
                    break;
                case DBText t:
                    t.Position = t.Position.TransformBy(transform);
                    t.Rotation += turn;
                    break;
                case MText m:
                    m.Location = m.Location.TransformBy(transform);
                    m.Rotation += turn;
                    break;
                case MLeader ml:
                    ml.TextLocation = ml.TextLocation.TransformBy(transform);
                    for (int i = 0; i < ml.leaderPoints.Count; i++) ml.leaderPoints[i] = ml.leaderPoints[i].TransformBy(transform);
                    break;
                default:
                    throw new Exception(ErrorStatus.InvalidInput, "the stand-in does not transform a " + GetType().Name);
            }
        }
    }
}
