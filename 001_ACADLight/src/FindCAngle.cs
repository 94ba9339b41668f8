using System;

namespace ACAD_Light
{
    /// <summary>
    /// The horizontal (C) angle of a point seen from a lamp, measured from the lamp's azimuth.
    /// </summary>
    public class FindCAngle
    {
        public FindCAngle()
        {
        }

        /// <summary>
        /// The bearing of the point (ThetaRad) less the lamp azimuth, in radians from 0 to 2 pi.
        /// </summary>
        public double CAngleCalc(double AzimuthRad, double ThetaRad)
        {
            double CAngle = (ThetaRad - AzimuthRad) % (2 * Math.PI);
            if (CAngle < 0)
            {
                CAngle += 2 * Math.PI;
            }
            return CAngle;
        }
    }
}
