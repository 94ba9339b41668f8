/*
 * Draws stripe geometry in place of a Line when the line carries a marking string, and draws the
 * line normally otherwise. WorldDraw reads the string through XDataProcesses.LMXData and splits it
 * on 'x' into a dash length, a gap and a width field. The width field may end in an L, R or D
 * suffix, and each number is divided by 1000. Every stripe is built from parallel WorldLine calls
 * spaced 0.025 apart. A D suffix draws two offset bands along the full line. Without D, the line
 * is dashed when the dash and gap are long enough, and drawn as one solid centred stripe
 * otherwise.
 */
using System;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

using appServices = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using ZalsaLor;

namespace Overrule_Examples
{
    /// <summary>
    /// One shared instance, theOverrule, serves every Line it is registered for. WorldDraw keeps
    /// all its working values in locals, so nothing carries over from one entity to the next.
    /// </summary>
    public class LineMarkingOverrule : DrawableOverrule
    {
        //---------------------------------------------------------------
        public static LineMarkingOverrule theOverrule = new LineMarkingOverrule();
        //---------------------------------------------------------------
        public override bool WorldDraw(Drawable drawable, WorldDraw wd)
        {
            Point3d PtA = new Point3d();
            Point3d PtB = new Point3d();
            string XFMKStuff = "";

            if (drawable is DBObject)
                XFMKStuff = XDataProcesses.LMXData((DBObject)drawable);

            Line LMKLine = (Line)drawable;

            // An empty string from LMXData means the line has no marking, and it falls through to
            // the base drawing at the end.
            if (XFMKStuff != "")
            {
                double indent;
                string indentacterr = "";

                var doc = appServices.DocumentManager.MdiActiveDocument;
                Database CurrentDB = doc.Database;
                // The short transaction only fetches the id of the Continuous linetype record.
                // With it, every stripe below draws solid whatever linetype the line itself has.
                using (Transaction myTrans = CurrentDB.TransactionManager.StartTransaction())
                {
                    var myLinetypeTable = myTrans.GetObject(CurrentDB.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    wd.SubEntityTraits.LineType = myLinetypeTable["Continuous"];

                    myTrans.Commit();
                }

                string[] stringSeparators = new string[] { "x" };
                string[] result;
                result = XFMKStuff.Split(stringSeparators, StringSplitOptions.None);
                double MLength = Convert.ToDouble(result.ElementAt(0)) / 1000;
                double Gap = Convert.ToDouble(result.ElementAt(1)) / 1000;
                string IndentorCenter = result.ElementAt(2);

                if ((IndentorCenter.Contains("L") == true) || (IndentorCenter.Contains("R") == true) || (IndentorCenter.Contains("D") == true))
                {
                    indent = Convert.ToDouble(IndentorCenter.Substring(0, (IndentorCenter.Length - 1))) / 1000;
                    indentacterr = IndentorCenter.Substring(IndentorCenter.Length - 1);
                }
                else
                {
                    indent = Convert.ToDouble(result.ElementAt(2)) / 1000;
                }

                // D draws one band on each side of the line. Each loop steps sIndent from 0 to
                // indent, so the lines lie from indent out to twice indent. With indent 0.1 they
                // fall at about 0.1, 0.125, 0.15 and 0.175, plus 0.2 if the summed step does not
                // overshoot it.
                if (IndentorCenter.Contains("D") == true)
                {
                    Point3d PtAnoII = new Point3d();
                    Point3d PtBnoII = new Point3d();
                    PtAnoII = LMKLine.StartPoint;
                    PtBnoII = LMKLine.EndPoint;
                    double AngleA = Utilities.CalcAngle(PtAnoII, PtBnoII);
                    double RightAngle = Utilities.Deg2Rad(90);
                    double sIndent;

                    for (sIndent = 0; sIndent <= indent; sIndent += .025)
                    {
                        PtA = Utilities.Polarpoints(PtAnoII, AngleA + RightAngle, indent + sIndent);
                        PtB = Utilities.Polarpoints(PtBnoII, AngleA + RightAngle, indent + sIndent);
                        wd.Geometry.WorldLine(PtA, PtB);
                    }

                    for (sIndent = 0; sIndent <= indent; sIndent += .025)
                    {
                        PtA = Utilities.Polarpoints(PtAnoII, AngleA - RightAngle, indent + sIndent);
                        PtB = Utilities.Polarpoints(PtBnoII, AngleA - RightAngle, indent + sIndent);
                        wd.Geometry.WorldLine(PtA, PtB);
                    }
                }

                // CurrLen is the distance along the line at which the current dash starts. It
                // stays 0 unless the dashed branch below runs.
                double CurrLen = 0;

                // For L and R, a continuous band from indent to twice indent is drawn on one side
                // along the whole line. This happens whether or not dashes or a centred stripe are
                // also drawn further down.
                if (indentacterr == "L")
                {
                    Point3d PtAnoII = new Point3d();
                    Point3d PtBnoII = new Point3d();
                    PtAnoII = LMKLine.StartPoint;
                    PtBnoII = LMKLine.EndPoint;
                    double AngleA = Utilities.CalcAngle(PtAnoII, PtBnoII);
                    double RightAngle = Utilities.Deg2Rad(90);
                    AngleA += RightAngle;

                    for (double sIndent = 0; sIndent <= indent; sIndent += .025)
                    {
                        PtA = Utilities.Polarpoints(PtAnoII, AngleA, indent + sIndent);
                        PtB = Utilities.Polarpoints(PtBnoII, AngleA, indent + sIndent);
                        wd.Geometry.WorldLine(PtA, PtB);
                    }
                }

                if (indentacterr == "R")
                {
                    Point3d PtAnoII = new Point3d();
                    Point3d PtBnoII = new Point3d();
                    PtAnoII = LMKLine.StartPoint;
                    PtBnoII = LMKLine.EndPoint;
                    double AngleA = Utilities.CalcAngle(PtAnoII, PtBnoII);
                    double RightAngle = Utilities.Deg2Rad(90);
                    AngleA -= RightAngle;

                    for (double sIndent = 0; sIndent <= indent; sIndent += .025)
                    {
                        PtA = Utilities.Polarpoints(PtAnoII, AngleA, indent + sIndent);
                        PtB = Utilities.Polarpoints(PtBnoII, AngleA, indent + sIndent);
                        wd.Geometry.WorldLine(PtA, PtB);
                    }
                }

                // The first dash starts at the line's start point, and Math.Min keeps its end on
                // the line when the line is shorter than MLength.
                Point3d DashA = LMKLine.GetPointAtDist(CurrLen);
                Point3d DashB = LMKLine.GetPointAtDist(Math.Min(CurrLen + MLength, LMKLine.Length));

                // Dashes are drawn only when the dash is longer than 0.5 and the gap longer than
                // 0.2; anything else is drawn solid below.
                if ((IndentorCenter.Contains("D") == false) && ((MLength > .5) && (Gap > .2)))
                {
                    // Trace for length 2, MLength 0.6 and Gap 0.3: the dashes 0 to 0.6 and 0.9 to
                    // 1.5 are drawn, CurrLen reaches 1.8, and the loop stops because 1.8 is not
                    // below 2 - 0.6 = 1.4.
                    while (CurrLen < LMKLine.Length - MLength)
                    {
                        // L and R dashes are drawn only as a band on one side, from indent to
                        // twice indent, with no line on the dash itself.
                        if (indentacterr == "L")
                        {
                            double AngleA = Utilities.CalcAngle(DashA, DashB);
                            double RightAngle = Utilities.Deg2Rad(90);
                            AngleA -= RightAngle;

                            for (double sIndent = 0; sIndent <= indent; sIndent += .025)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, indent + sIndent);
                                PtB = Utilities.Polarpoints(DashB, AngleA, indent + sIndent);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }
                        }
                        else if (indentacterr == "R")
                        {
                            double AngleA = Utilities.CalcAngle(DashA, DashB);
                            double RightAngle = Utilities.Deg2Rad(90);
                            AngleA += RightAngle;

                            for (double sIndent = 0; sIndent <= indent; sIndent += .025)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, indent + sIndent);
                                PtB = Utilities.Polarpoints(DashB, AngleA, indent + sIndent);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }
                        }
                        else
                        {
                            // A centred dash is a centre line plus indent/2/0.025 lines on each
                            // side, spaced 0.025 apart. Indent 0.1 gives two lines per side, at
                            // 0.025 and 0.05, for a total width of 0.1. Any positive indent gives
                            // at least one line per side, while indent 0 gives only the centre
                            // line.
                            wd.Geometry.WorldLine(DashA, DashB);

                            double AngleA = Utilities.CalcAngle(DashA, DashB);
                            double RightAngle = Utilities.Deg2Rad(90);
                            AngleA += RightAngle;
                            double iterations = ((indent / 2) / .025);
                            for (double i = .025, n = 0; n < iterations; i += .025, n++)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, i);
                                PtB = Utilities.Polarpoints(DashB, AngleA, i);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }

