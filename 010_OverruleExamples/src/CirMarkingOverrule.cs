///
/// The overrule example for Circle & Arc
///

using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.GraphicsInterface;
using ZalsaLor;

#pragma warning disable 1591

namespace Overrule_Examples
{
    /// <summary>
    /// Replaces the drawn graphics of circles that carry a line-marking spec with bands of
    /// concentric arcs built from that spec, and lets circles without one draw normally. One shared
    /// instance is held in theOverrule. WorldDraw reads the spec through XDataProcesses.LMXData and
    /// splits it into dash length, gap length and width, each divided by 1000, with an optional
    /// trailing L, R or D type letter. Type D draws two full rings, one on each side of the circle.
    /// L and R draw a full ring on one side and dashes on the other, and with no letter the dashes
    /// are centred on the circle; either way a truncated last dash fills any room left at the end.
    /// A dash of 0.5 or less or a gap of 0.2 or less gives one solid marking round the whole circle
    /// instead of dashes, and every arc goes through wd.Geometry.CircularArc, with offset arcs
    /// 0.025 apart placed by the Utilities angle and polar-point helpers.
    /// </summary>
    public class CirMarkingOverrule : DrawableOverrule
    {
        // Define the overrule object we'll use.
        //
        public static CirMarkingOverrule theOverrule = new CirMarkingOverrule();

