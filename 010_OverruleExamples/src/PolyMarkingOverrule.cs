///
/// This is the Polyline Overrule example for drawing line markings on Polylines and Arcs
///

using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.GraphicsInterface;
using ZalsaLor;

#pragma warning disable 1591

namespace Overrule_Examples
{
    public class PolyMarkingOverrule : DrawableOverrule
    {
        // Define the overrule object we'll use.
        //
        public static PolyMarkingOverrule theOverrule = new PolyMarkingOverrule();
        /// <summary>
        /// Set from outside to write each redraw's segment walk to PolyLineTrace.txt, which sits
        /// next to the add-in assembly.
        /// </summary>
        public static bool TraceMode = false;
        private static double ninety = Utilities.Deg2Rad(90);

        // This is the worlddraw function.  It is called by AutoCAD every time it redraws a polyline.
        //
        public override bool WorldDraw(Drawable drawable, WorldDraw wd)
        {

            // TRACE
            String path1 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString());
            // The writer is opened on every redraw whatever TraceMode is set to, truncating the
            // file and taking a lock on it. Each path below closes it, and the using releases it
            // when an exception leaves early, so the next redraw can reopen it.
            using StreamWriter tracefile = new StreamWriter(Path.Combine(path1, "PolyLineTrace.txt"));
            if (TraceMode == true) { tracefile.WriteLine("------------ POLYMARKING OVERRULE : WORLDDRAW ENTERED ------------"); }
            // TRACE

            String Lmspecs = "";
            if (drawable is DBObject) Lmspecs = Overrule_Examples.XDataProcesses.LMXData(drawable as DBObject);

            // TRACE
            if (TraceMode == true) { tracefile.WriteLine("\tLMSpecs = " + Lmspecs); }
            // TRACE

            Polyline pl = (Polyline)drawable;
            if (Lmspecs != "")
            {
                // TRACE
                if (TraceMode == true) { tracefile.WriteLine("\t--- LMSPECS IS NOT EMPTY ---"); }
                // TRACE

                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = db.TransactionManager.StartTransaction())
                {
                    // Use the subEntityTraits function to set which linetype for the next geometry to use
                    // (necessary because we're not adding any new objects to the database)
                    Autodesk.AutoCAD.DatabaseServices.LinetypeTable acLineTypTbl;
                    acLineTypTbl = myT.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                    // Forcing the Continuous linetype keeps the polyline's own pattern from
                    // breaking up the drawn strokes.
                    wd.SubEntityTraits.LineType = acLineTypTbl["Continuous"];

                    myT.Commit();
                }

                // WILL only implement for arcs or pline segments, for now

                PolyLineHandling pLHandler = new PolyLineHandling();

                // The spec is parsed once per redraw into the handler, and every segment call
                // reads the parsed values from it.
                pLHandler.ProcessLMSpecs(Lmspecs, tracefile, TraceMode, "\t");

                // Draw the line markings on the lines
                double procdist = 0.0;  // processed distance (iterated through below)

                int NoVerts = pl.NumberOfVertices;

                // Segments are indexed 0..NumberOfVertices-2, which is why the loop below uses <=.
                // A closed polyline's closing segment (index NoVerts-1) is also visited.
                int NoSegs = pl.Closed ? NoVerts - 1 : NoVerts - 2;

                // TRACE
                if (TraceMode == true) { tracefile.WriteLine("\tprocdist = " + procdist.ToString()); }
                if (TraceMode == true) { tracefile.WriteLine(string.Format("\tNumVerts = {0}; NumSegs = {1}", NoVerts, NoSegs)); }
                // TRACE

                // TRACE
                if (TraceMode == true) { tracefile.WriteLine("\t===================================================================");  }
                if (TraceMode == true) { tracefile.WriteLine("\t--- PROCESSING SEGMENTS ---"); }
                // TRACE

                try
                {
                    // procdist is shared across segments by ref, so a dash pattern runs on from
                    // one segment into the next rather than restarting at each vertex.
                    for (int seg = 0; seg <= NoSegs; seg++)
                    {
                        // TRACE
                        if (TraceMode == true) { tracefile.WriteLine("\tseg = " + seg.ToString()); }
                        if (TraceMode == true) { tracefile.WriteLine(string.Format("\t\tprocdist = {0}{2}\t\tpl.Length = {1}", procdist, pl.Length, Environment.NewLine)); }
                        // TRACE

                        if (procdist < pl.Length)
                        {
                            // TRACE
                            if (TraceMode == true) { tracefile.WriteLine("\t\t--- procdist IS < pl.Length ---"); }
                            // TRACE

                            // Get segment type (arc or line)
                            String segtype = pl.GetSegmentType(seg).ToString();

                            // TRACE
                            if (TraceMode == true) { tracefile.WriteLine("\t\tsegtype = " + segtype); }
                            // TRACE

                            if (segtype == "Line")
                            {
                                // GetSegmentType returns an enum, and its name string picks the
                                // accessor. Other kinds (points, empty segments) are skipped and
                                // do not advance procdist.
                                LineSegment3d ls = pl.GetLineSegmentAt(seg);

                                pLHandler.ProcessLineSegment(pl, seg, ls, ref procdist, wd, tracefile, TraceMode, "\t\t");
                            }
                            else if (segtype == "Arc")
                            {
                                CircularArc3d circArc = pl.GetArcSegmentAt(seg);

                                pLHandler.ProcessArcSegment(pl, seg, circArc, ref procdist, wd, tracefile, TraceMode, "\t\t");

                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    // TRACE
                    if (TraceMode == true) { tracefile.WriteLine("\t===================================================================");  }
                    // Any failure while drawing is swallowed, so the segments drawn before it stay
                    // on screen and the overrule still returns true. The details are written out
                    // only when tracing.
                    if (TraceMode == true) { tracefile.WriteLine("--- ERROR ENCOUNTERED ---"); }
                    if (TraceMode == true) { tracefile.WriteLine("\t-------------------------------------------------------------------"); }
                    if (TraceMode == true) { tracefile.WriteLine(ex.Message); }
                    if (TraceMode == true) { tracefile.WriteLine("\t-------------------------------------------------------------------"); }
                    if (TraceMode == true) { tracefile.Write(ex.ToString()); }
                    if (TraceMode == true) { tracefile.WriteLine("\t==================================================================="); }
                    // TRACE
                }
                finally
                {
                    // TRACE
                    if (TraceMode == true) { tracefile.WriteLine("--- FINISHED PROCESSING ---"); }
                    if (TraceMode == true) { tracefile.WriteLine("\t==================================================================="); }
                    // Closing here releases the trace file on success and on error alike.
                    tracefile.Close();
                }

                return true;
            }
            else
            {
                // Render the original pline
                base.WorldDraw(pl, wd);

                // This branch has no finally, so the writer is closed by hand to release the file.
                tracefile.Close();

                return true;
            }
        }
    }
}
