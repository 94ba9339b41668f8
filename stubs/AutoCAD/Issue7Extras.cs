// Stand-in pieces for AutoCAD (AutoCAD can't be had here) that part 007 needs only to compile: the entity
// types its list names (ArrangeXRefs.EntToNodeName) with the members it reads, and the Drawable base whose
// type name it shows. To be folded into the stand-in's own entity and graphics files.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>What can be drawn: every database object.</summary>
    public abstract class Drawable { }
}

namespace Autodesk.AutoCAD.Geometry
{
    public struct Vector3d
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class DBObject : GraphicsInterface.Drawable
    {
        public GraphicsInterface.Drawable Drawable => this;
    }

    public class Arc : Entity
    {
        public Point3d Center { get; }
        public double Radius { get; }
    }

    public class Circle : Entity
    {
        public Point3d Center { get; }
        public double Radius { get; }
    }

    public class DBPoint : Entity
    {
        public Point3d Position { get; }
    }

    public class Ellipse : Entity
    {
        public Point3d Center { get; }
        public Vector3d MajorAxis { get; }
        public Vector3d MinorAxis { get; }
    }

    public class Hatch : Entity
    {
        public string PatternName { get; }
    }

    public class Leader : Entity
    {
        public ObjectId Annotation { get; }
    }

    public class Line : Entity
    {
        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }
    }

    public class Polyline : Entity
    {
        public int NumberOfVertices { get; }
    }

    public class Ray : Entity { }

    public class Spline : Entity { }

    public class Xline : Entity { }
}