        // This is the worlddraw function.  It is called by AutoCAD every time it redraws a circle object.
        public override bool WorldDraw(Drawable drawable, WorldDraw wd)
        {
            // Scratch points reused by every offset loop below; each loop assigns them before
            // drawing, so these starting values are never drawn.
            Point3d p1 = new Point3d();
            Point3d p2 = new Point3d();
            Point3d p3 = new Point3d();
            // An empty string means the circle has no marking spec and is drawn unchanged by the
            // base overrule at the end; the spec is read only from a DBObject, so any other
            // drawable keeps it empty.
            string lmspecs = "";

            if (drawable is DBObject)
                lmspecs = Overrule_Examples.XDataProcesses.LMXData(drawable as DBObject);


            // Draw the line markings on the circle
            //
            Circle circle = (Circle)drawable;
            // The cast above needs the drawable to be a Circle and throws InvalidCastException
            // otherwise, whether or not a spec was found.
            if (lmspecs != "")
            {
                string lmtype = "";
                // The linetype is looked up in the active document's database, not through the
                // circle's own Database property.
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = db.TransactionManager.StartTransaction())
                {
                    // Use the subEntityTraits function to set which linetype for the next geometry to use
                    // (necessary because we're not adding any new objects to the database)
                    Autodesk.AutoCAD.DatabaseServices.LinetypeTable acLineTypTbl;
                    // The linetype has to be set before any geometry call, because SubEntityTraits
                    // apply only to geometry drawn after them; this forces every marking arc to
                    // Continuous whatever linetype the circle has.
                    acLineTypTbl = myT.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                    wd.SubEntityTraits.LineType = acLineTypTbl["Continuous"];

                    // Committing this read-only transaction just ends it; nothing in the database
                    // is changed.
                    myT.Commit();
                }

                // Extracting values from LMSpecs
                string[] lmsa = lmspecs.Split('x');
                double dashlen = Convert.ToDouble(lmsa.ElementAt(0)) / 1000.0;  // length of lm dash (ft)
                double gaplen = Convert.ToDouble(lmsa.ElementAt(1)) / 1000.0;   // length of gap between dashes (ft)

                double dashwidth = 0.0;
                string bldesc = lmsa.ElementAt(2); // width descriptor, optionally followed by the dash type
                // When the third field contains L, R or D, its last character becomes the type and
                // the rest is parsed as the width, so "150L" gives width 0.15 and type "L". With
                // no letter the type stays empty and the markings are centred on the circle.
                if (bldesc.Contains("L") || bldesc.Contains("R") || bldesc.Contains("D"))
                {
                    dashwidth = Convert.ToDouble(bldesc.Substring(0, bldesc.Length - 1)) / 1000.0;  // width of the lm dash/arc (ft)
                    lmtype = bldesc.Substring(bldesc.Length - 1);
                }
                else
                {
                    dashwidth = Convert.ToDouble(lmsa.ElementAt(2)) / 1000.0;  // width of the lm dash/arc (ft)
                }

                // procdist is the distance along the circle, from its start point, where the
                // current dash begins; it stays 0 unless the dash loop runs.
                double procdist = 0.0;  // processed distance (iterated through below)

                // Start, middle and end of the first dash. The middle and end are capped 0.001
                // short of the circumference, so GetPointAtDist is never asked for a distance past
                // the curve; a dash of 40 on a circle of circumference 31.4 ends at 31.399.
                Point3d seg_p1 = circle.GetPointAtDist(procdist);
                Point3d seg_p2 = circle.GetPointAtDist(Math.Min(procdist + dashlen / 2.0, circle.Circumference - 0.001));
                Point3d seg_p3 = circle.GetPointAtDist(Math.Min(procdist + dashlen, circle.Circumference - 0.001));

                Point3d center = circle.Center;  // find the circle center
                double circumference = circle.Circumference;  // also the circle circumference

                // Type D draws two full rings and no dashes: one band of arcs along each point's
                // angle to the centre, then the same band turned 180 degrees.
                if (lmtype == "D")
                {
                    // plot a circle completely around the original
                    Point3d circ_start_p = new Point3d();
                    Point3d circ_end_p = new Point3d();
                    Point3d circ_mid_p = new Point3d();
                    circ_start_p = circle.StartPoint;

                    // Each ring is fixed by three points: the start point, the point half the
                    // circumference further on, and a point 0.001 short of the full circumference,
                    // so the start and end points never coincide.
                    circ_mid_p = circle.GetPointAtDist(circle.GetDistAtPoint(circ_start_p) + circumference / 2.0);

                    // to avoid rounding error
                    circ_end_p = circle.GetPointAtDist(circle.Circumference - 0.001);

                    double cirstang = Utilities.CalcAngle(circ_start_p, center);
                    double cirmiang = Utilities.CalcAngle(circ_mid_p, center);
                    double cirenang = Utilities.CalcAngle(circ_end_p, center);

                    // Each pass draws one arc offset by dashwidth + w, so the band runs from
                    // dashwidth to about twice dashwidth from the circle. A width of 0.15 gives
                    // arcs at roughly 0.15, 0.175 and so on up to 0.3, though rounding in the
                    // summed 0.025 steps may drop the last one.
                    for (double w = 0.0; w <= dashwidth; w += 0.025)
                    {
                        p1 = Utilities.Polarpoints(circ_start_p, cirstang, dashwidth + w);
                        p2 = Utilities.Polarpoints(circ_mid_p, cirmiang, dashwidth + w);
                        p3 = Utilities.Polarpoints(circ_end_p, cirenang, dashwidth + w);

                        wd.Geometry.CircularArc(p1, p2, p3);
                    }

                    // Adding 180 degrees to every angle points the same offsets the opposite way,
                    // which gives the matching band on the other side.
                    cirstang += Utilities.Deg2Rad(180);
                    cirmiang += Utilities.Deg2Rad(180);
                    cirenang += Utilities.Deg2Rad(180);

                    for (double w = 0.0; w <= dashwidth; w += 0.025)
                    {
                        p1 = Utilities.Polarpoints(circ_start_p, cirstang, dashwidth + w);
                        p2 = Utilities.Polarpoints(circ_mid_p, cirmiang, dashwidth + w);
                        p3 = Utilities.Polarpoints(circ_end_p, cirenang, dashwidth + w);

                        wd.Geometry.CircularArc(p1, p2, p3);
                    }

                }

                // Type L draws its full ring along the unturned angles here; its dashes later use
                // the turned angles, so the ring and the dashes lie on opposite sides.
                if (lmtype == "L") // if inside-to-outside dash
                {
                    // plot a circle completely around the original
                    Point3d circ_start_p = new Point3d();
                    Point3d circ_end_p = new Point3d();
                    Point3d circ_mid_p = new Point3d();
                    circ_start_p = circle.StartPoint;

                    circ_mid_p = circle.GetPointAtDist(circle.GetDistAtPoint(circ_start_p) + circumference / 2.0);

                    // to avoid rounding error
                    circ_end_p = circle.GetPointAtDist(circle.Circumference - 0.001);

                    double cirstang = Utilities.CalcAngle(circ_start_p, center);
                    double cirmiang = Utilities.CalcAngle(circ_mid_p, center);
                    double cirenang = Utilities.CalcAngle(circ_end_p, center);

                    for (double w = 0.0; w <= dashwidth; w += 0.025)
                    {
                        p1 = Utilities.Polarpoints(circ_start_p, cirstang, dashwidth + w);
                        p2 = Utilities.Polarpoints(circ_mid_p, cirmiang, dashwidth + w);
                        p3 = Utilities.Polarpoints(circ_end_p, cirenang, dashwidth + w);

                        wd.Geometry.CircularArc(p1, p2, p3);
                    }

                }

                // Type R mirrors L: its full ring uses the turned angles, and its dashes later use
                // the unturned ones.
                if (lmtype == "R") // if outside-to-inside dash
                {
                    // plot a circle completely around the original
                    Point3d circ_start_p = new Point3d();
                    Point3d circ_end_p = new Point3d();
                    Point3d circ_mid_p = new Point3d();
                    circ_start_p = circle.StartPoint;

                    circ_mid_p = circle.GetPointAtDist(circle.GetDistAtPoint(circ_start_p) + circumference / 2.0);

                    // to avoid rounding error
                    circ_end_p = circle.GetPointAtDist(circle.Circumference - 0.001);

                    double cirstang = Utilities.CalcAngle(circ_start_p, center);
                    double cirmiang = Utilities.CalcAngle(circ_mid_p, center);
                    double cirenang = Utilities.CalcAngle(circ_end_p, center);

                    cirstang += Utilities.Deg2Rad(180);
                    cirmiang += Utilities.Deg2Rad(180);
                    cirenang += Utilities.Deg2Rad(180);

                    for (double w = 0.0; w <= dashwidth; w += 0.025)
                    {
                        p1 = Utilities.Polarpoints(circ_start_p, cirstang, dashwidth + w);
                        p2 = Utilities.Polarpoints(circ_mid_p, cirmiang, dashwidth + w);
                        p3 = Utilities.Polarpoints(circ_end_p, cirenang, dashwidth + w);

                        wd.Geometry.CircularArc(p1, p2, p3);
                    }

                }

                // instead of iterating through circumference, iterate through until arc distance + white distance is near circumference
                if ((lmtype != "D") && (dashlen > 0.5) && (gaplen > 0.2))
                {
                    // A dash is drawn only while a whole dash still fits before the end of the
                    // circle. Example: circumference 31.4, dash 3 and gap 9 draw dashes starting
                    // at 0, 12 and 24, and the loop stops once procdist reaches 36.
                    while (procdist < circumference - dashlen)
                    {
                        // L dashes are turned 180 degrees, away from the side of L's full ring.
                        if (lmtype == "L")
                        {
                            // Calculate angle of each segment for a smooth arc
                            double p1ang = Utilities.CalcAngle(seg_p1, center);
                            double p2ang = Utilities.CalcAngle(seg_p2, center);
                            double p3ang = Utilities.CalcAngle(seg_p3, center);

                            p1ang += Utilities.Deg2Rad(180);
                            p2ang += Utilities.Deg2Rad(180);
                            p3ang += Utilities.Deg2Rad(180);

                            for (double w = 0.0; w <= dashwidth; w += 0.025)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, dashwidth + w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, dashwidth + w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, dashwidth + w);

                                wd.Geometry.CircularArc(p1, p2, p3);


                            }
                        }
                        else if (lmtype == "R")
                        {
                            // Calculate angle of each segment for a smooth arc
                            double p1ang = Utilities.CalcAngle(seg_p1, center);
                            double p2ang = Utilities.CalcAngle(seg_p2, center);
                            double p3ang = Utilities.CalcAngle(seg_p3, center);

                            // R dashes keep the unturned angles, on the side opposite R's turned
                            // full ring.
                            for (double w = 0.0; w <= dashwidth; w += 0.025)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, dashwidth + w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, dashwidth + w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, dashwidth + w);

                                wd.Geometry.CircularArc(p1, p2, p3);


                            }
                        }
                        else
                        {

                            // With no type letter, each dash is centred on the circle: the dash
                            // arc itself, then offset arcs on both sides of it.
                            wd.Geometry.CircularArc(seg_p1, seg_p2, seg_p3);

                            // Calculate angle of each segment for a smooth arc
                            double p1ang = Utilities.CalcAngle(seg_p1, center);
                            double p2ang = Utilities.CalcAngle(seg_p2, center);
                            double p3ang = Utilities.CalcAngle(seg_p3, center);

                            // Draw arcs (spaced 0.025 from each other) until reaching dashwidth
                            double arclen = (dashwidth / 2.0) / 0.025;

                            // arclen is the number of offset arcs on each side. A width of 0.15
                            // gives 3, at 0.025, 0.05 and 0.075, so the whole band is 0.15 wide.
                            for (double w = 0.025, n = 0; n < arclen; w += 0.025, n++)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, w);

