using System.Collections.ObjectModel;

namespace GARDANIA.WMFEMFTools
{
    /// <summary>
    /// The points of one polygon or polyline taken from a metafile.
    /// </summary>
    public class Shape
    {
        public Collection<Point3D> Points;

        public Shape()
        {
            Points = new Collection<Point3D>();
        }
    }
}
