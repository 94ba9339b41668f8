namespace GARDANIA
{
    /// <summary>
    /// A point in space, for GARDANIA's own geometry (not the AutoCAD Point3d).
    /// </summary>
    public class Point3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3D()
        {
        }

        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
