using System;
using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace ZalsaLor
{
    public static class Utilities
    {
        /// <summary>
        /// The folder the given number of levels above a folder. The add-in sits in
        /// LISP_DotNet\DotNet\<folder>, so three levels up is the customisation root.
        /// </summary>
        public static string GetXDirectoriesUp(string FolderPath, int Levels)
        {
            DirectoryInfo folder = new DirectoryInfo(FolderPath);
            for (int i = 0; i < Levels; i++)
                folder = folder.Parent;
            return folder.FullName;
        }

        public static double Deg2Rad(double Degrees)
        {
            return Degrees * Math.PI / 180.0;
        }

        public static double Rad2Deg(double Radians)
        {
            return Radians * 180.0 / Math.PI;
        }

        /// <summary>
        /// The angle in the XY plane from one point to another, in radians from 0 up to 2 pi.
        /// </summary>
        public static double CalcAngle(Point3d FromPoint, Point3d ToPoint)
        {
            double angle = Math.Atan2(ToPoint.Y - FromPoint.Y, ToPoint.X - FromPoint.X);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        /// <summary>
        /// The point at a distance along an angle (radians) from a base point, at the base point's Z.
        /// A negative distance goes the opposite way.
        /// </summary>
        public static Point3d Polarpoints(Point3d BasePoint, double Angle, double Distance)
        {
            return new Point3d(BasePoint.X + Distance * Math.Cos(Angle), BasePoint.Y + Distance * Math.Sin(Angle), BasePoint.Z);
        }

        /// <summary>
        /// "Clockwise" when start, mid and end turn clockwise in the XY plane, else "CounterClockwise".
        /// </summary>
        public static string GetArcDirection(Point3d StartPoint, Point3d MidPoint, Point3d EndPoint)
        {
            double turn = (MidPoint.X - StartPoint.X) * (EndPoint.Y - MidPoint.Y) - (MidPoint.Y - StartPoint.Y) * (EndPoint.X - MidPoint.X);
            return turn < 0 ? "Clockwise" : "CounterClockwise";
        }

        /// <summary>
        /// Asks for a point on the command line. Cancelled is true when no point was given.
        /// </summary>
        public static Point3d Get3dPt(string Prompt, out bool Cancelled)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptPointResult result = ed.GetPoint("\n" + Prompt);
            Cancelled = result.Status != PromptStatus.OK;
            return result.Value;
        }

        /// <summary>
        /// As Get3dPt, with a rubber-band line from the base point.
        /// </summary>
        public static Point3d Get3dPtRB(Point3d BasePoint, string Prompt, out bool Cancelled)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptPointOptions options = new PromptPointOptions("\n" + Prompt);
            options.UseBasePoint = true;
            options.BasePoint = BasePoint;
            options.UseDashedLine = true;
            PromptPointResult result = ed.GetPoint(options);
            Cancelled = result.Status != PromptStatus.OK;
            return result.Value;
        }

        /// <summary>
        /// Runs a script through the SCRIPT command. The scripts ship beside this add-in, so a bare name is
        /// looked for there. The name goes on a line of its own, because script names hold spaces.
        /// </summary>
        public static void RunAScript(string ScriptName)
        {
            string script = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ScriptName);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("_.SCRIPT\n" + script + "\n", false, false, true);
        }

        /// <summary>
        /// True when the current drawing has a text style of this name.
        /// </summary>
        public static bool CheckTextStyle(string StyleName)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                TextStyleTable styles = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForRead);
                bool exists = styles.Has(StyleName);
                tr.Commit();
                return exists;
            }
        }

        /// <summary>
        /// Creates the text style, or resets an existing one, with the font file and the oblique angle in
        /// degrees. Message tells which it did.
        /// </summary>
        public static void CreateTextStyle(string StyleName, string FontFile, int ObliqueAngle, out string Message)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                TextStyleTable styles = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForWrite);
                TextStyleTableRecord style;
                if (styles.Has(StyleName))
                {
                    style = (TextStyleTableRecord)tr.GetObject(styles[StyleName], OpenMode.ForWrite);
                    Message = string.Format("Text style {0} reset.", StyleName);
                }
                else
                {
                    style = new TextStyleTableRecord();
                    style.Name = StyleName;
                    styles.Add(style);
                    tr.AddNewlyCreatedDBObject(style, true);
                    Message = string.Format("Text style {0} created.", StyleName);
                }
                style.FileName = FontFile;
                style.ObliquingAngle = Deg2Rad(ObliqueAngle);
                tr.Commit();
            }
        }

        /// <summary>
        /// Creates the dimension style if the drawing lacks it; an existing one is kept as it is. Message tells
        /// which.
        /// </summary>
        public static void CreateModifyDimStyle(string DimStyleName, out string Message)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                DimStyleTable styles = (DimStyleTable)tr.GetObject(db.DimStyleTableId, OpenMode.ForWrite);
                if (styles.Has(DimStyleName))
                {
                    Message = string.Format("Dimension style {0} exists.", DimStyleName);
                }
                else
                {
                    DimStyleTableRecord style = new DimStyleTableRecord();
                    style.Name = DimStyleName;
                    styles.Add(style);
                    tr.AddNewlyCreatedDBObject(style, true);
                    Message = string.Format("Dimension style {0} created.", DimStyleName);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Makes the dimension style current, settings and all. Nothing changes if the drawing lacks it.
        /// </summary>
        public static void SetDimStyleCurrent(string DimStyleName)
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                DimStyleTable styles = (DimStyleTable)tr.GetObject(db.DimStyleTableId, OpenMode.ForRead);
                if (styles.Has(DimStyleName))
                {
                    DimStyleTableRecord style = (DimStyleTableRecord)tr.GetObject(styles[DimStyleName], OpenMode.ForRead);
                    db.Dimstyle = style.ObjectId;
                    db.SetDimstyleData(style);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Loads every linetype a .lin file defines ("*NAME,description" lines) that the current drawing lacks.
        /// The document is locked, as the call may come from outside a command.
        /// </summary>
        public static void LoadAllLinetypesFromFile(string LinFile)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (doc.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LinetypeTable linetypes = (LinetypeTable)tr.GetObject(db.LinetypeTableId, OpenMode.ForRead);
                    foreach (string line in File.ReadAllLines(LinFile))
                    {
                        if (line.StartsWith("*") && line.Contains(","))
                        {
                            string name = line.Substring(1, line.IndexOf(',') - 1).Trim();
                            if (!linetypes.Has(name))
                                db.LoadLineTypeFile(name, LinFile);
                        }
                    }
                    tr.Commit();
                }
            }
        }

        #region Commands, coordinates and numbers

        /// <summary>
        /// Send a command to the active document
        /// </summary>
        /// <param name="CommandText"></param>
        public static void SendACommand(string CommandText)
        {
            // The application's COM object is reached through late binding, so SendCommand is
            // called by name.
            object AcadApp = Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
            object ActiveDoc = AcadApp.GetType().InvokeMember("ActiveDocument", System.Reflection.BindingFlags.GetProperty, null, AcadApp, null);
            // SendCommand runs the text as though it were typed at the command line.
            ActiveDoc.GetType().InvokeMember("SendCommand", System.Reflection.BindingFlags.InvokeMethod, null, ActiveDoc, new object[] { CommandText });
        }

        /// <summary>
        /// A point given in the current UCS, in world coordinates.
        /// </summary>
        public static Point3d TranslateCoordinates(Autodesk.AutoCAD.ApplicationServices.Document Doc, Point3d UCSPoint)
        {
            return UCSPoint.TransformBy(Doc.Editor.CurrentUserCoordinateSystem);
        }

        /// <summary>
        /// The number a regex match gives as mantissa and exponent: ("1.5", "3") gives 1500. A part that is empty,
        /// or only a sign or point, counts as 0.
        /// </summary>
        public static double ParseRegexDecimal(string Mantissa, string Exponent)
        {
            double mantissa, exponent;
            double.TryParse(Mantissa, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mantissa);
            double.TryParse(Exponent, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out exponent);
            return mantissa * Math.Pow(10, exponent);
        }

        /// <summary>
        /// Disposes an entity that a transaction already holds; the transaction still commits it.
        /// </summary>
        public static void DisposeEntity(Autodesk.AutoCAD.DatabaseServices.Entity Ent)
        {
            Ent.Dispose();
        }

        /// <summary>
        /// The lineweight code AddALayer takes for a LineWeight name: "LineWeight018" gives 1 and so on up to
        /// "LineWeight140", 7. Any other name gives 0, which keeps the default lineweight.
        /// </summary>
        public static int ConvertLWTString(string LineWeightName)
        {
            string[] names = { "LineWeight018", "LineWeight025", "LineWeight035", "LineWeight050", "LineWeight070", "LineWeight100", "LineWeight140" };
            return Array.IndexOf(names, LineWeightName) + 1;
        }

        #endregion

        #region Selections

        /// <summary>
        /// Asks for text and multi-line text. Cancelled is true when nothing was selected.
        /// </summary>
        public static SelectionSet SelTextMText(out bool Cancelled)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] filter = { new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.DatabaseServices.DxfCode.Start, "TEXT,MTEXT") };
            PromptSelectionResult result = ed.GetSelection(new SelectionFilter(filter));
            Cancelled = result.Status != PromptStatus.OK;
            return result.Value;
        }

        /// <summary>
        /// The entities of a selection set, in its order.
        /// </summary>
        public static System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.Entity> GetSelectedEntities(SelectionSet SelSet)
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            var entities = new System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.Entity>();
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (SelectedObject selected in SelSet)
                {
                    entities.Add((Autodesk.AutoCAD.DatabaseServices.Entity)tr.GetObject(selected.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                }
                tr.Commit();
            }
            return entities;
        }

        /// <summary>
        /// Adds a copy of each entity to the block that holds it; with ChangeLayer the copies go on the layer
        /// given. The copies are returned in the order of the entities.
        /// </summary>
        public static System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.Entity> CopySelectionSet(System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.Entity> Entities, bool ChangeLayer, string LayerName)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var copies = new System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.Entity>();
            using (doc.LockDocument())
            {
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity ent in Entities)
                    {
                        var copy = (Autodesk.AutoCAD.DatabaseServices.Entity)ent.Clone();
                        if (ChangeLayer)
                            copy.Layer = LayerName;
                        var owner = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(ent.OwnerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                        owner.AppendEntity(copy);
                        tr.AddNewlyCreatedDBObject(copy, true);
                        copies.Add(copy);
                    }
                    tr.Commit();
                }
            }
            return copies;
        }

        #endregion

        #region Text, leaders and point indicators

        /// <summary>
        /// Makes the multileader style of that name current, if the drawing has it.
        /// </summary>
        public static void SetMultileaderStyleCurrent(string StyleName)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            using (doc.LockDocument())
            {
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var styles = (Autodesk.AutoCAD.DatabaseServices.DBDictionary)tr.GetObject(db.MLeaderStyleDictionaryId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    if (styles.Contains(StyleName))
                        db.MLeaderstyle = styles.GetAt(StyleName);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Adds single-line text on the current layer. With isUCS the point and angle (radians) are taken in the
        /// current UCS, else in world coordinates.
        /// </summary>
        public static void AddDTEXT(Point3d InsertPoint, string TextValue, double TextHeight, double RotationAngle, bool isUCS = false)
        {
            var text = new Autodesk.AutoCAD.DatabaseServices.DBText();
            text.SetDatabaseDefaults();
            text.Position = InsertPoint;
            text.TextString = TextValue;
            text.Height = TextHeight;
            text.Rotation = RotationAngle;
            AddToModelSpace(text, isUCS);
        }

        /// <summary>
        /// Adds multi-line text, hanging from its point, on the current layer.
        /// </summary>
        public static void AddMText(Point3d InsertPoint, string TextValue, double TextHeight, bool isUCS)
        {
            var text = new Autodesk.AutoCAD.DatabaseServices.MText();
            text.SetDatabaseDefaults();
            text.Location = InsertPoint;
            text.Contents = TextValue;
            text.TextHeight = TextHeight;
            AddToModelSpace(text, isUCS);
        }

        /// <summary>
        /// Adds a multileader in the current style on the current layer: its arrow at one point, its text at the
        /// other.
        /// </summary>
        public static void CreateTextMultileader(Point3d ArrowPoint, Point3d TextPoint, string TextValue, double TextHeight, bool isUCS)
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            var text = new Autodesk.AutoCAD.DatabaseServices.MText();
            text.SetDatabaseDefaults();
            text.Location = TextPoint;
            text.Contents = TextValue;
            text.TextHeight = TextHeight;
            var leader = new Autodesk.AutoCAD.DatabaseServices.MLeader();
            leader.SetDatabaseDefaults();
            leader.MLeaderStyle = db.MLeaderstyle;
            leader.ContentType = Autodesk.AutoCAD.DatabaseServices.ContentType.MTextContent;
            leader.MText = text;
            leader.AddLeaderLine(ArrowPoint);
            AddToModelSpace(leader, isUCS);
        }

        /// <summary>
        /// Marks a point in model space on the current layer, centred on it: "Square" a square of side
        /// SquareCubeSize, "Rectangle" a rectangle RectangleX by RectangleY, "Circle" a circle of radius Radius1.
        /// Any other type draws nothing.
        /// </summary>
        public static void PlacePointIndicator(Autodesk.AutoCAD.DatabaseServices.Database db, string IndicatorType, Point3d Point, double SquareCubeSize, double RectangleX, double RectangleY, double Radius1, double Radius2, double BoxX, double BoxY, double BoxZ)
        {
            Autodesk.AutoCAD.DatabaseServices.Entity indicator;
            switch (IndicatorType)
            {
                case "Square":
                    indicator = Rectangle(Point, SquareCubeSize, SquareCubeSize);
                    break;
                case "Rectangle":
                    indicator = Rectangle(Point, RectangleX, RectangleY);
                    break;
                case "Circle":
                    indicator = new Autodesk.AutoCAD.DatabaseServices.Circle(Point, Vector3d.ZAxis, Radius1);
                    break;
                default:
                    return;
            }
            indicator.SetDatabaseDefaults();
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
                var bt = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var ms = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                ms.AppendEntity(indicator);
                tr.AddNewlyCreatedDBObject(indicator, true);
                tr.Commit();
            }
        }

        private static Autodesk.AutoCAD.DatabaseServices.Polyline Rectangle(Point3d Centre, double Width, double Height)
        {
            var rectangle = new Autodesk.AutoCAD.DatabaseServices.Polyline();
            rectangle.AddVertexAt(0, new Point2d(Centre.X - Width / 2, Centre.Y - Height / 2), 0, 0, 0);
            rectangle.AddVertexAt(1, new Point2d(Centre.X + Width / 2, Centre.Y - Height / 2), 0, 0, 0);
            rectangle.AddVertexAt(2, new Point2d(Centre.X + Width / 2, Centre.Y + Height / 2), 0, 0, 0);
            rectangle.AddVertexAt(3, new Point2d(Centre.X - Width / 2, Centre.Y + Height / 2), 0, 0, 0);
            rectangle.Closed = true;
            return rectangle;
        }

        /// <summary>
        /// Adds the entity to model space, first placing it from the current UCS when isUCS is true.
        /// </summary>
        private static void AddToModelSpace(Autodesk.AutoCAD.DatabaseServices.Entity Ent, bool isUCS)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            if (isUCS)
                Ent.TransformBy(doc.Editor.CurrentUserCoordinateSystem);
            using (doc.LockDocument())
            {
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var bt = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    var ms = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    ms.AppendEntity(Ent);
                    tr.AddNewlyCreatedDBObject(Ent, true);
                    tr.Commit();
                }
            }
        }

        #endregion
    }
}