                            AngleA -= Utilities.Deg2Rad(180);
                            for (double i = .025, n = 0; n < iterations; i += .025, n++)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, i);
                                PtB = Utilities.Polarpoints(DashB, AngleA, i);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }

                        }

                        CurrLen += MLength + Gap;

                        // This test is the exact negation of the loop's exit condition. When it
                        // fails, DashA and DashB keep the dash already drawn, but the loop ends
                        // before drawing them again, so GetPointAtDist only ever gets distances
                        // that lie on the line.
                        if ((CurrLen < LMKLine.Length) && (CurrLen + MLength < LMKLine.Length))
                        {
                            DashA = LMKLine.GetPointAtDist(CurrLen);
                            DashB = LMKLine.GetPointAtDist(CurrLen + MLength);
                        }
                    }
                }

                if ((IndentorCenter.Contains("D") == false) && ((MLength > .5) && (Gap > .2)))
                {
                    // The test reduces to CurrLen < Length. In the trace above, 2 - (1.8 - 0.3) =
                    // 0.5 exceeds 0.3, so a shortened last dash from 1.8 to the end point is
                    // drawn. A line no longer than MLength never enters the loop, so CurrLen stays
                    // 0 and this draws a single dash over the whole line.
                    if (LMKLine.Length - (CurrLen - Gap) > Gap)
                    {
                        DashA = LMKLine.GetPointAtDist(CurrLen);
                        DashB = LMKLine.EndPoint;
                        if (indentacterr == "L")
                        {
                            double AngleA = Utilities.CalcAngle(DashA, DashB);
                            double RightAngle = Utilities.Deg2Rad(90);
                            AngleA -= RightAngle;

                            for (double sIndent = 0; sIndent <= indent; sIndent += .025)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, indent + sIndent);
                                PtB = Utilities.Polarpoints(DashB, AngleA, indent + sIndent);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }
                        }
                        else if (indentacterr == "R")
                        {
                            double AngleA = Utilities.CalcAngle(DashA, DashB);
                            double RightAngle = Utilities.Deg2Rad(90);
                            AngleA += RightAngle;

                            for (double sIndent = 0; sIndent <= indent; sIndent += .025)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, indent + sIndent);
                                PtB = Utilities.Polarpoints(DashB, AngleA, indent + sIndent);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }
                        }
                        else
                        {
                            wd.Geometry.WorldLine(DashA, DashB);

                            double AngleA = Utilities.CalcAngle(DashA, DashB);
                            double RightAngle = Utilities.Deg2Rad(90);
                            AngleA += RightAngle;
                            double iterations = ((indent / 2) / .025);
                            for (double i = .025, n = 0; n < iterations; i += .025, n++)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, i);
                                PtB = Utilities.Polarpoints(DashB, AngleA, i);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }

                            AngleA -= Utilities.Deg2Rad(180);
                            for (double i = .025, n = 0; n < iterations; i += .025, n++)
                            {
                                PtA = Utilities.Polarpoints(DashA, AngleA, i);
                                PtB = Utilities.Polarpoints(DashB, AngleA, i);
                                wd.Geometry.WorldLine(PtA, PtB);
                            }

                        }
                    }
                }

                // A dash of 0.5 or less, or a gap of 0.2 or less, is drawn as one solid centred
                // stripe of the given width along the whole line.
                if ((IndentorCenter.Contains("D") == false) && !((MLength > .5) && (Gap > .2)))
                {
                    // This uses the same construction as a centred dash, applied to the whole
                    // line. An L or R line with short dashes or gaps gets this centred stripe in
                    // addition to its offset band above.
                    wd.Geometry.WorldLine(LMKLine.StartPoint, LMKLine.EndPoint);

                    double iterations = ((indent / 2) / .025);
                    double AngleA = Utilities.CalcAngle(LMKLine.StartPoint, LMKLine.EndPoint);
                    double RightAngle = Utilities.Deg2Rad(90);
                    AngleA += RightAngle;
                    for (double i = .025, n = 0; n < iterations; i += .025, n++)
                    {
                        PtA = Utilities.Polarpoints(LMKLine.StartPoint, AngleA, i);
                        PtB = Utilities.Polarpoints(LMKLine.EndPoint, AngleA, i);
                        wd.Geometry.WorldLine(PtA, PtB);
                    }

                    AngleA -= Utilities.Deg2Rad(180);
                    for (double i = .025, n = 0; n < iterations; i += .025, n++)
                    {
                        PtA = Utilities.Polarpoints(LMKLine.StartPoint, AngleA, i);
                        PtB = Utilities.Polarpoints(LMKLine.EndPoint, AngleA, i);
                        wd.Geometry.WorldLine(PtA, PtB);
                    }
                }
            }
            else
                base.WorldDraw(LMKLine, wd);

            return (true);
        }
    }
}