                                wd.Geometry.CircularArc(p1, p2, p3);

                            }

                            p1ang += Utilities.Deg2Rad(180);
                            p2ang += Utilities.Deg2Rad(180);
                            p3ang += Utilities.Deg2Rad(180);

                            for (double w = 0.025, n = 0; n < arclen; w += 0.025, n++)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, w);

                                wd.Geometry.CircularArc(p1, p2, p3);

                            }
                        }

                        // Move processing distance + spacing between lines
                        procdist = procdist + dashlen + gaplen;

                        // The points move only if the next dash fits entirely. Otherwise they keep
                        // the previous dash and the loop ends, leaving the remaining tail to the
                        // block below.
                        if (procdist < circle.Circumference && procdist + dashlen < circle.Circumference)
                        {
                            // update points
                            seg_p1 = circle.GetPointAtDist(procdist);
                            seg_p2 = circle.GetPointAtDist(procdist + dashlen / 2.0);
                            seg_p3 = circle.GetPointAtDist(procdist + dashlen);
                        }
                    }
                }

                // draw the last line marking (could be truncated)
                if ((lmtype != "D") && (dashlen > 0.5) && (gaplen > 0.2))
                {

                    // Check if the last portion is an arc, rather than a line.
                    if ((circle.Circumference - (procdist - gaplen)) > gaplen)
                    {
                        // The test above reduces to procdist < circumference. Example:
                        // circumference 31.4, dash 3 and gap 4.5 draw full dashes at 0, 7.5, 15
                        // and 22.5, the loop ends with procdist at 30, and this block draws a
                        // short dash from 30 to 31.399. On a circle no longer than one dash the
                        // loop never runs, and this block draws a single dash round the whole
                        // circle.
                        seg_p1 = circle.GetPointAtDist(procdist);

                        // find the new length
                        double newlen = (circle.Circumference - 0.001) - procdist;

                        seg_p2 = circle.GetPointAtDist(procdist + newlen / 2.0);

                        // to avoid rounding error
                        seg_p3 = circle.GetPointAtDist(circle.Circumference - 0.001);

                        if (lmtype == "L")
                        {
                            // Calculate angle of each segment for a smooth arc
                            double p1ang = Utilities.CalcAngle(seg_p1, center);
                            double p2ang = Utilities.CalcAngle(seg_p2, center);
                            double p3ang = Utilities.CalcAngle(seg_p3, center);
                            // p1t and p3t take the angles with the arguments in reverse order
                            // (centre first). They are used only to choose the offset direction,
                            // after the two adjustments below for a segment that crosses the zero
                            // angle.
                            double p1t = Utilities.CalcAngle(center, seg_p1);
                            double p3t = Utilities.CalcAngle(center, seg_p3);

                            // Handle the case where the segment contains 0 degree
                            if (p1t < Utilities.Deg2Rad(90) && p3t > Utilities.Deg2Rad(270))
                                p1t = p1ang + Utilities.Deg2Rad(360);
                            if (p1t > Utilities.Deg2Rad(270) && p3t < Utilities.Deg2Rad(90))
                                p3t = p3ang + Utilities.Deg2Rad(360);

                            // For L the offsets are turned 180 degrees when p3t is larger than
                            // p1t.
                            if (p3t > p1t)
                            {
                                p1ang += Utilities.Deg2Rad(180);
                                p2ang += Utilities.Deg2Rad(180);
                                p3ang += Utilities.Deg2Rad(180);
                            }

                            for (double w = 0.0; w <= dashwidth; w += 0.025)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, dashwidth + w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, dashwidth + w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, dashwidth + w);

                                wd.Geometry.CircularArc(p1, p2, p3);

                            }
                        }
                        else if (lmtype == "R")
                        {
                            // Calculate angle of each segment for a smooth arc
                            double p1ang = Utilities.CalcAngle(seg_p1, center);
                            double p2ang = Utilities.CalcAngle(seg_p2, center);
                            double p3ang = Utilities.CalcAngle(seg_p3, center);
                            double p1t = Utilities.CalcAngle(center, seg_p1);
                            double p3t = Utilities.CalcAngle(center, seg_p3);

                            // Handle the case where the segment contains 0 degree
                            if (p1t < Utilities.Deg2Rad(90) && p3t > Utilities.Deg2Rad(270))
                                p1t = p1ang + Utilities.Deg2Rad(360);
                            if (p1t > Utilities.Deg2Rad(270) && p3t < Utilities.Deg2Rad(90))
                                p3t = p3ang + Utilities.Deg2Rad(360);

                            // R turns the offsets when p3t is smaller than p1t, the reverse of the
                            // L test.
                            if (p3t < p1t)
                            {
                                p1ang += Utilities.Deg2Rad(180);
                                p2ang += Utilities.Deg2Rad(180);
                                p3ang += Utilities.Deg2Rad(180);
                            }

                            for (double w = 0.0; w <= dashwidth; w += 0.025)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, dashwidth + w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, dashwidth + w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, dashwidth + w);

                                wd.Geometry.CircularArc(p1, p2, p3);


                            }
                        }
                        else
                        {

                            // This works like the centred dashes in the loop, with two
                            // differences: the turn chosen by comparing p3t and p1t applies to
                            // both sides, and the second set of arcs uses negative distances along
                            // the same angles rather than angles turned by 180 degrees.
                            wd.Geometry.CircularArc(seg_p1, seg_p2, seg_p3);

                            // Calculate angle of each segment for a smooth arc
                            double p1ang = Utilities.CalcAngle(seg_p1, center);
                            double p2ang = Utilities.CalcAngle(seg_p2, center);
                            double p3ang = Utilities.CalcAngle(seg_p3, center);
                            double p1t = Utilities.CalcAngle(center, seg_p1);
                            double p3t = Utilities.CalcAngle(center, seg_p3);

                            // Handle the case where the segment contains 0 degree
                            if (p1t < Utilities.Deg2Rad(90) && p3t > Utilities.Deg2Rad(270))
                                p1t = p1ang + Utilities.Deg2Rad(360);
                            if (p1t > Utilities.Deg2Rad(270) && p3t < Utilities.Deg2Rad(90))
                                p3t = p3ang + Utilities.Deg2Rad(360);

                            if (p3t < p1t)
                            {
                                p1ang += Utilities.Deg2Rad(180);
                                p2ang += Utilities.Deg2Rad(180);
                                p3ang += Utilities.Deg2Rad(180);
                            }


                            // Draw arcs (spaced 0.025 from each other) until reaching dashwidth
                            double arclen = (dashwidth / 2.0) / 0.025;

                            // arclen works as in the loop, so a width of 0.15 gives three arcs on
                            // each side.
                            for (double w = 0.025, n = 0; n < arclen; w += 0.025, n++)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, w);

                                wd.Geometry.CircularArc(p1, p2, p3);

                            }

                            for (double w = -0.025, n = 0; n < arclen; w -= 0.025, n++)
                            {

                                p1 = Utilities.Polarpoints(seg_p1, p1ang, w);
                                p2 = Utilities.Polarpoints(seg_p2, p2ang, w);
                                p3 = Utilities.Polarpoints(seg_p3, p3ang, w);

                                wd.Geometry.CircularArc(p1, p2, p3);

                            }
                        }
                    }
                }

                // Every spec not drawn as dashes above (a dash of 0.5 or less, or a gap of 0.2 or
                // less) is drawn as one solid marking round the whole circle. procdist is still 0
                // here, because the dash loop above did not run.
                if ((lmtype != "D") && !((dashlen > 0.5) && (gaplen > 0.2)))
                {

                    // Check if the last portion is a 'complete' line, rather than an arc.
                    if ((circumference - (procdist - gaplen)) > gaplen)
                    {
                        // With procdist at 0, the test above reduces to circumference > 0. Any
                        // circle of nonzero size therefore gets one arc from its start point,
                        // through the point half the circumference along, to 0.001 short of the
                        // end. For L and R this is drawn in addition to the full ring drawn
                        // earlier.
                        seg_p1 = circle.GetPointAtDist(procdist);

                        // find the new length
                        double newlen = circle.Circumference - procdist;

                        seg_p2 = circle.GetPointAtDist(procdist + newlen / 2.0);

                        // to avoid rounding error
                        seg_p3 = circle.GetPointAtDist(circle.Circumference - 0.001);

                        wd.Geometry.CircularArc(seg_p1, seg_p2, seg_p3);

                        // Calculate angle of each segment for a smooth arc
                        double p1ang = Utilities.CalcAngle(seg_p1, center);
                        double p2ang = Utilities.CalcAngle(seg_p2, center);
                        double p3ang = Utilities.CalcAngle(seg_p3, center);

                        // Draw arcs (spaced 0.025 from each other) until reaching dashwidth
                        double arclen = (dashwidth / 2.0) / 0.025;

                        // These are the offset arcs on one side, arclen of them 0.025 apart; the
                        // turned loop below mirrors them, so a width of 0.15 gives seven arcs in
                        // all, counting the centre arc.
                        for (double w = 0.025, n = 0; n < arclen; w += 0.025, n++)
                        {

                            p1 = Utilities.Polarpoints(seg_p1, p1ang, w);
                            p2 = Utilities.Polarpoints(seg_p2, p2ang, w);
                            p3 = Utilities.Polarpoints(seg_p3, p3ang, w);

                            wd.Geometry.CircularArc(p1, p2, p3);

                        }

                        // Turning the angles by 180 degrees puts the same offsets on the other
                        // side of the centre arc.
                        p1ang += Utilities.Deg2Rad(180);
                        p2ang += Utilities.Deg2Rad(180);
                        p3ang += Utilities.Deg2Rad(180);

                        for (double w = 0.025, n = 0; n < arclen; w += 0.025, n++)
                        {

                            p1 = Utilities.Polarpoints(seg_p1, p1ang, w);
                            p2 = Utilities.Polarpoints(seg_p2, p2ang, w);
                            p3 = Utilities.Polarpoints(seg_p3, p3ang, w);

                            wd.Geometry.CircularArc(p1, p2, p3);

                        }

                    }
                }


            }
            else
            {
                // Render the original circle
                base.WorldDraw(circle, wd);
            }

            // Returning true tells AutoCAD the entity's graphics are complete, so no
            // viewport-specific drawing is asked for.
            return (true);
        }
    }
}
