/*
 * Builds the outline of the capital letter N for the currently selected character series as one
 * closed polygon, scaled to a requested height. The method picks one hard-coded vertex list by
 * SeriesCode and multiplies each coordinate by the ratio of the requested height to DefaultHeight.
 * It then stores that list on a new Character, measures its bounding extents to set Width and
 * Height, and wraps the same points in a GraphicsPath for drawing. The Lower series draws a
 * lowercase arched form instead of the straight-stroked capital. The only shared state read is the
 * instance's DefaultHeight and SeriesCode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns a Character object for the given string "N".
        /// Character points are calculated from the specified height. 
        /// Ex: A ten unit character height will return character points from 0 - 10 units 
        /// in the x and y direction. A one hundred unit height will return characters scaled from
        /// 0 - 100 units in the x and y direction.
        /// </summary>
        /// <param name="CharacterHeight">The requested height of the character in relative units.</param>
        /// <returns>Character for the letter 'N'.</returns>
        public Character N(float CharacterHeight)
        {
            // Calculate, and save the scale relative to the default height.
            float DefaultHeight = this.DefaultHeight;
            // Every coordinate below is multiplied by this ratio, so the authored outline grows or
            // shrinks uniformly. For example, asking for twice DefaultHeight gives a scale of 2,
            // so a baseline at 50 moves to 100 and Series A's width of 17.366 becomes 34.732. A
            // CharacterHeight of zero collapses all points to the origin. Because this is float
            // division, a DefaultHeight of zero yields infinity or NaN rather than an exception,
            // and those values then flow into every point.
            float CharScale = (CharacterHeight / DefaultHeight);

            // Create return character.
            Character Char = new Character();
            // Holds the single outline in drawing order. The same list feeds the stored points,
            // the extent measurement and the GraphicsPath, so it must describe one closed,
            // non-self-intersecting contour.
            List<PointF> PointList = new List<PointF>();

            // Write the shape and scale it.
            if (this.SeriesCode == CharacterSeries.A)
            {
                // The y axis runs downward as in GDI+: y 0 is the top of the letter and y 50 the
                // baseline. The trace runs from the top-left corner down the left stem's outer
                // edge, then across its foot. It goes up its inner edge to where the diagonal
                // joins, and down the diagonal's lower edge to the baseline. From there it crosses
                // to the bottom-right, climbs the right stem, and comes back along the diagonal's
                // upper edge to the top-left.
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(4.383f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(4.383f * CharScale, 16.694f * CharScale));
                PointList.Add(new PointF(13.893f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(17.366f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(17.366f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(12.983f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(12.983f * CharScale, 31.157f * CharScale));
                PointList.Add(new PointF(4.3f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
            }
            else if (this.SeriesCode == CharacterSeries.B)
            {
                // Same vertex order as Series A, with thicker stems and a wider letter. At scale 1
                // it measures 19.603 by 50.
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(5.872f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(5.872f * CharScale, 20.035f * CharScale));
                PointList.Add(new PointF(14.508f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(19.603f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(19.603f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(13.903f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(13.903f * CharScale, 26.77f * CharScale));
                PointList.Add(new PointF(5.958f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
            }
            else if (this.SeriesCode == CharacterSeries.C)
            {
                // Same vertex order again, at 26.16 by 50 for scale 1. The list ends at the
                // diagonal's top edge without repeating the origin. AddPolygon later closes the
                // figure back to the first point, so the drawn outline still returns to (0, 0).
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(6.945f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(6.945f * CharScale, 16.543f * CharScale));
                PointList.Add(new PointF(21.067f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(26.16f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(26.16f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(19.331f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(19.331f * CharScale, 29.036f * CharScale));
                PointList.Add(new PointF(6.829f * CharScale, 0 * CharScale));
            }
            else if (this.SeriesCode == CharacterSeries.D)
            {
                // Same shape pattern, 31.635 wide at scale 1. Stem width and the diagonal's
                // meeting heights differ per series, so the numbers cannot be derived from one
                // another.
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(7.749f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(7.749f * CharScale, 17.516f * CharScale));
                PointList.Add(new PointF(25.265f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(31.635f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(31.635f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(24.204f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(24.204f * CharScale, 32.59f * CharScale));
                PointList.Add(new PointF(6.476f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
            }
            else if (this.SeriesCode == CharacterSeries.E)
            {
                // Same shape pattern, 37.522 wide at scale 1.
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(8.202f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(8.202f * CharScale, 15.358f * CharScale));
                PointList.Add(new PointF(30.192f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(37.522f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(37.522f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(29.319f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(29.319f * CharScale, 32.984f * CharScale));
                PointList.Add(new PointF(8.115f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
            }
            else if (this.SeriesCode == CharacterSeries.F)
            {
                // Widest of the straight-stroked series, at 45.075 by 50 for scale 1.
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(9.280f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(9.280f * CharScale, 15.625f * CharScale));
                PointList.Add(new PointF(36.742f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(45.075f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(45.075f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(35.985f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(35.985f * CharScale, 34.091f * CharScale));
                PointList.Add(new PointF(8.712f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
            }
            else if (this.SeriesCode == CharacterSeries.EMod)
            {
                // The right stem's top edge sits at y -0.286, slightly above the left stem. The
                // minimum Y is therefore negative, and the measured Height at scale 1 is 50.286
                // rather than 50. The width is 40.
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(9.524f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(9.524f * CharScale, 17.524f * CharScale));
                PointList.Add(new PointF(31.333f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(40 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(40 * CharScale, -0.286f * CharScale));
                PointList.Add(new PointF(30.571f * CharScale, -0.286f * CharScale));
                PointList.Add(new PointF(30.571f * CharScale, 31.333f * CharScale));
                PointList.Add(new PointF(9.524f * CharScale, 0 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
            }
            else if (this.SeriesCode == CharacterSeries.Lower)
            {
                // Traces a lowercase arched form as one polygon. It starts at the right end of the
                // inner arch curve and follows the inner curve leftward and downward toward the
                // left stem. The vertices are dense points approximating curves, so each one fixes
                // the shape and cannot be dropped without flattening the arch.
                PointList.Add(new PointF(29.24f * CharScale, 19.872f * CharScale));
                PointList.Add(new PointF(29.2f * CharScale, 18.957f * CharScale));
                PointList.Add(new PointF(29.08f * CharScale, 18.033f * CharScale));
                PointList.Add(new PointF(28.876f * CharScale, 17.115f * CharScale));
                PointList.Add(new PointF(28.589f * CharScale, 16.22f * CharScale));
                PointList.Add(new PointF(28.215f * CharScale, 15.365f * CharScale));
                PointList.Add(new PointF(27.753f * CharScale, 14.567f * CharScale));
                PointList.Add(new PointF(26.896f * CharScale, 13.517f * CharScale));
                PointList.Add(new PointF(26.559f * CharScale, 13.208f * CharScale));
                PointList.Add(new PointF(25.831f * CharScale, 12.67f * CharScale));
                PointList.Add(new PointF(25.032f * CharScale, 12.228f * CharScale));
                PointList.Add(new PointF(24.176f * CharScale, 11.882f * CharScale));
                PointList.Add(new PointF(23.277f * CharScale, 11.63f * CharScale));
                PointList.Add(new PointF(22.348f * CharScale, 11.470f * CharScale));
                // Arc
                PointList.Add(new PointF(21.165f * CharScale, 11.399f * CharScale));
                // Continues the inner arch toward its leftmost end at x 12.405. That x is where
                // the curve meets the left stem's inner edge, and the next points run straight
                // down that edge.
                PointList.Add(new PointF(20.458f * CharScale, 11.424f * CharScale));
                PointList.Add(new PointF(19.522f * CharScale, 11.536f * CharScale));
                PointList.Add(new PointF(18.606f * CharScale, 11.736f * CharScale));
                PointList.Add(new PointF(17.720f * CharScale, 12.023f * CharScale));
                PointList.Add(new PointF(16.873f * CharScale, 12.396f * CharScale));
                PointList.Add(new PointF(16.077f * CharScale, 12.856f * CharScale));
                PointList.Add(new PointF(15.341f * CharScale, 13.399f * CharScale));
                PointList.Add(new PointF(14.686f * CharScale, 14.016f * CharScale));
                PointList.Add(new PointF(14.089f * CharScale, 14.735f * CharScale));
                PointList.Add(new PointF(13.585f * CharScale, 15.512f * CharScale));
                PointList.Add(new PointF(13.167f * CharScale, 16.343f * CharScale));
                PointList.Add(new PointF(12.838f * CharScale, 17.215f * CharScale));
                PointList.Add(new PointF(12.599f * CharScale, 18.114f * CharScale));
                PointList.Add(new PointF(12.454f * CharScale, 19.025f * CharScale));
                PointList.Add(new PointF(12.405f * CharScale, 19.934f * CharScale));
                // Runs down the left stem's inner edge to the baseline. It crosses the foot to x 0
                // and climbs the outer edge to y 0. It then steps back to the stem's inner edge at
                // x 12.405 before the shoulder begins at y 3.55.
                PointList.Add(new PointF(12.405f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 50 * CharScale));
                PointList.Add(new PointF(0 * CharScale, 0 * CharScale));
                PointList.Add(new PointF(12.405f * CharScale, 0 * CharScale));
                // Outer shoulder curve, rising from the left stem over the top of the arch. It
                // reaches its highest point at y -1.075 near x 23.479, which makes the minimum Y
                // negative. It then bends down the right side toward x 41.139.
                PointList.Add(new PointF(12.405f * CharScale, 3.550f * CharScale));
                PointList.Add(new PointF(12.851f * CharScale, 2.983f * CharScale));
                PointList.Add(new PointF(13.359f * CharScale, 2.469f * CharScale));
                PointList.Add(new PointF(13.919f * CharScale, 2.004f * CharScale));
                PointList.Add(new PointF(14.521f * CharScale, 1.581f * CharScale));
                PointList.Add(new PointF(15.153f * CharScale, 1.196f * CharScale));
                PointList.Add(new PointF(15.994f * CharScale, 0.747f * CharScale));
                PointList.Add(new PointF(16.467f * CharScale, 0.517f * CharScale));
                PointList.Add(new PointF(17.137f * CharScale, 0.217f * CharScale));
                PointList.Add(new PointF(17.813f * CharScale, -0.055f * CharScale));
                PointList.Add(new PointF(18.496f * CharScale, -0.297f * CharScale));
                PointList.Add(new PointF(19.187f * CharScale, -0.509f * CharScale));
                PointList.Add(new PointF(19.886f * CharScale, -0.687f * CharScale));
                PointList.Add(new PointF(20.479f * CharScale, -0.811f * CharScale));
                PointList.Add(new PointF(21.306f * CharScale, -0.940f * CharScale));
                PointList.Add(new PointF(22.026f * CharScale, -1.015f * CharScale));
                PointList.Add(new PointF(22.751f * CharScale, -1.060f * CharScale));
                PointList.Add(new PointF(23.479f * CharScale, -1.075f * CharScale));
                PointList.Add(new PointF(24.342f * CharScale, -1.060f * CharScale));
                PointList.Add(new PointF(24.936f * CharScale, -1.029f * CharScale));
                PointList.Add(new PointF(25.663f * CharScale, -0.968f * CharScale));
                PointList.Add(new PointF(26.386f * CharScale, -0.880f * CharScale));
                PointList.Add(new PointF(27.104f * CharScale, -0.764f * CharScale));
                PointList.Add(new PointF(27.816f * CharScale, -0.617f * CharScale));
                PointList.Add(new PointF(28.518f * CharScale, -0.439f * CharScale));
                PointList.Add(new PointF(29.325f * CharScale, -0.188f * CharScale));
                PointList.Add(new PointF(29.89f * CharScale, 0.020f * CharScale));
                PointList.Add(new PointF(30.558f * CharScale, 0.301f * CharScale));
                PointList.Add(new PointF(31.213f * CharScale, 0.613f * CharScale));
                PointList.Add(new PointF(31.855f * CharScale, 0.955f * CharScale));
                PointList.Add(new PointF(32.483f * CharScale, 1.324f * CharScale));
                PointList.Add(new PointF(33.098f * CharScale, 1.718f * CharScale));
                PointList.Add(new PointF(33.698f * CharScale, 2.135f * CharScale));
                PointList.Add(new PointF(34.284f * CharScale, 2.573f * CharScale));
                PointList.Add(new PointF(34.807f * CharScale, 2.989f * CharScale));
                PointList.Add(new PointF(35.412f * CharScale, 3.502f * CharScale));
                PointList.Add(new PointF(35.951f * CharScale, 3.992f * CharScale));
                PointList.Add(new PointF(36.473f * CharScale, 4.500f * CharScale));
                PointList.Add(new PointF(36.975f * CharScale, 5.024f * CharScale));
                PointList.Add(new PointF(37.457f * CharScale, 5.566f * CharScale));
                PointList.Add(new PointF(37.917f * CharScale, 6.127f * CharScale));
                PointList.Add(new PointF(38.545f * CharScale, 6.976f * CharScale));
                PointList.Add(new PointF(38.764f * CharScale, 7.301f * CharScale));
                PointList.Add(new PointF(39.149f * CharScale, 7.916f * CharScale));
                PointList.Add(new PointF(39.506f * CharScale, 8.548f * CharScale));
                PointList.Add(new PointF(39.832f * CharScale, 9.197f * CharScale));
                PointList.Add(new PointF(40.126f * CharScale, 9.862f * CharScale));
                PointList.Add(new PointF(40.289f * CharScale, 10.278f * CharScale));
                PointList.Add(new PointF(40.609f * CharScale, 11.237f * CharScale));
                PointList.Add(new PointF(40.796f * CharScale, 11.942f * CharScale));
                PointList.Add(new PointF(40.944f * CharScale, 12.657f * CharScale));
                PointList.Add(new PointF(41.051f * CharScale, 13.377f * CharScale));
                PointList.Add(new PointF(41.117f * CharScale, 14.101f * CharScale));
                PointList.Add(new PointF(41.139f * CharScale, 14.826f * CharScale));
                // Drops the right stem's outer edge to the baseline, then crosses to x 29.24. The
                // closing segment added by AddPolygon climbs back up to the starting point at y
                // 19.872. At scale 1 this outline measures 41.139 wide by 51.075 high, because of
                // the arch rising above y 0.
                PointList.Add(new PointF(41.139f * CharScale, 50 * CharScale));
                PointList.Add(new PointF(29.24f * CharScale, 50f * CharScale));
            }

            // Add points to character
            Char.CharacterPoints.Add(PointList);

            // Measure the extents of the character points
            float minXValue = PointList.Select(points => points.X).Min();
            // Each extent makes a separate pass over the list. If SeriesCode matches none of the
            // branches above, the list is empty and Min throws InvalidOperationException. No
            // Character is returned in that case.
            float maxXValue = PointList.Select(points => points.X).Max();
            float minYValue = PointList.Select(points => points.Y).Min();
            float maxYValue = PointList.Select(points => points.Y).Max();

            // The extents are differences, not distances from the origin. The points are never
            // shifted, so a glyph whose top sits above y 0 keeps its negative coordinates. It
            // still reports the full span: for example, the Lower outline spans -1.075 to 50,
            // giving a height of 51.075 at scale 1.
            float XLength = maxXValue - minXValue;
            float YLength = maxYValue - minYValue;

            // Width and Height are already in scaled units, because the points were scaled before
            // measuring. For Series A at scale 2, this sets Width to 34.732 and Height to 100.
            Char.Width = XLength;
            Char.Height = YLength;

            // The path is built from the same scaled points, so it matches CharacterPoints
            // exactly. It is not disposed here; the Character keeps it in CharacterPaths for later
            // drawing.
            GraphicsPath path = new GraphicsPath();
            // AddPolygon treats the array as one closed figure, joining the last point to the
            // first. Repeating the origin at the end of a list therefore leaves the outline
            // unchanged.
            path.AddPolygon(PointList.ToArray());
            Char.CharacterPaths.Add(path);

            // The caller receives one outline list, one path and the measured size. Each call
            // builds new objects, so changing one result does not affect another.
            return Char;
        }
    }
}
