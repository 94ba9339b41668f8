/*
 * Turns text copied to the Windows clipboard into AutoCAD entities in the model space of the
 * active document. Each entry method reads the clipboard and matches it against one of the static
 * patterns built from RegexPatterns.DecimalNumberPattern. It then turns the named groups into
 * doubles through Utilities.ParseRegexDecimal, passing each number group together with the group
 * of the same name plus "_e". The drawing work runs inside a document lock and one transaction:
 * model space is opened for write, and the new entity gets database defaults and the layer named
 * by CLAYER. It is then appended and registered with the transaction, and the transaction is
 * committed. DoLine and DoPolyline take text directly, and DoPoint and DoABar are shared by
 * several entry methods; the pattern strings are the only shared state and are only read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using GARDANIA;
using GARDANIA.PatternsRegex;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ZalsaLor
{
    public static class PasteFromVisualStudio
    {
        /// <summary>
        /// Matches text shaped like "X = 1, Y = 2": the space on each side of every equals sign,
        /// the comma and the space before Y are all optional. Point, Polyline and BarTuples use it.
        /// </summary>
        private static string pointPattern = "X ?= ?" + RegexPatterns.DecimalNumberPattern("X") + ",? ?" + "Y ?= ?" + RegexPatterns.DecimalNumberPattern("Y");
        /// <summary>
        /// Two numbers joined by a bare comma with no spaces; any three-number text also contains
        /// such a pair, which is why GeometryPoint tries point3DPattern first.
        /// </summary>
        private static string point2DPattern = RegexPatterns.DecimalNumberPattern("X") + "," + RegexPatterns.DecimalNumberPattern("Y");
        /// <summary>
        /// Three numbers separated by bare commas; GeometryPoint uses it to read a point with a Z
        /// value.
        /// </summary>
        private static string point3DPattern = RegexPatterns.DecimalNumberPattern("X") + "," + RegexPatterns.DecimalNumberPattern("Y") + "," + RegexPatterns.DecimalNumberPattern("Z");
        /// <summary>
        /// Built the same way as point3DPattern; DoPolyline takes every match of it as one vertex.
        /// </summary>
        private static string coord3dPattern = RegexPatterns.DecimalNumberPattern("X") + "," + RegexPatterns.DecimalNumberPattern("Y") + "," + RegexPatterns.DecimalNumberPattern("Z");
        /// <summary>
        /// Every space here is literal and required, unlike pointPattern, so "X=1 Y=2 Width=3
        /// Height=4" without spaces around the equals signs does not match.
        /// </summary>
        private static string rectFPattern = "X = " + RegexPatterns.DecimalNumberPattern("X") + " Y = " + RegexPatterns.DecimalNumberPattern("Y") + " Width = " + RegexPatterns.DecimalNumberPattern("W") + " Height = " + RegexPatterns.DecimalNumberPattern("H");
        /// <summary>
        /// The parentheses are escaped so they match literal characters instead of forming a regex
        /// group, and each comma inside them must be followed by exactly one space.
        /// </summary>
        private static string quatPattern = "V: \\(" + RegexPatterns.DecimalNumberPattern("X") + ", " + RegexPatterns.DecimalNumberPattern("Y") + ", " + RegexPatterns.DecimalNumberPattern("Z") + "\\), W: " + RegexPatterns.DecimalNumberPattern("W");
        /// <summary>
        /// Requires "SX=..,SY=..,EX=..,EY=.." with no spaces; the four values become the start and
        /// end of the line that CulvertLine draws.
        /// </summary>
        private static string culLinePattern = "SX=" + RegexPatterns.DecimalNumberPattern("SX") + ",SY=" + RegexPatterns.DecimalNumberPattern("SY") + ",EX=" + RegexPatterns.DecimalNumberPattern("EX") + ",EY=" + RegexPatterns.DecimalNumberPattern("EY");
        /// <summary>
        /// Group L accepts digits only, with no sign or decimal point. It is followed by an "Or:"
        /// pair, a "T:" triple and an "Ori:" part in the same "V: (..), W: .." shape as
        /// quatPattern, which DoABar reads as origin, translation and orientation values.
        /// </summary>
        private static string aBarPattern = "(?<L>[0-9]+),Or:" + RegexPatterns.DecimalNumberPattern("OX") + "," + RegexPatterns.DecimalNumberPattern("OY") + ",T:" + RegexPatterns.DecimalNumberPattern("TX") + "," + RegexPatterns.DecimalNumberPattern("TY") + "," + RegexPatterns.DecimalNumberPattern("TZ") + ",Ori:V: \\(" + RegexPatterns.DecimalNumberPattern("OrX") + ", " + RegexPatterns.DecimalNumberPattern("OrY") + ", " + RegexPatterns.DecimalNumberPattern("OrZ") + "\\), W: " + RegexPatterns.DecimalNumberPattern("OrW");
        /// <summary>
        /// An optional "@" before the second triple switches DoLine to treating that triple as an
        /// offset from the first point.
        /// </summary>
        private static string geomLinePattern = "LINE " + RegexPatterns.DecimalNumberPattern("X1") + "," + RegexPatterns.DecimalNumberPattern("Y1") + "," + RegexPatterns.DecimalNumberPattern("Z1") + " @?" + RegexPatterns.DecimalNumberPattern("X2") + "," + RegexPatterns.DecimalNumberPattern("Y2") + "," + RegexPatterns.DecimalNumberPattern("Z2");
        /// <summary>
        /// Three x,y,z triples separated by exactly one space each; CulvertMesh turns each match
        /// into one triangular face.
        /// </summary>
        private static string culTrianglePattern = RegexPatterns.DecimalNumberPattern("X1") + "," + RegexPatterns.DecimalNumberPattern("Y1") + "," + RegexPatterns.DecimalNumberPattern("Z1") + " " +
                                                   RegexPatterns.DecimalNumberPattern("X2") + "," + RegexPatterns.DecimalNumberPattern("Y2") + "," + RegexPatterns.DecimalNumberPattern("Z2") + " " +
                                                   RegexPatterns.DecimalNumberPattern("X3") + "," + RegexPatterns.DecimalNumberPattern("Y3") + "," + RegexPatterns.DecimalNumberPattern("Z3");

        /// <summary>
        /// Draws a single two-vertex 2D polyline from (SX,SY) to (EX,EY) at elevation 0. Only the
        /// first match in the clipboard is used, and text that does not match draws nothing and
        /// opens no transaction.
        /// </summary>
        public static void CulvertLine()
        {
            string clipboardText = Clipboard.GetText();
            Match culLineMatch = Regex.Match(clipboardText, culLinePattern);
            if (culLineMatch.Success)
            {
                // Parse it
                double startX = Utilities.ParseRegexDecimal(culLineMatch.Groups["SX"].Value, culLineMatch.Groups["SX_e"].Value);
                double startY = Utilities.ParseRegexDecimal(culLineMatch.Groups["SY"].Value, culLineMatch.Groups["SY_e"].Value);
                double endX = Utilities.ParseRegexDecimal(culLineMatch.Groups["EX"].Value, culLineMatch.Groups["EX_e"].Value);
                double endY = Utilities.ParseRegexDecimal(culLineMatch.Groups["EY"].Value, culLineMatch.Groups["EY_e"].Value);

                // Paste it
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;
                var rb = ed.CurrentUserCoordinateSystem;
                // The document lock lets the database be changed even when the method runs outside
                // a command context; the transaction is nested inside it so it ends before the
                // lock is released.
                using (DocumentLock dLock = doc.LockDocument())
                {
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        Point3dCollection points = new Point3dCollection();
                        DoubleCollection bulges = new DoubleCollection();

                        points.Add(new Point3d(startX, startY, 0));
                        points.Add(new Point3d(endX, endY, 0));

                        // Adds one bulge per vertex, all 0.0, so the bulge list matches the vertex
                        // count and every segment is a straight line.
                        for (int i = 0; i < points.Count; i++)
                        {
                            bulges.Add(0.0);
                        }

                        string layer = Application.GetSystemVariable("CLAYER").ToString();

                        // After the vertices come elevation 0, closed = false, start and end width
                        // 0, then the bulges, giving an open polyline of zero width.
                        Polyline2d pline = new Polyline2d(Poly2dType.SimplePoly, points, 0, false, 0, 0, bulges);
                        // SetDatabaseDefaults runs before the Layer assignment so that the
                        // explicit current layer is not replaced by the database default.
                        pline.SetDatabaseDefaults();
                        pline.Layer = layer;
                        BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                        BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                        btr.AppendEntity(pline);
                        // Registering the new entity with the transaction ties it to the commit;
                        // if the transaction is not committed, the entity is discarded with it.
                        tran.AddNewlyCreatedDBObject(pline, true);
                        Utilities.DisposeEntity(pline);

                        // Without Commit, disposing the transaction at the end of the using block
                        // aborts it and the polyline would not remain in the drawing.
                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Adds one Face for each triangle found in the clipboard, all in one transaction. The lock
        /// and transaction are opened before matching, so text with no triangle commits an empty
        /// transaction.
        /// </summary>
        public static void CulvertMesh()
        {
            string clipboardText = Clipboard.GetText();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            var rb = ed.CurrentUserCoordinateSystem;
            using (DocumentLock dLock = doc.LockDocument())
            {
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                    // The layer is read once and reused for every face created in the loop.
                    string layer = Application.GetSystemVariable("CLAYER").ToString();

                    // NextMatch continues after the end of the previous match, so triangles are
                    // taken left to right and no triple is shared by two faces. For example "0,0,0
                    // 1,0,0 0,1,0 5,5,5 6,5,5 5,6,5" yields two faces.
                    for (Match triangleMatch = Regex.Match(clipboardText, culTrianglePattern); triangleMatch.Success; triangleMatch = triangleMatch.NextMatch())
                    {
                        double x1 = Utilities.ParseRegexDecimal(triangleMatch.Groups["X1"].Value, triangleMatch.Groups["X1_e"].Value);
                        double y1 = Utilities.ParseRegexDecimal(triangleMatch.Groups["Y1"].Value, triangleMatch.Groups["Y1_e"].Value);
                        double z1 = Utilities.ParseRegexDecimal(triangleMatch.Groups["Z1"].Value, triangleMatch.Groups["Z1_e"].Value);
                        double x2 = Utilities.ParseRegexDecimal(triangleMatch.Groups["X2"].Value, triangleMatch.Groups["X2_e"].Value);
                        double y2 = Utilities.ParseRegexDecimal(triangleMatch.Groups["Y2"].Value, triangleMatch.Groups["Y2_e"].Value);
                        double z2 = Utilities.ParseRegexDecimal(triangleMatch.Groups["Z2"].Value, triangleMatch.Groups["Z2_e"].Value);
                        double x3 = Utilities.ParseRegexDecimal(triangleMatch.Groups["X3"].Value, triangleMatch.Groups["X3_e"].Value);
                        double y3 = Utilities.ParseRegexDecimal(triangleMatch.Groups["Y3"].Value, triangleMatch.Groups["Y3_e"].Value);
                        double z3 = Utilities.ParseRegexDecimal(triangleMatch.Groups["Z3"].Value, triangleMatch.Groups["Z3_e"].Value);

                        // The four true arguments make every edge of the face visible.
                        Face face = new Face(new Point3d(x1, y1, z1), new Point3d(x2, y2, z2), new Point3d(x3, y3, z3), true, true, true, true);
                        face.SetDatabaseDefaults();
                        face.Layer = layer;
                        btr.AppendEntity(face);
                        tran.AddNewlyCreatedDBObject(face, true);
                        Utilities.DisposeEntity(face);
                    }

                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Passes the clipboard text unchanged to DoLine, which does all the matching and drawing.
        /// </summary>
        public static void GeometryLine()
        {
            string clipboardText = Clipboard.GetText();
            DoLine(clipboardText);


        }

        /// <summary>
        /// Pastes one DBPoint from "x,y,z" text or, if no such triple exists, from "x,y" text; if
        /// neither matches, nothing is drawn.
        /// </summary>
        public static void GeometryPoint()
        {
            string clipboardText = Clipboard.GetText();
            Match pointMatch = Regex.Match(clipboardText, point3DPattern);
            double x;
            // y and z start as NaN so the 2D branch can hand z to DoPoint still as NaN, which
            // DoPoint turns into elevation 0.
            double y = double.NaN;
            double z = double.NaN;
            if (pointMatch.Success)
            {
                // Parse it
                x = Utilities.ParseRegexDecimal(pointMatch.Groups["X"].Value, pointMatch.Groups["X_e"].Value);
                y = Utilities.ParseRegexDecimal(pointMatch.Groups["Y"].Value, pointMatch.Groups["Y_e"].Value);
                z = Utilities.ParseRegexDecimal(pointMatch.Groups["Z"].Value, pointMatch.Groups["Z_e"].Value);

                DoPoint(x, y, z);
            }
            else
            {
                // The 2D branch reads only the X and Y groups with double.Parse under the current
                // culture, so the X_e and Y_e groups are not consulted here.
                pointMatch = Regex.Match(clipboardText, point2DPattern);
                if (pointMatch.Success)
                {
                    x = double.Parse(pointMatch.Groups["X"].Value);
                    y = double.Parse(pointMatch.Groups["Y"].Value);

                    DoPoint(x, y, z);
                }
            }
        }

        /// <summary>
        /// Pastes one DBPoint from the first "X = .., Y = .." match. z is passed as NaN, so the
        /// point lands at elevation 0.
        /// </summary>
        public static void Point()
        {
            // Get the point from the clipboard
            string clipboardText = Clipboard.GetText();
            Regex focusPointRegex = new Regex(pointPattern);
            Match pointMatch = focusPointRegex.Match(clipboardText);

            if (pointMatch.Success)
            {
                string layer = Application.GetSystemVariable("CLAYER").ToString();
                double x = Utilities.ParseRegexDecimal(pointMatch.Groups["X"].Value, pointMatch.Groups["X_e"].Value);
                double y = Utilities.ParseRegexDecimal(pointMatch.Groups["Y"].Value, pointMatch.Groups["Y_e"].Value);
                double z = double.NaN;

                DoPoint(x, y, z);
            }
        }

        /// <summary>
        /// Draws one Line from text matching geomLinePattern; text without a match draws nothing
        /// and opens no transaction.
        /// </summary>
        public static void DoLine(string lineText)
        {
            Match lineMatch = Regex.Match(lineText, geomLinePattern);
            if (lineMatch.Success)
            {
                // Parse it
                double x1 = Utilities.ParseRegexDecimal(lineMatch.Groups["X1"].Value, lineMatch.Groups["X1_e"].Value);
                double y1 = Utilities.ParseRegexDecimal(lineMatch.Groups["Y1"].Value, lineMatch.Groups["Y1_e"].Value);
                double z1 = Utilities.ParseRegexDecimal(lineMatch.Groups["Z1"].Value, lineMatch.Groups["Z1_e"].Value);
                double x2 = Utilities.ParseRegexDecimal(lineMatch.Groups["X2"].Value, lineMatch.Groups["X2_e"].Value);
                double y2 = Utilities.ParseRegexDecimal(lineMatch.Groups["Y2"].Value, lineMatch.Groups["Y2_e"].Value);
                double z2 = Utilities.ParseRegexDecimal(lineMatch.Groups["Z2"].Value, lineMatch.Groups["Z2_e"].Value);

                // Paste it
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;
                var rb = ed.CurrentUserCoordinateSystem;
                using (DocumentLock dLock = doc.LockDocument())
                {
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        string layer = Application.GetSystemVariable("CLAYER").ToString();

                        Line line;
                        if (lineText.Contains("@"))
                        {
                            line = new Line(new Point3d(x1, y1, z1), new Point3d(x1 + x2, y1 + y2, z1 + z2));
                        }
                        else
                        {
                            line = new Line(new Point3d(x1, y1, z1), new Point3d(x2, y2, z2));
                        }

                        line.SetDatabaseDefaults();
                        line.Layer = layer;
                        BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                        BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                        btr.AppendEntity(line);
                        tran.AddNewlyCreatedDBObject(line, true);
                        Utilities.DisposeEntity(line);

                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by GeometryPoint, Point and BarTuples. It creates one DBPoint on the current
        /// layer in its own lock and transaction, so each call commits separately.
        /// </summary>
        private static void DoPoint(double x, double y, double z)
        {
            // Paste it
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            var rb = ed.CurrentUserCoordinateSystem;
            using (DocumentLock dLock = doc.LockDocument())
            {
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    string layer = Application.GetSystemVariable("CLAYER").ToString();

                    // NaN stands for "no Z given" and becomes 0; any other value, including 0
                    // itself, is used as passed.
                    DBPoint dbpoint = new DBPoint(new Point3d(x, y, double.IsNaN(z) ? 0 : z));
                    dbpoint.SetDatabaseDefaults();
                    dbpoint.Layer = layer;
                    BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    btr.AppendEntity(dbpoint);
                    tran.AddNewlyCreatedDBObject(dbpoint, true);
                    Utilities.DisposeEntity(dbpoint);

                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Builds one open 2D polyline at z 0 from every "X = .., Y = .." pair in the clipboard, in
        /// match order. Reading and matching happen inside the transaction, and the polyline is
        /// built even if no pair was found.
        /// </summary>
        public static void Polyline()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            var rb = ed.CurrentUserCoordinateSystem;
            using (DocumentLock dLock = doc.LockDocument())
            {
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    // Get the points from the clipboard
                    string clipboardText = Clipboard.GetText();
                    Regex focusPointRegex = new Regex(pointPattern);
                    Match pointMatch = focusPointRegex.Match(clipboardText);
                    Point3dCollection points = new Point3dCollection();
                    DoubleCollection bulges = new DoubleCollection();
                    // Collects vertices in match order. For example "X = 0, Y = 0 X = 3, Y = 4"
                    // gives (0,0,0) then (3,4,0).
                    while (pointMatch.Success)
                    {
                        double x = Utilities.ParseRegexDecimal(pointMatch.Groups["X"].Value, pointMatch.Groups["X_e"].Value);
                        double y = Utilities.ParseRegexDecimal(pointMatch.Groups["Y"].Value, pointMatch.Groups["Y_e"].Value);
                        points.Add(new Point3d(x, y, 0));

                        pointMatch = pointMatch.NextMatch();
                    }
                    for (int i = 0; i < points.Count; i++)
                    {
                        bulges.Add(0.0);
                    }

                    string layer = Application.GetSystemVariable("CLAYER").ToString();
                    Polyline2d pline = new Polyline2d(Poly2dType.SimplePoly, points, 0, false, 0, 0, bulges);
                    pline.SetDatabaseDefaults();
                    pline.Layer = layer;
                    BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    btr.AppendEntity(pline);
                    tran.AddNewlyCreatedDBObject(pline, true);
                    Utilities.DisposeEntity(pline);

                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Passes the clipboard text to DoPolyline, which does all the matching and drawing.
        /// </summary>
        public static void GeomPolyline()
        {
            // Get the 3D coordinates from the clipboard
            string clipboardText = Clipboard.GetText();
            DoPolyline(clipboardText);
        }

        /// <summary>
        /// Builds one open 3D polyline whose vertices are every x,y,z triple in the text, in order.
        /// The document is not touched unless at least one triple is found.
        /// </summary>
        public static void DoPolyline(string polylineText)
        {
            // Environment.NewLine is replaced by a space before matching, so text copied as one
            // triple per line is handled as one space-separated run.
            Match coordMatch = Regex.Match(polylineText.Replace(Environment.NewLine, " "), coord3dPattern);
            if (coordMatch.Success)
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;
                var rb = ed.CurrentUserCoordinateSystem;
                using (DocumentLock dLock = doc.LockDocument())
                {
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                        BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                        string layer = Application.GetSystemVariable("CLAYER").ToString();
                        Point3dCollection points = new Point3dCollection();
                        // The first match, already tested above, is consumed here together with
                        // every following one. For example "0,0,0", a line break, then "1,2,3"
                        // gives two vertices.
                        while (coordMatch.Success)
                        {
                            // Read the x, y, z coordinates of this match
                            double X = Utilities.ParseRegexDecimal(coordMatch.Groups["X"].Value, coordMatch.Groups["X_e"].Value);
                            double Y = Utilities.ParseRegexDecimal(coordMatch.Groups["Y"].Value, coordMatch.Groups["Y_e"].Value);
                            double Z = Utilities.ParseRegexDecimal(coordMatch.Groups["Z"].Value, coordMatch.Groups["Z_e"].Value);
                            points.Add(new Point3d(X, Y, Z));

                            coordMatch = coordMatch.NextMatch();
                        }

                        // SimplePoly gives straight segments, and false leaves the polyline open,
                        // with no segment from the last vertex back to the first.
                        Polyline3d pline = new Polyline3d(Poly3dType.SimplePoly, points, false);
                        pline.SetDatabaseDefaults();
                        pline.Layer = layer;
                        btr.AppendEntity(pline);
                        tran.AddNewlyCreatedDBObject(pline, true);
                        Utilities.DisposeEntity(pline);

                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Draws a 2D polyline from the world origin to the quaternion's x, y, z part divided by
        /// the current annotation scale value.
        /// </summary>
        public static void Quaternion()
        {
            // Get the quaternion from the clipboard
            string clipboardText = Clipboard.GetText();
            Match quatMatch = Regex.Match(clipboardText, quatPattern);
            if (quatMatch.Success)
            {
                // Parse it
                double x = Utilities.ParseRegexDecimal(quatMatch.Groups["X"].Value, quatMatch.Groups["X_e"].Value);
                double y = Utilities.ParseRegexDecimal(quatMatch.Groups["Y"].Value, quatMatch.Groups["Y_e"].Value);
                double z = Utilities.ParseRegexDecimal(quatMatch.Groups["Z"].Value, quatMatch.Groups["Z_e"].Value);
                double w = Utilities.ParseRegexDecimal(quatMatch.Groups["W"].Value, quatMatch.Groups["W_e"].Value);

                // Paste it
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;
                var rb = ed.CurrentUserCoordinateSystem;
                using (DocumentLock dLock = doc.LockDocument())
                {
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        Point3dCollection points = new Point3dCollection();
                        DoubleCollection bulges = new DoubleCollection();

                        // CANNOSCALEVALUE is read as text and parsed with double.Parse. With a
                        // value of 0.5 a component of 0.1 becomes 0.2; a value of 0 would make the
                        // coordinates infinite or NaN.
                        double scale = double.Parse(Application.GetSystemVariable("CANNOSCALEVALUE").ToString());
                        points.Add(new Point3d(0, 0, 0));
                        // The start vertex is fixed at (0,0,0), so only the end vertex depends on
                        // the clipboard.
                        points.Add(new Point3d(x / scale, y / scale, z / scale));

                        for (int i = 0; i < points.Count; i++)
                        {
                            bulges.Add(0.0);
                        }

                        string layer = Application.GetSystemVariable("CLAYER").ToString();

                        Polyline2d pline = new Polyline2d(Poly2dType.SimplePoly, points, 0, false, 0, 0, bulges);
                        pline.SetDatabaseDefaults();
                        pline.Layer = layer;

                        Vector3d vect3d = new Vector3d(x, y, z);
                        Vector3d vect20 = vect3d.GetPerpendicularVector();

                        BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                        BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                        btr.AppendEntity(pline);
                        tran.AddNewlyCreatedDBObject(pline, true);
                        Utilities.DisposeEntity(pline);

                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Passes the clipboard text to DoABar, so only the first bar found in the whole text is
        /// drawn.
        /// </summary>
        public static void RebarA()
        {
            string clipboardText = Clipboard.GetText();
            DoABar(clipboardText);
        }

        /// <summary>
        /// Splitting on both '\r' and '\n' with RemoveEmptyEntries keeps CRLF endings from
        /// producing blank lines. DoABar matches at most one bar per line and commits on its own,
        /// so bars from earlier lines stay in the drawing if a later line throws.
        /// </summary>
        public static void RebarsA()
        {
            string[] lines = Clipboard.GetText().Split(new char[]{'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                DoABar(line);
            }
        }

        /// <summary>
        /// Draws two 2D polylines for one bar, a translation line and an orientation line, both
        /// starting at the origin pair and committed together in one transaction.
        /// </summary>
        private static void DoABar(string abarText)
        {
            // Match it
            Match aBarMatch = Regex.Match(abarText, aBarPattern);
            if (aBarMatch.Success)
            {
                // Parse it
                double length = double.Parse(aBarMatch.Groups["L"].Value);
                double originX = Utilities.ParseRegexDecimal(aBarMatch.Groups["OX"].Value, aBarMatch.Groups["OX_e"].Value);
                double originY = Utilities.ParseRegexDecimal(aBarMatch.Groups["OY"].Value, aBarMatch.Groups["OY_e"].Value);
                double tX = Utilities.ParseRegexDecimal(aBarMatch.Groups["TX"].Value, aBarMatch.Groups["TX_e"].Value);
                double tY = Utilities.ParseRegexDecimal(aBarMatch.Groups["TY"].Value, aBarMatch.Groups["TY_e"].Value);
                double tZ = Utilities.ParseRegexDecimal(aBarMatch.Groups["TZ"].Value, aBarMatch.Groups["TZ_e"].Value);
                double orX = Utilities.ParseRegexDecimal(aBarMatch.Groups["OrX"].Value, aBarMatch.Groups["OrX_e"].Value);
                double orY = Utilities.ParseRegexDecimal(aBarMatch.Groups["OrY"].Value, aBarMatch.Groups["OrY_e"].Value);
                double orZ = Utilities.ParseRegexDecimal(aBarMatch.Groups["OrZ"].Value, aBarMatch.Groups["OrZ_e"].Value);
                double orW = Utilities.ParseRegexDecimal(aBarMatch.Groups["OrW"].Value, aBarMatch.Groups["OrW_e"].Value);

                // Paste it
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;
                var rb = ed.CurrentUserCoordinateSystem;
                using (DocumentLock dLock = doc.LockDocument())
                {
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                        BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                        Point3dCollection points = new Point3dCollection();
                        DoubleCollection bulges = new DoubleCollection();

                        // The scale value divides only the orientation components below; the
                        // translation is used as given.
                        double scale = double.Parse(Application.GetSystemVariable("CANNOSCALEVALUE").ToString());
                        string layer = Application.GetSystemVariable("CLAYER").ToString();

                        points.Add(new Point3d(originX, originY, 0));
                        // The translation is added without scaling. For example origin (10,20)
                        // with T (5,0,0) ends at (15,20,0).
                        points.Add(new Point3d(originX + tX, originY + tY, tZ));
                        for (int i = 0; i < points.Count; i++)
                        {
                            bulges.Add(0.0);
                        }

                        Polyline2d pline = new Polyline2d(Poly2dType.SimplePoly, points, 0, false, 0, 0, bulges);
                        pline.SetDatabaseDefaults();
                        pline.Layer = layer;
                        btr.AppendEntity(pline);
                        tran.AddNewlyCreatedDBObject(pline, true);
                        Utilities.DisposeEntity(pline);

                        // Next we make an orientation line
                        points = new Point3dCollection();
                        bulges = new DoubleCollection();
                        points.Add(new Point3d(originX, originY, 0));
                        // Orientation components are divided by the scale value. For example
                        // origin (10,20), Or (1,0,0) and a scale value of 0.5 end at (12,20,0).
                        points.Add(new Point3d(originX + (orX / scale), originY + (orY / scale), orZ / scale));
                        for (int i = 0; i < points.Count; i++)
                        {
                            bulges.Add(0.0);
                        }

                        pline = new Polyline2d(Poly2dType.SimplePoly, points, 0, false, 0, 0, bulges);
                        pline.SetDatabaseDefaults();
                        pline.Layer = layer;
                        btr.AppendEntity(pline);
                        tran.AddNewlyCreatedDBObject(pline, true);
                        Utilities.DisposeEntity(pline);

                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Draws a closed four-vertex 2D polyline from the X, Y, Width and Height values of the
        /// first match; text without a match draws nothing.
        /// </summary>
        public static void RectangleF()
        {
            // Get the rectangle from the clipboard
            string clipboardText = Clipboard.GetText();
            Match quatMatch = Regex.Match(clipboardText, rectFPattern);
            if (quatMatch.Success)
            {
                // Parse it
                double x = Utilities.ParseRegexDecimal(quatMatch.Groups["X"].Value, quatMatch.Groups["X_e"].Value);
                double y = Utilities.ParseRegexDecimal(quatMatch.Groups["Y"].Value, quatMatch.Groups["Y_e"].Value);
                double w = Utilities.ParseRegexDecimal(quatMatch.Groups["W"].Value, quatMatch.Groups["W_e"].Value);
                double h = Utilities.ParseRegexDecimal(quatMatch.Groups["H"].Value, quatMatch.Groups["H_e"].Value);

                // Paste it
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;
                var rb = ed.CurrentUserCoordinateSystem;
                using (DocumentLock dLock = doc.LockDocument())
                {
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                        BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                        Point3dCollection points = new Point3dCollection();
                        DoubleCollection bulges = new DoubleCollection();

                        // Corners go base, base plus width, opposite corner, base plus height. For
                        // example x=1, y=2, w=3, h=4 gives (1,2), (4,2), (4,6), (1,6); a negative
                        // width or height mirrors the rectangle.
                        points.Add(new Point3d(x, y, 0));
                        points.Add(new Point3d(x + w, y, 0));
                        points.Add(new Point3d(x + w, y + h, 0));
                        points.Add(new Point3d(x, y + h, 0));
                        for (int i = 0; i < points.Count; i++)
                        {
                            bulges.Add(0.0);
                        }

                        string layer = Application.GetSystemVariable("CLAYER").ToString();

                        // Setting closed to true adds the fourth edge from (x, y + h) back to (x,
                        // y).
                        Polyline2d pline = new Polyline2d(Poly2dType.SimplePoly, points, 0, true, 0, 0, bulges);
                        pline.SetDatabaseDefaults();
                        pline.Layer = layer;
                        btr.AppendEntity(pline);
                        tran.AddNewlyCreatedDBObject(pline, true);
                        Utilities.DisposeEntity(pline);

                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Turns each "X = .., Y = .." pair in the clipboard into its own DBPoint through DoPoint,
        /// so each point is committed in a separate transaction.
        /// </summary>
        public static void BarTuples()
        {
            // Get the points from the clipboard
            string clipboardText = Clipboard.GetText();
            Match pointMatch = Regex.Match(clipboardText, pointPattern);
            while (pointMatch.Success)
            {
                // Parse it
                double x = Utilities.ParseRegexDecimal(pointMatch.Groups["X"].Value, pointMatch.Groups["X_e"].Value);
                double y = Utilities.ParseRegexDecimal(pointMatch.Groups["Y"].Value, pointMatch.Groups["Y_e"].Value);

                // Passes 0 rather than NaN; DoPoint places both at elevation 0.
                DoPoint(x, y, 0);

                pointMatch = pointMatch.NextMatch();
            }
        }


        /// <summary>
        /// Removes "{(", every space and ")}", then splits on commas and parses each piece. For
        /// example "{(1.5, 2)}" becomes "1.5,2", giving [1.5, 2] and a point at (1.5,2,0).
        /// </summary>
        public static void Vector2()
        {
            // Parsing happens before the lock, so a non-numeric piece throws FormatException from
            // double.Parse before the document is touched. Values after the second are ignored.
            List<double> valueList = Clipboard.GetText().Replace("{(", string.Empty).Replace(" ", string.Empty).Replace(")}", string.Empty).Split(',').Select((data) => double.Parse(data)).ToList();


            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            var rb = ed.CurrentUserCoordinateSystem;
            using (DocumentLock dLock = doc.LockDocument())
            {
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    // Paste it
                    string layer = Application.GetSystemVariable("CLAYER").ToString();

                    // Fewer than two values throw when indexing valueList here, before Commit, so
                    // the transaction is disposed and nothing is added.
                    DBPoint dbpoint = new DBPoint(new Point3d(valueList[0], valueList[1], 0));
                    dbpoint.SetDatabaseDefaults();
                    dbpoint.Layer = layer;
                    BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    btr.AppendEntity(dbpoint);
                    tran.AddNewlyCreatedDBObject(dbpoint, true);
                    Utilities.DisposeEntity(dbpoint);

                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Works like Vector2 but uses the first three values as x, y and z. For example "{(1, 2,
        /// 3)}" gives a point at (1,2,3).
        /// </summary>
        public static void Vector3d()
        {
            List<double> valueList = Clipboard.GetText().Replace("{(", string.Empty).Replace(" ", string.Empty).Replace(")}", string.Empty).Split(',').Select((data) => double.Parse(data)).ToList();


            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            var rb = ed.CurrentUserCoordinateSystem;
            using (DocumentLock dLock = doc.LockDocument())
            {
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    // Paste it
                    string layer = Application.GetSystemVariable("CLAYER").ToString();

                    // Fewer than three values throw here, before Commit, so nothing is added to
                    // the drawing.
                    DBPoint dbpoint = new DBPoint(new Point3d(valueList[0], valueList[1], valueList[2]));
                    dbpoint.SetDatabaseDefaults();
                    dbpoint.Layer = layer;
                    BlockTable bt = (BlockTable)tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    btr.AppendEntity(dbpoint);
                    tran.AddNewlyCreatedDBObject(dbpoint, true);
                    Utilities.DisposeEntity(dbpoint);

                    tran.Commit();
                }
            }
        }
    }
}
