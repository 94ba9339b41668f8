/*
 * Turns a point's position relative to a lamp into an angle pair: gamma, in degrees from a
 * downward axis, and C, in degrees around that axis. Each method returns the pair in x and y of a
 * ptVertex, with z set to 0. gpLongLat takes gamma from a given horizontal distance and mount
 * height, and passes the plan bearing of the point to FindCAngle for C. gpLongLat2 builds three
 * rotations from the lamp toward its aim point, moves the point into that beam frame, and measures
 * gamma from the beam axis and C from a reference direction derived from Azimuth. It writes every
 * intermediate value to the StreamWriter. DSIGN serves gpLongLat2 when an arcsine argument reaches
 * ±1.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using CALVINEX.Geometry;

namespace ACAD_Light
{
    public class FindGammaAndC
    {
        /// <summary>
        /// Gamma comes only from DistToLamp and MountHeight; gp supplies nothing but its plan
        /// bearing from the lamp. That bearing and Azimuth, in radians, go to
        /// FindCAngle.CAngleCalc, and the result is converted to degrees for y.
        /// </summary>
        public static ptVertex gpLongLat(string LampCode, ptVertex gp, double MountHeight, double DistToLamp,
            double XLamp, double YLamp, double ZLamp, double Azimuth)
        {
            ptVertex RetVal = new ptVertex();
            // Converted from UBASIC subroutine GPLONGLAT 
           double QX = gp.x - XLamp;
           double QY = gp.y - YLamp;
           double gamma, CAngle;
           double ThetaRad = 0;
            // This is the angle away from straight down. DistToLamp 10 and MountHeight 10 give
            // atan(1), which is 45 degrees after conversion. A zero MountHeight with a positive
            // distance gives atan of infinity, which is 90.
            gamma = Math.Atan(DistToLamp / MountHeight);
            gamma = Utilities.Rad2Deg(gamma);
           
            // The eight tests pick the plan bearing of gp from the lamp, counterclockwise from +X,
            // in [0, 2π). They are exclusive. When gp sits on the lamp in plan (QX and QY both 0),
            // none matches and ThetaRad stays 0.
            if (QX == 0 && QY > 0)
            {
                ThetaRad = Utilities.Deg2Rad(90);
            }
            if (QX == 0 && QY < 0)
            {
                ThetaRad = Utilities.Deg2Rad(270);
            }
            if (QX > 0 && QY == 0)
            {
                ThetaRad = Utilities.Deg2Rad(0); 
            }
            if (QX < 0 && QY == 0)
            {
                ThetaRad = Utilities.Deg2Rad(180);
            }
            if (QX > 0 && QY > 0)
            {
                ThetaRad = Math.Atan(Math.Abs(QY / QX));
            }


            // Quadrant two adds a quarter turn to the angle past +Y: QX = -1 and QY = 1 give
            // atan(1) + 90°, which is 135°. Quadrants three and four follow the same pattern from
            // 180° and 270°, so QX = 1 and QY = -1 give 315°.
            if (QX < 0 && QY > 0)
            {
                ThetaRad = ((Math.Atan(Math.Abs(QX / QY)) + Utilities.Deg2Rad(90)));
            }

            if (QX < 0 && QY<0)
            {
                ThetaRad = ((Math.Atan(Math.Abs(QY / QX))) + Utilities.Deg2Rad(180));
            }

            if (QX > 0 && QY <0)
            {
                ThetaRad = (Math.Atan(Math.Abs(QX / QY)) + Utilities.Deg2Rad(270));
            }

            FindCAngle findCAngle = new FindCAngle();
                CAngle = findCAngle.CAngleCalc(Azimuth, ThetaRad);


            CAngle = Utilities.Rad2Deg(CAngle);

            RetVal.x = gamma;
            RetVal.y = CAngle;
            RetVal.z = 0;
            return RetVal;
        }

        /// <summary>
        /// Works in a frame aligned with the beam from the lamp to the aim point, so gamma is
        /// measured from the aiming axis rather than from vertical. Azimuth is taken in radians
        /// here, since a quarter turn is subtracted from it with Deg2Rad.
        /// </summary>
        public static ptVertex gpLongLat2(string LampCode, ptVertex gp, double MountHeight, double DistToLamp,
            double XLamp, double YLamp, double ZLamp, double XAim, double YAim, double ZAim, double Azimuth,
            bool debugmode, StreamWriter sw)
        {
            ptVertex RetVal = new ptVertex();
            //Converted from UBASIC subroutine GPLONGLAT

            double QX = Utilities.CalcNewX(0, Azimuth - Utilities.Deg2Rad(90), 1);
            // QX (line above) and QY form the reference direction that C is counted from.
            // Utilities.CalcNewX and CalcNewY build it from Azimuth less a quarter turn, with 1 as
            // the last argument.
            double QY = Utilities.CalcNewY(0, Azimuth - Utilities.Deg2Rad(90), 1);

            double C1 = 0;
            double C2 = 0;
            // The SN/CS pairs are sines and cosines of three rotations. Pair 1 turns about Z to
            // the aim's plan bearing. Pair 2 tilts by the aim's angle from straight down. Pair 3
            // turns about the beam axis so that C counts from the reference direction.
            double SN1, SN2, CS1, CS2, C3, SN3 = 0, CS3 = 0;
            double QXT = 0;
            double QYT = 0;

            //Setup direction cosines between lamp and aiming point - perp to requirement of gc law

            double XA = XAim - XLamp;
            double YA = YAim - YLamp;
            double ZA = ZAim - ZLamp;

            double TempTest;
            double XX, XT, YT, ZT, XTT, YTT;
            double DZ;
            double Gamma, C, DiffAngle;

            // An aim point within 0.001 of the lamp in plan means a vertical beam, so rotations 1
            // and 2 become identity and the reference direction is used unrotated. CS2 is set to 1
            // whatever the sign of ZA, so this frame treats the beam as pointing down.
            if (Math.Abs(XA) < 0.001 && Math.Abs(YA) < 0.001)
            {
                SN1 = 0;
                SN2 = 0;
                CS1 = 1;
                CS2 = 1;
                QYT = QY;
                QXT = QX;
                C3 = Math.Sqrt(QYT * QYT + QXT * QXT);
                SN3 = QYT / C3;
                CS3 = QXT / C3;

                sw.WriteLine(string.Format("SN1 = {0}, SN2 = {1}\n", SN1, SN2));
                sw.WriteLine(string.Format("CS1 = {0}, CS2 = {1}\n", CS1, CS2));
                sw.WriteLine(string.Format("QXT = {0}, QYT = {1}\n", QXT, QYT));
                sw.WriteLine(string.Format("C3 = {0}, SN3 = {1}, CS3 = {2}\n", C3, SN3, CS3));
            }
            else
            {
                TempTest = (XA * XA) + (YA * YA);
                // Offsets that pass the outer test but square to 0.00001 or less fall to the same
                // identity setup as a vertical beam. For example, XA = 0.002 and YA = 0.002 give
                // 8e-6.
                if (Math.Abs((XA * XA) + (YA * YA)) > 0.00001)
                {
                    // Example: XA = 3, YA = 4, ZA = -12 give C1 = 5, C2 = 13, SN1 = 0.8, CS1 =
                    // 0.6, CS2 = 12/13 and SN2 = 5/13. That is a beam tilted about 22.6° from
                    // straight down.
                    C1 = Math.Sqrt(TempTest);
                    C2 = Math.Sqrt(TempTest + (ZA * ZA));
                    SN1 = YA / C1;
                    CS1 = XA / C1;
                    CS2 = -ZA / C2;
                    SN2 = C1 / C2;

                    // These intermediate values only feed the log; QXT below recomputes the same
                    // product directly.
                    double FirstBracket = CS1 * QX;
                    double SecondBracket = SN1 * QY;
                    double Addition = FirstBracket + SecondBracket;
                    double LastMulti = CS2 * Addition;
                    // This is the transform applied to gp further down, with zero height. The
                    // reference direction is turned by rotation 1, and its X part is scaled by
                    // CS2, leaving its components across the tilted beam.
                    QXT = CS2 * ((CS1 * QX) + (SN1 * QY));
                    QYT = (CS1 * QY) - (SN1*QX);
                    StringBuilder bs = new StringBuilder();
                    bs.AppendLine(string.Format("\tQX = {0}, QY = {1}", QX, QY));
                    bs.AppendLine(string.Format("\tXA = {0}, YA = {1}", XA, YA));
                    bs.AppendLine(string.Format("\tT = {0}", TempTest));
                    bs.AppendLine(string.Format("\tC1 = {0}, C2 = {1}", C1, C2));
                    bs.AppendLine(string.Format("\tSN1 = {0}, SN2 = {1}", SN1, SN2));
                    bs.AppendLine(string.Format("\tCS1 = {0}, CS2 = {1}\n", CS1, CS2));
                    bs.AppendLine(string.Format("\tFirstBracket (CS1 * QX) = {0}", FirstBracket));
                    bs.AppendLine(string.Format("\tSecondBracket (SN1 * QY) = {0}", SecondBracket));
                    bs.AppendLine(string.Format("\tAddition (FirstBracket + SecondBracket) = {0}", Addition));
                    bs.AppendLine(string.Format("\tLastMuti (CS2 * Addition) = {0}\n", LastMulti));
                    
                    bs.AppendLine(string.Format("\tQXT = {0} * (({1} * {2}) + ({3} * {4}", CS2, CS1, QX, SN1,
                        QY));
                    bs.AppendLine(string.Format("\tQXT = {0}, QYT = {1}", QXT, QYT));
                    // A QYT within ±0.001 is snapped to 0, so rounding noise does not produce a
                    // small third rotation.
                    if (QYT < 0.001 && QYT > -0.001)
                    {
                        QYT = 0;
                    }
                    bs.AppendFormat("\tQYT = {0}\n", QYT);
                    C3 = Math.Sqrt(QYT * QYT + QXT * QXT);
                    SN3 = QYT / C3;
                    CS3 = QXT / C3;
                    bs.AppendFormat("\tC3 = {0}, SN3 = {1}, CS3 = {2}\n", C3, SN3, CS3);
                    // sw must be open, since each branch writes to it.
                    sw.Write(bs.ToString());
                }
                else
                {
                    SN1 = 0;
                    SN2 = 0;
                    CS1 = 1;
                    CS2 = 1;
                    QYT = QY;
                    QXT = QX;
                    C3 = Math.Sqrt(QYT * QYT + QXT * QXT);
                    SN3 = QYT / C3;
                    CS3 = QXT / C3;

                    sw.WriteLine(string.Format("\tSN1 = {0}, SN2 = {1}\n", SN1, SN2));
                    sw.WriteLine(string.Format("\tCS1 = {0}, CS2 = {1}\n", CS1, CS2));
                    sw.WriteLine(string.Format("\tQXT = {0}, QYT = {1}\n", QXT, QYT));
                    sw.WriteLine(string.Format("\tC3 = {0}, SN3 = {1}, CS3 = {2}\n", C3, SN3, CS3));
                }

            }
            // convert lum to unit sphere
            XX = (gp.x - XLamp) * CS1 + (gp.y - YLamp)*SN1;
            // XX and YT are gp relative to the lamp after rotation 1; XT and ZT follow after the
            // tilt. ZT then runs along the beam axis: a point along the aim direction gets XT = 0,
            // YT = 0 and ZT = minus its distance.
            XT = XX * CS2 + (gp.z - ZLamp) * SN2;
            YT = (gp.y - YLamp) * CS1 - (gp.x - XLamp) * SN1;
            ZT = (gp.z - ZLamp) * CS2 - XX * SN2;

            sw.WriteLine("\tRelative 'gp' to Lamp");
            sw.WriteLine(string.Format("\t\tdX = {0}, dY = {1}, dZ = {2}", (gp.x-XLamp), (gp.y-YLamp), (gp.z-ZLamp)));

            sw.WriteLine("\tRotate about Z-Axis");
            sw.WriteLine(string.Format("\t\tXX = {0}, XT = {1}", XX, XT));

            sw.WriteLine("\tRotate about Y-axis");
            sw.WriteLine(string.Format("\t\tYT = {0}, ZT = {1}", YT, ZT));
            
            // rotate about z-axis again
            XTT = CS3*XT + SN3*YT;
            // Rotation 3 brings the reference direction onto +XTT. XTT² + YTT² stays equal to XT²
            // + YT², so YTT/DZ below is a sine.
            YTT = CS3*YT - SN3*XT;
            sw.WriteLine("\tRotate about Z-axis");
            sw.WriteLine(string.Format("\t\tXTT = {0}, YTT = {1}", XTT, YTT));

            // determine gamma and c
            sw.WriteLine("\tDetermine Gamma and C");
            // DZ is gp's distance from the beam axis, and ZT its signed distance along it,
            // negative on the aim side.
            DZ = Math.Sqrt(XT*XT + YT*YT);
            sw.WriteLine(string.Format("\t\tDZ = {0}", DZ));
            
            // With ZT near 0, gp lies in the plane through the lamp across the beam, so gamma is
            // 90. Otherwise atan(-DZ/ZT), plus 180 when negative, is used. DZ = 10 and ZT = -10
            // give 45; DZ = 10 and ZT = 10 give -45, then 135.
            if (Math.Abs(ZT) - 0.000001 < 0)
            {
                Gamma = 90;
            }
            else
            {
                Gamma = Utilities.Rad2Deg(Math.Atan(-DZ/ZT));
                if (Gamma < 0)
                {
                    Gamma += 180;
                }
            }
            sw.WriteLine(string.Format("\t\tGamma = {0}", Gamma));

            // On the axis C has no direction to measure, so it is returned as 0.
            if (Math.Abs(DZ) < 0.0001)
            {
                C = 0;
                RetVal.x = Gamma;
                RetVal.y = C;
                RetVal.z = 0;
                sw.WriteLine("\t\tC = " + C.ToString());
                return RetVal;
            }
            else
            {
                double TempXC;
                TempXC = YTT/DZ;
                // Rounding can push YTT/DZ to ±1 or past it, where DSIGN gives ±90 instead of
                // calling asin.
                if (Math.Abs(TempXC) < 1)
                {
                    DiffAngle = Utilities.Rad2Deg(Math.Asin(TempXC));
                }
                else
                {
                    DiffAngle = (DSIGN(90, YTT));

                }

                // Asin only covers -90 to 90, so the signs pick the quadrant. XTT < 0 gives 180 -
                // DiffAngle: XTT = -1 and YTT = -1 give -45, so C is 225. Otherwise YTT < 0 gives
                // 360 + DiffAngle: XTT = 1 and YTT = -1 give 315. Otherwise C is DiffAngle itself,
                // 0 to 90.
                if (XTT < 0)
                {
                    C = 180 - DiffAngle;
                    RetVal.x = Gamma;
                    RetVal.y = C;
                    RetVal.z = 0;
                    sw.WriteLine("\t\tC = " + C.ToString());
                    return RetVal;
                }
                if (YTT < 0)
                {
                    C = 360 + DiffAngle;
                    RetVal.x = Gamma;
                    RetVal.y = C;
                    RetVal.z = 0;
                    sw.WriteLine("\t\tC = " + C.ToString());
                    return RetVal;
                }
                C = DiffAngle;
                RetVal.x = Gamma;
                RetVal.y = C;
                RetVal.z = 0;
                sw.WriteLine("\t\tC = " + C.ToString());
                return RetVal;
            }


        }

        /// <summary>
        /// Returns a1 with its sign flipped when a2 is negative, and a1 as given when a2 is zero or
        /// positive, so DSIGN(90, -3) is -90. Math.Sign throws on a NaN a2.
        /// </summary>
        public static double DSIGN(double a1, double a2)
        {
            double DSIGN;
            if (Math.Sign(a2) < 0)
            {
                DSIGN = a1*-1;
            }
            else
            {
                DSIGN = a1;
            }
            return DSIGN;
        }
    }
}
