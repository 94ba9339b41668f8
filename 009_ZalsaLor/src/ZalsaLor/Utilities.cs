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
        /// Adds a single-line text at the point, on the current layer, with its height and rotation in radians, to
        /// the current space. With IsUCS the point and rotation are taken in the current UCS.
        /// </summary>
        public static void AddDTEXT(Point3d InsertPoint, string Text, double TextHeight, double Rotation, bool IsUCS = false)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                DBText dText = new DBText();
                dText.SetDatabaseDefaults();
                dText.Position = InsertPoint;
                dText.Height = TextHeight;
                dText.Rotation = Rotation;
                dText.TextString = Text;
                if (IsUCS)
                    dText.TransformBy(doc.Editor.CurrentUserCoordinateSystem);
                space.AppendEntity(dText);
                tr.AddNewlyCreatedDBObject(dText, true);
                tr.Commit();
            }
        }
    }
}