/*
 * Turns a list of lamp records into a grid of ground points whose z value holds the summed
 * illuminance from nearby lamps. CalcIsolumenPoints parses each record into parallel ArrayLists
 * indexed by lamp. It loads one intensity table per distinct lamp code from files beside the
 * assembly and lays a rectangular grid around the lamps. For every grid point it then adds each
 * close lamp's contribution, looking up or interpolating that lamp's table at the gamma and C
 * angles returned by FindGammaAndC.gpLongLat2. Progress goes to the given status label and
 * progress bar through ProgReporter, and in debug mode each step is traced to text files and the
 * points are drawn.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.IO;
using System.Collections;
using GARDANIA.TaskProgress;
using GARDANIA;

namespace ACAD_Light
{
    /// <summary>
    /// Holds only the static isolumen calculation, so no state is kept between calls.
    /// </summary>
    public class MR_Light
    {
        /// <summary>
        /// Each LampData entry is one ';'-separated record. Field 0 is the pole base as "x,y,z", 1
        /// is AngleZORAL, 3 is an integer lamp code, 4 the lantern height above the pole base, 5
        /// the reach, 6 the orientation in degrees and 7 a multiplier applied to each contribution
        /// of that lamp. The result has one entry per grid point, with x and y from the grid and z
        /// the summed illuminance. GridSpacing must be positive, or the grid loop never advances.
        /// </summary>
        public static List<ptVertex> CalcIsolumenPoints(string[] LampData, double GridSpacing, bool debugmode, int CalcMode, ProgressReporter ProgReporter, ToolStripStatusLabel StatusLabel, ToolStripProgressBar ProgressBar)
        {
            List<ptVertex> CalcGrid = new List<ptVertex>();

            // A null or empty first entry is skipped so that an array with an unused slot 0 still
            // parses. Only slot 0 gets this check: empty or null entries at later positions throw
            // when parsed, and an empty array throws here.
            int StartLoop = 0;
            if (LampData.ElementAt(0) == "" || LampData.ElementAt(0) == null)
            {
                StartLoop = 1;
            }

            // The fourteen ArrayLists are parallel: index j in each refers to the same lamp
            // record, in input order, and both the per-lamp loop and the debug dump depend on them
            // staying aligned.
            ArrayList PoleX = new ArrayList();
            ArrayList PoleY = new ArrayList();
            ArrayList PoleZ = new ArrayList();
            ArrayList AZOR = new ArrayList();
            ArrayList LCode = new ArrayList();
            ArrayList HtLant = new ArrayList();
            ArrayList ORch = new ArrayList();
            ArrayList LampX = new ArrayList();
            ArrayList LampY = new ArrayList();
            ArrayList LampZ = new ArrayList();
            ArrayList Aimx = new ArrayList();
            ArrayList Aimy = new ArrayList();
            ArrayList Aimz = new ArrayList();
            ArrayList DoD = new ArrayList();

            // The 27 C angles in the column order of each intensity table row. They run from 270
            // up to 355, wrap to 0 at index 13 and continue to 90, so only the half-plane from 270
            // through 0 to 90 is tabulated, and C values outside it are folded in before lookup.
            // Steps are 15 near the ends, 10 next to them and 5 in the middle, so bracketing must
            // use these values rather than a fixed step.
            int[] CAngle = { 270, 285, 300, 310, 315, 320, 325, 330, 335, 340, 345, 350, 355, 0, 5,
                             10, 15, 20, 25, 30, 35, 40, 45, 50, 60, 75, 90 };

            // The 36 gamma angles, each with the flat offset where its row starts in a lamp's
            // intensity list. Every offset is the row number times 27, one value per C angle, so
            // the entry for gamma row r and C column c sits at 27*r + c. For example gamma 47.5
            // starts at 189, and its C = 10 value (column 15) is element 204. A table file
            // therefore needs 36*27 = 972 values.
            GammaTable[] GammaTab = new GammaTable[36];
            GammaTab[0].Angle = 0; GammaTab[0].ITableRowStartInd = 0;
            GammaTab[1].Angle = 10; GammaTab[1].ITableRowStartInd = 27;
            GammaTab[2].Angle = 20; GammaTab[2].ITableRowStartInd = 54;
            GammaTab[3].Angle = 30; GammaTab[3].ITableRowStartInd = 81;
            GammaTab[4].Angle = 35; GammaTab[4].ITableRowStartInd = 108;
            GammaTab[5].Angle = 40; GammaTab[5].ITableRowStartInd = 135;
            GammaTab[6].Angle = 45; GammaTab[6].ITableRowStartInd = 162;
            GammaTab[7].Angle = 47.5; GammaTab[7].ITableRowStartInd = 189;
            GammaTab[8].Angle = 50; GammaTab[8].ITableRowStartInd = 216;
            GammaTab[9].Angle = 52.5; GammaTab[9].ITableRowStartInd = 243;
            GammaTab[10].Angle = 55; GammaTab[10].ITableRowStartInd = 270;
            GammaTab[11].Angle = 57.5; GammaTab[11].ITableRowStartInd = 297;
            GammaTab[12].Angle = 60; GammaTab[12].ITableRowStartInd = 324;
            GammaTab[13].Angle = 62.5; GammaTab[13].ITableRowStartInd = 351;
            GammaTab[14].Angle = 65; GammaTab[14].ITableRowStartInd = 378;
            GammaTab[15].Angle = 67.5; GammaTab[15].ITableRowStartInd = 405;
            GammaTab[16].Angle = 70; GammaTab[16].ITableRowStartInd = 432;
            GammaTab[17].Angle = 72.5; GammaTab[17].ITableRowStartInd = 459;
            GammaTab[18].Angle = 75; GammaTab[18].ITableRowStartInd = 486;
            GammaTab[19].Angle = 77.5; GammaTab[19].ITableRowStartInd = 513;
            GammaTab[20].Angle = 80; GammaTab[20].ITableRowStartInd = 540;
            GammaTab[21].Angle = 82.5; GammaTab[21].ITableRowStartInd = 567;
            GammaTab[22].Angle = 85; GammaTab[22].ITableRowStartInd = 594;
            GammaTab[23].Angle = 87.5; GammaTab[23].ITableRowStartInd = 621;
            GammaTab[24].Angle = 90; GammaTab[24].ITableRowStartInd = 648;
            GammaTab[25].Angle = 92.5; GammaTab[25].ITableRowStartInd = 675;
            GammaTab[26].Angle = 95; GammaTab[26].ITableRowStartInd = 702;
            GammaTab[27].Angle = 97.5; GammaTab[27].ITableRowStartInd = 729;
            GammaTab[28].Angle = 100; GammaTab[28].ITableRowStartInd = 756;
            GammaTab[29].Angle = 102.5; GammaTab[29].ITableRowStartInd = 783;
            GammaTab[30].Angle = 105; GammaTab[30].ITableRowStartInd = 810;
            GammaTab[31].Angle = 120; GammaTab[31].ITableRowStartInd = 837;
            GammaTab[32].Angle = 135; GammaTab[32].ITableRowStartInd = 864;
            GammaTab[33].Angle = 150; GammaTab[33].ITableRowStartInd = 891;
            GammaTab[34].Angle = 165; GammaTab[34].ITableRowStartInd = 918;
            GammaTab[35].Angle = 180; GammaTab[35].ITableRowStartInd = 945;

            // Parses each record and derives the lamp position and its aim point. GetUpperBound(0)
            // is the last index, so the loop is inclusive.
            for (int i = StartLoop; i <= LampData.GetUpperBound(0); i++)
            {
                //Split up lamp data with ";" delimiter.
                string[] split1 = LampData.ElementAt(i).Split(';');

                //Split up pole location with "," delimiter.
                string[] split2 = split1.ElementAt(0).Split(',');

                //Extract pole location values from array.
                double XPoleAL = Convert.ToDouble(split2.ElementAt(0), CultureInfo.InvariantCulture);
                double YPoleAL = Convert.ToDouble(split2.ElementAt(1), CultureInfo.InvariantCulture);
                double ZPoleAL = Convert.ToDouble(split2.ElementAt(2), CultureInfo.InvariantCulture);

                //Extract only lamp track parameters from array.
                double AngleZORAL = Convert.ToDouble(split1.ElementAt(1));
                // Field 2 is not read. The lamp code is kept as a string here and converted to int
                // later as the dictionary key, so it must be an integer string.
                string LampCodeAL = split1.ElementAt(3);
                double HtLantAL = Convert.ToDouble(split1.ElementAt(4));
                double OReachAL = Convert.ToDouble(split1.ElementAt(5));
                double OrientationAL = Convert.ToDouble(split1.ElementAt(6));
                // Only the orientation is converted to radians here; AngleZORAL goes to the
                // Utilities calls in the form it was read.
                OrientationAL = Utilities.Deg2Rad(OrientationAL);
                // Stored in DoD and multiplied into each illuminance contribution from this lamp,
                // so 0 removes the lamp from the result and 1 leaves the table value unchanged.
                double LanternAngleAL = Convert.ToDouble(split1.ElementAt(7));

                //Calc lamp position by getting new x,y with orientation.
                double NewX = Utilities.CalcNewX(XPoleAL, AngleZORAL, OReachAL);
                double NewY = Utilities.CalcNewY(YPoleAL, AngleZORAL, OReachAL);
                // Lamp height is absolute: pole base Z plus lantern height, so a base of 2.0 and a
                // height of 10.0 give 12.0.
                double ZLampAL = Convert.ToDouble(ZPoleAL + HtLantAL);

                //Calc new point along lamp axis.
                double NewXAL = 0;
                double NewYAL = 0;
                // Horizontal distance, along AngleZORAL, from the lamp to where a line leaning by
                // the orientation angle from vertical drops HtLantAL to pole base level. Height 10
                // at 10 degrees gives 10 * tan(10°) ≈ 1.76, and 0 degrees puts the aim point
                // directly below the lamp.
                double TanAngle = Math.Tan(OrientationAL) * HtLantAL;
                NewXAL = Utilities.CalcNewX(NewX, AngleZORAL, TanAngle);
                NewYAL = Utilities.CalcNewY(NewY, AngleZORAL, TanAngle);

                //Collect data from  lamp track into arrays.
                PoleX.Add(XPoleAL);
                PoleY.Add(YPoleAL);
                PoleZ.Add(ZPoleAL);
                LCode.Add(LampCodeAL);
                HtLant.Add(HtLantAL);
                ORch.Add(OReachAL);
                LampX.Add(NewX);
                LampY.Add(NewY);
                LampZ.Add(ZLampAL);
                Aimx.Add(NewXAL);
                Aimy.Add(NewYAL);
                Aimz.Add(ZPoleAL);    //Aim Z value is set to pole base level.
                DoD.Add(LanternAngleAL);
                AZOR.Add(AngleZORAL);
            }

            //Create new array of lamp track lamp codes.
            ArrayList LampCodes = new ArrayList();
            foreach (string LC in LCode)
            {
                LampCodes.Add(LC);
            }
            // Sorting places equal codes next to each other, so the single pass below can drop
            // repeats by comparing only with the last kept code. It is a string sort, so "10"
            // comes before "9", which does not affect the de-duplication.
            LampCodes.Sort();

            //Remove repeating lamp track lamp codes.
            ArrayList UniqueLampCodes = new ArrayList();
            // With no lamp records, for example an array holding only an empty slot 0, LampCodes
            // is empty and this index throws.
            UniqueLampCodes.Add(LampCodes[0]);
            for (int i = 1; i < LampCodes.Count; i++)
            {
                if (LampCodes[i].ToString() != UniqueLampCodes[UniqueLampCodes.Count - 1].ToString())
                {
                    UniqueLampCodes.Add(LampCodes[i]);
                }
            }

            //Get settings directory path.
            string SettingsDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Intensity table files are read from an ITableData folder next to the running
            // assembly, not from the drawing's folder.
            string ITableDir = SettingsDirectory + "\\ITableData";

            //Create I table dictionary.
            //Key: LampCode
            //Value: Array containing luminous intensity data.
            Dictionary<int, ITabData> ITableDict = new Dictionary<int, ITabData>();

            //Iterate for each unique lamp track lamp code.
            for (int i = 0; i < UniqueLampCodes.Count; i++)
            {
                //Create empty ITable data.
                ITabData ITableData = new ITabData();

                //Get unique lamp codes from list.
                string LampCode = UniqueLampCodes[i].ToString();
                // The file name comes from the ACADLight.AllLampInfo entry whose PLECode equals
                // this code. Single throws if there is no such entry or more than one, which stops
                // the whole calculation.
                string ITableFileName = ACADLight.AllLampInfo.Where(ld => ld.PLECode == LampCode).Select(ld => ld.ITable).Single();

                //Create stream and open the accompanying I-Table file.
                StreamReader srtIT = new StreamReader(ITableDir + "\\" + ITableFileName);

                //Use '/r/n' delimiter to split data into lines.
                string[] lines = srtIT.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                //Iterate for each lines starting at 2nd row.
                for (int j = 1; j <= lines.GetUpperBound(0); j++)
                {
                    //Use ' ' delimiter (multiple).
                    string[] ITableValues = lines.ElementAt(j).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    //Iterate for each array element and add value to array.
                    foreach (String IV in ITableValues)
                    {
                        // Values are appended in file order after the first line, however they are
                        // spread over lines. The file must therefore list them row by row in gamma
                        // order, with 27 C values per row, to match the GammaTab offsets and
                        // CAngle columns. Parsing uses the invariant culture, so the decimal
                        // separator is a dot.
                        ITableData.AddIntVal(Convert.ToDouble(IV, CultureInfo.InvariantCulture));
                    }
                }

                //Add Flux in Lumens.
                ITableData.Flux = ACADLight.AllLampInfo.Where(ld => ld.PLECode == LampCode).Select(ld => ld.Flux).Single();
                //Add this lamp code sub-array to the dictionary.
                ITableDict.Add(Convert.ToInt32(LampCode), ITableData);

                //Close ITableData.dat.
                srtIT.Close();
            }

            //Find XY Max and Min values using LampX and LampY arrays.
            double XMin = Utilities.FindMin(LampX);
            // The bounds come from lamp positions (LampX, LampY) only, not from pole or aim
            // positions.
            double XMax = Utilities.FindMax(LampX);
            double YMin = Utilities.FindMin(LampY);
            double YMax = Utilities.FindMax(LampY);

            //Create analysis grid.
            XMin = XMin - 50.0; XMax = XMax + 50.0;
            // The grid extends 50 drawing units beyond the outermost lamps on every side; lamps
            // from X 0 to 100 give a grid X range of -50 to 150.
            YMin = YMin - 50.0; YMax = YMax + 50.0;
            ptVertex pvert = new ptVertex();
            int GridPtNo = 0;
            double XIso = GridSpacing;
            double YIso = GridSpacing;
            double XUpLeft = XMin;
            double YUpLeft = YMin;
            // Fills the grid column by column: Y climbs from YMin in GridSpacing steps, and once
            // it passes YMax it resets to YMin while X moves one step. Each point is added before
            // the check, so no point lies above YMax, and the loop ends when X passes XMax. With X
            // from -50 to 150, Y from -50 to 50 and spacing 10 this gives 21 columns of 11 points,
            // 231 in all. Every point starts with z 0.
            do
            {
                pvert.x = XUpLeft;
                pvert.y = YUpLeft;
                pvert.z = 0.0;
                CalcGrid.Add(pvert);

                YUpLeft = YUpLeft + YIso;
                GridPtNo++;

                if (YUpLeft > YMax)
                {
                    XUpLeft = XUpLeft + XIso;
                    YUpLeft = YMin;
                }
            } while (XUpLeft <= XMax);

            //Check if debug mode is on, if so start calculation output library.
            StreamWriter sw = null;
            try
            {
                // The trace file is opened even when debugmode is false, and closed after the grid
                // loop. If it cannot be created, for example because the
                // GARDANIA\MRLite\OutputFiles folder under the temp path does not exist, debug
                // output is turned off for the rest of the call instead of failing.
                sw = new StreamWriter(Path.Combine(Path.GetTempPath(), "GARDANIA\\MRLite\\OutputFiles\\IsolumenCalcOutput.txt"));
            }
            catch (Exception)
            {
                debugmode = false;
            }
            if (debugmode)
            {
                // Header describing the block written below for each lamp that contributes to a
                // grid point.
                sw.WriteLine("Format is:");
                sw.WriteLine("The indented lines only appear for the FORTRAN code");
                sw.WriteLine("******************************************************************************");
                sw.WriteLine("Grid Point Number, Grid Point X, Grid Point Y, Grid Point Z");
                sw.WriteLine("Lamp Code");
                sw.WriteLine("Lamp X, Lamp Y, Lamp Z");
                sw.WriteLine("Aim X, Aim Y, Aim Z");
                sw.WriteLine("Distance to Lamp, Mounting Height, Azimuth");
                sw.WriteLine("\tQX , QY");
                sw.WriteLine("\tXA , YA , ZA");
                sw.WriteLine("\tT");
                sw.WriteLine("\tC1 , C2 , SN1 , SN2 , CS1 , CS2");
                sw.WriteLine("\tQXT , QYT");
                sw.WriteLine("\tSN3 , CS3");
                sw.WriteLine("\tdX, dY, dZ");
                sw.WriteLine("\tXX, XT, YT, ZT, XTT, YTT");
                sw.WriteLine("\tDZ");
                sw.WriteLine("Gamma, C");
                sw.WriteLine("ITable Row 1, ITable Row 2");
                sw.WriteLine("ITable Column 1, ITable Column 2");
                sw.WriteLine("Intensities => I1, I2, I3, I4, I5, I6, I7 : Values may be replaced or suffixed with :- R = Retrieved, I = Interpolated, NU = Not Used");
                sw.WriteLine("Calculated intensity from lamp at grid point");
                sw.WriteLine("******************************************************************************");

            }

            int CurrGP = 1;
            // UI controls are only touched inside lambdas handed to ProgReporter.ReportProgress.
            // The bar's range is set to the grid size so that CurrGP, which runs from 1 to
            // CalcGrid.Count, maps onto it.
            ProgReporter.ReportProgress(() =>
            {
                ProgressBar.Visible = true;
                ProgressBar.Minimum = 0;
                ProgressBar.Maximum = CalcGrid.Count;
                ProgressBar.Value = 0;
            });
            //Iterate through each gridpoint starting and calculate the lux value.
            for (int i = 0; i < CalcGrid.Count; i++)
            {
                ProgReporter.ReportProgress(() =>
                {
                    StatusLabel.Text = string.Format("Isolumen Grid Point {0}.", CurrGP);
                    ProgressBar.Value = CurrGP;
                });

                //Extract gridpoint coordinates.
                ptVertex GP2ResultAdd = CalcGrid[i];
                // GP supplies the coordinates for distances, while GP2ResultAdd collects the
                // illuminance in its z and is written back to CalcGrid[i] once all lamps are
                // processed.
                ptVertex GP = CalcGrid[i];

                // Every lamp is tested against every grid point, so the work grows with grid
                // points times lamps.
                for (int j = 0; j < PoleX.Count; j++)
                {
                    //Extract lamp track parameters.
                    //Lamp code extracted earlier.
                    double LampXAL = Convert.ToDouble(LampX[j].ToString());
                    double LampYAL = Convert.ToDouble(LampY[j].ToString());
                    double LampZAL = Convert.ToDouble(LampZ[j].ToString());
                    double AimXAL = Convert.ToDouble(Aimx[j].ToString());
                    double AimYAL = Convert.ToDouble(Aimy[j].ToString());
                    double AimZAL = Convert.ToDouble(Aimz[j].ToString());

                    //Calculate distance from lamp to grid point.
                    double DX = Convert.ToDouble(LampX[j].ToString()) - GP.x;
                    double DY = Convert.ToDouble(LampY[j].ToString()) - GP.y;
                    double DZ = Convert.ToDouble(LampZ[j].ToString()) - GP.z;
                    // Straight-line distance from grid point to lamp. Only lamps closer than 150
                    // drawing units are included; anything farther adds nothing to this point.
                    double DLamp = (DX * DX) + (DY * DY) + (DZ * DZ);
                    DLamp = Math.Sqrt(DLamp);

                    //Calculate DoD relative to each lamp in track.
                    double LanternAngle = Convert.ToDouble(DoD[j]);

                    //If calculated distance from grid point to lamp is less than 150, then proceed.
                    if (DLamp < 150)
                    {
                        double Gamma, C;

                        //initialise variables
                        int ITabRow1 = 0;
                        int ITabRow2 = 0;
                        int ITabCol1 = 0;
                        int ITabCol2 = 0;

                        //Write data to library if debug mode is on.
                        if (debugmode)
                        {
                            sw.WriteLine("Point No : ," + i.ToString());
                            sw.WriteLine("Grid Point Coord : ," + GP.x.ToString() + "," + GP.y.ToString() + "," + GP.z.ToString());
                            sw.WriteLine("Lamp Code : ," + LCode[j].ToString());
                            sw.WriteLine("Lamp Coord : ," + LampXAL.ToString() + "," + LampYAL.ToString() + "," + LampZAL.ToString());
                            sw.WriteLine("Aiming Point Coord : ," + AimXAL.ToString() + "," + AimYAL.ToString() + "," + AimZAL.ToString());
                            sw.WriteLine("Point to Lamp Distance : ," + DLamp.ToString());
                            sw.WriteLine("Mounting Height : ," + HtLant[j].ToString());
                            sw.WriteLine("Azimuth : ," + AZOR[j].ToString());
                        }

                        double cosT = DZ / DLamp;

                        //Case statement calls function to calculate Gamma and C.
                        ptVertex GammaAndC = FindGammaAndC.gpLongLat2(LCode[j].ToString(), GP,
                                             Convert.ToDouble(HtLant[j].ToString()), DLamp,
                                             LampXAL, LampYAL, LampZAL, AimXAL, AimYAL, AimZAL,
                                             Convert.ToDouble(AZOR[j].ToString()), debugmode, sw);
                        // gpLongLat2 returns gamma in x and C in y. It also receives the debug
                        // flag and the trace writer.
                        Gamma = GammaAndC.x;
                        C = GammaAndC.y;
                        // Raw gamma and C values, before folding, are traced only when CalcMode is
                        // 1.
                        if (debugmode && CalcMode == 1)
                        {
                            sw.WriteLine(Gamma.ToString() + "," + C.ToString());
                        }

                        //If-then statements correct value of C for 90 to 270 range by two rules.
                        if (C <= +180 && C > 090)
                        {
                            // Folds C from the 90–180 side onto 0–90 by mirroring about 90: 120
                            // becomes 60 and 180 becomes 0.
                            C = (180 - C);
                            if (debugmode)
                            {
                                sw.WriteLine("C <= 180 And C > 90. Altered Value = " + C.ToString());
                            }
                        }

                        if (C < 270 && C > 180)
                        {
                            // Folds 180–270 onto 270–360 by mirroring about 270: 200 becomes 340
                            // and 181 becomes 359. After both steps, a C from 0 up to 360 lies in
                            // the tabulated 270–360 or 0–90 range.
                            C = 270 - C + 270;
                            if (debugmode)
                            {
                                sw.WriteLine("C < 270 And C > 180. Altered Value = " + C.ToString());
                            }
                        }

                        //Get luminous intensity from dictionary with key = lamp code.
                        int LampCodeKey = Convert.ToInt32(LCode[j].ToString());
                        // Every code in LCode went into UniqueLampCodes and had its table loaded
                        // above, so this lookup finds it.
                        ArrayList LIntDat = ITableDict[LampCodeKey].IntVals;

                        //Get Flux value.
                        double Flux = ITableDict[LampCodeKey].Flux;

                        //Initialise values.
                        double I1 = 0.0;
                        double I2 = 0.0;
                        double I3 = 0.0;
                        double I4 = 0.0;

                        // After the search, C1 and C2 hold the bracketing C angles and
                        // GammaTabAngle1 and GammaTabAngle2 the bracketing gamma angles. The
                        // interpolation formulas below read these variables once the loops have
                        // exited.
                        int C1 = 0;
                        int C2 = 0;
                        double GammaTabAngle1 = 0.0;
                        double GammaTabAngle2 = 0.0;
                        // CAngleRow is the found flag for both searches (1 means columns are
                        // chosen), and CAngleColumn walks gamma rows, not C columns. The value 999
                        // in ITabRow2 or ITabCol2 means only one row or column is needed.
                        int CAngleRow = 0;
                        int CAngleColumn = 0;

                        //Loop thru Gamma Table to determine which rows and columns in ITable to read from.
                        do
                        {
                            // The outer loop scans gamma rows 0 to 34 for an exact match or a
                            // bracket with the next row.
                            GammaTabAngle1 = GammaTab[CAngleColumn].Angle;
                            if (Gamma == GammaTabAngle1)
                            {
                                // An exact gamma reads a single row, marked by 999 in ITabRow2.
                                ITabRow1 = GammaTab[CAngleColumn].ITableRowStartInd;
                                ITabRow2 = 999;

                                //Loop thru C Angle dimension.
                                int CAngleColInd1 = 0;
                                // Scans C columns 0 to 25 for an exact value or a bracket with the
                                // next column. For example C = 12 stops at column 15 (10), with
                                // ITabCol2 set to 16 (15).
                                do
                                {
                                    C1 = CAngle[CAngleColInd1];
                                    if (C == C1)
                                    {
                                        ITabCol1 = CAngleColInd1;
                                        ITabCol2 = 999;
                                        CAngleRow = 1;
                                    }
                                    else
                                    {
                                        C2 = CAngle[CAngleColInd1 + 1];
                                        if (C > C1 && C < C2)
                                        {
                                            ITabCol1 = CAngleColInd1;
                                            ITabCol2 = CAngleColInd1 + 1;
                                            CAngleRow = 1;
                                        }
                                    }
                                    CAngleColInd1++;
                                } while (CAngleRow != 1 && CAngleColInd1 < CAngle.GetUpperBound(0));
                                // ITabCol2 is still 0 only when no column matched, because a match
                                // sets it to 999 or to at least 1. The lookup then uses column 26,
                                // the 90 degree entry, alone. This is how C exactly 90 is handled,
                                // since the scan stops before testing column 26 for equality.
                                if (ITabCol2 == 0)
                                {
                                    ITabCol1 = 26;
                                    ITabCol2 = 999;
                                    CAngleRow = 1;
                                }
                            }

                            else
                            {
                                // Gamma lies between this row and the next, so both row offsets
                                // are kept for interpolation; 48.5 lies between 47.5 (offset 189)
                                // and 50 (offset 216).
                                GammaTabAngle2 = GammaTab[CAngleColumn + 1].Angle;
                                if (Gamma > GammaTabAngle1 && Gamma < GammaTabAngle2)
                                {
                                    ITabRow1 = GammaTab[CAngleColumn].ITableRowStartInd;
                                    ITabRow2 = GammaTab[CAngleColumn + 1].ITableRowStartInd;

                                    //Loop thru C Angle dimension.
                                    int CAngleColInd1 = 0;
                                    do
                                    {
                                        C1 = CAngle[CAngleColInd1];
                                        if (C == C1)
                                        {
                                            ITabCol1 = CAngleColInd1;
                                            ITabCol2 = 999;
                                            CAngleRow = 1;
                                        }
                                        else
                                        {
                                            C2 = CAngle[(CAngleColInd1 + 1)];
                                            // The 0 that follows 355 in CAngle is treated as 360
                                            // here, so C = 357 brackets columns 12 and 13 and
                                            // interpolates (357 − 355) / (360 − 355) = 0.4 of the
                                            // way from the 355 value to the 0 value.
                                            if (C2 == 0)
                                            {
                                                C2 = 360;
                                            }
                                            if (C > C1 && C < C2)
                                            {
                                                ITabCol1 = CAngleColInd1;
                                                ITabCol2 = CAngleColInd1 + 1;
                                                CAngleRow = 1;
                                            }
                                        }
                                        CAngleColInd1++;
                                    } while (CAngleRow != 1 && CAngleColInd1 < CAngle.GetUpperBound(0));
                                    // Same no-match fallback as above: column 26 alone, together
                                    // with the two bracketing gamma rows.
                                    if (ITabCol2 == 0)
                                    {
                                        ITabCol1 = 26;
                                        ITabCol2 = 999;
                                        CAngleRow = 1;
                                    }
                                }
                            }
                            // The search ends on the first match or fallback, or after row 34.
                            CAngleColumn++;
                        } while (CAngleRow != 1 && CAngleColumn < GammaTab.GetUpperBound(0));

                        //If debug mode on write row and column number to library.
                        if (debugmode)
                        {
                            sw.WriteLine("ITable Rows : " + ITabRow1.ToString() + "," + ITabRow2.ToString());
                            sw.WriteLine("ITable Columns : " + ITabCol1.ToString() + "," + ITabCol2.ToString());
                        }

                        /////////////////////////////////////////////////////////////////////////////                        
                        //Use the GammaTab row/column index values to read the right luminous intensity
                        //value.

                        //If ITabRow2 = 999 then use only ITabRow1. Else if ITabRow2 <> 999 then use 
                        //both ITabRow1 and ITabRow2.

                        if (ITabRow2 == 999)
                        {
                            // Both angles matched exactly, so a single table value is used with no
                            // interpolation.
                            if (ITabCol2 == 999)
                            {
                                // The flat index is row offset plus column; gamma 30 (offset 81)
                                // with C 0 (column 13) reads element 94.
                                I1 = Convert.ToDouble(LIntDat[ITabRow1 + ITabCol1].ToString());
                                if (debugmode)
                                {
                                    sw.WriteLine("Intensity (cd/1000) : I1=" + I1.ToString());
                                }

                                //Calculate illuminance in lux.
                                I1 = I1 * Flux * LanternAngle * cosT / (DLamp * DLamp);
                                // Converts to illuminance as table value × Flux × the lamp's DoD
                                // multiplier × cosT / d², accumulated into the point's z. A value
                                // of 200 with Flux 10, multiplier 1, cosT 0.8 and distance 10
                                // gives 200 × 10 × 0.8 / 100 = 16.
                                GP2ResultAdd.z = GP2ResultAdd.z + I1;

                                //Write to library if debug mode.
                                if (debugmode)
                                {
                                    sw.WriteLine("Intensity (lux) : I1=" + I1.ToString());
                                    sw.WriteLine("Grid Point Intensity : " + GP2ResultAdd.z.ToString());
                                    sw.WriteLine(" ");
                                }
                            }
                            else
                            {
                                I1 = Convert.ToDouble(LIntDat[ITabRow1 + ITabCol1].ToString());
                                I2 = Convert.ToDouble(LIntDat[ITabRow1 + ITabCol2].ToString());

                                // Exact gamma with C between columns interpolates linearly in C: C
                                // = 12 between 10 and 15 gives I1 + 0.4 × (I2 − I1).
                                I3 = I1 + (C - C1) * (I2 - I1) / (C2 - C1);
                                if (debugmode)
                                {
                                    sw.WriteLine("GammaTabAngle1 = " + GammaTabAngle1.ToString() + " : GammaTabAngle2 = " + GammaTabAngle2.ToString());
                                    sw.WriteLine("C1 = " + C1.ToString() + " : C2 = " + C2.ToString());
                                    sw.WriteLine("Intensities (cd/1000): I1=" + I1.ToString() + "(R), I2=" + I2.ToString() + "(R)");
                                    sw.WriteLine("Intensity (cd/1000) : I3 =" + I3.ToString());
                                }

                                //Calculate illuminance in lux.
                                I3 = I3 * Flux * LanternAngle * cosT / (DLamp * DLamp);
                                GP2ResultAdd.z = GP2ResultAdd.z + I3;

                                //Write to library if debug mode.
                                if (debugmode)
                                {
                                    sw.WriteLine("Intensity (lux) : I3=" + I3.ToString());
                                    sw.WriteLine("Grid Point Intensity : " + GP2ResultAdd.z.ToString());
                                    sw.WriteLine(" ");
                                }
                            }
                        }
                        else
                        {
                            if (ITabCol2 == 999)
                            {
                                I1 = Convert.ToDouble(LIntDat[ITabRow1 + ITabCol1].ToString());
                                I2 = Convert.ToDouble(LIntDat[ITabRow2 + ITabCol1].ToString());

                                // Exact C with gamma between rows interpolates linearly in gamma,
                                // reading the same column from both rows: gamma 48.5 between 47.5
                                // and 50 gives I1 + 0.4 × (I2 − I1).
                                I3 = I1 + (Gamma - GammaTabAngle1) * (I2 - I1) / (GammaTabAngle2 - GammaTabAngle1);
                                if (debugmode)
                                {
                                    sw.WriteLine("GammaTabAngle1 = " + GammaTabAngle1.ToString() + " : GammaTabAngle2 = " + GammaTabAngle2.ToString());
                                    sw.WriteLine("C1 = " + C1.ToString() + " : C2 = " + C2.ToString());
                                    sw.WriteLine("Intensities (cd/1000): I1=" + I1.ToString() + "(R), I2=" + I2.ToString() + "(R)");
                                    sw.WriteLine("Intensity (cd/1000) : I3 =" + I3.ToString());
                                }

                                //Calculate illuminance in lux.
                                I3 = I3 * Flux * LanternAngle * cosT / (DLamp * DLamp);
                                GP2ResultAdd.z = GP2ResultAdd.z + I3;

                                //Write to library if debug mode.
                                if (debugmode)
                                {
                                    sw.WriteLine("Intensity (lux) : I3=" + I3.ToString());
                                    sw.WriteLine("Grid Point Intensity : " + GP2ResultAdd.z.ToString());
                                    sw.WriteLine(" ");
                                }
                            }
                            else
                            {
                                I1 = Convert.ToDouble(LIntDat[ITabRow1 + ITabCol1].ToString());
                                I2 = Convert.ToDouble(LIntDat[ITabRow1 + ITabCol2].ToString());

                                I3 = Convert.ToDouble(LIntDat[ITabRow2 + ITabCol1].ToString());
                                I4 = Convert.ToDouble(LIntDat[ITabRow2 + ITabCol2].ToString());

                                // Bilinear case: I1 and I2 are the two C columns on the lower
                                // gamma row, and I3 and I4 the same columns on the upper row. I5
                                // and I6 interpolate in C along each row, and I7 interpolates
                                // between them in gamma.
                                double I5 = I1 + (C - C1) * (I2 - I1) / (C2 - C1);
                                double I6 = I3 + (C - C1) * (I4 - I3) / (C2 - C1);
                                double I7 = I5 + (Gamma - GammaTabAngle1) * (I6 - I5) / (GammaTabAngle2 - GammaTabAngle1);
                                if (debugmode)
                                {
                                    sw.WriteLine("GammaTabAngle1 = " + GammaTabAngle1.ToString() + " : GammaTabAngle2 = " + GammaTabAngle2.ToString());
                                    sw.WriteLine("C1 = " + C1.ToString() + " : C2 = " + C2.ToString()); ;

                                    sw.WriteLine("Intensities (cd/1000)" + " : I1=" + I1.ToString() + "(R), I2=" + I2.ToString() + "(R), I3=" + I3.ToString() + "(R), I4=" + I4.ToString() + "(R), " +
                                    "I5=" + I5.ToString() + "(I), I6=" + I6.ToString() + "(I)");
                                    sw.WriteLine("Intensity (cd/1000): I7=" + I7.ToString() + "(I)");
                                }

                                //Calculate illuminance in lux.
                                I7 = I7 * Flux * LanternAngle * cosT / (DLamp * DLamp);
                                GP2ResultAdd.z = GP2ResultAdd.z + I7;

                                //Write to library if debug mode.
                                if (debugmode)
                                {
                                    sw.WriteLine("Intensity (lux): I7=" + I7.ToString() + "(I)");
                                    sw.WriteLine("Grid Point Intensity : " + GP2ResultAdd.z.ToString());
                                    sw.WriteLine(" ");
                                }

                            }
                        }

                    }
                }

                //Update Grid point.
                CalcGrid.RemoveAt(i);
                // Writes the accumulated point back at the same index, so list order and Count are
                // unchanged for the loop. A point with no lamp within 150 keeps z 0.
                CalcGrid.Insert(i, GP2ResultAdd);
                CurrGP++;
            }

            // Hides the bar once every grid point is done.
            ProgReporter.ReportProgress(() =>
            {
                ProgressBar.Visible = false;
            });

            // sw is null only when opening the trace failed. Closing it here ends the trace before
            // the debug dumps below reuse the variable.
            if (sw != null)
            {
                sw.Close();
            }


            //Draw points if debug mode is on.
            if (debugmode)
            {
                // In debug mode the finished grid, with z holding illuminance, is drawn through
                // DrawObjects.DrawPoints.
                DrawObjects.DrawPoints(CalcGrid);
            }

            //Write calculation data to output library.
            //Output library is created in SettingsDirectory\OutputFiles.
            if (debugmode)
            {
                // Debug dumps go to an OutputFiles folder beside the assembly, not to the temp
                // folder used for the trace, and each file is overwritten on every run.
                string OPDir = SettingsDirectory + "\\OutputFiles";
                //If output directory exists do not recreate.
                if (!Directory.Exists(OPDir + "\\"))
                {
                    Directory.CreateDirectory(OPDir + "\\");
                }

                //Output lamp data files to output directory.

                //Output library to C-Angle names file.
                sw = new StreamWriter(OPDir + "\\CAngleOutput.txt");
                // One C angle per line, in table column order.
                foreach (int CAng in CAngle)
                {
                    sw.WriteLine(Convert.ToString(CAng));
                }
                sw.Close();

                //Output library to Gamma Ang debug file.
                sw = new StreamWriter(OPDir + "\\GammaAngleOutput.txt");
                // One gamma angle and its row offset per line.
                foreach (GammaTable GT in GammaTab)
                {
                    sw.WriteLine(GT.Angle.ToString() + " , " +
                                 GT.ITableRowStartInd.ToString());
                }
                sw.Close();

                //Output library to Lamp Array debug file.
                sw = new StreamWriter(OPDir + "\\LampArrayOutput.txt");
                sw.WriteLine("The format is:");
                sw.WriteLine("======================================");
                sw.WriteLine("XPoleAL,YPoleAL,ZPoleAL");
                sw.WriteLine("AZORAL,LCodeAL,HTLantAL,OReachAL");
                sw.WriteLine("XLampAL,YLampAL,ZLampAL");
                sw.WriteLine("XAimAL,YAimAL,ZAimAL");
                sw.WriteLine("======================================");

                // Four lines per lamp in parallel-array order, each block followed by a blank
                // line.
                for (int i = 0; i < PoleX.Count; i++)
                {
                    sw.WriteLine(PoleX[i].ToString() + "," + PoleY[i].ToString() + "," + PoleZ[i].ToString());
                    sw.WriteLine(AZOR[i].ToString() + "," + LCode[i].ToString() + "," +
                                 HtLant[i].ToString() + "," + ORch[i].ToString());
                    sw.WriteLine(LampX[i].ToString() + "," + LampY[i].ToString() + "," + LampZ[i].ToString());
                    sw.WriteLine(Aimx[i].ToString() + "," + Aimy[i].ToString() + "," + Aimz[i].ToString());
                    sw.WriteLine(" ");
                }
                sw.Close();

                //Output library to Unique lamp codes file.
                sw = new StreamWriter(OPDir + "\\UniqueLampCodesOutput.txt");
                // The sorted, de-duplicated codes, matching the tables that were loaded.
                for (int i = 0; i < UniqueLampCodes.Count; i++)
                {
                    sw.WriteLine(UniqueLampCodes[i].ToString());
                }
                sw.Close();

                //Output library to ITable dictionary debug file.
                sw = new StreamWriter(OPDir + "\\ITableDictOutput.txt");
                for (int i = 0; i < UniqueLampCodes.Count; i++)
                {
                    //Create a key from the unique lamp code.
                    string LampCode = UniqueLampCodes[i].ToString();

                    sw.WriteLine(LampCode);

                    // Reads back the flat list built at load time under the same int key.
                    ArrayList LampInts = ITableDict[Convert.ToInt32(LampCode)].IntVals;

                    string IVals = "";
                    int IValsIndex = 0;
                    do
                    {
                        // Writes each gamma row as one line of 27 values. The for loop writes
                        // offsets 0 to 25 with a trailing comma and leaves j at 26 for the last
                        // value. The value count must be a multiple of 27, or the last line
                        // indexes past the end.
                        int j = IValsIndex;
                        for (; j <= IValsIndex + 25; j++)
                        {
                            IVals = IVals + LampInts[j].ToString() + ",";
                        }
                        IVals = IVals + LampInts[j].ToString();
                        sw.WriteLine(IVals);

                        IVals = "";
                        IValsIndex = IValsIndex + 27;
                    } while (IValsIndex < LampInts.Count);

                    // The lamp's Flux follows its table, then a blank separator line.
                    sw.WriteLine(ITableDict[Convert.ToInt32(LampCode)].Flux.ToString());
                    sw.WriteLine(" ");
                }
                sw.Close();

                //Output library to MinMax debug file.
                sw = new StreamWriter(OPDir + "\\MinMaxOutput.txt");
                // These are the bounds already widened by 50, so they match the grid extent.
                sw.WriteLine("XMin = " + XMin.ToString());
                sw.WriteLine("YMin = " + YMin.ToString());
                sw.WriteLine("XMax = " + XMax.ToString());
                sw.WriteLine("YMax = " + YMax.ToString());
                sw.Close();

                //Output library to Calc Grid debug file.
                sw = new StreamWriter(OPDir + "\\CalcGridOutput.txt");
                // Final grid as x, y and summed illuminance, one point per line in grid order.
                foreach (ptVertex pt in CalcGrid)
                {
                    sw.WriteLine(pt.x + "," + pt.y + "," + pt.z);
                }
                sw.Close();

            }

            // The same list is returned in both modes; only its z values changed during the
            // calculation.
            return CalcGrid;
        }
    }
}
