// Stand-in for AutoCAD entity types (AutoCAD can't be had here) that the plug-in only names: part 007's list
// shows them with the members it reads. They hold what a drawing file gives them and draw nothing.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class DBObject
    {
        public GraphicsInterface.Drawable Drawable => this;
    }

    public class Ellipse : Entity
    {
        public Point3d Center { get; set; }
        public Vector3d MajorAxis { get; set; }
        public Vector3d MinorAxis { get; set; }
    }

    public class Leader : Entity
    {
        public ObjectId Annotation { get; set; }
    }

    public class Ray : Entity { }

    public class Spline : Entity { }

    public class Xline : Entity { }
}
