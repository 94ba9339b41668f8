// Stand-in for AutoCAD's Autodesk.AutoCAD.EditorInput namespace (AutoCAD can't be had here).
// Prompts read their answers from the stand-in's command line; selection sets are built from what the user
// types there and pass through the code's SelectionFilter. Only the members the plug-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using AcadStandIn;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { None = 5000, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001, Other = -5999 }

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; } = "\nSelect objects: ";
    }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable<SelectedObject>
    {
        private readonly List<ObjectId> ids;

        internal SelectionSet(List<ObjectId> ids) { this.ids = ids; }

        public int Count => ids.Count;
        public ObjectId[] GetObjectIds() => ids.ToArray();
        public IEnumerator<SelectedObject> GetEnumerator() => ids.Select(i => new SelectedObject(i)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    /// <summary>
    /// Group codes and -4 operators ("&lt;or" ... "or&gt;", and, not, xor). Codes the stand-in tests: 0 (object
    /// type by DXF name), 8 (layer), 2 (block name), 67 (0 in model space, 1 in paper space); names take
    /// AutoCAD's wildcards * ? and comma lists.
    /// </summary>
    public class SelectionFilter
    {
        private readonly TypedValue[] values;

        public SelectionFilter(TypedValue[] value) { values = value ?? new TypedValue[0]; }

        internal bool Accepts(Entity e)
        {
            int i = 0;
            return Group(e, ref i, "and", null);
        }

        private bool Group(Entity e, ref int i, string op, string close)
        {
            List<bool> results = new List<bool>();
            while (i < values.Length)
            {
                TypedValue tv = values[i++];
                if (tv.TypeCode != (short)DxfCode.Operator) { results.Add(Test(tv, e)); continue; }
                string s = Convert.ToString(tv.Value).Trim().ToLowerInvariant();
                if (s == close) break;
                if (!s.StartsWith("<")) throw new Exception(ErrorStatus.InvalidInput, "filter operator " + s);
                results.Add(Group(e, ref i, s.Substring(1), s.Substring(1) + ">"));
            }
            switch (op)
            {
                case "and": return results.All(r => r);
                case "or": return results.Any(r => r);
                case "not": return !results.FirstOrDefault();
                case "xor": return results.Count(r => r) == 1;
                default: throw new Exception(ErrorStatus.InvalidInput, "filter operator " + op);
            }
        }

        private static bool Test(TypedValue tv, Entity e)
        {
            string pattern = Convert.ToString(tv.Value, CultureInfo.InvariantCulture);
            switch (tv.TypeCode)
            {
                case 0: return Wild(pattern, RXClass.Of(e.GetType()).DxfName);
                case 8: return Wild(pattern, e.Layer);
                case 2: return e is BlockReference br && Wild(pattern, br.Name);
                case 67: return pattern == ((e.OwnerId.Object as BlockTableRecord)?.Name == BlockTableRecord.ModelSpace ? "0" : "1");
                // Any other group code, such as 62 for colour, never matches in this stub, whereas
                // AutoCAD filters on it.
                default: return false;
            }
        }

        /// <summary>
        /// Only * and ? act as wildcards here, and commas split alternatives; #, @, ~, [ ] and the
        /// backquote are matched literally, unlike AutoCAD's wildcard matching.
        /// </summary>
        private static bool Wild(string pattern, string value) =>
            pattern.Split(',').Any(p => Regex.IsMatch(value ?? "", "^" + Regex.Escape(p.Trim()).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
    }

    public partial class Editor
    {
        private readonly Document document;
        private ViewTableRecord view = new ViewTableRecord { Height = 10, Width = 10 };

        internal Editor(Document document) { this.document = document; }

        public Document Document => document;
        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;

        public void WriteMessage(string message) { Host.Current.Write(message); }

        public void WriteMessage(string message, params object[] parameter) { Host.Current.Write(string.Format(message, parameter)); }

        public void SetCurrentView(ViewTableRecord value)
        {
            // Only centre, height and width are kept in this stub; AutoCAD also applies the view's
            // direction, target and twist.
            view = new ViewTableRecord { CenterPoint = value.CenterPoint, Height = value.Height, Width = value.Width };
        }

        public ViewTableRecord GetCurrentView() =>
            new ViewTableRecord { CenterPoint = view.CenterPoint, Height = view.Height, Width = view.Width };

        /// <summary>Draws every model-space entity, through its overrule where one applies, and prints each primitive drawn.</summary>
        public void Regen()
        {
            Database db = document.Database;
            BlockTableRecord space = (BlockTableRecord)((BlockTable)db.BlockTableId.Object)[BlockTableRecord.ModelSpace].Object;
            Host.Current.Write("\nRegenerating model.\n");
            foreach (ObjectId id in space)
            {
                Entity e = (Entity)id.Object;
                string name = e.GetType().Name + " " + e.handle.ToString("X");
                try
                {
                    foreach (string primitive in GraphicsInterface.WorldDraw.Of(e)) Host.Current.Write(name + ": " + primitive + "\n");
                }
                catch (System.Exception ex)
                {
                    Host.Current.Write(name + ": not drawn: " + ex.GetType().Name + " " + ex.Message + "\n");
                }
            }
        }

        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions(), null);

        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);

        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => GetSelection(options, null);

        /// <summary>
        /// Reads lines until an empty one: "all", "w x1,y1 x2,y2" (objects wholly inside the window) or
        /// handles. Each object found is kept when the filter accepts it. Nothing kept gives Error.
        /// </summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            List<ObjectId> chosen = new List<ObjectId>();
            string message = options.MessageForAdding;
            while (true)
            {
                string line = Host.Current.Prompt(message);
                if (line == null) return new PromptSelectionResult(PromptStatus.Cancel, null);
                line = line.Trim();
                if (line.Length == 0) break;
                List<Entity> found = Pick(line);
                int kept = 0;
                foreach (Entity e in found)
                    if ((filter == null || filter.Accepts(e)) && !chosen.Contains(e.ObjectId)) { chosen.Add(e.ObjectId); kept++; }
                Host.Current.Write(found.Count + " found" + (kept < found.Count ? ", " + (found.Count - kept) + " filtered out" : ""));
                message = "\nSelect objects: ";
            }
            return chosen.Count == 0
                ? new PromptSelectionResult(PromptStatus.Error, null)
                : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(chosen));
        }

        /// <summary>The objects wholly inside the window that the filter accepts, as "w x1,y1 x2,y2" selects; none gives Error.</summary>
        public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2, SelectionFilter filter)
        {
            // This stub ignores the current view, so objects off screen are found too; AutoCAD's
            // SelectWindow finds only objects visible on screen.
            List<ObjectId> chosen = Pick("w " + Fmt.D(pt1.X) + "," + Fmt.D(pt1.Y) + " " + Fmt.D(pt2.X) + "," + Fmt.D(pt2.Y))
                .Where(e => filter == null || filter.Accepts(e)).Select(e => e.ObjectId).ToList();
            return chosen.Count == 0
                ? new PromptSelectionResult(PromptStatus.Error, null)
                : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(chosen));
        }

        private List<Entity> Pick(string line)
        {
            Database db = document.Database;
            BlockTableRecord space = (BlockTableRecord)((BlockTable)db.BlockTableId.Object)[BlockTableRecord.ModelSpace].Object;
            List<Entity> all = space.Select(id => (Entity)id.Object).ToList();
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words[0].Equals("all", StringComparison.OrdinalIgnoreCase)) return all;
            if (words[0].Equals("w", StringComparison.OrdinalIgnoreCase) && words.Length == 3
                && Fmt.TryPoint(words[1], out Point3d a) && Fmt.TryPoint(words[2], out Point3d b))
            {
                return all.Where(e =>
                {
                    Extents3d x;
                    try { x = e.GeometricExtents; } catch (Exception) { return false; }
                    return x.MinPoint.X >= Math.Min(a.X, b.X) && x.MaxPoint.X <= Math.Max(a.X, b.X)
                        && x.MinPoint.Y >= Math.Min(a.Y, b.Y) && x.MaxPoint.Y <= Math.Max(a.Y, b.Y);
                }).ToList();
            }
            return words.Select(w => long.TryParse(w, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h) && db.byHandle.TryGetValue(h, out DBObject o) ? o : null)
                .OfType<Entity>().Where(e => !e.IsErased && e.OwnerId == space.ObjectId).ToList();
        }
    }
}
