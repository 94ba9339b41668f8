// Stand-in for AutoCAD's Autodesk.AutoCAD.Geometry namespace (AutoCAD can't be had here).
// Only the members the plug-in calls, doing real vector and matrix arithmetic.
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }

        public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Point2d operator +(Point2d p, Vector2d v) => new Point2d(p.X + v.X, p.Y + v.Y);
        public override string ToString() => "(" + Fmt.D(X) + "," + Fmt.D(Y) + ")";
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }

        public static Vector2d operator /(Vector2d v, double d) => new Vector2d(v.X / d, v.Y / d);
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Point3d Origin => new Point3d(0, 0, 0);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public Point3d TransformBy(Matrix3d m) => m.Apply(this);
        public override string ToString() => "(" + Fmt.D(X) + "," + Fmt.D(Y) + "," + Fmt.D(Z) + ")";
    }

    /// <summary>A 4x4 transformation matrix, row major.</summary>
    public partial struct Matrix3d
    {
        private readonly double[] m;

        private Matrix3d(double[] values) { m = values; }

        private double[] Values => m ?? new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };

        public static Matrix3d Identity => new Matrix3d(null);

        internal static Matrix3d Displacement(double dx, double dy, double dz) =>
            new Matrix3d(new double[] { 1, 0, 0, dx, 0, 1, 0, dy, 0, 0, 1, dz, 0, 0, 0, 1 });

        public static Matrix3d Displacement(Vector3d v) => Displacement(v.X, v.Y, v.Z);

        /// <summary>The second transformation, then the first.</summary>
        public static Matrix3d operator *(Matrix3d first, Matrix3d second)
        {
            double[] a = first.Values, b = second.Values, p = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++) p[i * 4 + j] += a[i * 4 + k] * b[k * 4 + j];
            return new Matrix3d(p);
        }

        /// <summary>This transformation after a rotation about the Z axis through the origin.</summary>
        internal Matrix3d PostRotateZ(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            return this * new Matrix3d(new double[] { c, -s, 0, 0, s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });
        }

        internal Point3d Apply(Point3d p)
        {
            double[] a = Values;
            return new Point3d(a[0] * p.X + a[1] * p.Y + a[2] * p.Z + a[3],
                               a[4] * p.X + a[5] * p.Y + a[6] * p.Z + a[7],
                               a[8] * p.X + a[9] * p.Y + a[10] * p.Z + a[11]);
        }

        /// <summary>Inverse by Gauss-Jordan elimination.</summary>
        public Matrix3d Inverse()
        {
            double[] a = (double[])Values.Clone();
            double[] inv = Identity.Values;
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 4; r++)
                    if (Math.Abs(a[r * 4 + col]) > Math.Abs(a[pivot * 4 + col])) pivot = r;
                if (Math.Abs(a[pivot * 4 + col]) < 1e-15)
                    throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput);
                for (int c = 0; c < 4; c++)
                {
                    double t = a[col * 4 + c]; a[col * 4 + c] = a[pivot * 4 + c]; a[pivot * 4 + c] = t;
                    t = inv[col * 4 + c]; inv[col * 4 + c] = inv[pivot * 4 + c]; inv[pivot * 4 + c] = t;
                }
                double d = a[col * 4 + col];
                for (int c = 0; c < 4; c++) { a[col * 4 + c] /= d; inv[col * 4 + c] /= d; }
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = a[r * 4 + col];
                    for (int c = 0; c < 4; c++) { a[r * 4 + c] -= f * a[col * 4 + c]; inv[r * 4 + c] -= f * inv[col * 4 + c]; }
                }
            }
            return new Matrix3d(inv);
        }
    }

    internal static class Fmt
    {
        internal static string D(double d) => d.ToString("R", CultureInfo.InvariantCulture);

        internal static double Parse(string s) => double.Parse(s.Trim(), CultureInfo.InvariantCulture);

        /// <summary>Reads "x,y[,z]".</summary>
        internal static bool TryPoint(string s, out Point3d p)
        {
            p = new Point3d();
            string[] parts = s.Trim().TrimStart('(').TrimEnd(')').Split(',');
            if (parts.Length < 2 || parts.Length > 3) return false;
            double[] v = new double[3];
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return false;
            p = new Point3d(v[0], v[1], v[2]);
            return true;
        }
    }
}
