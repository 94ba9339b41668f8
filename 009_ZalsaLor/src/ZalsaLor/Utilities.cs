using System;
using System.IO;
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
    }
}