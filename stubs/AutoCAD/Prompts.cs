// Stand-in for AutoCAD's point, string, number and jig prompts (AutoCAD can't be had here). Each prompt reads
// its answer from the stand-in's command line: a point "x,y[,z]", a number, a word; Enter gives None where
// the options allow it, *cancel* gives Cancel. Only the members the plug-in calls.
using System;
using System.Globalization;
using AcadStandIn;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum SamplerStatus { OK = 0, NoChange = 1, Cancel = 2 }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
        public bool UseDashedLine { get; set; }
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string text) { Status = status; StringResult = text; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value) : base(status, null) { Value = value; }
        public Point3d Value { get; }
    }

    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, double value) : base(status, null) { Value = value; }
        public double Value { get; }
    }

    public class JigPromptPointOptions : PromptPointOptions
    {
        public JigPromptPointOptions() : base("") { }
        public JigPromptPointOptions(string message) : base(message) { }
    }

    public class JigPromptAngleOptions : PromptOptions
    {
        public JigPromptAngleOptions() : base("") { }
        public JigPromptAngleOptions(string message) : base(message) { }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
    }

    /// <summary>What a jig's Sampler asks for; each call reads one answer.</summary>
    public class JigPrompts
    {
        internal JigPrompts(Editor editor) { this.editor = editor; }
        private readonly Editor editor;

        public PromptPointResult AcquirePoint(JigPromptPointOptions options) => editor.GetPoint(options);

        /// <summary>An angle in degrees, counter-clockwise from the X axis, or a point whose direction from the base point gives it; in radians.</summary>
        public PromptDoubleResult AcquireAngle(JigPromptAngleOptions options)
        {
            string line = Host.Current.Prompt(options.Message);
            if (line == null) return new PromptDoubleResult(PromptStatus.Cancel, 0);
            if (double.TryParse(line.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double degrees))
                return new PromptDoubleResult(PromptStatus.OK, degrees * Math.PI / 180);
            if (options.UseBasePoint && Fmt.TryPoint(line, out Point3d p))
                return new PromptDoubleResult(PromptStatus.OK, Math.Atan2(p.Y - options.BasePoint.Y, p.X - options.BasePoint.X));
            return new PromptDoubleResult(line.Trim().Length == 0 ? PromptStatus.None : PromptStatus.Error, 0);
        }
    }

    public abstract class Jig
    {
        protected internal abstract SamplerStatus Sampler(JigPrompts prompts);
    }

    /// <summary>A jig that shows one entity while the user answers.</summary>
    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity) { Entity = entity; }
        protected Entity Entity { get; }
        public Entity GetEntity() => Entity;
        protected internal abstract bool Update();
    }

    public partial class Editor
    {
        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));

        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                string line = Host.Current.Prompt(options.Message);
                if (line == null) return new PromptPointResult(PromptStatus.Cancel, new Point3d());
                if (line.Trim().Length == 0 && options.AllowNone) return new PromptPointResult(PromptStatus.None, new Point3d());
                if (Fmt.TryPoint(line, out Point3d p)) return new PromptPointResult(PromptStatus.OK, p);
                Host.Current.Write("Invalid point.\n");
            }
        }

        /// <summary>A word: the answer up to its first space.</summary>
        public PromptResult GetString(string message)
        {
            string line = Host.Current.Prompt(message);
            return line == null ? new PromptResult(PromptStatus.Cancel, "") : new PromptResult(PromptStatus.OK, line.Split(' ')[0]);
        }

        /// <summary>Runs the jig for one answer: its Sampler reads it, then the entity is updated.</summary>
        public PromptResult Drag(Jig jig)
        {
            SamplerStatus status = jig.Sampler(new JigPrompts(this));
            if (status == SamplerStatus.Cancel) return new PromptResult(PromptStatus.Cancel, null);
            (jig as EntityJig)?.Update();
            return new PromptResult(PromptStatus.OK, null);
        }
    }
}
