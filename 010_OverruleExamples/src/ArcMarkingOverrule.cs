/*
 * Draws an AutoCAD arc as a band of stacked parallel arcs, driven by a text code read from its
 * extended data through XDataProcesses.LMXData, instead of as a single plain arc. The one
 * override, WorldDraw, parses the code into a dash length, a gap, a thickness and an optional side
 * letter. It then draws through CircularArc calls: an offset side band for codes ending in D, L or
 * R, a repeated dash pattern along the arc with a trailing partial dash, or one continuous centred
 * band. Width is built by stacking arcs 0.025 apart, and an arc with no code is drawn by the base
 * overrule. The static field holds one shared instance of the overrule.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using System;
using Autodesk.AutoCAD.EditorInput;
using System.Linq;
using System.Runtime;
using ZalsaLor;
namespace Overrule_Examples
{
    /// <summary>
    /// Holds no per-instance state; every value WorldDraw uses is rebuilt from the arc and its code
    /// on each call.
    /// </summary>
    public class ArcMarkingOverrule : DrawableOverrule
    {
        /// <summary>
        /// The code is read and parsed again on every call and nothing is cached, so the drawing
        /// always follows the arc's current extended data.
        /// </summary>
        public override bool WorldDraw (Drawable drawable, WorldDraw wd)
        {
            Point3d p1, p2, p3;
            string m = "";
            // An empty result means the arc carries no marking code, and the base drawing further
            // down is used instead.
            if (drawable is DBObject) m = XDataProcesses.LMXData((DBObject)drawable);
            // The cast assumes every drawable handled here is an Arc; any other type throws
            // InvalidCastException at this line, before the code is even checked.
            Arc ac = (Arc)drawable;
            if(m != "")
            {
                string la_name = "";
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction mytrans = db.TransactionManager.StartTransaction())
                {
                    // Get linetypes table
                    LinetypeTable ltt = mytrans.GetObject(db.LinetypeTableId,
                    OpenMode.ForRead) as LinetypeTable;
                    // Sets the line type used for all geometry drawn after this point in the call,
                    // so the stacked arcs come out as continuous strokes. The transaction only
                    // reads the linetype table of the active document's database.
                    wd.SubEntityTraits.LineType = ltt["Continuous"];
                    mytrans.Commit();
                }
                string[] markingSpecs = m.Split('x');
                double dash_length = Convert.ToDouble(markingSpecs.ElementAt(0)) / 1000;
                double space_length = Convert.ToDouble(markingSpecs.ElementAt(1)) / 1000;
                string thickness_side = markingSpecs.ElementAt(2);
                double thickness;
                // Contains searches the whole text, but only the last character is cut off and
                // kept as the side, so the letter is expected at the end. Without a letter la_name
                // stays empty, which selects the centred drawing modes below.
                if (thickness_side.Contains("L") || thickness_side.Contains("R") || thickness_side.Contains("D"))
                {
                    thickness = Convert.ToDouble(thickness_side.Substring(0, thickness_side.Length - 1)) / 1000;
                    la_name = thickness_side.Substring(thickness_side.Length - 1);
                }
                else
                {
                    thickness = Convert.ToDouble(markingSpecs.ElementAt(2)) / 1000;
                }
                // Distance along the arc where the current dash starts; the dash loop advances it
                // and the tail test reads its final value.
                double margin = 0.0;
                // The arc's centre; each offset direction below is taken between this point and a
                // point on the arc.
                Point3d origin = ac.Center;
                double arc_length = ac.Length;
                #region Dynamic Dash
                // D draws two bands, one on each side of the arc, each at offsets from thickness
                // up to twice thickness. The second band reuses the directions turned by 180
                // degrees. Both the dash section and the solid section exclude D, so these bands
                // are everything a D code draws.
                if (la_name == "D")
                {
                    Point3d edp0, edp1, edp2;
                    edp0 = new Point3d();
                    edp1 = new Point3d();
                    edp2 = new Point3d();
                    edp0 = ac.StartPoint;
                    // The start distance plus half the length gives the arc's midpoint; start,
                    // midpoint and end are the three points CircularArc needs to redraw the arc
                    // shape at an offset.
                    edp1 = ac.GetPointAtDist(ac.GetDistAtPoint(edp0) + arc_length / 2);
                    edp2 = ac.EndPoint;
                    double a1, a2, a3;
                    a1 = ZalsaLor.Utilities.CalcAngle(edp0, origin);
                    a2 = ZalsaLor.Utilities.CalcAngle(edp1, origin);
                    a3 = ZalsaLor.Utilities.CalcAngle(edp2, origin);
                    // l steps by 0.025 from 0 up to thickness, so thickness 0.1 gives about five
                    // arcs between offsets 0.1 and 0.2. Rounding in the repeated addition decides
                    // whether the final step, at exactly thickness, is drawn.
                    for (double l = 0; l <= thickness; l += 0.025)
                    {
                        p1 = ZalsaLor.Utilities.Polarpoints(edp0, a1, thickness + l);
                        p2 = ZalsaLor.Utilities.Polarpoints(edp1, a2, thickness + l);
                        p3 = ZalsaLor.Utilities.Polarpoints(edp2, a3, thickness + l);
                        wd.Geometry.CircularArc(p1, p2, p3, ArcType.ArcSimple);
                    }
                    a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                    a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                    a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                    for (double l = 0; l <= thickness; l += 0.025)
                    {
                        p1 = ZalsaLor.Utilities.Polarpoints(edp0, a1, thickness + l);
                        p2 = ZalsaLor.Utilities.Polarpoints(edp1, a2, thickness + l);
                        p3 = ZalsaLor.Utilities.Polarpoints(edp2, a3, thickness + l);
                        wd.Geometry.CircularArc(p1, p2, p3, ArcType.ArcSimple);
                    }
                }
                #endregion
                #region Dynamic Left
                // The L and R blocks run for every L or R code, before and apart from the dash
                // test. Their continuous band is therefore drawn in addition to whatever the dash
                // or solid sections draw afterwards.
                if (la_name == "L")
                {
                    Point3d edp0, edp1, edp2;
                    edp0 = new Point3d();
                    edp1 = new Point3d();
                    edp2 = new Point3d();
                    edp0 = ac.StartPoint;
                    edp1 = ac.GetPointAtDist(ac.GetDistAtPoint(edp0) + arc_length / 2);
                    edp2 = ac.EndPoint;
                    double a1, a2, a3, a4, a5;
                    a1 = ZalsaLor.Utilities.CalcAngle(edp0, origin);
                    a2 = ZalsaLor.Utilities.CalcAngle(edp1, origin);
                    a3 = ZalsaLor.Utilities.CalcAngle(edp2, origin);
                    // a4 and a5 are the directions from the centre to the start and to the end.
                    // Comparing them after the adjustments below decides which side of the arc the
                    // band goes on.
                    a4 = ZalsaLor.Utilities.CalcAngle(origin, edp0);
                    a5 = ZalsaLor.Utilities.CalcAngle(origin, edp2);
                    // These two tests catch a start and end lying on either side of the 0/360
                    // boundary, one below 90 degrees and the other above 270. They raise one of
                    // the two values by a full turn, built from a1 or a3, before a4 and a5 are
                    // compared.
                    if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                    if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                    // When a5 is below a4, all three directions are turned by 180 degrees so the
                    // band lands on the other side; the Right block tests the opposite case.
                    if (a5 < a4)
                    {
                        a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                        a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                        a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                    }
                    // The base points are first pushed out by half the thickness. The loop then
                    // adds thickness + l, so the band lies from 1.5 to 2.5 times the thickness
                    // away from the arc.
                    edp0 = ZalsaLor.Utilities.Polarpoints(edp0, a1, thickness / 2);
                    edp1 = ZalsaLor.Utilities.Polarpoints(edp1, a2, thickness / 2);
                    edp2 = ZalsaLor.Utilities.Polarpoints(edp2, a3, thickness / 2);
                    for (double l = 0; l <= thickness; l += 0.025)
                    {
                        p1 = ZalsaLor.Utilities.Polarpoints(edp0, a1, thickness + l);
                        p2 = ZalsaLor.Utilities.Polarpoints(edp1, a2, thickness + l);
                        p3 = ZalsaLor.Utilities.Polarpoints(edp2, a3, thickness + l);
                        wd.Geometry.CircularArc(p1, p2, p3, ArcType.ArcSimple);
                    }
                }
                #endregion
                #region Dynamic Right
                // Same steps as the Left block, with the side test reversed (a5 above a4) and loop
                // offsets of thickness/2 + l. Together with the thickness/2 shift, the band lies
                // from one to two times the thickness away from the arc.
                if (la_name == "R")
                {
                    Point3d edp0, edp1, edp2;
                    edp0 = new Point3d();
                    edp1 = new Point3d();
                    edp2 = new Point3d();
                    edp0 = ac.StartPoint;
                    edp1 = ac.GetPointAtDist(ac.GetDistAtPoint(edp0) + arc_length / 2);
                    edp2 = ac.EndPoint;
                    double a1, a2, a3, a4, a5;
                    a1 = ZalsaLor.Utilities.CalcAngle(edp0, origin);
                    a2 = ZalsaLor.Utilities.CalcAngle(edp1, origin);
                    a3 = ZalsaLor.Utilities.CalcAngle(edp2, origin);
                    a4 = ZalsaLor.Utilities.CalcAngle(origin, edp0);
                    a5 = ZalsaLor.Utilities.CalcAngle(origin, edp2);
                    if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                    if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                    if (a5 > a4)
                    {
                        a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                        a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                        a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                    }
                    edp0 = ZalsaLor.Utilities.Polarpoints(edp0, a1, thickness / 2);
                    edp1 = ZalsaLor.Utilities.Polarpoints(edp1, a2, thickness / 2);
                    edp2 = ZalsaLor.Utilities.Polarpoints(edp2, a3, thickness / 2);
                    for (double l = 0; l <= thickness; l += 0.025)
                    {
                        p1 = ZalsaLor.Utilities.Polarpoints(edp0, a1, (thickness / 2) + l);
                        p2 = ZalsaLor.Utilities.Polarpoints(edp1, a2, (thickness / 2) + l);
                        p3 = ZalsaLor.Utilities.Polarpoints(edp2, a3, (thickness / 2) + l);
                        wd.Geometry.CircularArc(p1, p2, p3, ArcType.ArcSimple);
                    }
                }
                #endregion
                // The first dash starts at margin 0, and Math.Min clamps its middle and end to the
                // arc. A dash of 3 on an arc of length 2 gives points at 0, 1.5 and 2.
                p1 = ac.GetPointAtDist(margin);
                p2 = ac.GetPointAtDist(Math.Min(margin + (dash_length / 2), arc_length));
                p3 = ac.GetPointAtDist(Math.Min(margin + dash_length, arc_length));


                #region Large Distingushed Marking
                // Dashes are drawn only when the dash is longer than 0.5 and the gap longer than
                // 0.2. The non-short-circuit & evaluates both tests. Any other code is drawn by the
                // solid-line test further down.
                if ((la_name != "D" && dash_length > 0.5) & (space_length > 0.2))
                {
                    // Each pass draws one whole dash and then advances by dash + gap, and passes
                    // continue while a whole dash still fits. For an arc of 10 with dash 3 and gap
                    // 1.5, dashes cover 0–3 and 4.5–7.5. Margin then becomes 9, the test 9 < 7
                    // fails, and the tail section draws 9–10.
                    while (margin < arc_length - dash_length)
                    {
                        #region Linear Aligned Left
                        // Unlike the Dynamic Left block, this test turns the directions when a5 is
                        // above a4. Here p1 and p3 are the dash ends rather than the arc ends, and
                        // the band runs from thickness/2 to 1.5 times thickness off the dash.
                        if (la_name == "L")
                        {
                            double a1 = ZalsaLor.Utilities.CalcAngle(p1, origin);
                            double a2 = ZalsaLor.Utilities.CalcAngle(p2, origin);
                            double a3 = ZalsaLor.Utilities.CalcAngle(p3, origin);
                            double a4 = ZalsaLor.Utilities.CalcAngle(origin, p1);
                            double a5 = ZalsaLor.Utilities.CalcAngle(origin, p3);
                            if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a5 > a4)
                            {
                                a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                                a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                                a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                            }
                            for (double l = 0; l <= thickness; l += 0.025)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, (thickness / 2) + l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, (thickness / 2) + l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(p3, a3, (thickness / 2) + l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                        }
                        #endregion
                        #region Linear Aligned Right
                        else if (la_name == "R")
                        {
                            // Mirrors the Left dash case with the opposite side test (a5 below a4)
                            // and the same offsets.
                            double a1 = ZalsaLor.Utilities.CalcAngle(p1, origin);
                            double a2 = ZalsaLor.Utilities.CalcAngle(p2, origin);
                            double a3 = ZalsaLor.Utilities.CalcAngle(p3, origin);
                            double a4 = ZalsaLor.Utilities.CalcAngle(origin, p1);
                            double a5 = ZalsaLor.Utilities.CalcAngle(origin, p3);
                            if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a5 < a4)
                            {
                                a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                                a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                                a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                            }
                            for (double l = 0; l <= thickness; l += 0.025)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, (thickness / 2) + l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, (thickness / 2) + l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(p3, a3, (thickness / 2) + l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                        }
                        #endregion
                        else
                        {
                            // With no side letter, the dash is drawn on the arc itself and then
                            // filled outward on both sides, centring its width on the arc.
                            wd.Geometry.CircularArc(p1, p2, p3, ArcType.ArcSimple);
                            double a1 = ZalsaLor.Utilities.CalcAngle(p1, origin);
                            double a2 = ZalsaLor.Utilities.CalcAngle(p2, origin);
                            double a3 = ZalsaLor.Utilities.CalcAngle(p3, origin);
                            double a4 = ZalsaLor.Utilities.CalcAngle(origin, p1);
                            double a5 = ZalsaLor.Utilities.CalcAngle(origin, p3);
                            if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a5 < a4)
                            {
                                a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                                a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                                a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                            }
                            // d counts the 0.025 steps in half the thickness. Thickness 0.15 gives
                            // d = 3, so arcs are drawn at 0.025, 0.05 and 0.075. A fractional d
                            // such as 2.4 still runs three passes, because the loop stops only
                            // once d drops to zero or below.
                            double d = (thickness / 2) / 0.025;
                            for (double l = 0.025; d > 0; l += 0.025, d--)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(p3, a3, l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                            d = (thickness / 2) / 0.025;
                            // Negative distances along the same directions put these arcs on the
                            // opposite side. The 180-degree turn above therefore only swaps which
                            // loop fills which side.
                            for (double l = -0.025; d > 0; l += -0.025, d--)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(p3, a3, l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                        }
                        // Moves to the start of the next dash, skipping one gap.
                        margin = margin + dash_length + space_length;
                        // This test is the same as the loop condition. When it fails, the points
                        // keep the last dash's values, the loop ends, and margin is left at the
                        // start of the unfinished dash for the tail section.
                        if (margin < ac.Length && (margin + dash_length < ac.Length))
                        {
                            p1 = ac.GetPointAtDist(margin);
                            p2 = ac.GetPointAtDist(margin + (dash_length / 2));
                            p3 = ac.GetPointAtDist(margin + dash_length);
                        }
                    }
                }
                // Uses the same test as the dash section, so the tail is drawn only when dashes
                // are.
                if ((la_name != "D" && dash_length > 0.5) & (space_length > 0.2))
                {
                    // The test reduces to margin < ac.Length. With arc 10, dash 3 and gap 1.5,
                    // margin ends at 9 and 10 − 7.5 = 2.5 > 1.5, so a tail from 9 to the end is
                    // drawn; with arc 8, 0.5 fails. If no whole dash fit, margin is 0 and the tail
                    // covers the whole arc.
                    if ((ac.Length - (margin - space_length)) > space_length)
                    {
                        p1 = ac.GetPointAtDist(margin);
                        // Length left from margin to the arc's end; p2 is placed at its midpoint
                        // and the arc's end point serves as the third point.
                        double lengthToLastBit = ac.GetDistAtPoint(ac.EndPoint) - margin;
                        p2 = ac.GetPointAtDist(margin + (lengthToLastBit / 2));
                        // The L and R tail cases use the same side tests and offsets as the
                        // matching dash-loop cases, with the arc's end point in place of p3.
                        if (la_name == "L")
                        {
                            double a1 = ZalsaLor.Utilities.CalcAngle(p1, origin);
                            double a2 = ZalsaLor.Utilities.CalcAngle(p2, origin);
                            double a3 = ZalsaLor.Utilities.CalcAngle(ac.EndPoint, origin);
                            double a4 = ZalsaLor.Utilities.CalcAngle(origin, p1);
                            double a5 = ZalsaLor.Utilities.CalcAngle(origin, ac.EndPoint);
                            if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a5 > a4)
                            {
                                a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                                a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                                a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                            }
                            for (double l = 0; l <= thickness; l += 0.025)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, (thickness / 2) + l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, (thickness / 2) + l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(ac.EndPoint, a3, (thickness / 2) + l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                        }
                        else if (la_name == "R")
                        {
                            double a1 = ZalsaLor.Utilities.CalcAngle(p1, origin);
                            double a2 = ZalsaLor.Utilities.CalcAngle(p2, origin);
                            double a3 = ZalsaLor.Utilities.CalcAngle(ac.EndPoint, origin);
                            double a4 = ZalsaLor.Utilities.CalcAngle(origin, p1);
                            double a5 = ZalsaLor.Utilities.CalcAngle(origin, ac.EndPoint);
                            if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a5 < a4)
                            {
                                a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                                a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                                a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                            }
                            for (double l = 0; l <= thickness; l += 0.025)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, (thickness / 2) + l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, (thickness / 2) + l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(ac.EndPoint, a3, (thickness / 2) + l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                        }
                        else
                        {
                            // Draws the shorter final piece on the arc itself, then fills it on
                            // both sides with the same step count as a full dash.
                            wd.Geometry.CircularArc(p1, p2, ac.EndPoint, ArcType.ArcSimple);
                            double a1 = ZalsaLor.Utilities.CalcAngle(p1, origin);
                            double a2 = ZalsaLor.Utilities.CalcAngle(p2, origin);
                            double a3 = ZalsaLor.Utilities.CalcAngle(ac.EndPoint, origin);
                            double a4 = ZalsaLor.Utilities.CalcAngle(origin, p1);
                            double a5 = ZalsaLor.Utilities.CalcAngle(origin, p3);
                            if (a4 < ZalsaLor.Utilities.Deg2Rad(90) && a5 > ZalsaLor.Utilities.Deg2Rad(270)) a4 = a1 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a4 > ZalsaLor.Utilities.Deg2Rad(270) && a5 < ZalsaLor.Utilities.Deg2Rad(90)) a5 = a3 + ZalsaLor.Utilities.Deg2Rad(360);
                            if (a5 < a4)
                            {
                                a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                                a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                                a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                            }
                            // Same stepping as the dash fill: ceiling of (thickness/2)/0.025 arcs
                            // on each side, the second loop using negative distances.
                            double d = (thickness / 2) / 0.025;
                            for (double l = 0.025; d > 0; l += 0.025, d--)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(ac.EndPoint, a3, l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                            d = (thickness / 2) / 0.025;
                            for (double l = -0.025; d > 0; l += -0.025, d--)
                            {
                                Point3d edp1, edp2, edp3;
                                edp1 = ZalsaLor.Utilities.Polarpoints(p1, a1, l);
                                edp2 = ZalsaLor.Utilities.Polarpoints(p2, a2, l);
                                edp3 = ZalsaLor.Utilities.Polarpoints(ac.EndPoint, a3, l);
                                wd.Geometry.CircularArc(edp1, edp2, edp3, ArcType.ArcSimple);
                            }
                        }
                    }
                }
                // A code not drawn as dashes (a dash of 0.5 or less, or a gap of 0.2 or less) is drawn
                // as one continuous painted line along the whole arc, centred on it and filled
                // outward in 0.025 steps on both sides.
                if (!thickness_side.Contains("D") & !((dash_length > 0.5) & (space_length > 0.2)))
                {
                    // Codes ending in L or R can also reach this block when their dash or gap is
                    // too short, so those arcs get this centred line as well as their side band.
                    Point3d edp0, edp1, edp2;
                    edp0 = new Point3d();
                    edp1 = new Point3d();
                    edp2 = new Point3d();
                    edp0 = ac.StartPoint;
                    edp1 = ac.GetPointAtDist(ac.GetDistAtPoint(edp0) + arc_length / 2);
                    edp2 = ac.EndPoint;
                    // The arc itself is drawn first as the centreline; the two loops below then
                    // add width on each side of it.
                    wd.Geometry.CircularArc(edp0, edp1, edp2, ArcType.ArcSimple);
                    double a1, a2, a3;
                    a1 = ZalsaLor.Utilities.CalcAngle(edp0, origin);
                    a2 = ZalsaLor.Utilities.CalcAngle(edp1, origin);
                    a3 = ZalsaLor.Utilities.CalcAngle(edp2, origin);
                    // Thickness 0.1 gives d = 2, so arcs are drawn at offsets 0.025 and 0.05 on
                    // each side, a total width of about 0.1 centred on the arc.
                    double d = (thickness / 2) / 0.025;
                    for (double l = 0.025; d > 0; l += 0.025, d--)
                    {
                        p1 = ZalsaLor.Utilities.Polarpoints(edp0, a1, l);
                        p2 = ZalsaLor.Utilities.Polarpoints(edp1, a2, l);
                        p3 = ZalsaLor.Utilities.Polarpoints(edp2, a3, l);
                        wd.Geometry.CircularArc(p1, p2, p3, ArcType.ArcSimple);
                    }
                    // Instead of negative distances as in the dash fill, this block turns the
                    // directions by 180 degrees and keeps the distances positive to reach the
                    // other side.
                    a1 = a1 + ZalsaLor.Utilities.Deg2Rad(180);
                    a2 = a2 + ZalsaLor.Utilities.Deg2Rad(180);
                    a3 = a3 + ZalsaLor.Utilities.Deg2Rad(180);
                    d = (thickness / 2) / 0.025;
                    for (double l = 0.025; d > 0; l += 0.025, d--)
                    {
                        p1 = ZalsaLor.Utilities.Polarpoints(edp0, a1, l);
                        p2 = ZalsaLor.Utilities.Polarpoints(edp1, a2, l);
                        p3 = ZalsaLor.Utilities.Polarpoints(edp2, a3, l);
                        wd.Geometry.CircularArc(p1, p2, p3, ArcType.ArcSimple);
                    }
                }
                #endregion
            }
            else base.WorldDraw(ac, wd);
            // The method returns true on the base fallback path as well, whatever base.WorldDraw
            // returned.
            return true; //indicate that we handle drawing this on our own
        }
        
        /// <summary>
        /// One shared instance, created when the class is first used. Because WorldDraw keeps no
        /// instance state, a single object can serve every arc.
        /// </summary>
        public static ArcMarkingOverrule theOverrule = new ArcMarkingOverrule ();
    }
}
