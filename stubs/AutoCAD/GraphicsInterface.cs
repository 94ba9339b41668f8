// Stand-in for AutoCAD's Autodesk.AutoCAD.GraphicsInterface namespace and its overrules (AutoCAD can't be had
// here). A regen draws every model-space entity through the overrule registered for its class, or plainly, into
// a WorldDraw whose geometry records each primitive; the stand-in prints them.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public enum ArcType
    {
        ArcSimple = 0,
        ArcSector = 1,
        ArcChord = 2,
        /// <summary>The plug-in's name for an open arc: the same as ArcSimple.</summary>
        kOpen = ArcSimple,
    }

    public abstract class Drawable : RXObject
    {
        /// <summary>How the object draws itself when no overrule takes over.</summary>
        internal virtual void Draw(WorldDraw wd) { }
    }

    public class SubEntityTraits
    {
        public ObjectId LineType { get; set; }
    }

    public class WorldGeometry
    {
        internal readonly List<string> primitives = new List<string>();

        public bool WorldLine(Point3d startPoint, Point3d endPoint)
        {
            primitives.Add("line " + startPoint + " " + endPoint);
            return false;
        }

        public bool CircularArc(Point3d start, Point3d point, Point3d endingPoint, ArcType arcType = ArcType.ArcSimple)
        {
            primitives.Add("arc " + start + " " + point + " " + endingPoint);
            return false;
        }
    }

    public class WorldDraw
    {
        internal WorldDraw() { }

        public WorldGeometry Geometry { get; } = new WorldGeometry();
        public SubEntityTraits SubEntityTraits { get; } = new SubEntityTraits();

        /// <summary>Draws an entity through the topmost overrule of its class while overruling is on, else plainly.</summary>
        internal static List<string> Of(Entity entity)
        {
            WorldDraw wd = new WorldDraw();
            DrawableOverrule overrule = Overrule.Overruling ? Overrule.For(entity.GetType()).OfType<DrawableOverrule>().FirstOrDefault() : null;
            if (overrule != null) overrule.WorldDraw(entity, wd);
            else entity.Draw(wd);
            return wd.Geometry.primitives;
        }
    }

    public abstract class DrawableOverrule : Overrule
    {
        /// <summary>The default draws the object as it draws itself.</summary>
        public virtual bool WorldDraw(Drawable drawable, WorldDraw wd)
        {
            drawable.Draw(wd);
            return true;
        }
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    public abstract class RXObject : IDisposable
    {
        public static RXClass GetClass(Type type) => RXClass.Of(type);

        public virtual void Dispose() { }
    }

    public abstract class Overrule : RXObject
    {
        private static readonly List<KeyValuePair<RXClass, Overrule>> registered = new List<KeyValuePair<RXClass, Overrule>>();

        /// <summary>Overruling is on unless switched off.</summary>
        public static bool Overruling { get; set; } = true;

        public static void AddOverrule(RXClass targetClass, Overrule overrule, bool addAtTop)
        {
            KeyValuePair<RXClass, Overrule> entry = new KeyValuePair<RXClass, Overrule>(targetClass, overrule);
            if (addAtTop) registered.Insert(0, entry); else registered.Add(entry);
        }

        /// <summary>Removes the overrule from the class; nothing happens when it isn't there.</summary>
        public static void RemoveOverrule(RXClass targetClass, Overrule overrule)
        {
            registered.RemoveAll(e => e.Key == targetClass && e.Value == overrule);
        }

        /// <summary>The overrules of a class and of the classes it derives from, topmost first.</summary>
        internal static IEnumerable<Overrule> For(Type type) =>
            registered.Where(e => e.Key.Type.IsAssignableFrom(type)).Select(e => e.Value);

        internal static void Reset()
        {
            registered.Clear();
            Overruling = true;
        }
    }
}
