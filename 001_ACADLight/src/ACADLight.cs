/*
 * Reads luminaire block references from the drawing and builds a lighting schedule and isolumen
 * contours from them. The MRLITE command loads the lamp table into the static AllLampInfo and
 * opens a modeless settings dialog. ProcessLights then turns each selected block into a
 * semicolon-separated record of position, rotation and attribute values, and optionally draws a
 * sorted schedule. It passes the same records to MR_Light.CalcIsolumenPoints,
 * Delaunay-triangulates the returned points and draws contour segments level by level. It finishes
 * by queueing commands that join those segments, then restores the current layer. AllLampInfo must
 * be loaded before ProcessLights runs, because both code lookups query it with Single().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using GARDANIA;
using GARDANIA.TaskProgress;
using GARDANIA.Geometry;

using ZalsaLor;

namespace ACAD_Light
{
    public class ACADLight
    {
        public static string AppPathAndFile = Assembly.GetExecutingAssembly().Location;
        public static string AppPathOnly = Path.GetDirectoryName(AppPathAndFile);
        /// <summary>
        /// The table folder sits next to the loaded assembly and is built with a backslash, so it
        /// is a Windows-style path.
        /// </summary>
        public static string ITablePath = AppPathOnly + @"\ITableData";

        /// <summary>
        /// Stays null until MRLITE runs. Every luminaire code read later must match exactly one
        /// entry here, or Single() throws.
        /// </summary>
        public static List<LampInfo> AllLampInfo;

        [CommandMethod("MRLITE")]
        public void LaunchMRLite()
        {
            // The table is reloaded on every launch of the command, so edits to the table files
            // are picked up the next time MRLITE runs.
            AllLampInfo = LampInfo.GetLampInfo(ITablePath);
            Application.ShowModelessDialog(new frmMRLiteSettings());
        }

        public SelectionSet GetLuminaireObjects(string LuminaireLayer)
        {
            // Layer filtering and prompting are done by Object_Selection; this only forwards the
            // layer name.
            return Object_Selection.SelectLuminaires(LuminaireLayer);
        }

        /// <summary>
        /// ContIntervals is a comma-separated list of contour levels, and a trailing "!" marks a
        /// heavy contour. DebugMode also dumps the records to a temp file and draws the triangles.
        /// Every status label and progress bar change goes through a ProgReporter.ReportProgress
        /// lambda rather than being set directly.
        /// </summary>
        public void ProcessLights(SelectionSet Luminaires, PromptPointResult SchedulePoint,
            ProgressReporter ProgReporter, System.Windows.Forms.ToolStripStatusLabel StatusLabel, System.Windows.Forms.ToolStripProgressBar ProgressBar,
            string LumLayer, string ContIntervals, bool DrawSchedule, double GridSpacing, bool DebugMode, int CalcMode)
        {
            // The current layer is captured first so it can be put back at the end, after drawing
            // and queued commands have run.
            string OrigLayer = (string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CLAYER");

            Document Doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database AcDb = Doc.Database;
            Editor Ed = Doc.Editor;

            // A modelessly shown dialog must lock the document before writing to the database.
            // This lock covers the schedule and contour drawing as well as the read phase.
            using (DocumentLock Lock = Doc.LockDocument())
            {
                // Create an array containing the luminaire data.
                // This will be used to create the light schedule and grid.
                // The string will be composed of the model space X, Y and Z coordinates
                // followed by the rotation and the attribute values,
                // separated with a";".
                // i.e. x,y,z;Rotation;StationNo;Code;MtgHeight;Outreach;Tilt;MaintFactor

                string LightCode = "";
                // These holders are declared once, outside the block loop, and are only
                // overwritten when a matching attribute tag is found on the current block.
                string LightStation = "";
                string LightMtgHeight = "";
                string LightOutreach = "";
                string LightTilt = "";
                string LightMaint = string.Empty;
                string LightPosnX = "";
                string LightPosnY = "";
                string LightPosnZ = "";
                string LightBlockRot = "";
                double LightRot;

                // Seeded with one null slot that is never filled. Records start at index 1, and
                // the array is passed to MR_Light with that leading null still in place.
                string[] LampData = new string[1];
                // Stays NaN until a PLECODE attribute is read. The PLEMTFCTR fallback uses
                // whatever value it holds at that moment, so it depends on PLECODE coming earlier
                // in the attribute collection.
                double TempMaintFactor = double.NaN;

                using (Transaction Trans = AcDb.TransactionManager.StartTransaction())
                {
                    ProgReporter.ReportProgress(() => { StatusLabel.Text = "Extracting luminaire data."; });

                    // Counting starts at 1 so the bar reaches Maximum, which is Luminaires.Count,
                    // on the last block.
                    int currLum = 1;

                    ProgReporter.ReportProgress(() =>
                    {
                        ProgressBar.Visible = true;
                        ProgressBar.Minimum = 0;
                        ProgressBar.Maximum = Luminaires.Count;
                        ProgressBar.Value = 0;
                    });
                    
                    foreach (SelectedObject SelObj in Luminaires)
                    {
                        using (Entity Ent = (Entity)Trans.GetObject(SelObj.ObjectId, OpenMode.ForRead))
                        {
                            // The cast requires every selected object to be a block reference; any
                            // other entity type throws InvalidCastException.
                            BlockReference Bref = (BlockReference)Ent;

                            // Extract the position of the luminaire block.
                            LightPosnX = Bref.Position.X.ToString("0.000", CultureInfo.InvariantCulture);
                            // The coordinates use InvariantCulture with three decimals so they can
                            // be parsed back with InvariantCulture when the schedule is built.
                            LightPosnY = Bref.Position.Y.ToString("0.000", CultureInfo.InvariantCulture);
                            LightPosnZ = Bref.Position.Z.ToString("0.000", CultureInfo.InvariantCulture);

                            // Extract the block rotation here.
                            LightRot = Convert.ToDouble(Bref.Rotation.ToString());

                            // Correct the rotation to match what it would be in File>Page Setup

                            if (Utilities.Rad2Deg(LightRot) < 270)
                            {
                                // Adds a quarter turn. Below 270° the sum stays under 360°; for
                                // example, a block rotation of 0 becomes 90°, or π/2 radians.
                                LightRot = Utilities.Rad2Deg(LightRot) + 90;
                                LightRot = Utilities.Deg2Rad(LightRot);
                            }
                            else
                            {
                                // From 270° upward the sum would reach 360° or more, so a full
                                // turn is removed. For example, 300° becomes 300 + 90 − 360 = 30°.
                                LightRot = Utilities.Rad2Deg(LightRot) + 90 - 360;
                                LightRot = Utilities.Deg2Rad(LightRot);
                            }

                            // Get any dynamic block properties set by the user.
                            Dictionary<string, string> DynBlkVals =
                                    Utilities.GetDynamicParameterValues(Bref);

                            // If the user has set the block properties in the AcDbBlockRepresentationData class
                            // for the Block Rotation and Symbol Rotation properties, then extract them and include them
                            // in the luminaire rotation. This should result in a similar rotation to what is seen
                            // when the block and view is rotated at the same time in AutoCAD.

                            if (DynBlkVals.ContainsKey("Block Rotation") && DynBlkVals.ContainsKey("Symbol Rotation"))
                            {
                                // The dynamic property values arrive as strings and are parsed in
                                // the current culture.
                                double BlkRot = Convert.ToDouble(DynBlkVals["Block Rotation"]);
                                double SymRot = Convert.ToDouble(DynBlkVals["Symbol Rotation"]);

                                // Both of these values need to have the value of 360 degrees in them removed
                                // if they are greater than 180 degrees (3.14 radians).  These values are in radians.

                                if (Utilities.Rad2Deg(BlkRot) > 180)
                                {
                                    // This maps angles above 180° to their negative equivalent;
                                    // for example, 270° becomes −90°. The offsets then add as
                                    // signed turns, within (−180°, 180°].
                                    BlkRot -= Utilities.Deg2Rad(360);
                                }
                                if (Utilities.Rad2Deg(SymRot) > 180)
                                {
                                    SymRot -= Utilities.Deg2Rad(360);
                                }

                                // Now add them to the LightRot.
                                LightRot = LightRot + BlkRot + SymRot;
                            }

                            LightBlockRot = Convert.ToString(LightRot);

                            // Extract the attribute values for each luminaire block.
                            foreach (ObjectId AttId in Bref.AttributeCollection)
                            {
                                AttributeReference AttRef = (AttributeReference)Trans.GetObject(AttId, OpenMode.ForRead);

                                // Tags are matched exactly and case-sensitively, and any other tag
                                // is ignored.
                                switch (AttRef.Tag)
                                {
                                    case "PLESTAT#":
                                        LightStation = AttRef.TextString;
                                        break;
                                    case "PLECODE":
                                        LightCode = AttRef.TextString;
                                        // Get the maintenance factor for the luminaire that
                                        // might be used later if the user didn't enter one.

                                        TempMaintFactor = AllLampInfo.
                                                AsEnumerable().
                                                Where(ld => ld.PLECode == LightCode).
                                                Select(ld => ld.MaintenanceFactor).Single();
                                        break;
                                    case "PLEMTGH":
                                        LightMtgHeight = AttRef.TextString;
                                        break;
                                    case "PLEOUTR":
                                        LightOutreach = AttRef.TextString;
                                        break;
                                    case "PLEUPCAST":
                                        LightTilt = AttRef.TextString;
                                        break;
                                    case "PLEMTFCTR":
                                        LightMaint = AttRef.TextString;
                                        // A blank or whitespace-only factor is replaced by the
                                        // table value, formatted in the current culture.
                                        if (string.IsNullOrEmpty(LightMaint.Trim())) LightMaint = TempMaintFactor.ToString();
                                        break;
                                }
                            }

                            // An example record is
                            // "10.000,20.000,0.000;1.5708…;12;CODE;8;1;5;0.8". Fields are split on
                            // ";" and the position on ",", so no attribute value may contain a
                            // semicolon.
                            string dataRecord = LightPosnX + "," + LightPosnY + "," + LightPosnZ + ";" + LightBlockRot + ";" +
                                            LightStation + ";" + LightCode + ";" + LightMtgHeight + ";" + LightOutreach + ";" + LightTilt + ";" + LightMaint;

                            // Add the luminaire attribute records to the array which contains all of the luminaires' attribute values.
                            string[] tempValues = new string[LampData.Length + 1];
                            // Each append copies the whole array into a new one that is one slot
                            // longer. The leading null stays at index 0.
                            LampData.CopyTo(tempValues, 0);
                            tempValues.SetValue(dataRecord, LampData.Length);
                            LampData = tempValues;

                            ProgReporter.ReportProgress(() =>
                            {
                                StatusLabel.Text = String.Format("Station No. {0} data extracted.", LightStation);
                                ProgressBar.Value = currLum;
                            });

                            currLum++;
                        }
                    }

                    // Only reads happen in this transaction; committing simply ends it.
                    Trans.Commit();
                    ProgReporter.ReportProgress(() =>
                    {
                        ProgressBar.Visible = false;
                    });
                }

                if (DrawSchedule)
                {
                    ProgReporter.ReportProgress(() => { StatusLabel.Text = "Building Schedule."; });

                    // Create empty arrays which will be used to hold the values for each
                    // luminaire.
                    ArrayList StationNums = new ArrayList();
                    ArrayList XPosn = new ArrayList();
                    ArrayList YPosn = new ArrayList();
                    ArrayList ZPosn = new ArrayList();
                    ArrayList LumCode = new ArrayList();
                    ArrayList MtgHgt = new ArrayList();
                    ArrayList Rot = new ArrayList();
                    ArrayList Tilts = new ArrayList();
                    ArrayList XBeam = new ArrayList();
                    ArrayList YBeam = new ArrayList();
                    ArrayList Flux = new ArrayList();
                    ArrayList MaintFactor = new ArrayList();

                    // Line 1 of the LampData array may be an empty line.  If it is, then use
                    // line 2 instead.
                    int StartLMDCnt = 0;
                    // Slot 0 is never assigned, so with the null seed this always sets the start
                    // index to 1.
                    if (LampData.ElementAt(StartLMDCnt) == "" || LampData.ElementAt(StartLMDCnt) == null)
                    {
                        StartLMDCnt = 1;
                    }

                    // Loop through each of the lamp data records
                    for (int i = StartLMDCnt; i <= LampData.GetUpperBound(0); i++)
                    {
                        // Extract the individual record for each luminaire
                        // Record structure is as follows:
                        // x,y,z;Rotation;StationNo;Code;MtgHeight;Outreach;Tilt;MaintFactor

                        string[] LampDataRec = LampData.ElementAt(i).Split(new char[] { ';' });

                        // Get the individual luminaire data.
                        string[] XYPosn = LampDataRec.ElementAt(0).Split(new char[] { ',' });

                        // Only X and Y are parsed from the position; the Z value in the record is
                        // not used for the schedule.
                        double PosX = Convert.ToDouble(XYPosn.ElementAt(0), CultureInfo.InvariantCulture);
                        double PosY = Convert.ToDouble(XYPosn.ElementAt(1), CultureInfo.InvariantCulture);

                        double Rotation = Convert.ToDouble(LampDataRec.ElementAt(1));
                        string PlecCode = LampDataRec.ElementAt(3);
                        double MountingHeight = Convert.ToDouble(LampDataRec.ElementAt(4));
                        double Offset = Convert.ToDouble(LampDataRec.ElementAt(5));
                        double Tilt = Convert.ToDouble(LampDataRec.ElementAt(6));

                        double AdjustedMaintFactor = Convert.ToDouble(LampDataRec.ElementAt(7));

                        // Calculate the new posn in relation to the rotation and the offset
                        double XInRelPos = Utilities.CalcNewX(PosX, Rotation, Offset);
                        double YInRelPos = Utilities.CalcNewY(PosY, Rotation, Offset);

                        // Now find the x and y coordinates for the beam angle.  This will be the new idealpoint
                        double dX = 0;
                        double dY = 0;
                        // This is the horizontal distance tan(Tilt)·MountingHeight. For example, a
                        // 5° tilt at 10 gives about 0.0875 × 10 = 0.875, and the beam point is
                        // moved that far along the same rotation.
                        double Hyp = Math.Tan(Utilities.Deg2Rad(Tilt)) * MountingHeight;

                        dX = Utilities.CalcNewX(XInRelPos, Rotation, Hyp);
                        dY = Utilities.CalcNewY(YInRelPos, Rotation, Hyp);

                        // Convert the final rotation here back into polar

                        Rotation = Utilities.Rad2Deg(Rotation);
                        Rotation = Utilities.C2C(Rotation);

                        // Populate the arrays with the results.
                        StationNums.Add(LampDataRec.ElementAt(2));
                        XPosn.Add(PosX);
                        YPosn.Add(PosY);
                        MtgHgt.Add(MountingHeight);
                        // The ZPosn list receives the outreach (Offset), not the Z coordinate. It
                        // appears as the fifth field of the schedule record.
                        ZPosn.Add(Offset);
                        Rot.Add(Rotation);
                        Tilts.Add(Tilt);

                        MaintFactor.Add((AdjustedMaintFactor == TempMaintFactor) ? TempMaintFactor : AdjustedMaintFactor);
                      
                        XBeam.Add(dX);
                        YBeam.Add(dY);
                        LumCode.Add(PlecCode);
                        // Now get the flux of the PLE
                        double LumFlux = Convert.ToDouble(AllLampInfo.AsEnumerable().Where(ld => ld.PLECode == PlecCode).Select(ld => ld.Flux).Single());
                        double MaintFct = Convert.ToDouble(MaintFactor[MaintFactor.Count -1]);
                        // For example, a table flux of 10 with a maintenance factor of 0.8 gives
                        // 10 × 0.8 × 1000 = 8000.
                        double Output = LumFlux * MaintFct * 1000;
                        Flux.Add(Output);
                    }

                    // Build a comma separated record for each luminaire, starting with the station number,
                    // so that the records can be sorted for the schedule listing.

                    List<string> LightingInfo = new List<string>();
                    // Every list gets one entry per record, so LumCode.Count equals the number of
                    // luminaires.
                    for (int i = 0; i < LumCode.Count; i++)
                    {
                        // Field order is station, X, Y, mounting height, outreach, rotation, tilt,
                        // beam X, beam Y, code, maintenance factor, flux.
                        LightingInfo.Add(string.Concat(StationNums[i], ",", ((double)XPosn[i]).ToString("0.000", CultureInfo.InvariantCulture),
                            ",", ((double)YPosn[i]).ToString("0.000", CultureInfo.InvariantCulture), ",", Convert.ToString(MtgHgt[i], CultureInfo.InvariantCulture),
                            ",", Convert.ToString(ZPosn[i], CultureInfo.InvariantCulture), ",", ((double)Rot[i]).ToString("0.000", CultureInfo.InvariantCulture), ",", Convert.ToString(Tilts[i], CultureInfo.InvariantCulture),
                            ",", ((double)XBeam[i]).ToString("0.000", CultureInfo.InvariantCulture), ",", ((double)YBeam[i]).ToString("0.000", CultureInfo.InvariantCulture),
                            ",", LumCode[i], ",", Convert.ToString(MaintFactor[i], CultureInfo.InvariantCulture), ",", Convert.ToString(Flux[i], CultureInfo.InvariantCulture)));
                    }

                    // Sort first by station number
                    LightingInfo.Sort();

                    ProgReporter.ReportProgress(() =>
                    {
                        StatusLabel.Text = "Drawing Schedule.";
                    });

                    // Records are sorted as whole strings with the default comparer, so station
                    // "10" comes before station "2".
                    DrawObjects.CreateLampSchedule(LightingInfo, SchedulePoint);
                }

                // Create the directory if it doesn't already exist
                string OutputDir = Path.Combine(Path.GetTempPath(), @"GARDANIA\MRLite\OutputFiles");

                // CreateDirectory also creates any missing parent folders under the temp path.
                if (!Directory.Exists(OutputDir + @"\"))
                {
                    Directory.CreateDirectory(OutputDir + @"\");
                }

                if (DebugMode == true)
                {
                    // The file is overwritten on each debug run. The null seed slot is skipped by
                    // the check below.
                    StreamWriter sw = new StreamWriter(OutputDir + "\\LampDataOutput.txt");
                    foreach (string strLine in LampData)
                    {
                        if (strLine != null)
                        {
                            sw.WriteLine(strLine.ToString());
                        }
                    }
                    sw.Close();
                }

                // Create an isolumen array
                List<Point3D> MyPoints = MR_Light.CalcIsolumenPoints(LampData, GridSpacing, DebugMode, CalcMode, ProgReporter, StatusLabel, ProgressBar).
                    Select(pV => new Point3D(pV.x, pV.y, pV.z)).ToList();

                // The Z of each point carries the computed value. Contours are traced against it,
                // and maxZVal is taken from it.
                List<GARDANIA.Geometry.Line> lines = new List<GARDANIA.Geometry.Line>();
                List<PolyLine> polyLines = new List<PolyLine>();

                // Triangulate the MyPoints list here

                ProgReporter.ReportProgress(() =>
                {
                    StatusLabel.Text = "Triangulating Isolumens.";
                });

                Triangle triangulate = new Triangle();
                // After this call, triangulate.AllPoints holds the vertices and
                // triangulate.Triangles holds index triples into AllPoints. The debug drawing,
                // extents and contouring below all read from these two.
                triangulate.TriangulationDelaunay(MyPoints, lines, polyLines, true, 0.0001, ProgReporter, StatusLabel, ProgressBar);

                int currT = 1;

                if (DebugMode)
                {
                    ProgReporter.ReportProgress(() =>
                    {
                        StatusLabel.Text = "Drawing triangles.";
                        ProgressBar.Visible = true;
                        ProgressBar.Minimum = 0;
                        ProgressBar.Maximum = triangulate.Triangles.Count;
                        ProgressBar.Value = 0;
                    });

                    foreach (Triangle tr in triangulate.Triangles)
                    {
                        // Each vertex index is resolved through AllPoints and converted to an
                        // AutoCAD Point3d for drawing.
                        Point3d pt1 = new Point3d(triangulate.AllPoints[tr.Indices[0]].X, triangulate.AllPoints[tr.Indices[0]].Y, triangulate.AllPoints[tr.Indices[0]].Z);
                        Point3d pt2 = new Point3d(triangulate.AllPoints[tr.Indices[1]].X, triangulate.AllPoints[tr.Indices[1]].Y, triangulate.AllPoints[tr.Indices[1]].Z);
                        Point3d pt3 = new Point3d(triangulate.AllPoints[tr.Indices[2]].X, triangulate.AllPoints[tr.Indices[2]].Y, triangulate.AllPoints[tr.Indices[2]].Z);

                        DrawObjects.DrawTriangle(pt1, pt2, pt3);

                        ProgReporter.ReportProgress(() =>
                        {
                            ProgressBar.Value = currT;
                        });

                        currT++;
                    }
                    ProgReporter.ReportProgress(() =>
                    {
                        ProgressBar.Visible = false;
                    });
                }

                // Next, calculate the min and max values from the triangulated array

                List<double> ptTriXVal = triangulate.AllPoints.Select(pt => pt.X).ToList();
                List<double> ptTriYVal = triangulate.AllPoints.Select(pt => pt.Y).ToList();
                List<double> ptTriZVal = triangulate.AllPoints.Select(pt => pt.Z).ToList();

                // Min and Max throw InvalidOperationException if the triangulation produced no
                // points.
                double minXVal = ptTriXVal.Min();
                double maxXVal = ptTriXVal.Max();
                double minYVal = ptTriYVal.Min();
                double maxYVal = ptTriYVal.Max();
                double minZVal = ptTriZVal.Min();
                double maxZVal = ptTriZVal.Max();

                // Next, loop through the triangulation each time through the
                // ContourInterval Array.

                string[] ContourLevels = ContIntervals.Split(new char[] { ',' });

                List<string> ContourInfo = new List<string>();

                // For example, "5,10!,20" becomes "5,8,MR_DSH,Colour_8_018",
                // "10,1,Continuous,Black_035" and "20,8,MR_DSH,Colour_8_018". The "!" must be the
                // last character, because Substring drops only the final character, and entries
                // are not trimmed.
                for (int i = 0; i <= ContourLevels.GetUpperBound(0); i++)
                {
                    // If the contour line is one of the thicker contours
                    // i.e. it has an ! after it, then
                    // include ,1,Continuous,Black_035 after it
                    if (ContourLevels[i].Contains("!"))
                    {
                        string stringToSend = ContourLevels[i].Substring(0, ContourLevels[i].Length - 1) + ",1,Continuous,Black_035";
                        ContourInfo.Add(stringToSend);
                    }
                    else
                    {
                        string stringToSend = ContourLevels[i] + ",8,MR_DSH,Colour_8_018";
                        ContourInfo.Add(stringToSend);
                    }
                }

                int ConVal = 0;

                string[] stringedContourInfo = ContourInfo[ConVal].Split(new char[] { ',' });

                double ContVal = Convert.ToDouble(stringedContourInfo[0]);
                short ContColour = Convert.ToInt16(stringedContourInfo[1]);
                string ContLineType = stringedContourInfo[2];
                string ContLayer = stringedContourInfo[3];

                ProgReporter.ReportProgress(() =>
                {
                    StatusLabel.Text = "Contouring.";
                    ProgressBar.Visible = true;
                    ProgressBar.Minimum = 0;
                    ProgressBar.Maximum = ContourLevels.Count();
                    ProgressBar.Value = 0;
                });

                int currC = 1;

                // Each pass draws one level and then loads the next. The loop stops after the last
                // entry, or when the next level exceeds maxZVal, so levels are meant to be
                // ascending. For example, with levels 5, 10 and 20 and maxZVal 12, levels 5 and 10
                // are drawn and 20 ends the loop.
                do
                {
                    ProgReporter.ReportProgress(() =>
                    {
                        StatusLabel.Text = string.Format("Contour Level {0}.", ContVal);
                    });

                    foreach (Triangle tr in triangulate.Triangles)
                    {
                        List<Point3D> ContourLine = Contour.Contours(triangulate.AllPoints[tr.Indices[0]],
                                                                    triangulate.AllPoints[tr.Indices[1]],
                                                                    triangulate.AllPoints[tr.Indices[2]], ContVal);

                        // A segment is skipped only when both returned end points have Y equal to
                        // −999.
                        if (ContourLine[0].Y != -999 || ContourLine[1].Y != -999)
                        {
                            // Make sure that the found countour line segments are inside the extents
                            int P1x = Utilities.CheckXInRange(minXVal, maxXVal, ContourLine[0].X);
                            int P1y = Utilities.CheckYInRange(minYVal, maxYVal, ContourLine[0].Y);
                            int P2x = Utilities.CheckXInRange(minXVal, maxXVal, ContourLine[1].X);
                            int P2y = Utilities.CheckYInRange(minYVal, maxYVal, ContourLine[1].Y);

                            if (P1x + P1y + P2x + P2y == 4)
                            {
                                // Both ends get ContVal as their Z, so each segment sits at the
                                // elevation of its own level.
                                Point3d pt1 = new Point3d(ContourLine[0].X, ContourLine[0].Y, ContVal);
                                Point3d pt2 = new Point3d(ContourLine[1].X, ContourLine[1].Y, ContVal);

                                DrawObjects.DrawContour(pt1, pt2, ContColour, ContLineType, ContLayer);
                            }
                        }
                    }
                    ConVal++;
                    if (ConVal == ContourLevels.Count())
                    {
                        break;
                    }
                    stringedContourInfo = ContourInfo[ConVal].Split(new char[] { ',' });

                    ContVal = Convert.ToDouble(stringedContourInfo[0]);
                    ContColour = Convert.ToInt16(stringedContourInfo[1]);
                    ContLineType = stringedContourInfo[2];
                    ContLayer = stringedContourInfo[3];
                    ProgReporter.ReportProgress(() =>
                    {
                        ProgressBar.Value = currC;
                    });
                    currC++;
                } while (ConVal <= ContourLevels.Count() - 1 && ContVal <= maxZVal);

                ProgReporter.ReportProgress(() =>
                {
                    StatusLabel.Text = string.Empty;
                    ProgressBar.Visible = false;
                });

                string strLaunch;

                // Isolate the isolume layer, so the gradient region
                // doesn't obscure these lines.

                strLaunch = "layiso\nL\n\n";
                // SendStringToExecute only queues these strings; the isolate, join and unisolate
                // commands run in the order sent once AutoCAD processes the queue, not within this
                // call.
                Doc.SendStringToExecute(strLaunch, false, false, true);

                // Compute the window extents of the isolumes, and then send the pedit command to join the isolume lines.

                Point3d ExtentsPt1 = new Point3d(minXVal - 1, minYVal - 1, 0.0);
                // The selection window is widened by one drawing unit on every side, so segments
                // lying on the extents still fall inside it.
                Point3d ExtentsPt2 = new Point3d(maxXVal + 1, maxYVal + 1, 0.0);

                // InvariantCulture keeps "." as the decimal separator, so the comma between X and
                // Y stays unambiguous on the command line.
                string strExtentsPt1 = ExtentsPt1.X.ToString(CultureInfo.InvariantCulture) + "," + ExtentsPt1.Y.ToString(CultureInfo.InvariantCulture);
                string strExtentsPt2 = ExtentsPt2.X.ToString(CultureInfo.InvariantCulture) + "," + ExtentsPt2.Y.ToString(CultureInfo.InvariantCulture);

                // PEDIT is run with Multiple and a Window built from the two corners; an empty
                // line ends the selection, Y converts the lines, and J joins them with a fuzz
                // distance of 0.005.
                strLaunch = "_PEDIT\nM\nW\n" + strExtentsPt1 + "\n" + strExtentsPt2 + "\n\nY\nJ\n0.005\nL\nON\n\n";
                Doc.SendStringToExecute(strLaunch, false, false, true);

                // Restore the layers that were isolated.

                strLaunch = "layuniso\n";
                Doc.SendStringToExecute(strLaunch, false, false, true);

                // Set the layer to the original state
                LayerTools.SetLayerCurrent(OrigLayer);
            }   // End of using
        }   // End of ProcessLights
    }
}
