/*
 * Builds the outlines of the letters K and L for the series held in SeriesCode. Each method picks
 * a fixed coordinate table by series and multiplies every coordinate by CharacterHeight /
 * DefaultHeight. Both fields come from elsewhere in the partial class. Each method then finishes
 * the same way: it stores the point list, measures the bounding width and height from the scaled
 * points, and wraps the points in one closed GraphicsPath on a new Character. Calls share no state
 * beyond SeriesCode and DefaultHeight, so they can be made in any order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// Defines a set of characters for a given series of a font style e.g D-Series Helvetica Medium
    /// </summary>
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Scaled path for letter K
        /// </summary>
        /// <param name="CharacterHeight">Required height of the K</param>
        /// <returns>Path for letter K</returns>
        public Character K(float CharacterHeight)
        {
            // Every literal below is multiplied by this ratio, so the glyph is scaled uniformly
            // about the origin (0, 0). A CharacterHeight equal to DefaultHeight leaves the table
            // values unchanged, and doubling it doubles every X and Y, stroke thicknesses
            // included.
            float ScaleFactor = CharacterHeight / DefaultHeight;
            Character ReplyCharacter = new Character();
            List<PointF> Points = new List<PointF>();
            // The series are tested in the order A, B, C, D, E, F, EMod, Lower. If SeriesCode
            // matches none of them, Points stays empty, and the LINQ Min call after the chain then
            // throws InvalidOperationException, because an empty float sequence has no minimum.
            if (SeriesCode == CharacterSeries.A)
            {
                // The vertices trace one closed outline, with Y growing downward: 0 is the top of
                // the upper-case shapes and 50 their foot. The path starts where the leg leaves
                // the stem, goes down the stem and up its left edge, then out along the upper arm,
                // back to the junction, and down the leg to its foot.
                Points.Add(new PointF(6.258f * ScaleFactor, 25.73f * ScaleFactor));
                Points.Add(new PointF(4.548f * ScaleFactor, 29.947f * ScaleFactor));
                Points.Add(new PointF(4.548f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(4.548f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(4.548f * ScaleFactor, 17.784f * ScaleFactor));
                Points.Add(new PointF(11.758f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(16.688f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(9.078f * ScaleFactor, 18.774f * ScaleFactor));
                Points.Add(new PointF(17.626f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(12.902f * ScaleFactor, 50f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Series B lists the same kind of outline in the opposite direction, starting at
                // the junction and going down the leg first. A single outline that does not cross
                // itself fills the same way in either direction.
                Points.Add(new PointF(8.269f * ScaleFactor, 26.012f * ScaleFactor));
                Points.Add(new PointF(14.492f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(20.536f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(12.134f * ScaleFactor, 17.3f * ScaleFactor));
                Points.Add(new PointF(19.78f * ScaleFactor, 0.069f * ScaleFactor));
                Points.Add(new PointF(13.255f * ScaleFactor, 0.069f * ScaleFactor));
                Points.Add(new PointF(5.975f * ScaleFactor, 16.552f * ScaleFactor));
                Points.Add(new PointF(5.975f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(5.975f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(5.975f * ScaleFactor, 31.181f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C starts at the outer tip of the upper arm instead of the junction. Its
                // vertices still form one loop, so the filled shape does not depend on where the
                // list starts.
                Points.Add(new PointF(17.184f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(6.823f * ScaleFactor, 19.899f * ScaleFactor));
                Points.Add(new PointF(6.823f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(6.823f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(6.823f * ScaleFactor, 34.492f * ScaleFactor));
                Points.Add(new PointF(11.246f * ScaleFactor, 25.998f * ScaleFactor));
                Points.Add(new PointF(19.209f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(26.297f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(15.575f * ScaleFactor, 17.684f * ScaleFactor));
                Points.Add(new PointF(24.784f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Worked example: with ScaleFactor 2, the rightmost vertex in this table, at X
                // 32.197, becomes 64.394. The returned Width is then 64.394 and Height is 50 × 2 =
                // 100.
                Points.Add(new PointF(7.424f * ScaleFactor, 32.729f * ScaleFactor));
                Points.Add(new PointF(7.424f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(7.424f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(7.424f * ScaleFactor, 19.848f * ScaleFactor));
                Points.Add(new PointF(21.666f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(30.909f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(16.887f * ScaleFactor, 19.541f * ScaleFactor));
                Points.Add(new PointF(32.197f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(23.863f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(11.987f * ScaleFactor, 26.37f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // E, F and EMod add an extra vertex on the inner stem edge (here at 8.386, 35.968)
                // between the leg and the stem foot. That gives them twelve points in a different
                // order from A to D, and they start on the stem at the arm junction.
                Points.Add(new PointF(8.386f * ScaleFactor, 22.231f * ScaleFactor));
                Points.Add(new PointF(25.158f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(35.522f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(23.181f * ScaleFactor, 16.358f * ScaleFactor));
                Points.Add(new PointF(38.528f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(29.509f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(17.561f * ScaleFactor, 23.807f * ScaleFactor));
                Points.Add(new PointF(8.386f * ScaleFactor, 35.968f * ScaleFactor));
                Points.Add(new PointF(8.386f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(8.386f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                Points.Add(new PointF(9.287f * ScaleFactor, 22.354f * ScaleFactor));
                Points.Add(new PointF(29.157f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(41.792f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(26.03f * ScaleFactor, 17.292f * ScaleFactor));
                Points.Add(new PointF(45.356f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(34.557f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(19.565f * ScaleFactor, 24.385f * ScaleFactor));
                Points.Add(new PointF(9.287f * ScaleFactor, 35.661f * ScaleFactor));
                Points.Add(new PointF(9.287f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(9.287f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                Points.Add(new PointF(9.586f * ScaleFactor, 19.785f * ScaleFactor));
                Points.Add(new PointF(24.693f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(36.963f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(24.443f * ScaleFactor, 16.377f * ScaleFactor));
                Points.Add(new PointF(40.26f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(29.524f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(17.852f * ScaleFactor, 24.998f * ScaleFactor));
                Points.Add(new PointF(9.586f * ScaleFactor, 35.812f * ScaleFactor));
                Points.Add(new PointF(9.586f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(9.586f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // The Lower table reaches above Y 0. The top of its stem slopes from -13.017 at X
                // 0 to -17.791 at X 12.174, so this glyph is taller than the 0–50 span of the
                // upper-case series. Its first vertex is listed again at the end.
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, -13.017f * ScaleFactor));
                Points.Add(new PointF(12.174f * ScaleFactor, -17.791f * ScaleFactor));
                Points.Add(new PointF(12.174f * ScaleFactor, 15.508f * ScaleFactor));
                Points.Add(new PointF(24.705f * ScaleFactor, -0.724f * ScaleFactor));
                Points.Add(new PointF(40.937f * ScaleFactor, -0.724f * ScaleFactor));
                Points.Add(new PointF(27.689f * ScaleFactor, 16.104f * ScaleFactor));
                Points.Add(new PointF(41.176f * ScaleFactor, 49.881f * ScaleFactor));
                Points.Add(new PointF(27.689f * ScaleFactor, 49.881f * ScaleFactor));
                Points.Add(new PointF(18.857f * ScaleFactor, 26.965f * ScaleFactor));
                Points.Add(new PointF(12.174f * ScaleFactor, 35.2f * ScaleFactor));
                Points.Add(new PointF(12.174f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
            }

            // The scaled vertex list is kept next to the path built below. Both describe the same
            // single figure, so code reading CharacterPoints and code drawing CharacterPaths see
            // matching geometry.
            ReplyCharacter.CharacterPoints.Add(Points);
            // Width comes from the bounding box of the already scaled vertices. In every branch of
            // this method the smallest X is 0, so Left is 0 and Width equals the largest X times
            // ScaleFactor.
            float Left = Points.Select(points => points.X).Min();
            float Right = Points.Select(points => points.X).Max();
            // Bottom holds the smallest Y and Top the largest. Because Y grows downward here,
            // Bottom is the visual upper edge, but only their difference is used. Example at
            // ScaleFactor 1: Lower gives Bottom -17.791 and Top 50, so Height is 67.791, while
            // each upper-case series gives exactly 50.
            float Bottom = Points.Select(points => points.Y).Min();
            float Top = Points.Select(points => points.Y).Max();
            ReplyCharacter.Width = Right - Left;
            ReplyCharacter.Height = Top - Bottom;
            // AddPolygon closes the figure itself by joining the last vertex back to the first.
            // That is why a table may end on its starting point or stop one vertex short of it.
            System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
            Path.AddPolygon(Points.ToArray());
            ReplyCharacter.CharacterPaths.Add(Path);
            // A new Character, point list and GraphicsPath are built on every call; nothing is
            // cached between calls.
            return ReplyCharacter;
        }

        /// <summary>
        /// Scaled path for letter L
        /// </summary>
        /// <param name="CharacterHeight">Required height of the L</param>
        /// <returns>Path for letter L</returns>
        public Character L(float CharacterHeight)
        {
            // Uses the same scaling rule as K, so K and L built with the same CharacterHeight and
            // series share one vertical scale.
            float ScaleFactor = CharacterHeight / DefaultHeight;
            Character ReplyCharacter = new Character();
            List<PointF> Points = new List<PointF>();
            if (SeriesCode == CharacterSeries.A)
            {
                // The outline runs down the stem's left edge, along the bottom of the foot, up the
                // foot's end, back left along its top and up the stem's inner edge. In series A
                // the foot is 50 − 45.707 = 4.293 units thick and the stem 4.38 wide, and the last
                // vertex repeats the first.
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(15.498f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(15.498f * ScaleFactor, 45.707f * ScaleFactor));
                Points.Add(new PointF(4.38f * ScaleFactor, 45.707f * ScaleFactor));
                Points.Add(new PointF(4.38f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Series B starts at the top of the stem's inner edge rather than at the origin,
                // and it also repeats that vertex at the end. The shape is the same loop, with a
                // stem 5.769 wide and a foot 50 − 44.162 = 5.838 thick.
                Points.Add(new PointF(5.769f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(17.308f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(17.308f * ScaleFactor, 44.162f * ScaleFactor));
                Points.Add(new PointF(5.769f * ScaleFactor, 44.162f * ScaleFactor));
                Points.Add(new PointF(5.769f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C lists six vertices and does not return to (0, 0). The closing edge from
                // (6.991, 0) back to the origin comes from AddPolygon.
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(24.044f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(24.044f * ScaleFactor, 43.189f * ScaleFactor));
                Points.Add(new PointF(6.991f * ScaleFactor, 43.189f * ScaleFactor));
                Points.Add(new PointF(6.991f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(28.608f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(28.608f * ScaleFactor, 42.53f * ScaleFactor));
                Points.Add(new PointF(7.216f * ScaleFactor, 42.53f * ScaleFactor));
                Points.Add(new PointF(7.216f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // From D to F the foot lengthens and thickens. At ScaleFactor 1, D gives Width
                // 28.608, E gives 34.93 and F gives 41.182, each with Height 50.
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(34.93f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(34.93f * ScaleFactor, 42.016f * ScaleFactor));
                Points.Add(new PointF(8.184f * ScaleFactor, 42.016f * ScaleFactor));
                Points.Add(new PointF(8.184f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(41.182f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(41.182f * ScaleFactor, 41.398f * ScaleFactor));
                Points.Add(new PointF(9.032f * ScaleFactor, 41.398f * ScaleFactor));
                Points.Add(new PointF(9.032f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // EMod sits between E and F in foot length (36.512) but has the thickest foot of
                // the upper-case tables, at 50 − 40.655 = 9.345 units.
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(36.512f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(36.512f * ScaleFactor, 40.655f * ScaleFactor));
                Points.Add(new PointF(9.441f * ScaleFactor, 40.655f * ScaleFactor));
                Points.Add(new PointF(9.441f * ScaleFactor, 0f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 0f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // The Lower l is a four-sided stem with no foot. Its top slopes from Y -13.137 on
                // the left to -17.911 on the right, so at ScaleFactor 1 it measures Width 12.054
                // and Height 50 + 17.911 = 67.911.
                Points.Add(new PointF(0f * ScaleFactor, -13.137f * ScaleFactor));
                Points.Add(new PointF(0f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(12.054f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(12.054f * ScaleFactor, -17.911f * ScaleFactor));
            }

            // These finishing steps are the same as in K: store the points, measure them, build
            // one closed path.
            ReplyCharacter.CharacterPoints.Add(Points);
            float Left = Points.Select(points => points.X).Min();
            float Right = Points.Select(points => points.X).Max();
            float Bottom = Points.Select(points => points.Y).Min();
            float Top = Points.Select(points => points.Y).Max();
            // Worked example: series F at ScaleFactor 0.5 gives Right 41.182 × 0.5 = 20.591. With
            // Left at 0, Width is 20.591 and Height is 25.
            ReplyCharacter.Width = Right - Left;
            ReplyCharacter.Height = Top - Bottom;
            System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
            Path.AddPolygon(Points.ToArray());
            // Exactly one path and one point list are added per call, so each glyph here is a
            // single filled figure.
            ReplyCharacter.CharacterPaths.Add(Path);
            return ReplyCharacter;
        }
    }
}
