// Stand-in for the DWG format (AutoCAD can't be had here): the stand-in's own plain-text drawing file.
// The first six characters name the release, as in a DWG file. Then header variables (NAME=value), then one
// object a line, "<handle> <type> <owner handle>", each followed by its properties indented as "  Name=value"
// (a block reference's dynamic properties as "DynamicProperties=name:value;...").
// Handles are hexadecimal; an owner of 0 marks a root object (a table, the scale list). Owners come before
// what they own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal static class DrawingFile
    {
        /// <summary>
        /// Not a DWG file. AutoCAD reads and writes binary DWG, while this stub writes plain text
        /// under this release tag, which AutoCAD cannot open.
        /// </summary>
        internal const string Release = "AC1032";
        private static readonly Type[] valueTypes = { typeof(string), typeof(double), typeof(int), typeof(short), typeof(bool), typeof(Point3d), typeof(Point2d), typeof(ObjectId), typeof(Color) };

        /// <summary>The properties the file stores: public, settable, of a plain type.</summary>
        internal static IEnumerable<PropertyInfo> SavedProperties(Type t) =>
            t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.CanRead && p.GetSetMethod() != null && p.GetCustomAttribute<NotSavedAttribute>() == null
                            && (valueTypes.Contains(p.PropertyType) || p.PropertyType.IsEnum))
                .OrderBy(p => p.Name, StringComparer.Ordinal);

        internal static void Write(Database db, string fileName)
        {
            using (StreamWriter w = new StreamWriter(fileName))
            {
                w.WriteLine(Release + " plain-text drawing of the AutoCAD stand-in");
                w.WriteLine("CANNOSCALE=" + Hex(db.CannoscaleId));
                w.WriteLine("CLAYER=" + Hex(db.Clayer));
                w.WriteLine("PSTYLEMODE=" + (db.PlotStyleMode ? 1 : 0));
                w.WriteLine("DIMSTYLE=" + Hex(db.Dimstyle));
                if (db.thumbnail != null) w.WriteLine("THUMBNAIL=" + Convert.ToBase64String(db.thumbnail));
                foreach (DBObject o in db.AllObjects())
                {
                    w.WriteLine(o.handle.ToString("X") + " " + o.GetType().Name + " " + Hex(o.OwnerId));
                    // A value left as a new object has it is not written.
                    object fresh = Activator.CreateInstance(o.GetType());
                    foreach (PropertyInfo p in SavedProperties(o.GetType()))
                        if (!Equals(p.GetValue(o), p.GetValue(fresh))) w.WriteLine("  " + p.Name + "=" + Format(p.GetValue(o)));
                    if (o is DBDictionary d)
                        w.WriteLine("  Entries=" + string.Join(",", d.entries.Select(e => Format(e.Key).Replace(",", "\\c") + ":" + Hex(e.Value))));
                    if (o.xdata.Count > 0)
                        w.WriteLine("  XData=" + string.Join("|", o.xdata.Select(tv => tv.TypeCode + ":" + Format(tv.Value).Replace("|", "\\p"))));
                    if (o is Polyline pl && pl.vertices.Count > 0)
                        w.WriteLine("  Vertices=" + string.Join(";", pl.vertices.Select(v => Format(v))));
                    if (o is BlockReference br && br.dynamicProperties.Count > 0)
                        w.WriteLine("  DynamicProperties=" + string.Join(";", br.dynamicProperties.Select(dp => Format(dp.Key) + ":" + Fmt.D(dp.Value))));
                    if (o is MLeader ml)
                    {
                        w.WriteLine("  Contents=" + Format(ml.contents));
                        w.WriteLine("  LeaderPoints=" + string.Join(";", ml.leaderPoints.Select(v => Format(v))));
                    }
                    if (o.contexts.Count > 0)
                        w.WriteLine("  Contexts=" + string.Join(",", o.contexts.Select(Hex)));
                    if (o is DrawOrderTable dot && dot.GetFullDrawOrder(0).Count > 0)
                        w.WriteLine("  Order=" + string.Join(",", dot.GetFullDrawOrder(0).Select(Hex)));
                }
            }
        }

        internal static void Read(Database db, string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            if (lines.Length == 0 || !lines[0].StartsWith("AC", StringComparison.Ordinal))
                throw new Exception(ErrorStatus.InvalidInput, "not a drawing file: " + fileName);
            Dictionary<string, string> header = new Dictionary<string, string>();
            List<KeyValuePair<DBObject, Dictionary<string, string>>> objects = new List<KeyValuePair<DBObject, Dictionary<string, string>>>();
            foreach (string line in lines.Skip(1))
            {
                if (line.Trim().Length == 0) continue;
                if (line.StartsWith("  ", StringComparison.Ordinal))
                {
                    int eq = line.IndexOf('=');
                    objects[objects.Count - 1].Value[line.Substring(2, eq - 2)] = line.Substring(eq + 1);
                }
                else if (line.Contains("=") && objects.Count == 0)
                {
                    int eq = line.IndexOf('=');
                    header[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
                else
                {
                    string[] f = line.Split(' ');
                    Type t = typeof(DBObject).Assembly.GetType(typeof(DBObject).Namespace + "." + f[1])
                             ?? throw new Exception(ErrorStatus.InvalidInput, "unknown object type " + f[1]);
                    DBObject owner = f[2] == "0" ? null : db.byHandle[long.Parse(f[2], NumberStyles.HexNumber)];
                    DBObject o = db.AddObject((DBObject)Activator.CreateInstance(t), owner, long.Parse(f[0], NumberStyles.HexNumber));
                    objects.Add(new KeyValuePair<DBObject, Dictionary<string, string>>(o, new Dictionary<string, string>()));
                }
            }
            foreach (KeyValuePair<DBObject, Dictionary<string, string>> o in objects)
            {
                foreach (PropertyInfo p in SavedProperties(o.Key.GetType()))
                    if (o.Value.TryGetValue(p.Name, out string v)) p.SetValue(o.Key, Parse(db, p.PropertyType, v));
                if (o.Value.TryGetValue("Contexts", out string ctx))
                    o.Key.contexts.AddRange(ctx.Split(',').Select(h => (ObjectId)Parse(db, typeof(ObjectId), h)));
                if (o.Value.TryGetValue("XData", out string xdata))
                    foreach (string tv in xdata.Split('|'))
                    {
                        short code = short.Parse(tv.Substring(0, tv.IndexOf(':')), CultureInfo.InvariantCulture);
                        string v = tv.Substring(tv.IndexOf(':') + 1).Replace("\\p", "|");
                        o.Key.xdata.Add(new TypedValue(code, code >= 1040 && code <= 1042 ? Fmt.Parse(v)
                            : code == 1070 ? (object)short.Parse(v, CultureInfo.InvariantCulture) : code == 1071 ? (object)int.Parse(v, CultureInfo.InvariantCulture)
                            : Parse(db, typeof(string), v)));
                    }
                if (o.Key is Polyline pline && o.Value.TryGetValue("Vertices", out string vertices))
                    pline.vertices.AddRange(vertices.Split(';').Select(v => (Point3d)Parse(db, typeof(Point3d), v)));
                if (o.Key is BlockReference bref && o.Value.TryGetValue("DynamicProperties", out string dynamic))
                    foreach (string dp in dynamic.Split(';'))
                        bref.dynamicProperties.Add(new KeyValuePair<string, double>((string)Parse(db, typeof(string), dp.Substring(0, dp.LastIndexOf(':'))), Fmt.Parse(dp.Substring(dp.LastIndexOf(':') + 1))));
                if (o.Key is MLeader ml && o.Value.TryGetValue("Contents", out string contents))
                {
                    ml.contents = (string)Parse(db, typeof(string), contents);
                    ml.leaderPoints.AddRange(o.Value["LeaderPoints"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(v => (Point3d)Parse(db, typeof(Point3d), v)));
                }
                if (o.Key is DBDictionary d && o.Value.TryGetValue("Entries", out string entries) && entries.Length > 0)
                    foreach (string e in entries.Split(','))
                        d.entries.Add(new KeyValuePair<string, ObjectId>((string)Parse(db, typeof(string), e.Substring(0, e.LastIndexOf(':')).Replace("\\c", ",")),
                                                                         (ObjectId)Parse(db, typeof(ObjectId), e.Substring(e.LastIndexOf(':') + 1))));
                if (o.Key is DrawOrderTable dot && o.Value.TryGetValue("Order", out string order))
                    dot.order.AddRange(order.Split(',').Select(h => (ObjectId)Parse(db, typeof(ObjectId), h)));
            }
            if (header.TryGetValue("CANNOSCALE", out string scale)) db.CannoscaleId = (ObjectId)Parse(db, typeof(ObjectId), scale);
            if (header.TryGetValue("CLAYER", out string layer)) db.Clayer = (ObjectId)Parse(db, typeof(ObjectId), layer);
            db.PlotStyleMode = header.TryGetValue("PSTYLEMODE", out string mode) && mode == "1";
            db.Dimstyle = header.TryGetValue("DIMSTYLE", out string dim) ? (ObjectId)Parse(db, typeof(ObjectId), dim) : ObjectId.Null;
            db.thumbnail = header.TryGetValue("THUMBNAIL", out string png) ? Convert.FromBase64String(png) : null;
        }

        private static string Hex(ObjectId id) => id.Object?.handle.ToString("X") ?? "0";

        private static string Format(object v)
        {
            switch (v)
            {
                case null: return "";
                case string s: return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
                case double d: return Fmt.D(d);
                case Point3d p: return Fmt.D(p.X) + "," + Fmt.D(p.Y) + "," + Fmt.D(p.Z);
                case Point2d p: return Fmt.D(p.X) + "," + Fmt.D(p.Y);
                case ObjectId id: return Hex(id);
                case Color c: return c.ColorIndex.ToString(CultureInfo.InvariantCulture);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        private static object Parse(Database db, Type t, string v)
        {
            if (t == typeof(string))
                return v.Replace("\\\\", "\u0001").Replace("\\n", "\n").Replace("\\r", "\r").Replace("\u0001", "\\");
            if (t == typeof(double)) return Fmt.Parse(v);
            if (t == typeof(Point3d) || t == typeof(Point2d))
            {
                if (!Fmt.TryPoint(v, out Point3d p)) throw new Exception(ErrorStatus.InvalidInput, "bad point " + v);
                return t == typeof(Point3d) ? (object)p : new Point2d(p.X, p.Y);
            }
            if (t == typeof(ObjectId))
                return v == "0" ? ObjectId.Null : db.byHandle[long.Parse(v, NumberStyles.HexNumber)].ObjectId;
            if (t.IsEnum) return Enum.Parse(t, v);
            if (t == typeof(Color)) return Color.FromColorIndex(ColorMethod.ByAci, short.Parse(v, CultureInfo.InvariantCulture));
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }
}
