using System;
using System.Collections;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;

namespace ACAD_Light
{
    /// <summary>
    /// Angle, position and range helpers for the lighting calculation. Angles are in radians unless
    /// the name says degrees.
    /// </summary>
    public static class Utilities
    {
        public static double Rad2Deg(double Radians)
        {
            return Radians * 180.0 / Math.PI;
        }

        public static double Deg2Rad(double Degrees)
        {
            return Degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// The X of the point Distance away from X along Angle (radians, counter-clockwise from +X).
        /// </summary>
        public static double CalcNewX(double X, double Angle, double Distance)
        {
            return X + Distance * Math.Cos(Angle);
        }

        /// <summary>
        /// The Y of the point Distance away from Y along Angle (radians, counter-clockwise from +X).
        /// </summary>
        public static double CalcNewY(double Y, double Angle, double Distance)
        {
            return Y + Distance * Math.Sin(Angle);
        }

        /// <summary>
        /// Turns a polar angle in degrees (counter-clockwise from east) into a compass bearing
        /// (clockwise from north), or back: both ways it is 90 minus the angle, kept in 0 to 360.
        /// For example 0 gives 90 and 135 gives 315.
        /// </summary>
        public static double C2C(double Degrees)
        {
            double Bearing = (90.0 - Degrees) % 360.0;
            if (Bearing < 0)
            {
                Bearing += 360.0;
            }
            return Bearing;
        }

        /// <summary>
        /// The dynamic block properties of a block reference, name to value as text. A plain block
        /// gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> GetDynamicParameterValues(BlockReference Bref)
        {
            Dictionary<string, string> Values = new Dictionary<string, string>();
            if (Bref.IsDynamicBlock)
            {
                foreach (DynamicBlockReferenceProperty Prop in Bref.DynamicBlockReferencePropertyCollection)
                {
                    Values[Prop.PropertyName] = Convert.ToString(Prop.Value);
                }
            }
            return Values;
        }

        /// <summary>
        /// 1 when Value lies between Min and Max (inclusive), else 0.
        /// </summary>
        public static int CheckXInRange(double Min, double Max, double Value)
        {
            return (Value >= Min && Value <= Max) ? 1 : 0;
        }

        /// <summary>
        /// 1 when Value lies between Min and Max (inclusive), else 0.
        /// </summary>
        public static int CheckYInRange(double Min, double Max, double Value)
        {
            return (Value >= Min && Value <= Max) ? 1 : 0;
        }

        /// <summary>
        /// The smallest of a list of boxed numbers.
        /// </summary>
        public static double FindMin(ArrayList Values)
        {
            double Min = double.MaxValue;
            foreach (object Value in Values)
            {
                Min = Math.Min(Min, Convert.ToDouble(Value));
            }
            return Min;
        }

        /// <summary>
        /// The largest of a list of boxed numbers.
        /// </summary>
        public static double FindMax(ArrayList Values)
        {
            double Max = double.MinValue;
            foreach (object Value in Values)
            {
                Max = Math.Max(Max, Convert.ToDouble(Value));
            }
            return Max;
        }
    }
}
