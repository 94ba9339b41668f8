// Stand-in for AutoCAD's point entity (AutoCAD can't be had here). Only the members the plug-in calls.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBPoint : Entity
    {
        public DBPoint() { }
        public DBPoint(Point3d position) { Position = position; }

        public Point3d Position { get; set; }

        public override Extents3d GeometricExtents => new Extents3d(Position, Position);
    }
}
