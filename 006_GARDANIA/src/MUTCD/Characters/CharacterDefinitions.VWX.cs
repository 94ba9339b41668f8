/*
 * V, W and X each build one Character outline for the series held in SeriesCode, scaled to a
 * requested height. Each method scales hard-coded vertex coordinates by CharacterHeight divided by
 * DefaultHeight, both read from the instance, then picks one branch per series and appends that
 * series' vertices to a single list. The list is stored on the Character, its bounding box sets
 * Width and Height, and a GraphicsPath polygon built from an array of the same points is stored as
 * the drawable shape. The methods share no state beyond SeriesCode and DefaultHeight, so they can
 * be called in any order, and each call returns a new Character.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using GARDANIA.MUTCD.Shapes;
using GARDANIA.MUTCD.Support;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Builds a single closed outline whose two arm tops lie on Y 0 and whose arms meet in a
        /// short flat edge on Y 50, with an inner notch cut in from the Y 0 side, so the shape is
        /// one contour with no hole. The result holds exactly one point list and one path, and only
        /// the eight series listed below produce vertices.
        /// </summary>
        public Character V(float CharacterHeight)
        {
            // Converts the stored coordinates, which run from Y 0 to Y 50 in every branch, to the
            // requested size; for example, a CharacterHeight twice DefaultHeight gives a factor of
            // 2 and turns the vertex (8.663, 50) into (17.326, 100).
            float factor = CharacterHeight / (float)DefaultHeight;
            Character newChar = new Character();
            // Every branch fills this one list, so the character is always a single contour rather
            // than several figures.
            List<PointF> points = new List<PointF>();

            // The branch is chosen by SeriesCode; if it matches none of the eight series below,
            // the list stays empty and the Min call further down throws InvalidOperationException
            // before any path is built.
            if (SeriesCode == CharacterSeries.A)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                // Trace for series A: from (0, 0) the outline runs down the outer left edge to
                // (8.663, 50), across the flat to (12.417, 50), up the outer right edge to
                // (20.070, 0), back along the right arm top, into the inner notch at (10.324,
                // 35.137), up to (4.404, 0) and back to the start.
                points.Add(new PointF(8.663f * factor, 50 * factor));
                points.Add(new PointF(12.417f * factor, 50 * factor));
                points.Add(new PointF(20.070f * factor, 0 * factor));
                points.Add(new PointF(15.594f * factor, 0 * factor));
                points.Add(new PointF(10.324f * factor, 35.137f * factor));
                points.Add(new PointF(4.404f * factor, 0 * factor));
                // Repeating the first vertex is not needed for closing, because
                // GraphicsPath.AddPolygon closes the figure itself; series C below omits the
                // repeat and still yields a closed outline.
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.B)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(8.026f * factor, 50 * factor));
                points.Add(new PointF(12.723f * factor, 50 * factor));
                points.Add(new PointF(21.225f * factor, 0 * factor));
                points.Add(new PointF(15.279f * factor, 0 * factor));
                points.Add(new PointF(10.404f * factor, 29.429f * factor));
                points.Add(new PointF(5.826f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.C)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                // Series C walks the same kind of outline in the other direction, along Y 0 first,
                // and ends at the flat on Y 50 without repeating (0, 0); the bounds and the filled
                // polygon come out the same as if the start were repeated.
                points.Add(new PointF(6.887f * factor, 0 * factor));
                points.Add(new PointF(14.164f * factor, 31.558f * factor));
                points.Add(new PointF(21.572f * factor, 0 * factor));
                // The Y value here is a literal 0 rather than 0 * factor; both give 0 for a finite
                // factor, so the vertex still lies on the Y 0 edge.
                points.Add(new PointF(28.199f * factor, 0));
                points.Add(new PointF(16.763f * factor, 50 * factor));
                points.Add(new PointF(11.565f * factor, 50 * factor));
            }

            else if (SeriesCode == CharacterSeries.D)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                // Worked bounds for series D at a factor of 1: X spans 0 to 35.294 and Y spans 0
                // to 50, so Width is 35.294 and Height is 50.
                points.Add(new PointF(14.706f * factor, 50 * factor));
                points.Add(new PointF(20.470f * factor, 50 * factor));
                points.Add(new PointF(35.294f * factor, 0 * factor));
                points.Add(new PointF(27.588f * factor, 0 * factor));
                points.Add(new PointF(17.647f * factor, 33.824f * factor));
                points.Add(new PointF(7.647f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.E)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(16.755f * factor, 50 * factor));
                points.Add(new PointF(25.397f * factor, 50 * factor));
                points.Add(new PointF(42.151f * factor, 0 * factor));
                points.Add(new PointF(33.598f * factor, 0 * factor));
                points.Add(new PointF(21.164f * factor, 37.478f * factor));
                points.Add(new PointF(8.554f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.F)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(19.394f * factor, 50 * factor));
                points.Add(new PointF(29.835f * factor, 50 * factor));
                points.Add(new PointF(49.802f * factor, 0 * factor));
                points.Add(new PointF(39.910f * factor, 0 * factor));
                points.Add(new PointF(24.678f * factor, 38.801f * factor));
                points.Add(new PointF(9.754f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.EMod)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                // EMod follows the same traversal order and vertex count as E; only the
                // coordinates differ.
                points.Add(new PointF(16.983f * factor, 50 * factor));
                points.Add(new PointF(27.28f * factor, 50 * factor));
                points.Add(new PointF(44.301f * factor, 0 * factor));
                points.Add(new PointF(34.004f * factor, 0 * factor));
                points.Add(new PointF(22.015f * factor, 35.107f * factor));
                points.Add(new PointF(10.223f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.Lower)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                // At a factor of 1 series Lower gives a Width of 47.471 and a Height of 50.
                points.Add(new PointF(17.847f * factor, 50 * factor));
                points.Add(new PointF(30.636f * factor, 50 * factor));
                points.Add(new PointF(47.471f * factor, 0 * factor));
                points.Add(new PointF(34.682f * factor, 0 * factor));
                points.Add(new PointF(23.988f * factor, 31.503f * factor));
                points.Add(new PointF(13.222f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            // The list itself goes into CharacterPoints, not a copy, so a later change to that
            // list shows there but not in the path, which is built from the separate array that
            // ToArray creates.
            newChar.CharacterPoints.Add(points);

            // Bounds come from the already scaled vertices; since every branch has vertices on Y 0
            // and Y 50, Height equals 50 * factor, and since every V branch includes X 0, Width is
            // the largest X times factor.
            float MinXValue = points.Select(point => point.X).Min();
            float MaxXValue = points.Select(point => point.X).Max();
            float MinYValue = points.Select(point => point.Y).Min();
            float MaxYValue = points.Select(point => point.Y).Max();

            newChar.Width = MaxXValue - MinXValue;
            newChar.Height = MaxYValue - MinYValue;

            GraphicsPath newPath = new GraphicsPath();
            // AddPolygon takes an array and joins the last point back to the first; with the
            // repeated closing vertex this adds a zero-length edge that does not change the filled
            // area.
            newPath.AddPolygon(points.ToArray());
            // The path is not disposed here; it is handed to the returned Character along with the
            // point list.
            newChar.CharacterPaths.Add(newPath);

            // Nothing is cached between calls, so asking for the same height twice builds two
            // separate point lists and paths.
            return newChar;
        }

        /// <summary>
        /// Builds one closed outline with two outer arms and a middle peak rising from the Y 50
        /// side to roughly half height, plus two notches cut in from the Y 0 side, giving 13
        /// distinct vertices in one contour for every series.
        /// </summary>
        public Character W(float CharacterHeight)
        {
            // Same scaling rule as V; at a factor of 0.5 the series A vertex (12.830, 23.710)
            // becomes (6.415, 11.855).
            float factor = CharacterHeight / (float)DefaultHeight;
            Character newChar = new Character();
            List<PointF> points = new List<PointF>();

            // As in V, a SeriesCode outside the eight branches leaves the list empty and the
            // bounds calculation throws.
            if (SeriesCode == CharacterSeries.A)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(6.213f * factor, 50 * factor));
                points.Add(new PointF(10.087f * factor, 50 * factor));
                // This vertex is the tip of the middle peak between the two flats on Y 50; the
                // outline then drops back to Y 50 before the right arm.
                points.Add(new PointF(12.830f * factor, 23.710f * factor));
                points.Add(new PointF(15.816f * factor, 50 * factor));
                points.Add(new PointF(19.689f * factor, 50 * factor));
                points.Add(new PointF(25.338f * factor, 0 * factor));
                points.Add(new PointF(21.061f * factor, 0 * factor));
                // After the outer right corner the outline returns along the Y 0 side, dipping
                // into the right notch at (17.672, 28.629) and then the left notch at (7.989,
                // 28.710).
                points.Add(new PointF(17.672f * factor, 28.629f * factor));
                points.Add(new PointF(14.525f * factor, 0 * factor));
                points.Add(new PointF(10.732f * factor, 0 * factor));
                points.Add(new PointF(7.989f * factor, 28.710f * factor));
                points.Add(new PointF(4.357f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.B)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(4.947f * factor, 50 * factor));
                points.Add(new PointF(9.835f * factor, 50 * factor));
                points.Add(new PointF(14.488f * factor, 22.438f * factor));
                points.Add(new PointF(18.728f * factor, 50 * factor));
                points.Add(new PointF(23.851f * factor, 50 * factor));
                points.Add(new PointF(29.093f * factor, 0 * factor));
                points.Add(new PointF(23.439f * factor, 0 * factor));
                points.Add(new PointF(20.730f * factor, 24.264f * factor));
                points.Add(new PointF(16.961f * factor, 0 * factor));
                points.Add(new PointF(12.132f * factor, 0 * factor));
                points.Add(new PointF(8.186f * factor, 24.146f * factor));
                points.Add(new PointF(5.830f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                // Series C starts along Y 0 and dips into both notches before the outer right
                // corner, then comes back across the Y 50 side over the middle peak at (17.557,
                // 24.175); its last vertex is not repeated because AddPolygon closes back to (0,
                // 0).
                points.Add(new PointF(6.512f * factor, 0 * factor));
                points.Add(new PointF(10.549f * factor, 26.421f * factor));
                points.Add(new PointF(14.847f * factor, 0 * factor));
                points.Add(new PointF(20.186f * factor, 0 * factor));
                points.Add(new PointF(24.875f * factor, 26.421f * factor));
                points.Add(new PointF(28.651f * factor, 0 * factor));
                points.Add(new PointF(35.163f * factor, 0 * factor));
                points.Add(new PointF(28.016f * factor, 50 * factor));
                points.Add(new PointF(22.140f * factor, 50 * factor));
                points.Add(new PointF(17.557f * factor, 24.175f * factor));
                points.Add(new PointF(13.154f * factor, 50 * factor));
                points.Add(new PointF(7.423f * factor, 50 * factor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(6.486f * factor, 50 * factor));
                points.Add(new PointF(13.063f * factor, 50 * factor));
                points.Add(new PointF(20.450f * factor, 18.288f * factor));
                points.Add(new PointF(27.748f * factor, 50 * factor));
                points.Add(new PointF(34.234f * factor, 50 * factor));
                points.Add(new PointF(41.081f * factor, 0 * factor));
                points.Add(new PointF(33.603f * factor, 0 * factor));
                points.Add(new PointF(30 * factor, 26.667f * factor));
                points.Add(new PointF(23.964f * factor, 0 * factor));
                points.Add(new PointF(17.117f * factor, 0 * factor));
                points.Add(new PointF(10.901f * factor, 26.667f * factor));
                points.Add(new PointF(7.477f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.E)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(8.706f * factor, 50 * factor));
                points.Add(new PointF(17.170f * factor, 50 * factor));
                points.Add(new PointF(24.607f * factor, 18.863f * factor));
                points.Add(new PointF(31.862f * factor, 50 * factor));
                points.Add(new PointF(40.568f * factor, 50 * factor));
                points.Add(new PointF(48.911f * factor, 0 * factor));
                points.Add(new PointF(40.689f * factor, 0 * factor));
                points.Add(new PointF(35.489f * factor, 30.653f * factor));
                points.Add(new PointF(28.355f * factor, 0 * factor));
                points.Add(new PointF(20.617f * factor, 0 * factor));
                points.Add(new PointF(13.361f * factor, 30.653f * factor));
                points.Add(new PointF(8.283f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(10.119f * factor, 50 * factor));
                points.Add(new PointF(19.873f * factor, 50 * factor));
                points.Add(new PointF(28.239f * factor, 18.876f * factor));
                points.Add(new PointF(36.701f * factor, 50 * factor));
                points.Add(new PointF(46.592f * factor, 50 * factor));
                points.Add(new PointF(56.461f * factor, 0 * factor));
                points.Add(new PointF(47.325f * factor, 0 * factor));
                points.Add(new PointF(41.158f * factor, 31.097f * factor));
                points.Add(new PointF(32.764f * factor, 0 * factor));
                points.Add(new PointF(23.834f * factor, 0 * factor));
                points.Add(new PointF(15.675f * factor, 31.097f * factor));
                points.Add(new PointF(9.341f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.EMod)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(8.302f * factor, 50 * factor));
                points.Add(new PointF(18.658f * factor, 50 * factor));
                points.Add(new PointF(26.044f * factor, 18.927f * factor));
                points.Add(new PointF(33.599f * factor, 50 * factor));
                points.Add(new PointF(43.955f * factor, 50 * factor));
                points.Add(new PointF(52.074f * factor, 0 * factor));
                points.Add(new PointF(42.310f * factor, 0 * factor));
                points.Add(new PointF(37.955f * factor, 26.985f * factor));
                points.Add(new PointF(31.363f * factor, 0 * factor));
                points.Add(new PointF(20.637f * factor, 0 * factor));
                points.Add(new PointF(14.285f * factor, 26.985f * factor));
                points.Add(new PointF(9.838f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.Lower)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 0 * factor));
                points.Add(new PointF(13.636f * factor, 50 * factor));
                points.Add(new PointF(24.919f * factor, 50 * factor));
                points.Add(new PointF(31.250f * factor, 25 * factor));
                points.Add(new PointF(37.419f * factor, 50 * factor));
                points.Add(new PointF(48.944f * factor, 50 * factor));
                points.Add(new PointF(63.230f * factor, 0 * factor));
                points.Add(new PointF(50.324f * factor, 0 * factor));
                points.Add(new PointF(43.425f * factor, 23.458f * factor));
                points.Add(new PointF(37.013f * factor, 0 * factor));
                points.Add(new PointF(25.162f * factor, 0 * factor));
                points.Add(new PointF(19.318f * factor, 23.458f * factor));
                points.Add(new PointF(12.825f * factor, 0 * factor));
                points.Add(new PointF(0 * factor, 0 * factor));
            }

            newChar.CharacterPoints.Add(points);

            // For series F at a factor of 1 the bounds run X 0 to 56.461 and Y 0 to 50, so Width
            // is 56.461 and Height 50; every W branch includes X 0, so Width is the largest X
            // times factor.
            float MinXValue = points.Select(point => point.X).Min();
            float MaxXValue = points.Select(point => point.X).Max();
            float MinYValue = points.Select(point => point.Y).Min();
            float MaxYValue = points.Select(point => point.Y).Max();

            newChar.Width = MaxXValue - MinXValue;
            newChar.Height = MaxYValue - MinYValue;

            GraphicsPath newPath = new GraphicsPath();
            // Because AddPolygon closes the contour, series C, which lacks the repeated start
            // vertex, fills the same way as the other series.
            newPath.AddPolygon(points.ToArray());
            newChar.CharacterPaths.Add(newPath);

            return newChar;

        }

        /// <summary>
        /// Builds two crossing bars as a single contour of 12 distinct vertices: eight arm-tip
        /// vertices, two at the end of each arm, plus four inner corners, a waist corner on each
        /// side near mid-height and a notch corner reaching in from each of Y 0 and Y 50.
        /// </summary>
        public Character X(float CharacterHeight)
        {
            float factor = CharacterHeight / (float)DefaultHeight;
            Character newChar = new Character();
            List<PointF> points = new List<PointF>();

            // Blank lines split each branch into runs of three vertices, each run holding one
            // inner corner; where that corner sits in its run differs by series.
            if (SeriesCode == CharacterSeries.A)
            {
                //Initial points
                points.Add(new PointF(8.680f * factor, 33.586f * factor));
                points.Add(new PointF(4.680f * factor, 50 * factor));
                points.Add(new PointF(0 * factor, 50 * factor));

                points.Add(new PointF(6.456f * factor, 24.355f * factor));
                // This Y 0 tip sits at X 0.081, not 0; the minimum X of 0 used for the bounds
                // comes from the vertex (0, 50) added above.
                points.Add(new PointF(0.081f * factor, 0 * factor));
                points.Add(new PointF(4.761f * factor, 0 * factor));

                points.Add(new PointF(8.634f * factor, 15.081f * factor));
                points.Add(new PointF(12.427f * factor, 0 * factor));
                points.Add(new PointF(16.865f * factor, 0 * factor));

                points.Add(new PointF(10.931f * factor, 24.351f * factor));
                points.Add(new PointF(17.430f * factor, 50 * factor));
                points.Add(new PointF(12.839f * factor, 50 * factor));
            }

            else if (SeriesCode == CharacterSeries.B)
            {
                //Initial points
                points.Add(new PointF(0.586f * factor, 0 * factor));
                points.Add(new PointF(8.208f * factor, 24.707f * factor));
                points.Add(new PointF(0 * factor, 50 * factor));

                points.Add(new PointF(6.281f * factor, 50 * factor));
                points.Add(new PointF(11.139f * factor, 34.673f * factor));
                points.Add(new PointF(15.913f * factor, 50 * factor));

                points.Add(new PointF(21.859f * factor, 50 * factor));
                points.Add(new PointF(14.154f * factor, 24.707f * factor));
                points.Add(new PointF(21.692f * factor, 0 * factor));

                points.Add(new PointF(15.578f * factor, 0 * factor));
                points.Add(new PointF(11.139f * factor, 15.159f * factor));
                points.Add(new PointF(6.868f * factor, 0 * factor));

                points.Add(new PointF(0.586f * factor, 0 * factor));
            }


            else if (SeriesCode == CharacterSeries.C)
            {
                //Initial points
                points.Add(new PointF(0 * factor, 50 * factor));
                // Series C starts at (0, 50) and passes the left waist, the Y 0 notch at (13.926,
                // 15.077), the right waist and the Y 50 notch at (13.634, 33.23) without repeating
                // the start; its largest X, 27.594, lies on the Y 50 side, so Width is 27.594 *
                // factor.
                points.Add(new PointF(10.444f * factor, 24.087f * factor));
                points.Add(new PointF(1.160f * factor, 0 * factor));

                points.Add(new PointF(8.123f * factor, 0 * factor));
                points.Add(new PointF(13.926f * factor, 15.077f * factor));
                points.Add(new PointF(20.014f * factor, 0 * factor));

                points.Add(new PointF(27.105f * factor, 0 * factor));
                points.Add(new PointF(17.380f * factor, 24.087f * factor));
                points.Add(new PointF(27.594f * factor, 50 * factor));

                points.Add(new PointF(20.244f * factor, 50 * factor));
                points.Add(new PointF(13.634f * factor, 33.23f * factor));
                points.Add(new PointF(7.221f * factor, 50 * factor));
            }

            else if (SeriesCode == CharacterSeries.D)
            {
                //Initial points
                points.Add(new PointF(1.294f * factor, 0 * factor));
                points.Add(new PointF(12.059f * factor, 23.941f * factor));
                points.Add(new PointF(0 * factor, 50 * factor));

                points.Add(new PointF(8.353f * factor, 50 * factor));
                points.Add(new PointF(16.118f * factor, 33.059f * factor));
                points.Add(new PointF(23.765f * factor, 50 * factor));

                points.Add(new PointF(31.823f * factor, 50 * factor));
                points.Add(new PointF(20.117f * factor, 23.941f * factor));
                points.Add(new PointF(30.823f * factor, 0 * factor));

                points.Add(new PointF(22.765f * factor, 0 * factor));
                points.Add(new PointF(16.118f * factor, 15.059f * factor));
                points.Add(new PointF(9.294f * factor, 0 * factor));

                points.Add(new PointF(1.294f * factor, 0 * factor));

            }

            else if (SeriesCode == CharacterSeries.E)
            {
                //Initial points
                points.Add(new PointF(1.328f * factor, 0 * factor));
                points.Add(new PointF(15.338f * factor, 23.913f * factor));
                points.Add(new PointF(0 * factor, 50 * factor));

                points.Add(new PointF(9.481f * factor, 50 * factor));
                points.Add(new PointF(19.927f * factor, 31.884f * factor));
                points.Add(new PointF(30.435f * factor, 50 * factor));

                points.Add(new PointF(39.855f * factor, 50 * factor));
                points.Add(new PointF(24.637f * factor, 23.913f * factor));
                points.Add(new PointF(38.466f * factor, 0 * factor));

                points.Add(new PointF(29.227f * factor, 0 * factor));
                points.Add(new PointF(19.927f * factor, 15.640f * factor));
                points.Add(new PointF(10.869f * factor, 0 * factor));

                points.Add(new PointF(1.328f * factor, 0 * factor));
            }


            else if (SeriesCode == CharacterSeries.F)
            {
                //Initial points
                points.Add(new PointF(1.827f * factor, 0 * factor));
                points.Add(new PointF(18.960f * factor, 23.896f * factor));
                points.Add(new PointF(0 * factor, 50 * factor));

                points.Add(new PointF(11.507f * factor, 50 * factor));
                points.Add(new PointF(24.375f * factor, 31.839f * factor));
                points.Add(new PointF(37.328f * factor, 50 * factor));

                points.Add(new PointF(48.629f * factor, 50 * factor));
                points.Add(new PointF(30.056f * factor, 23.896f * factor));
                points.Add(new PointF(46.963f * factor, 0 * factor));

                points.Add(new PointF(35.799f * factor, 0 * factor));
                points.Add(new PointF(24.375f * factor, 15.674f * factor));
                points.Add(new PointF(13.196f * factor, 0 * factor));

                points.Add(new PointF(1.827f * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.EMod)
            {
                //Initial points
                points.Add(new PointF(1.091f * factor, 0 * factor));
                points.Add(new PointF(18.186f * factor, 23.958f * factor));
                points.Add(new PointF(0 * factor, 50 * factor));

                points.Add(new PointF(11.834f * factor, 50 * factor));
                points.Add(new PointF(24.180f * factor, 32.388f * factor));
                points.Add(new PointF(36.686f * factor, 50 * factor));

                points.Add(new PointF(48.668f * factor, 50 * factor));
                points.Add(new PointF(30.020f * factor, 23.958f * factor));
                points.Add(new PointF(46.505f * factor, 0 * factor));

                points.Add(new PointF(34.523f * factor, 0 * factor));
                points.Add(new PointF(24.180f * factor, 15.228f * factor));
                points.Add(new PointF(13.000f * factor, 0 * factor));

                points.Add(new PointF(1.091f * factor, 0 * factor));
            }

            else if (SeriesCode == CharacterSeries.Lower)
            {
                //Initial points
                points.Add(new PointF(3.533f * factor, 0 * factor));
                points.Add(new PointF(17.663f * factor, 22.283f * factor));
                points.Add(new PointF(0 * factor, 50 * factor));

                points.Add(new PointF(14.493f * factor, 50 * factor));
                points.Add(new PointF(24.819f * factor, 33.605f * factor));
                points.Add(new PointF(34.873f * factor, 50 * factor));

                points.Add(new PointF(49.184f * factor, 50 * factor));
                points.Add(new PointF(31.703f * factor, 22.283f * factor));
                points.Add(new PointF(45.742f * factor, 0 * factor));

                points.Add(new PointF(31.340f * factor, 0 * factor));
                points.Add(new PointF(24.819f * factor, 10.598f * factor));
                points.Add(new PointF(17.753f * factor, 0 * factor));
                points.Add(new PointF(3.533f * factor, 0 * factor));
            }

            newChar.CharacterPoints.Add(points);

            // Min and Max read scaled values, so the bounds grow linearly with factor: series D at
            // a factor of 2 gives X from 0 to 63.646 and a Height of 100.
            float MinXValue = points.Select(point => point.X).Min();
            float MaxXValue = points.Select(point => point.X).Max();
            float MinYValue = points.Select(point => point.Y).Min();
            float MaxYValue = points.Select(point => point.Y).Max();

            newChar.Width = MaxXValue - MinXValue;
            // Height is 50 * factor for every X series, because each branch has vertices on both Y
            // 0 and Y 50.
            newChar.Height = MaxYValue - MinYValue;

            GraphicsPath newPath = new GraphicsPath();
            newPath.AddPolygon(points.ToArray());
            // As in V and W, the returned Character holds one point list and one polygon path
            // built from the same vertices.
            newChar.CharacterPaths.Add(newPath);

            return newChar;
        }
    }
}
