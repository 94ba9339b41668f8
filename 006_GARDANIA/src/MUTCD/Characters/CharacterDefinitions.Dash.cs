/*
 * Builds the dash glyph for the current SeriesCode as a single filled rectangle, sized by the
 * requested character height. The corner coordinates for each series are scaled by CharacterHeight
 * over DefaultHeight. The same point list is stored both as raw points and as a closed
 * GraphicsPath on the returned Character. Width and Height come from the bounds of those points.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using GARDANIA.MUTCD.Characters;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        #region Dash

        /// <summary>
        /// Returns a new Character on each call. The result depends on the SeriesCode and
        /// DefaultHeight members, so those must be set before calling.
        /// </summary>
        public Character Dash(float CharacterHeight)
        {
            // Every coordinate below is multiplied by this ratio. For example, a CharacterHeight
            // of twice DefaultHeight doubles series A's right edge from 17.083 to 34.166.
            float scale = CharacterHeight / DefaultHeight;
            Character output = new Character();
            List<PointF> begin = new List<PointF>();
            // The series are tested one by one. If SeriesCode matches none of them, begin stays
            // empty.
            if (SeriesCode == CharacterSeries.A)
            {
                // The points run from the top-right corner to the top-left, bottom-left and
                // bottom-right corners, and the fifth point repeats the bottom-right corner. The
                // bar sits partway down the glyph's height rather than at zero.
                begin.Add(new PointF(17.083f * scale, 28.876f * scale));
                begin.Add(new PointF(0 * scale, 28.876f * scale));
                begin.Add(new PointF(0 * scale, 33.395f * scale));
                begin.Add(new PointF(17.083f * scale, 33.395f * scale));
                begin.Add(new PointF(17.083f * scale, 33.395f * scale));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                begin.Add(new PointF(18.736f * scale, 28.215f * scale));
                begin.Add(new PointF(0 * scale, 28.215f * scale));
                begin.Add(new PointF(0 * scale, 33.725f * scale));
                begin.Add(new PointF(18.736f * scale, 33.725f * scale));
                begin.Add(new PointF(18.736f * scale, 33.725f * scale));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                begin.Add(new PointF(25.129f * scale, 27.664f * scale));
                begin.Add(new PointF(0 * scale, 27.664f * scale));
                begin.Add(new PointF(0 * scale, 34.387f * scale));
                begin.Add(new PointF(25.129f * scale, 34.387f * scale));
                begin.Add(new PointF(25.129f * scale, 34.387f * scale));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                begin.Add(new PointF(30.529f * scale, 27.554f * scale));
                begin.Add(new PointF(0 * scale, 27.554f * scale));
                begin.Add(new PointF(0 * scale, 35.048f * scale));
                begin.Add(new PointF(30.529f * scale, 35.048f * scale));
                begin.Add(new PointF(30.529f * scale, 35.048f * scale));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                begin.Add(new PointF(36.811f * scale, 27.002f * scale));
                begin.Add(new PointF(0 * scale, 27.002f * scale));
                begin.Add(new PointF(0 * scale, 35.489f * scale));
                begin.Add(new PointF(36.811f * scale, 35.489f * scale));
                begin.Add(new PointF(36.811f * scale, 35.489f * scale));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                begin.Add(new PointF(36.818f * scale, 26.905f * scale));
                begin.Add(new PointF(0 * scale, 26.905f * scale));
                begin.Add(new PointF(0 * scale, 35.301f * scale));
                begin.Add(new PointF(36.818f * scale, 35.301f * scale));
                begin.Add(new PointF(36.818f * scale, 35.301f * scale));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                begin.Add(new PointF(36.701f * scale, 27.113f * scale));
                begin.Add(new PointF(0 * scale, 27.113f * scale));
                begin.Add(new PointF(0 * scale, 35.489f * scale));
                begin.Add(new PointF(36.701f * scale, 35.489f * scale));
                begin.Add(new PointF(36.701f * scale, 35.489f * scale));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                begin.Add(new PointF(37.562f * scale, 27.595f * scale));
                begin.Add(new PointF(0 * scale, 27.595f * scale));
                begin.Add(new PointF(0 * scale, 36.161f * scale));
                begin.Add(new PointF(37.562f * scale, 36.161f * scale));
                begin.Add(new PointF(37.562f * scale, 36.161f * scale));
            }

            // The list added here is the same instance that is measured and turned into a path
            // below.
            output.CharacterPoints.Add(begin);

            // Define our width & height props
            float minX = begin.Select(points => points.X).Min();
            // Min and Max throw InvalidOperationException on an empty sequence, so an unmatched
            // SeriesCode fails here.
            float maxX = begin.Select(points => points.X).Max();
            float minY = begin.Select(points => points.Y).Min();
            float maxY = begin.Select(points => points.Y).Max();

            // Because minX is always 0, Width equals the scaled right edge. Height is only the
            // bar's own thickness; for series A at scale 1 it is 33.395 minus 28.876, which is
            // 4.519.
            output.Width = maxX - minX;
            output.Height = maxY - minY;

            // Now add our path
            GraphicsPath currPath = new GraphicsPath();
            // AddPolygon closes the figure, so the shape is filled from the last point back to the
            // first.
            currPath.AddPolygon(begin.ToArray());

            // One path is added, matching the single point list stored above.
            output.CharacterPaths.Add(currPath);
            return output;
        }

        #endregion

    }
}
