using System.Collections.Generic;

namespace GARDANIA.Geometry
{
    public static class Contour
    {
        /// <summary>
        /// Where the level crosses the triangle: the two ends of the contour segment, at Z = Level.
        /// A triangle the level does not cross gives two points with Y = -999. A corner counts as
        /// above the level when its Z is at or over it, so a crossing always has two ends.
        /// </summary>
        public static List<Point3D> Contours(Point3D P1, Point3D P2, Point3D P3, double Level)
        {
            List<Point3D> Ends = new List<Point3D>();
            Point3D[] Corners = { P1, P2, P3 };

            for (int i = 0; i < 3; i++)
            {
                Point3D A = Corners[i];
                Point3D B = Corners[(i + 1) % 3];
                // Only an edge with one end above and one below the level is crossed.
                if ((A.Z >= Level) != (B.Z >= Level))
                {
                    double T = (Level - A.Z) / (B.Z - A.Z);
                    Ends.Add(new Point3D(A.X + T * (B.X - A.X), A.Y + T * (B.Y - A.Y), Level));
                }
            }

            if (Ends.Count != 2)
            {
                Ends = new List<Point3D> { new Point3D(-999, -999, Level), new Point3D(-999, -999, Level) };
            }
            return Ends;
        }
    }
}
