/*
 * Builds one scaled outline for the series selected by SeriesCode. ScaleFactor is CharacterHeight
 * divided by DefaultHeight, and the matching branch multiplies each hard-coded coordinate by it
 * and appends the points in outline order to CPoints. After the branch, CPoints goes into a new
 * Character's CharacterPoints, its bounding-box extents give Width and Height, and a GraphicsPath
 * polygon made from the same points goes into CharacterPaths. Only the Lower branch also fills
 * CPointsY, which is then stored and turned into a second polygon after the first. SeriesCode and
 * DefaultHeight are class members that are read here but never changed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns a new Character on every call, so a caller that changes the returned lists or
        /// paths does not affect later calls; every point and path is rebuilt from the constants
        /// below. CharacterHeight is the only argument, and the series comes from SeriesCode, so
        /// the same height gives a different outline, Width and Height for each series. Nothing is
        /// cached. Each call creates one GraphicsPath, or two for Lower, and the method does not
        /// dispose them; they stay inside the returned object.
        /// </summary>
        public Character G(float CharacterHeight)
        {
            // Every constant below is multiplied by this ratio, so the constants are the outline
            // as it is when CharacterHeight equals DefaultHeight and ScaleFactor is 1. Example:
            // with CharacterHeight twice DefaultHeight, ScaleFactor is 2, and the first Series A
            // point (17.368, 42.730) becomes (34.736, 85.460). A CharacterHeight of 0 collapses
            // every point to the origin and gives Width and Height of 0. A negative height turns
            // the outline through the origin on both axes. A DefaultHeight of 0 makes the float
            // division return infinity or NaN rather than throw.
            float ScaleFactor = CharacterHeight / DefaultHeight;
            // The object filled and returned at the end; its CharacterPoints and CharacterPaths
            // receive their entries in matching order, CPoints and its path first, then, for Lower
            // only, CPointsY and its path.
            var C = new Character();
            // Main outline in drawing order. AddPolygon later joins consecutive points with
            // straight edges and joins the last point back to the first, so the order of the Add
            // calls defines the shape: moving, dropping or inserting a point changes the edges on
            // both sides of it. It is the only list the branches fill, except Lower, which also
            // fills CPointsY.
            var CPoints = new List<PointF>();
            // Second outline, filled only in the Lower branch. For every other series it stays
            // empty and is never stored or turned into a path, because the check after the chain
            // tests for Lower alone; points added here in another branch would be ignored unless
            // that check changed as well.
            var CPointsY = new List<PointF>();

            // Exactly one branch runs, chosen by SeriesCode. The chain has no final else, so a
            // SeriesCode value not listed here leaves CPoints empty, and the first Min call after
            // the chain throws InvalidOperationException, because LINQ Min and Max over an empty
            // float sequence have no value to return.
            if (SeriesCode == CharacterSeries.A)
            {
                // Series A starts at (17.368, 42.730), and its first six points trace axis-aligned
                // edges: along x = 17.368 to y = 26.397, along y = 26.397 to x = 9.300, to y =
                // 31.127, across to x = 13.024, and along that line to y = 42.481. Each corner
                // shares one coordinate with its neighbour, so changing only one value of such a
                // pair tilts that edge instead of moving it. The first edge is 42.730 − 26.397 =
                // 16.333 units long at ScaleFactor 1.
                CPoints.Add(new PointF(17.368f * ScaleFactor, 42.730f * ScaleFactor));
                CPoints.Add(new PointF(17.368f * ScaleFactor, 26.397f * ScaleFactor));
                CPoints.Add(new PointF(9.300f * ScaleFactor, 26.397f * ScaleFactor));
                CPoints.Add(new PointF(9.300f * ScaleFactor, 31.127f * ScaleFactor));
                CPoints.Add(new PointF(13.024f * ScaleFactor, 31.127f * ScaleFactor));
                CPoints.Add(new PointF(13.024f * ScaleFactor, 42.481f * ScaleFactor));
                // Past (13.024, 42.481) the outline becomes short straight steps that follow a
                // curve. The step from here to (12.876, 43.545) is about 0.541 units at
                // ScaleFactor 1, and every step scales linearly, so the same step is 5.41 units at
                // ScaleFactor 10. The run moves toward smaller x and larger y until (9.438,
                // 46.196), the largest y on this stretch.
                CPoints.Add(new PointF(12.987f * ScaleFactor, 43.015f * ScaleFactor));
                CPoints.Add(new PointF(12.876f * ScaleFactor, 43.545f * ScaleFactor));
                CPoints.Add(new PointF(12.692f * ScaleFactor, 44.056f * ScaleFactor));
                CPoints.Add(new PointF(12.437f * ScaleFactor, 44.533f * ScaleFactor));
                CPoints.Add(new PointF(12.258f * ScaleFactor, 44.787f * ScaleFactor));
                CPoints.Add(new PointF(11.722f * ScaleFactor, 45.332f * ScaleFactor));
                CPoints.Add(new PointF(11.281f * ScaleFactor, 45.639f * ScaleFactor));
                CPoints.Add(new PointF(10.763f * ScaleFactor, 45.897f * ScaleFactor));
                CPoints.Add(new PointF(10.300f * ScaleFactor, 46.053f * ScaleFactor));
                CPoints.Add(new PointF(9.779f * ScaleFactor, 46.160f * ScaleFactor));
                CPoints.Add(new PointF(9.438f * ScaleFactor, 46.196f * ScaleFactor));
                // After (9.438, 46.196), y shrinks again while x keeps falling, so the outline
                // turns here. This side continues until x drops below 5 at (4.992, 36.262) and
                // then slowly approaches the smallest x of this inner side near y = 25.
                CPoints.Add(new PointF(8.455f * ScaleFactor, 46.111f * ScaleFactor));
                CPoints.Add(new PointF(8.209f * ScaleFactor, 46.015f * ScaleFactor));
                CPoints.Add(new PointF(7.758f * ScaleFactor, 45.735f * ScaleFactor));
                CPoints.Add(new PointF(7.173f * ScaleFactor, 45.171f * ScaleFactor));
                CPoints.Add(new PointF(6.995f * ScaleFactor, 44.958f * ScaleFactor));
                CPoints.Add(new PointF(6.677f * ScaleFactor, 44.523f * ScaleFactor));
                CPoints.Add(new PointF(6.400f * ScaleFactor, 44.068f * ScaleFactor));
                CPoints.Add(new PointF(6.163f * ScaleFactor, 43.595f * ScaleFactor));
                CPoints.Add(new PointF(6.019f * ScaleFactor, 43.249f * ScaleFactor));
                CPoints.Add(new PointF(5.805f * ScaleFactor, 42.605f * ScaleFactor));
                CPoints.Add(new PointF(5.675f * ScaleFactor, 42.094f * ScaleFactor));
                CPoints.Add(new PointF(5.572f * ScaleFactor, 41.573f * ScaleFactor));
                CPoints.Add(new PointF(5.490f * ScaleFactor, 41.046f * ScaleFactor));
                CPoints.Add(new PointF(5.423f * ScaleFactor, 40.514f * ScaleFactor));
                CPoints.Add(new PointF(5.367f * ScaleFactor, 39.979f * ScaleFactor));
                CPoints.Add(new PointF(5.293f * ScaleFactor, 39.192f * ScaleFactor));
                CPoints.Add(new PointF(5.265f * ScaleFactor, 38.909f * ScaleFactor));
                CPoints.Add(new PointF(5.212f * ScaleFactor, 38.377f * ScaleFactor));
                CPoints.Add(new PointF(5.158f * ScaleFactor, 37.846f * ScaleFactor));
                CPoints.Add(new PointF(5.102f * ScaleFactor, 37.317f * ScaleFactor));
                CPoints.Add(new PointF(5.047f * ScaleFactor, 36.789f * ScaleFactor));
                CPoints.Add(new PointF(4.992f * ScaleFactor, 36.262f * ScaleFactor));
                CPoints.Add(new PointF(4.939f * ScaleFactor, 35.735f * ScaleFactor));
                CPoints.Add(new PointF(4.887f * ScaleFactor, 35.208f * ScaleFactor));
                CPoints.Add(new PointF(4.839f * ScaleFactor, 34.682f * ScaleFactor));
                // Along this side y drops by about 0.53 per point, for example from 33.627 to
                // 33.099, while x changes by only a few hundredths or thousandths, so these edges
                // run almost parallel to the y axis. x does not increase at any step from here
                // until it reaches 4.523.
                CPoints.Add(new PointF(4.780f * ScaleFactor, 33.982f * ScaleFactor));
                CPoints.Add(new PointF(4.753f * ScaleFactor, 33.627f * ScaleFactor));
                CPoints.Add(new PointF(4.716f * ScaleFactor, 33.099f * ScaleFactor));
                CPoints.Add(new PointF(4.684f * ScaleFactor, 32.570f * ScaleFactor));
                CPoints.Add(new PointF(4.655f * ScaleFactor, 32.040f * ScaleFactor));
                CPoints.Add(new PointF(4.630f * ScaleFactor, 31.510f * ScaleFactor));
                CPoints.Add(new PointF(4.608f * ScaleFactor, 30.980f * ScaleFactor));
                CPoints.Add(new PointF(4.590f * ScaleFactor, 30.449f * ScaleFactor));
                CPoints.Add(new PointF(4.574f * ScaleFactor, 29.918f * ScaleFactor));
                CPoints.Add(new PointF(4.561f * ScaleFactor, 29.386f * ScaleFactor));
                CPoints.Add(new PointF(4.550f * ScaleFactor, 28.855f * ScaleFactor));
                CPoints.Add(new PointF(4.542f * ScaleFactor, 28.323f * ScaleFactor));
                CPoints.Add(new PointF(4.535f * ScaleFactor, 27.791f * ScaleFactor));
                CPoints.Add(new PointF(4.530f * ScaleFactor, 27.258f * ScaleFactor));
                CPoints.Add(new PointF(4.527f * ScaleFactor, 26.726f * ScaleFactor));
                CPoints.Add(new PointF(4.525f * ScaleFactor, 26.194f * ScaleFactor));
                CPoints.Add(new PointF(4.524f * ScaleFactor, 25.662f * ScaleFactor));
                // Points (4.523, 24.987) and (4.523, 24.599) share x, so the edge between them is
                // exactly parallel to the y axis and 0.388 units long at ScaleFactor 1. 4.523 is
                // the smallest x on this inner side, well to the right of the branch's overall
                // minimum x of 0.000, which comes later at (0.000, 25.000).
                CPoints.Add(new PointF(4.523f * ScaleFactor, 24.987f * ScaleFactor));
                CPoints.Add(new PointF(4.523f * ScaleFactor, 24.599f * ScaleFactor));
                // From here x grows at every step while y keeps falling by about 0.53 per point,
                // until this inner stretch reaches its smallest y at (9.583, 3.907). The x
                // increase per step starts at only 0.001 and widens to about half a unit near the
                // low point, so the points trace a curve that bends away from the y axis.
                CPoints.Add(new PointF(4.524f * ScaleFactor, 24.068f * ScaleFactor));
                CPoints.Add(new PointF(4.525f * ScaleFactor, 23.536f * ScaleFactor));
                CPoints.Add(new PointF(4.528f * ScaleFactor, 23.005f * ScaleFactor));
                CPoints.Add(new PointF(4.531f * ScaleFactor, 22.474f * ScaleFactor));
                CPoints.Add(new PointF(4.536f * ScaleFactor, 21.943f * ScaleFactor));
                CPoints.Add(new PointF(4.543f * ScaleFactor, 21.412f * ScaleFactor));
                CPoints.Add(new PointF(4.551f * ScaleFactor, 20.881f * ScaleFactor));
                CPoints.Add(new PointF(4.566f * ScaleFactor, 20.161f * ScaleFactor));
                CPoints.Add(new PointF(4.574f * ScaleFactor, 19.819f * ScaleFactor));
                CPoints.Add(new PointF(4.589f * ScaleFactor, 19.288f * ScaleFactor));
                CPoints.Add(new PointF(4.606f * ScaleFactor, 18.757f * ScaleFactor));
                CPoints.Add(new PointF(4.625f * ScaleFactor, 18.225f * ScaleFactor));
                CPoints.Add(new PointF(4.646f * ScaleFactor, 17.694f * ScaleFactor));
                CPoints.Add(new PointF(4.670f * ScaleFactor, 17.163f * ScaleFactor));
                CPoints.Add(new PointF(4.696f * ScaleFactor, 16.632f * ScaleFactor));
                CPoints.Add(new PointF(4.724f * ScaleFactor, 16.101f * ScaleFactor));
                CPoints.Add(new PointF(4.755f * ScaleFactor, 15.570f * ScaleFactor));
                CPoints.Add(new PointF(4.788f * ScaleFactor, 15.040f * ScaleFactor));
                CPoints.Add(new PointF(4.823f * ScaleFactor, 14.510f * ScaleFactor));
                CPoints.Add(new PointF(4.861f * ScaleFactor, 13.981f * ScaleFactor));
                CPoints.Add(new PointF(4.901f * ScaleFactor, 13.452f * ScaleFactor));
                CPoints.Add(new PointF(4.944f * ScaleFactor, 12.923f * ScaleFactor));
                CPoints.Add(new PointF(4.993f * ScaleFactor, 12.345f * ScaleFactor));
                CPoints.Add(new PointF(5.036f * ScaleFactor, 11.867f * ScaleFactor));
                CPoints.Add(new PointF(5.088f * ScaleFactor, 11.341f * ScaleFactor));
                CPoints.Add(new PointF(5.146f * ScaleFactor, 10.815f * ScaleFactor));
                CPoints.Add(new PointF(5.211f * ScaleFactor, 10.289f * ScaleFactor));
                CPoints.Add(new PointF(5.286f * ScaleFactor, 9.765f * ScaleFactor));
                CPoints.Add(new PointF(5.373f * ScaleFactor, 9.242f * ScaleFactor));
                CPoints.Add(new PointF(5.473f * ScaleFactor, 8.720f * ScaleFactor));
                CPoints.Add(new PointF(5.588f * ScaleFactor, 8.199f * ScaleFactor));
                CPoints.Add(new PointF(5.720f * ScaleFactor, 7.680f * ScaleFactor));
                CPoints.Add(new PointF(5.871f * ScaleFactor, 7.162f * ScaleFactor));
                CPoints.Add(new PointF(5.976f * ScaleFactor, 6.836f * ScaleFactor));
                CPoints.Add(new PointF(6.240f * ScaleFactor, 6.137f * ScaleFactor));
                CPoints.Add(new PointF(6.476f * ScaleFactor, 5.651f * ScaleFactor));
                CPoints.Add(new PointF(6.761f * ScaleFactor, 5.203f * ScaleFactor));
                CPoints.Add(new PointF(7.130f * ScaleFactor, 4.786f * ScaleFactor));
                CPoints.Add(new PointF(7.522f * ScaleFactor, 4.479f * ScaleFactor));
                CPoints.Add(new PointF(7.994f * ScaleFactor, 4.222f * ScaleFactor));
                CPoints.Add(new PointF(8.506f * ScaleFactor, 4.039f * ScaleFactor));
                CPoints.Add(new PointF(9.053f * ScaleFactor, 3.932f * ScaleFactor));
                // (9.583, 3.907) has the smallest y of the inner curve; the neighbours before and
                // after it, at y = 3.932 and y = 3.964, are both larger. Here the curve turns from
                // falling y to rising y while x keeps growing.
                CPoints.Add(new PointF(9.583f * ScaleFactor, 3.907f * ScaleFactor));
                CPoints.Add(new PointF(10.116f * ScaleFactor, 3.964f * ScaleFactor));
                // After the low point both x and y grow, in steps under 0.7 units, until x levels
                // off at 13.054 at (13.054, 8.520). From there x shrinks by a few thousandths
                // while y keeps rising by about 0.53 per point, ending at x = 13.024.
                CPoints.Add(new PointF(10.719f * ScaleFactor, 4.146f * ScaleFactor));
                CPoints.Add(new PointF(11.106f * ScaleFactor, 4.344f * ScaleFactor));
                CPoints.Add(new PointF(11.541f * ScaleFactor, 4.658f * ScaleFactor));
                CPoints.Add(new PointF(11.926f * ScaleFactor, 5.037f * ScaleFactor));
                CPoints.Add(new PointF(12.258f * ScaleFactor, 5.470f * ScaleFactor));
                CPoints.Add(new PointF(12.525f * ScaleFactor, 5.933f * ScaleFactor));
                CPoints.Add(new PointF(12.735f * ScaleFactor, 6.425f * ScaleFactor));
                CPoints.Add(new PointF(12.888f * ScaleFactor, 6.937f * ScaleFactor));
                CPoints.Add(new PointF(12.984f * ScaleFactor, 7.434f * ScaleFactor));
                CPoints.Add(new PointF(13.039f * ScaleFactor, 7.989f * ScaleFactor));
                CPoints.Add(new PointF(13.054f * ScaleFactor, 8.520f * ScaleFactor));
                CPoints.Add(new PointF(13.047f * ScaleFactor, 9.052f * ScaleFactor));
                CPoints.Add(new PointF(13.032f * ScaleFactor, 9.584f * ScaleFactor));
                // (13.024, 10.116) has the same y as the next point, so the edge between them is
                // horizontal and 17.446 − 13.024 = 4.422 units long at ScaleFactor 1. The point
                // after that keeps x = 17.446, which adds a vertical edge of 10.116 − 9.375 =
                // 0.741 units before the outer curve starts.
                CPoints.Add(new PointF(13.024f * ScaleFactor, 10.116f * ScaleFactor));
                // 17.446 is the largest x in Series A, shared with the next point, so it sets
                // MaxX. Since the smallest x is 0.000, Width is 17.446 − 0.000 = 17.446 at
                // ScaleFactor 1, or 52.338 at ScaleFactor 3.
                CPoints.Add(new PointF(17.446f * ScaleFactor, 10.116f * ScaleFactor));
                CPoints.Add(new PointF(17.446f * ScaleFactor, 9.375f * ScaleFactor));
                CPoints.Add(new PointF(17.440f * ScaleFactor, 8.633f * ScaleFactor));
                CPoints.Add(new PointF(17.415f * ScaleFactor, 7.891f * ScaleFactor));
                CPoints.Add(new PointF(17.360f * ScaleFactor, 7.152f * ScaleFactor));
                // From (17.201, 6.080) the outer curve turns away from the nearly vertical run and
                // heads toward smaller x. The step into this point is about 1.084 units at
                // ScaleFactor 1, while the steps on either side are about 0.741 and 0.406, so the
                // point spacing is not uniform; AddPolygon joins whatever points are listed, in
                // the order given.
                CPoints.Add(new PointF(17.201f * ScaleFactor, 6.080f * ScaleFactor));
                CPoints.Add(new PointF(17.112f * ScaleFactor, 5.684f * ScaleFactor));
                CPoints.Add(new PointF(16.903f * ScaleFactor, 4.961f * ScaleFactor));
                CPoints.Add(new PointF(16.637f * ScaleFactor, 4.253f * ScaleFactor));
                CPoints.Add(new PointF(16.314f * ScaleFactor, 3.568f * ScaleFactor));
                CPoints.Add(new PointF(15.937f * ScaleFactor, 2.912f * ScaleFactor));
                CPoints.Add(new PointF(15.506f * ScaleFactor, 2.292f * ScaleFactor));
                CPoints.Add(new PointF(15.023f * ScaleFactor, 1.716f * ScaleFactor));
                CPoints.Add(new PointF(14.418f * ScaleFactor, 1.127f * ScaleFactor));
                CPoints.Add(new PointF(13.905f * ScaleFactor, 0.720f * ScaleFactor));
                CPoints.Add(new PointF(13.277f * ScaleFactor, 0.311f * ScaleFactor));
                // (12.613, −0.033) is the first Series A point with negative y. y stays negative
                // up to (6.096, −0.011), so the outline extends past y = 0, and MinY comes from
                // this stretch rather than being 0.
                CPoints.Add(new PointF(12.613f * ScaleFactor, -0.033f * ScaleFactor));
                CPoints.Add(new PointF(11.920f * ScaleFactor, -0.308f * ScaleFactor));
                CPoints.Add(new PointF(11.368f * ScaleFactor, -0.473f * ScaleFactor));
                CPoints.Add(new PointF(10.475f * ScaleFactor, -0.643f * ScaleFactor));
                // (9.734, −0.703) is the smallest y in Series A, so MinY is −0.703 × ScaleFactor.
                // Height includes this dip: with MaxY 50.832, which appears later, Height is
                // 50.832 − (−0.703) = 51.535 at ScaleFactor 1, not 50.832.
                CPoints.Add(new PointF(9.734f * ScaleFactor, -0.703f * ScaleFactor));
                CPoints.Add(new PointF(9.081f * ScaleFactor, -0.701f * ScaleFactor));
                CPoints.Add(new PointF(8.245f * ScaleFactor, -0.626f * ScaleFactor));
                CPoints.Add(new PointF(7.509f * ScaleFactor, -0.490f * ScaleFactor));
                CPoints.Add(new PointF(6.790f * ScaleFactor, -0.285f * ScaleFactor));
                CPoints.Add(new PointF(6.096f * ScaleFactor, -0.011f * ScaleFactor));
                CPoints.Add(new PointF(5.650f * ScaleFactor, 0.213f * ScaleFactor));
                // From here x shrinks at every step while y grows, continuing until (0.000,
                // 25.000), so this part of the outer curve turns from running mostly along x to
                // running mostly along y.
                CPoints.Add(new PointF(4.814f * ScaleFactor, 0.752f * ScaleFactor));
                CPoints.Add(new PointF(4.238f * ScaleFactor, 1.231f * ScaleFactor));
                CPoints.Add(new PointF(3.711f * ScaleFactor, 1.763f * ScaleFactor));
                CPoints.Add(new PointF(3.238f * ScaleFactor, 2.341f * ScaleFactor));
                CPoints.Add(new PointF(3.019f * ScaleFactor, 2.651f * ScaleFactor));
                CPoints.Add(new PointF(2.469f * ScaleFactor, 3.602f * ScaleFactor));
                CPoints.Add(new PointF(2.166f * ScaleFactor, 4.275f * ScaleFactor));
                CPoints.Add(new PointF(1.909f * ScaleFactor, 4.970f * ScaleFactor));
                CPoints.Add(new PointF(1.694f * ScaleFactor, 5.684f * ScaleFactor));
                CPoints.Add(new PointF(1.513f * ScaleFactor, 6.412f * ScaleFactor));
                CPoints.Add(new PointF(1.361f * ScaleFactor, 7.151f * ScaleFactor));
                CPoints.Add(new PointF(1.232f * ScaleFactor, 7.897f * ScaleFactor));
                CPoints.Add(new PointF(1.075f * ScaleFactor, 8.976f * ScaleFactor));
                CPoints.Add(new PointF(1.020f * ScaleFactor, 9.393f * ScaleFactor));
                // On this side of the outer curve y grows by about 0.74 per point, for example
                // from 10.137 to 10.879, compared with about 0.53 per point on the matching inner
                // side. The outer edge therefore covers its length with longer steps.
                CPoints.Add(new PointF(0.928f * ScaleFactor, 10.137f * ScaleFactor));
                CPoints.Add(new PointF(0.843f * ScaleFactor, 10.879f * ScaleFactor));
                CPoints.Add(new PointF(0.765f * ScaleFactor, 11.619f * ScaleFactor));
                CPoints.Add(new PointF(0.693f * ScaleFactor, 12.357f * ScaleFactor));
                CPoints.Add(new PointF(0.627f * ScaleFactor, 13.093f * ScaleFactor));
                CPoints.Add(new PointF(0.566f * ScaleFactor, 13.829f * ScaleFactor));
                CPoints.Add(new PointF(0.508f * ScaleFactor, 14.564f * ScaleFactor));
                CPoints.Add(new PointF(0.454f * ScaleFactor, 15.298f * ScaleFactor));
                CPoints.Add(new PointF(0.403f * ScaleFactor, 16.033f * ScaleFactor));
                CPoints.Add(new PointF(0.353f * ScaleFactor, 16.768f * ScaleFactor));
                CPoints.Add(new PointF(0.313f * ScaleFactor, 17.396f * ScaleFactor));
                CPoints.Add(new PointF(0.259f * ScaleFactor, 18.242f * ScaleFactor));
                CPoints.Add(new PointF(0.213f * ScaleFactor, 18.980f * ScaleFactor));
                CPoints.Add(new PointF(0.170f * ScaleFactor, 19.719f * ScaleFactor));
                CPoints.Add(new PointF(0.131f * ScaleFactor, 20.459f * ScaleFactor));
                CPoints.Add(new PointF(0.095f * ScaleFactor, 21.200f * ScaleFactor));
                CPoints.Add(new PointF(0.063f * ScaleFactor, 21.941f * ScaleFactor));
                CPoints.Add(new PointF(0.038f * ScaleFactor, 22.682f * ScaleFactor));
                CPoints.Add(new PointF(0.018f * ScaleFactor, 23.424f * ScaleFactor));
                CPoints.Add(new PointF(0.005f * ScaleFactor, 24.166f * ScaleFactor));
                // (0.000, 25.000) is the smallest x in Series A, and 0 × ScaleFactor stays 0 for
                // any finite ScaleFactor, so MinX is always 0 for this series and Width equals
                // MaxX. With an infinite ScaleFactor this product is NaN, and Width and Height
                // become infinite or NaN.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 25.000f * ScaleFactor));
                // After the minimum x, x grows at every step through the last point of the branch,
                // while y keeps growing until the largest y at (9.388, 50.832) and then falls.
                CPoints.Add(new PointF(0.003f * ScaleFactor, 25.649f * ScaleFactor));
                CPoints.Add(new PointF(0.014f * ScaleFactor, 26.390f * ScaleFactor));
                CPoints.Add(new PointF(0.032f * ScaleFactor, 27.131f * ScaleFactor));
                CPoints.Add(new PointF(0.057f * ScaleFactor, 27.872f * ScaleFactor));
                CPoints.Add(new PointF(0.087f * ScaleFactor, 28.613f * ScaleFactor));
                CPoints.Add(new PointF(0.123f * ScaleFactor, 29.353f * ScaleFactor));
                CPoints.Add(new PointF(0.163f * ScaleFactor, 30.094f * ScaleFactor));
                CPoints.Add(new PointF(0.206f * ScaleFactor, 30.833f * ScaleFactor));
                CPoints.Add(new PointF(0.253f * ScaleFactor, 31.573f * ScaleFactor));
                CPoints.Add(new PointF(0.301f * ScaleFactor, 32.312f * ScaleFactor));
                CPoints.Add(new PointF(0.352f * ScaleFactor, 33.051f * ScaleFactor));
                // The step into (0.427, 34.138) covers 1.087 units of y, while the steps before
                // and after it cover about 0.739 and 0.390. The shape depends only on where the
                // points lie, so this uneven spacing does not change how the polygon is built.
                CPoints.Add(new PointF(0.427f * ScaleFactor, 34.138f * ScaleFactor));
                CPoints.Add(new PointF(0.454f * ScaleFactor, 34.528f * ScaleFactor));
                CPoints.Add(new PointF(0.505f * ScaleFactor, 35.265f * ScaleFactor));
                CPoints.Add(new PointF(0.559f * ScaleFactor, 36.003f * ScaleFactor));
                CPoints.Add(new PointF(0.615f * ScaleFactor, 36.740f * ScaleFactor));
                CPoints.Add(new PointF(0.675f * ScaleFactor, 37.477f * ScaleFactor));
                CPoints.Add(new PointF(0.740f * ScaleFactor, 38.213f * ScaleFactor));
                CPoints.Add(new PointF(0.812f * ScaleFactor, 38.950f * ScaleFactor));
                CPoints.Add(new PointF(0.891f * ScaleFactor, 39.686f * ScaleFactor));
                CPoints.Add(new PointF(0.979f * ScaleFactor, 40.421f * ScaleFactor));
                CPoints.Add(new PointF(1.077f * ScaleFactor, 41.157f * ScaleFactor));
                CPoints.Add(new PointF(1.187f * ScaleFactor, 41.893f * ScaleFactor));
                CPoints.Add(new PointF(1.309f * ScaleFactor, 42.628f * ScaleFactor));
                CPoints.Add(new PointF(1.463f * ScaleFactor, 43.460f * ScaleFactor));
                CPoints.Add(new PointF(1.596f * ScaleFactor, 44.097f * ScaleFactor));
                CPoints.Add(new PointF(1.771f * ScaleFactor, 44.826f * ScaleFactor));
                CPoints.Add(new PointF(1.980f * ScaleFactor, 45.543f * ScaleFactor));
                CPoints.Add(new PointF(2.234f * ScaleFactor, 46.241f * ScaleFactor));
                CPoints.Add(new PointF(2.541f * ScaleFactor, 46.914f * ScaleFactor));
                CPoints.Add(new PointF(2.865f * ScaleFactor, 47.480f * ScaleFactor));
                CPoints.Add(new PointF(3.357f * ScaleFactor, 48.160f * ScaleFactor));
                CPoints.Add(new PointF(3.865f * ScaleFactor, 48.715f * ScaleFactor));
                CPoints.Add(new PointF(4.430f * ScaleFactor, 49.212f * ScaleFactor));
                CPoints.Add(new PointF(5.045f * ScaleFactor, 49.640f * ScaleFactor));
                CPoints.Add(new PointF(5.547f * ScaleFactor, 49.917f * ScaleFactor));
                CPoints.Add(new PointF(6.391f * ScaleFactor, 50.261f * ScaleFactor));
                CPoints.Add(new PointF(7.315f * ScaleFactor, 50.527f * ScaleFactor));
                CPoints.Add(new PointF(7.828f * ScaleFactor, 50.644f * ScaleFactor));
                CPoints.Add(new PointF(8.560f * ScaleFactor, 50.769f * ScaleFactor));
                // (9.388, 50.832) has the largest y in Series A and sets MaxY. With MinY −0.703,
                // the stored Height is 51.535 × ScaleFactor, for example 25.7675 at ScaleFactor
                // 0.5.
                CPoints.Add(new PointF(9.388f * ScaleFactor, 50.832f * ScaleFactor));
                // After the largest y, x keeps growing while y falls, bringing the outline back
                // toward the start. The last point's x of 17.326 is 0.042 short of the first
                // point's 17.368.
                CPoints.Add(new PointF(10.038f * ScaleFactor, 50.810f * ScaleFactor));
                CPoints.Add(new PointF(10.775f * ScaleFactor, 50.709f * ScaleFactor));
                CPoints.Add(new PointF(11.502f * ScaleFactor, 50.533f * ScaleFactor));
                CPoints.Add(new PointF(12.375f * ScaleFactor, 50.223f * ScaleFactor));
                CPoints.Add(new PointF(12.895f * ScaleFactor, 49.985f * ScaleFactor));
                CPoints.Add(new PointF(13.547f * ScaleFactor, 49.620f * ScaleFactor));
                CPoints.Add(new PointF(14.161f * ScaleFactor, 49.198f * ScaleFactor));
                CPoints.Add(new PointF(14.874f * ScaleFactor, 48.578f * ScaleFactor));
                CPoints.Add(new PointF(15.241f * ScaleFactor, 48.186f * ScaleFactor));
                CPoints.Add(new PointF(15.700f * ScaleFactor, 47.602f * ScaleFactor));
                CPoints.Add(new PointF(16.105f * ScaleFactor, 46.977f * ScaleFactor));
                CPoints.Add(new PointF(16.459f * ScaleFactor, 46.317f * ScaleFactor));
                CPoints.Add(new PointF(16.703f * ScaleFactor, 45.776f * ScaleFactor));
                CPoints.Add(new PointF(17.013f * ScaleFactor, 44.924f * ScaleFactor));
                CPoints.Add(new PointF(17.204f * ScaleFactor, 44.202f * ScaleFactor));
                // Last Series A point. AddPolygon closes the figure by itself, so the edge from
                // here back to (17.368, 42.730) exists even though the first point is not
                // repeated.
                CPoints.Add(new PointF(17.326f * ScaleFactor, 43.469f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Series B opens with the same pattern of axis-aligned corners as Series A, but
                // with larger values: the edge along x = 19.971 is 41.246 − 25.593 = 15.653 units
                // long, the edge along y = 25.593 runs to x = 10.846, and the next edges pass y =
                // 31.899 and x = 14.036 before reaching y = 40.134.
                CPoints.Add(new PointF(19.971f * ScaleFactor, 41.246f * ScaleFactor));
                CPoints.Add(new PointF(19.971f * ScaleFactor, 25.593f * ScaleFactor));
                CPoints.Add(new PointF(10.846f * ScaleFactor, 25.593f * ScaleFactor));
                CPoints.Add(new PointF(10.846f * ScaleFactor, 31.899f * ScaleFactor));
                CPoints.Add(new PointF(14.036f * ScaleFactor, 31.899f * ScaleFactor));
                CPoints.Add(new PointF(14.036f * ScaleFactor, 40.134f * ScaleFactor));
                // From (14.036, 40.134) the inner curve begins. x shrinks at every step while y
                // grows, up to (10.367, 44.534), the largest y of this stretch, where the
                // neighbours on either side both have y = 44.510.
                CPoints.Add(new PointF(14.028f * ScaleFactor, 40.679f * ScaleFactor));
                CPoints.Add(new PointF(13.991f * ScaleFactor, 41.227f * ScaleFactor));
                CPoints.Add(new PointF(13.912f * ScaleFactor, 41.769f * ScaleFactor));
                CPoints.Add(new PointF(13.773f * ScaleFactor, 42.294f * ScaleFactor));
                CPoints.Add(new PointF(13.591f * ScaleFactor, 42.730f * ScaleFactor));
                CPoints.Add(new PointF(13.261f * ScaleFactor, 43.254f * ScaleFactor));
                CPoints.Add(new PointF(12.888f * ScaleFactor, 43.660f * ScaleFactor));
                CPoints.Add(new PointF(12.330f * ScaleFactor, 44.065f * ScaleFactor));
                CPoints.Add(new PointF(11.971f * ScaleFactor, 44.233f * ScaleFactor));
                CPoints.Add(new PointF(11.452f * ScaleFactor, 44.391f * ScaleFactor));
                CPoints.Add(new PointF(10.698f * ScaleFactor, 44.510f * ScaleFactor));
                CPoints.Add(new PointF(10.367f * ScaleFactor, 44.534f * ScaleFactor));
                // Past the inner maximum, y falls while x keeps shrinking, down to this inner
                // side's smallest x at (5.950, 25.074).
                CPoints.Add(new PointF(9.882f * ScaleFactor, 44.510f * ScaleFactor));
                CPoints.Add(new PointF(9.317f * ScaleFactor, 44.338f * ScaleFactor));
                CPoints.Add(new PointF(8.839f * ScaleFactor, 44.066f * ScaleFactor));
                CPoints.Add(new PointF(8.547f * ScaleFactor, 43.843f * ScaleFactor));
                CPoints.Add(new PointF(8.025f * ScaleFactor, 43.325f * ScaleFactor));
                CPoints.Add(new PointF(7.699f * ScaleFactor, 42.890f * ScaleFactor));
                CPoints.Add(new PointF(7.434f * ScaleFactor, 42.433f * ScaleFactor));
                CPoints.Add(new PointF(7.217f * ScaleFactor, 41.934f * ScaleFactor));
                CPoints.Add(new PointF(7.055f * ScaleFactor, 41.424f * ScaleFactor));
                CPoints.Add(new PointF(6.934f * ScaleFactor, 40.898f * ScaleFactor));
                CPoints.Add(new PointF(6.847f * ScaleFactor, 40.360f * ScaleFactor));
                CPoints.Add(new PointF(6.784f * ScaleFactor, 39.814f * ScaleFactor));
                CPoints.Add(new PointF(6.739f * ScaleFactor, 39.262f * ScaleFactor));
                CPoints.Add(new PointF(6.692f * ScaleFactor, 38.576f * ScaleFactor));
                CPoints.Add(new PointF(6.664f * ScaleFactor, 38.160f * ScaleFactor));
                CPoints.Add(new PointF(6.624f * ScaleFactor, 37.614f * ScaleFactor));
                CPoints.Add(new PointF(6.584f * ScaleFactor, 37.070f * ScaleFactor));
                CPoints.Add(new PointF(6.541f * ScaleFactor, 36.530f * ScaleFactor));
                CPoints.Add(new PointF(6.498f * ScaleFactor, 35.991f * ScaleFactor));
                CPoints.Add(new PointF(6.455f * ScaleFactor, 35.453f * ScaleFactor));
                CPoints.Add(new PointF(6.412f * ScaleFactor, 34.917f * ScaleFactor));
                // On this side y falls by about 0.535 per point, for example from 34.917 to
                // 34.382, while x moves by only about 0.043, so these edges are close to parallel
                // with the y axis.
                CPoints.Add(new PointF(6.369f * ScaleFactor, 34.382f * ScaleFactor));
                CPoints.Add(new PointF(6.326f * ScaleFactor, 33.846f * ScaleFactor));
                CPoints.Add(new PointF(6.285f * ScaleFactor, 33.311f * ScaleFactor));
                CPoints.Add(new PointF(6.247f * ScaleFactor, 32.789f * ScaleFactor));
                CPoints.Add(new PointF(6.208f * ScaleFactor, 32.237f * ScaleFactor));
                CPoints.Add(new PointF(6.173f * ScaleFactor, 31.699f * ScaleFactor));
                CPoints.Add(new PointF(6.140f * ScaleFactor, 31.160f * ScaleFactor));
                CPoints.Add(new PointF(6.109f * ScaleFactor, 30.620f * ScaleFactor));
                CPoints.Add(new PointF(6.080f * ScaleFactor, 30.079f * ScaleFactor));
                CPoints.Add(new PointF(6.054f * ScaleFactor, 29.538f * ScaleFactor));
                CPoints.Add(new PointF(6.031f * ScaleFactor, 28.997f * ScaleFactor));
                CPoints.Add(new PointF(6.010f * ScaleFactor, 28.455f * ScaleFactor));
                CPoints.Add(new PointF(5.992f * ScaleFactor, 27.913f * ScaleFactor));
                CPoints.Add(new PointF(5.977f * ScaleFactor, 27.372f * ScaleFactor));
                CPoints.Add(new PointF(5.966f * ScaleFactor, 26.830f * ScaleFactor));
                CPoints.Add(new PointF(5.957f * ScaleFactor, 26.289f * ScaleFactor));
                CPoints.Add(new PointF(5.952f * ScaleFactor, 25.748f * ScaleFactor));
                // (5.950, 25.074) has the smallest x on the inner side; both neighbours have x =
                // 5.952. Unlike Series A, no two points here share x, so there is no exactly
                // vertical edge at this turn.
                CPoints.Add(new PointF(5.950f * ScaleFactor, 25.074f * ScaleFactor));
                CPoints.Add(new PointF(5.952f * ScaleFactor, 24.667f * ScaleFactor));
                // From here x grows at every step while y falls, until the inner curve reaches its
                // smallest y at (10.550, 5.415).
                CPoints.Add(new PointF(5.957f * ScaleFactor, 24.128f * ScaleFactor));
                CPoints.Add(new PointF(5.965f * ScaleFactor, 23.589f * ScaleFactor));
                CPoints.Add(new PointF(5.975f * ScaleFactor, 23.051f * ScaleFactor));
                CPoints.Add(new PointF(5.988f * ScaleFactor, 22.513f * ScaleFactor));
                CPoints.Add(new PointF(6.002f * ScaleFactor, 21.974f * ScaleFactor));
                CPoints.Add(new PointF(6.018f * ScaleFactor, 21.436f * ScaleFactor));
                CPoints.Add(new PointF(6.035f * ScaleFactor, 20.897f * ScaleFactor));
                CPoints.Add(new PointF(6.052f * ScaleFactor, 20.358f * ScaleFactor));
                CPoints.Add(new PointF(6.070f * ScaleFactor, 19.819f * ScaleFactor));
                CPoints.Add(new PointF(6.088f * ScaleFactor, 19.278f * ScaleFactor));
                CPoints.Add(new PointF(6.106f * ScaleFactor, 18.737f * ScaleFactor));
                CPoints.Add(new PointF(6.122f * ScaleFactor, 18.195f * ScaleFactor));
                CPoints.Add(new PointF(6.138f * ScaleFactor, 17.652f * ScaleFactor));
                CPoints.Add(new PointF(6.152f * ScaleFactor, 17.107f * ScaleFactor));
                CPoints.Add(new PointF(6.164f * ScaleFactor, 16.561f * ScaleFactor));
                CPoints.Add(new PointF(6.173f * ScaleFactor, 16.098f * ScaleFactor));
                CPoints.Add(new PointF(6.182f * ScaleFactor, 15.464f * ScaleFactor));
                CPoints.Add(new PointF(6.190f * ScaleFactor, 14.914f * ScaleFactor));
                CPoints.Add(new PointF(6.201f * ScaleFactor, 14.364f * ScaleFactor));
                CPoints.Add(new PointF(6.216f * ScaleFactor, 13.814f * ScaleFactor));
                CPoints.Add(new PointF(6.238f * ScaleFactor, 13.266f * ScaleFactor));
                CPoints.Add(new PointF(6.269f * ScaleFactor, 12.718f * ScaleFactor));
                CPoints.Add(new PointF(6.312f * ScaleFactor, 12.174f * ScaleFactor));
                CPoints.Add(new PointF(6.368f * ScaleFactor, 11.632f * ScaleFactor));
                CPoints.Add(new PointF(6.441f * ScaleFactor, 11.094f * ScaleFactor));
                CPoints.Add(new PointF(6.532f * ScaleFactor, 10.560f * ScaleFactor));
                CPoints.Add(new PointF(6.644f * ScaleFactor, 10.031f * ScaleFactor));
                CPoints.Add(new PointF(6.778f * ScaleFactor, 9.508f * ScaleFactor));
                CPoints.Add(new PointF(6.938f * ScaleFactor, 8.991f * ScaleFactor));
                CPoints.Add(new PointF(7.126f * ScaleFactor, 8.481f * ScaleFactor));
                CPoints.Add(new PointF(7.434f * ScaleFactor, 7.789f * ScaleFactor));
                CPoints.Add(new PointF(7.592f * ScaleFactor, 7.486f * ScaleFactor));
                CPoints.Add(new PointF(7.878f * ScaleFactor, 7.011f * ScaleFactor));
                CPoints.Add(new PointF(8.208f * ScaleFactor, 6.573f * ScaleFactor));
                CPoints.Add(new PointF(8.587f * ScaleFactor, 6.187f * ScaleFactor));
                CPoints.Add(new PointF(8.918f * ScaleFactor, 5.935f * ScaleFactor));
                CPoints.Add(new PointF(9.511f * ScaleFactor, 5.634f * ScaleFactor));
                CPoints.Add(new PointF(10.038f * ScaleFactor, 5.482f * ScaleFactor));
                // (10.550, 5.415) has the smallest y of the inner curve; the neighbours have y =
                // 5.482 and y = 5.431.
                CPoints.Add(new PointF(10.550f * ScaleFactor, 5.415f * ScaleFactor));
                CPoints.Add(new PointF(11.129f * ScaleFactor, 5.431f * ScaleFactor));
                CPoints.Add(new PointF(11.662f * ScaleFactor, 5.536f * ScaleFactor));
                CPoints.Add(new PointF(11.959f * ScaleFactor, 5.638f * ScaleFactor));
                // After the inner low point, x and y both keep growing until (13.962, 8.902),
                // where a horizontal edge begins.
                CPoints.Add(new PointF(12.637f * ScaleFactor, 6.017f * ScaleFactor));
                CPoints.Add(new PointF(13.047f * ScaleFactor, 6.380f * ScaleFactor));
                CPoints.Add(new PointF(13.294f * ScaleFactor, 6.677f * ScaleFactor));
                CPoints.Add(new PointF(13.644f * ScaleFactor, 7.294f * ScaleFactor));
                CPoints.Add(new PointF(13.823f * ScaleFactor, 7.815f * ScaleFactor));
                CPoints.Add(new PointF(13.928f * ScaleFactor, 8.357f * ScaleFactor));
                // (13.962, 8.902) and the next point share y, forming a horizontal edge 20.045 −
                // 13.962 = 6.083 units long at ScaleFactor 1. Its far end, x = 20.045, is the
                // largest x in Series B and sets MaxX.
                CPoints.Add(new PointF(13.962f * ScaleFactor, 8.902f * ScaleFactor));
                CPoints.Add(new PointF(20.045f * ScaleFactor, 8.902f * ScaleFactor));
                // From (20.045, 8.902) x falls at every step all the way to (−0.001, 23.002),
                // while y falls below zero and then grows again; this single run covers the whole
                // outer curve on this side.
                CPoints.Add(new PointF(20.007f * ScaleFactor, 8.132f * ScaleFactor));
                CPoints.Add(new PointF(19.899f * ScaleFactor, 7.367f * ScaleFactor));
                CPoints.Add(new PointF(19.728f * ScaleFactor, 6.611f * ScaleFactor));
                CPoints.Add(new PointF(19.526f * ScaleFactor, 5.935f * ScaleFactor));
                CPoints.Add(new PointF(19.231f * ScaleFactor, 5.141f * ScaleFactor));
                CPoints.Add(new PointF(18.911f * ScaleFactor, 4.436f * ScaleFactor));
                CPoints.Add(new PointF(18.543f * ScaleFactor, 3.755f * ScaleFactor));
                CPoints.Add(new PointF(18.127f * ScaleFactor, 3.101f * ScaleFactor));
                CPoints.Add(new PointF(17.449f * ScaleFactor, 2.226f * ScaleFactor));
                CPoints.Add(new PointF(17.146f * ScaleFactor, 1.892f * ScaleFactor));
                CPoints.Add(new PointF(16.583f * ScaleFactor, 1.344f * ScaleFactor));
                CPoints.Add(new PointF(15.977f * ScaleFactor, 0.843f * ScaleFactor));
                CPoints.Add(new PointF(15.333f * ScaleFactor, 0.394f * ScaleFactor));
                CPoints.Add(new PointF(14.655f * ScaleFactor, 0.005f * ScaleFactor));
                // (13.949, −0.320) starts the negative-y stretch of Series B, which lasts until
                // (7.121, −0.201); the point after that is back at y = 0.223.
                CPoints.Add(new PointF(13.949f * ScaleFactor, -0.320f * ScaleFactor));
                CPoints.Add(new PointF(13.146f * ScaleFactor, -0.593f * ScaleFactor));
                CPoints.Add(new PointF(12.468f * ScaleFactor, -0.750f * ScaleFactor));
                CPoints.Add(new PointF(11.704f * ScaleFactor, -0.854f * ScaleFactor));
                // (10.550, −0.890) is the smallest y in Series B. With MaxY 50.816, Height is
                // 50.816 + 0.890 = 51.706 at ScaleFactor 1.
                CPoints.Add(new PointF(10.550f * ScaleFactor, -0.890f * ScaleFactor));
                CPoints.Add(new PointF(10.151f * ScaleFactor, -0.873f * ScaleFactor));
                CPoints.Add(new PointF(9.373f * ScaleFactor, -0.796f * ScaleFactor));
                CPoints.Add(new PointF(8.605f * ScaleFactor, -0.660f * ScaleFactor));
                CPoints.Add(new PointF(7.851f * ScaleFactor, -0.463f * ScaleFactor));
                CPoints.Add(new PointF(7.121f * ScaleFactor, -0.201f * ScaleFactor));
                CPoints.Add(new PointF(6.247f * ScaleFactor, 0.223f * ScaleFactor));
                CPoints.Add(new PointF(5.755f * ScaleFactor, 0.526f * ScaleFactor));
                CPoints.Add(new PointF(5.130f * ScaleFactor, 0.988f * ScaleFactor));
                CPoints.Add(new PointF(4.548f * ScaleFactor, 1.506f * ScaleFactor));
                CPoints.Add(new PointF(4.011f * ScaleFactor, 2.074f * ScaleFactor));
                CPoints.Add(new PointF(3.521f * ScaleFactor, 2.683f * ScaleFactor));
                CPoints.Add(new PointF(2.983f * ScaleFactor, 3.487f * ScaleFactor));
                CPoints.Add(new PointF(2.694f * ScaleFactor, 3.996f * ScaleFactor));
                CPoints.Add(new PointF(2.356f * ScaleFactor, 4.687f * ScaleFactor));
                CPoints.Add(new PointF(2.062f * ScaleFactor, 5.398f * ScaleFactor));
                CPoints.Add(new PointF(1.809f * ScaleFactor, 6.126f * ScaleFactor));
                CPoints.Add(new PointF(1.590f * ScaleFactor, 6.869f * ScaleFactor));
                CPoints.Add(new PointF(1.403f * ScaleFactor, 7.623f * ScaleFactor));
                CPoints.Add(new PointF(1.242f * ScaleFactor, 8.386f * ScaleFactor));
                CPoints.Add(new PointF(1.102f * ScaleFactor, 9.155f * ScaleFactor));
                CPoints.Add(new PointF(0.980f * ScaleFactor, 9.929f * ScaleFactor));
                CPoints.Add(new PointF(0.832f * ScaleFactor, 10.979f * ScaleFactor));
                CPoints.Add(new PointF(0.766f * ScaleFactor, 11.477f * ScaleFactor));
                CPoints.Add(new PointF(0.669f * ScaleFactor, 12.248f * ScaleFactor));
                CPoints.Add(new PointF(0.579f * ScaleFactor, 13.017f * ScaleFactor));
                CPoints.Add(new PointF(0.494f * ScaleFactor, 13.785f * ScaleFactor));
                CPoints.Add(new PointF(0.416f * ScaleFactor, 14.551f * ScaleFactor));
                CPoints.Add(new PointF(0.344f * ScaleFactor, 15.317f * ScaleFactor));
                CPoints.Add(new PointF(0.279f * ScaleFactor, 16.083f * ScaleFactor));
                CPoints.Add(new PointF(0.221f * ScaleFactor, 16.848f * ScaleFactor));
                CPoints.Add(new PointF(0.169f * ScaleFactor, 17.614f * ScaleFactor));
                CPoints.Add(new PointF(0.124f * ScaleFactor, 18.381f * ScaleFactor));
                CPoints.Add(new PointF(0.090f * ScaleFactor, 19.065f * ScaleFactor));
                CPoints.Add(new PointF(0.055f * ScaleFactor, 19.918f * ScaleFactor));
                CPoints.Add(new PointF(0.031f * ScaleFactor, 20.688f * ScaleFactor));
                CPoints.Add(new PointF(0.014f * ScaleFactor, 21.459f * ScaleFactor));
                CPoints.Add(new PointF(0.003f * ScaleFactor, 22.230f * ScaleFactor));
                // (−0.001, 23.002) is the only negative x in Series B, so MinX is −0.001 ×
                // ScaleFactor and Width is 20.045 − (−0.001) = 20.046 rather than 20.045. At
                // ScaleFactor 2 the largest x is 40.090, but the stored Width is 40.092.
                CPoints.Add(new PointF(-0.001f * ScaleFactor, 23.002f * ScaleFactor));
                // From here x grows at every step through the last point, and y grows until the
                // largest y at (10.698, 50.816) and then falls.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 23.773f * ScaleFactor));
                CPoints.Add(new PointF(0.007f * ScaleFactor, 24.544f * ScaleFactor));
                CPoints.Add(new PointF(0.016f * ScaleFactor, 25.074f * ScaleFactor));
                CPoints.Add(new PointF(0.038f * ScaleFactor, 26.084f * ScaleFactor));
                CPoints.Add(new PointF(0.061f * ScaleFactor, 26.853f * ScaleFactor));
                CPoints.Add(new PointF(0.087f * ScaleFactor, 27.621f * ScaleFactor));
                CPoints.Add(new PointF(0.116f * ScaleFactor, 28.390f * ScaleFactor));
                CPoints.Add(new PointF(0.147f * ScaleFactor, 29.159f * ScaleFactor));
                CPoints.Add(new PointF(0.179f * ScaleFactor, 29.928f * ScaleFactor));
                CPoints.Add(new PointF(0.212f * ScaleFactor, 30.698f * ScaleFactor));
                CPoints.Add(new PointF(0.244f * ScaleFactor, 31.469f * ScaleFactor));
                CPoints.Add(new PointF(0.276f * ScaleFactor, 32.242f * ScaleFactor));
                // The step into (0.312, 33.234) covers 0.992 units of y, while the neighbouring
                // steps cover about 0.77 and 0.56. The points are spaced unevenly, and AddPolygon
                // uses them as listed.
                CPoints.Add(new PointF(0.312f * ScaleFactor, 33.234f * ScaleFactor));
                CPoints.Add(new PointF(0.331f * ScaleFactor, 33.792f * ScaleFactor));
                CPoints.Add(new PointF(0.357f * ScaleFactor, 34.569f * ScaleFactor));
                CPoints.Add(new PointF(0.384f * ScaleFactor, 35.347f * ScaleFactor));
                CPoints.Add(new PointF(0.416f * ScaleFactor, 36.125f * ScaleFactor));
                CPoints.Add(new PointF(0.455f * ScaleFactor, 36.901f * ScaleFactor));
                CPoints.Add(new PointF(0.505f * ScaleFactor, 37.676f * ScaleFactor));
                CPoints.Add(new PointF(0.567f * ScaleFactor, 38.449f * ScaleFactor));
                CPoints.Add(new PointF(0.646f * ScaleFactor, 39.218f * ScaleFactor));
                CPoints.Add(new PointF(0.743f * ScaleFactor, 39.983f * ScaleFactor));
                CPoints.Add(new PointF(0.861f * ScaleFactor, 40.744f * ScaleFactor));
                CPoints.Add(new PointF(1.004f * ScaleFactor, 41.498f * ScaleFactor));
                CPoints.Add(new PointF(1.174f * ScaleFactor, 42.247f * ScaleFactor));
                CPoints.Add(new PointF(1.374f * ScaleFactor, 42.988f * ScaleFactor));
                CPoints.Add(new PointF(1.499f * ScaleFactor, 43.398f * ScaleFactor));
                CPoints.Add(new PointF(1.874f * ScaleFactor, 44.444f * ScaleFactor));
                CPoints.Add(new PointF(2.181f * ScaleFactor, 45.153f * ScaleFactor));
                CPoints.Add(new PointF(2.612f * ScaleFactor, 45.994f * ScaleFactor));
                CPoints.Add(new PointF(2.921f * ScaleFactor, 46.512f * ScaleFactor));
                CPoints.Add(new PointF(3.357f * ScaleFactor, 47.152f * ScaleFactor));
                CPoints.Add(new PointF(3.839f * ScaleFactor, 47.760f * ScaleFactor));
                CPoints.Add(new PointF(4.367f * ScaleFactor, 48.327f * ScaleFactor));
                CPoints.Add(new PointF(4.986f * ScaleFactor, 48.887f * ScaleFactor));
                CPoints.Add(new PointF(5.557f * ScaleFactor, 49.319f * ScaleFactor));
                CPoints.Add(new PointF(6.215f * ScaleFactor, 49.733f * ScaleFactor));
                CPoints.Add(new PointF(6.907f * ScaleFactor, 50.086f * ScaleFactor));
                CPoints.Add(new PointF(7.628f * ScaleFactor, 50.372f * ScaleFactor));
                CPoints.Add(new PointF(8.102f * ScaleFactor, 50.519f * ScaleFactor));
                CPoints.Add(new PointF(9.130f * ScaleFactor, 50.732f * ScaleFactor));
                CPoints.Add(new PointF(9.900f * ScaleFactor, 50.807f * ScaleFactor));
                // (10.698, 50.816) has the largest y in Series B and sets MaxY.
                CPoints.Add(new PointF(10.698f * ScaleFactor, 50.816f * ScaleFactor));
                CPoints.Add(new PointF(11.446f * ScaleFactor, 50.764f * ScaleFactor));
                CPoints.Add(new PointF(12.211f * ScaleFactor, 50.651f * ScaleFactor));
                CPoints.Add(new PointF(12.966f * ScaleFactor, 50.477f * ScaleFactor));
                CPoints.Add(new PointF(13.962f * ScaleFactor, 50.148f * ScaleFactor));
                CPoints.Add(new PointF(14.424f * ScaleFactor, 49.954f * ScaleFactor));
                CPoints.Add(new PointF(15.116f * ScaleFactor, 49.605f * ScaleFactor));
                CPoints.Add(new PointF(15.776f * ScaleFactor, 49.200f * ScaleFactor));
                CPoints.Add(new PointF(16.484f * ScaleFactor, 48.665f * ScaleFactor));
                CPoints.Add(new PointF(16.968f * ScaleFactor, 48.224f * ScaleFactor));
                CPoints.Add(new PointF(17.493f * ScaleFactor, 47.659f * ScaleFactor));
                CPoints.Add(new PointF(17.972f * ScaleFactor, 47.050f * ScaleFactor));
                CPoints.Add(new PointF(18.561f * ScaleFactor, 46.142f * ScaleFactor));
                CPoints.Add(new PointF(18.793f * ScaleFactor, 45.725f * ScaleFactor));
                CPoints.Add(new PointF(19.134f * ScaleFactor, 45.018f * ScaleFactor));
                CPoints.Add(new PointF(19.423f * ScaleFactor, 44.290f * ScaleFactor));
                CPoints.Add(new PointF(19.656f * ScaleFactor, 43.543f * ScaleFactor));
                CPoints.Add(new PointF(19.828f * ScaleFactor, 42.784f * ScaleFactor));
                // Last Series B point; AddPolygon adds the closing edge from here to the first
                // point, (19.971, 41.246), which has a slightly smaller x.
                CPoints.Add(new PointF(19.934f * ScaleFactor, 42.017f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C begins with a different block of axis-aligned edges: along x = 18.421
                // to y = 32.818, along y = 32.818 to x = 13.391, to y = 25.617, then out to x =
                // 24.946. Unlike A and B, this block reaches the series' largest x, so the
                // straight edges form part of the outer bounds.
                CPoints.Add(new PointF(18.421f * ScaleFactor, 38.524f * ScaleFactor));
                CPoints.Add(new PointF(18.421f * ScaleFactor, 32.818f * ScaleFactor));
                CPoints.Add(new PointF(13.391f * ScaleFactor, 32.818f * ScaleFactor));
                CPoints.Add(new PointF(13.391f * ScaleFactor, 25.617f * ScaleFactor));
                // The edge along y = 25.617 is 24.946 − 13.391 = 11.555 units long, and the next
                // one, along x = 24.946, is 39.679 − 25.617 = 14.062 units long. x = 24.946 is
                // MaxX for Series C, and it appears again at (24.946, 12.031), so Width is 24.946
                // at ScaleFactor 1.
                CPoints.Add(new PointF(24.946f * ScaleFactor, 25.617f * ScaleFactor));
                CPoints.Add(new PointF(24.946f * ScaleFactor, 39.679f * ScaleFactor));
                // From (24.946, 39.679) x falls at every step down to (0.000, 24.938), while y
                // grows until (13.255, 50.820) and then falls. Most steps in Series C are more
                // than a unit long, roughly twice the length of those in Series A.
                CPoints.Add(new PointF(24.844f * ScaleFactor, 40.802f * ScaleFactor));
                CPoints.Add(new PointF(24.563f * ScaleFactor, 41.901f * ScaleFactor));
                CPoints.Add(new PointF(24.144f * ScaleFactor, 42.973f * ScaleFactor));
                CPoints.Add(new PointF(23.655f * ScaleFactor, 43.959f * ScaleFactor));
                CPoints.Add(new PointF(23.043f * ScaleFactor, 45.013f * ScaleFactor));
                CPoints.Add(new PointF(22.396f * ScaleFactor, 45.966f * ScaleFactor));
                CPoints.Add(new PointF(21.685f * ScaleFactor, 46.861f * ScaleFactor));
                CPoints.Add(new PointF(20.905f * ScaleFactor, 47.688f * ScaleFactor));
                CPoints.Add(new PointF(20.055f * ScaleFactor, 48.437f * ScaleFactor));
                CPoints.Add(new PointF(19.305f * ScaleFactor, 48.986f * ScaleFactor));
                CPoints.Add(new PointF(18.139f * ScaleFactor, 49.662f * ScaleFactor));
                CPoints.Add(new PointF(17.087f * ScaleFactor, 50.122f * ScaleFactor));
                CPoints.Add(new PointF(15.990f * ScaleFactor, 50.471f * ScaleFactor));
                CPoints.Add(new PointF(14.862f * ScaleFactor, 50.703f * ScaleFactor));
                // (13.255, 50.820) has the largest y in Series C. With MinY −0.877, Height is
                // 50.820 + 0.877 = 51.697 at ScaleFactor 1.
                CPoints.Add(new PointF(13.255f * ScaleFactor, 50.820f * ScaleFactor));
                CPoints.Add(new PointF(12.569f * ScaleFactor, 50.793f * ScaleFactor));
                CPoints.Add(new PointF(11.430f * ScaleFactor, 50.645f * ScaleFactor));
                CPoints.Add(new PointF(10.313f * ScaleFactor, 50.375f * ScaleFactor));
                CPoints.Add(new PointF(9.228f * ScaleFactor, 49.991f * ScaleFactor));
                CPoints.Add(new PointF(8.188f * ScaleFactor, 49.498f * ScaleFactor));
                CPoints.Add(new PointF(6.933f * ScaleFactor, 48.714f * ScaleFactor));
                CPoints.Add(new PointF(6.288f * ScaleFactor, 48.213f * ScaleFactor));
                CPoints.Add(new PointF(5.444f * ScaleFactor, 47.438f * ScaleFactor));
                CPoints.Add(new PointF(4.675f * ScaleFactor, 46.587f * ScaleFactor));
                CPoints.Add(new PointF(3.981f * ScaleFactor, 45.673f * ScaleFactor));
                CPoints.Add(new PointF(3.365f * ScaleFactor, 44.705f * ScaleFactor));
                CPoints.Add(new PointF(2.827f * ScaleFactor, 43.694f * ScaleFactor));
                CPoints.Add(new PointF(2.515f * ScaleFactor, 43.008f * ScaleFactor));
                CPoints.Add(new PointF(1.988f * ScaleFactor, 41.585f * ScaleFactor));
                CPoints.Add(new PointF(1.674f * ScaleFactor, 40.499f * ScaleFactor));
                CPoints.Add(new PointF(1.415f * ScaleFactor, 39.396f * ScaleFactor));
                CPoints.Add(new PointF(1.202f * ScaleFactor, 38.281f * ScaleFactor));
                CPoints.Add(new PointF(1.024f * ScaleFactor, 37.156f * ScaleFactor));
                CPoints.Add(new PointF(0.869f * ScaleFactor, 36.025f * ScaleFactor));
                CPoints.Add(new PointF(0.748f * ScaleFactor, 35.060f * ScaleFactor));
                CPoints.Add(new PointF(0.591f * ScaleFactor, 33.760f * ScaleFactor));
                CPoints.Add(new PointF(0.462f * ScaleFactor, 32.628f * ScaleFactor));
                CPoints.Add(new PointF(0.344f * ScaleFactor, 31.498f * ScaleFactor));
                CPoints.Add(new PointF(0.238f * ScaleFactor, 30.368f * ScaleFactor));
                CPoints.Add(new PointF(0.148f * ScaleFactor, 29.239f * ScaleFactor));
                CPoints.Add(new PointF(0.076f * ScaleFactor, 28.110f * ScaleFactor));
                CPoints.Add(new PointF(0.026f * ScaleFactor, 26.983f * ScaleFactor));
                CPoints.Add(new PointF(0.001f * ScaleFactor, 25.856f * ScaleFactor));
                // (0.000, 24.938) has the smallest x in Series C, so MinX is 0 and Width equals
                // MaxX.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 24.938f * ScaleFactor));
                // From here x grows at every step up to (24.946, 12.031), while y falls to the
                // negative-y stretch and then grows again.
                CPoints.Add(new PointF(0.033f * ScaleFactor, 23.605f * ScaleFactor));
                CPoints.Add(new PointF(0.088f * ScaleFactor, 22.480f * ScaleFactor));
                CPoints.Add(new PointF(0.166f * ScaleFactor, 21.355f * ScaleFactor));
                CPoints.Add(new PointF(0.263f * ScaleFactor, 20.229f * ScaleFactor));
                CPoints.Add(new PointF(0.376f * ScaleFactor, 19.102f * ScaleFactor));
                CPoints.Add(new PointF(0.500f * ScaleFactor, 17.973f * ScaleFactor));
                CPoints.Add(new PointF(0.634f * ScaleFactor, 16.841f * ScaleFactor));
                CPoints.Add(new PointF(0.816f * ScaleFactor, 15.359f * ScaleFactor));
                CPoints.Add(new PointF(0.914f * ScaleFactor, 14.570f * ScaleFactor));
                CPoints.Add(new PointF(1.064f * ScaleFactor, 13.432f * ScaleFactor));
                CPoints.Add(new PointF(1.232f * ScaleFactor, 12.298f * ScaleFactor));
                CPoints.Add(new PointF(1.428f * ScaleFactor, 11.172f * ScaleFactor));
                CPoints.Add(new PointF(1.662f * ScaleFactor, 10.059f * ScaleFactor));
                CPoints.Add(new PointF(1.944f * ScaleFactor, 8.962f * ScaleFactor));
                CPoints.Add(new PointF(2.285f * ScaleFactor, 7.886f * ScaleFactor));
                CPoints.Add(new PointF(2.694f * ScaleFactor, 6.836f * ScaleFactor));
                CPoints.Add(new PointF(2.991f * ScaleFactor, 6.188f * ScaleFactor));
                CPoints.Add(new PointF(3.751f * ScaleFactor, 4.829f * ScaleFactor));
                CPoints.Add(new PointF(4.402f * ScaleFactor, 3.890f * ScaleFactor));
                CPoints.Add(new PointF(5.131f * ScaleFactor, 3.007f * ScaleFactor));
                CPoints.Add(new PointF(5.936f * ScaleFactor, 2.191f * ScaleFactor));
                CPoints.Add(new PointF(7.205f * ScaleFactor, 1.161f * ScaleFactor));
                CPoints.Add(new PointF(7.759f * ScaleFactor, 0.795f * ScaleFactor));
                CPoints.Add(new PointF(8.767f * ScaleFactor, 0.236f * ScaleFactor));
                // (9.825, −0.220) starts the negative-y stretch, which lasts until (16.551,
                // −0.373); the point after that is at y = 0.033.
                CPoints.Add(new PointF(9.825f * ScaleFactor, -0.220f * ScaleFactor));
                CPoints.Add(new PointF(10.921f * ScaleFactor, -0.563f * ScaleFactor));
                CPoints.Add(new PointF(12.043f * ScaleFactor, -0.785f * ScaleFactor));
                // (13.119, −0.877) has the smallest y in Series C and sets MinY.
                CPoints.Add(new PointF(13.119f * ScaleFactor, -0.877f * ScaleFactor));
                CPoints.Add(new PointF(14.316f * ScaleFactor, -0.836f * ScaleFactor));
                CPoints.Add(new PointF(15.444f * ScaleFactor, -0.665f * ScaleFactor));
                CPoints.Add(new PointF(16.551f * ScaleFactor, -0.373f * ScaleFactor));
                CPoints.Add(new PointF(17.625f * ScaleFactor, 0.033f * ScaleFactor));
                CPoints.Add(new PointF(18.285f * ScaleFactor, 0.346f * ScaleFactor));
                CPoints.Add(new PointF(19.626f * ScaleFactor, 1.153f * ScaleFactor));
                CPoints.Add(new PointF(20.536f * ScaleFactor, 1.852f * ScaleFactor));
                CPoints.Add(new PointF(21.375f * ScaleFactor, 2.634f * ScaleFactor));
                CPoints.Add(new PointF(22.136f * ScaleFactor, 3.491f * ScaleFactor));
                CPoints.Add(new PointF(23.111f * ScaleFactor, 4.898f * ScaleFactor));
                CPoints.Add(new PointF(23.393f * ScaleFactor, 5.403f * ScaleFactor));
                CPoints.Add(new PointF(23.878f * ScaleFactor, 6.440f * ScaleFactor));
                CPoints.Add(new PointF(24.269f * ScaleFactor, 7.519f * ScaleFactor));
                CPoints.Add(new PointF(24.569f * ScaleFactor, 8.627f * ScaleFactor));
                CPoints.Add(new PointF(24.780f * ScaleFactor, 9.756f * ScaleFactor));
                CPoints.Add(new PointF(24.905f * ScaleFactor, 10.894f * ScaleFactor));
                // (24.946, 12.031) and the next point share y, forming a horizontal edge 24.946 −
                // 18.421 = 6.525 units long. The far end has the same x as the first point,
                // 18.421.
                CPoints.Add(new PointF(24.946f * ScaleFactor, 12.031f * ScaleFactor));
                CPoints.Add(new PointF(18.421f * ScaleFactor, 12.031f * ScaleFactor));
                // The inner curve starts here. x falls at every step down to (6.516, 26.093),
                // while y falls to this stretch's low point and then grows.
                CPoints.Add(new PointF(18.369f * ScaleFactor, 11.188f * ScaleFactor));
                CPoints.Add(new PointF(18.213f * ScaleFactor, 10.347f * ScaleFactor));
                CPoints.Add(new PointF(17.950f * ScaleFactor, 9.529f * ScaleFactor));
                CPoints.Add(new PointF(17.578f * ScaleFactor, 8.752f * ScaleFactor));
                CPoints.Add(new PointF(17.096f * ScaleFactor, 8.037f * ScaleFactor));
                CPoints.Add(new PointF(16.654f * ScaleFactor, 7.547f * ScaleFactor));
                CPoints.Add(new PointF(15.803f * ScaleFactor, 6.875f * ScaleFactor));
                CPoints.Add(new PointF(15.030f * ScaleFactor, 6.470f * ScaleFactor));
                CPoints.Add(new PointF(14.214f * ScaleFactor, 6.210f * ScaleFactor));
                // (13.187, 6.120) has the smallest y of the inner curve; the neighbours have y =
                // 6.210 and y = 6.206.
                CPoints.Add(new PointF(13.187f * ScaleFactor, 6.120f * ScaleFactor));
                CPoints.Add(new PointF(12.577f * ScaleFactor, 6.206f * ScaleFactor));
                CPoints.Add(new PointF(11.801f * ScaleFactor, 6.470f * ScaleFactor));
                CPoints.Add(new PointF(11.065f * ScaleFactor, 6.884f * ScaleFactor));
                CPoints.Add(new PointF(10.378f * ScaleFactor, 7.422f * ScaleFactor));
                CPoints.Add(new PointF(9.747f * ScaleFactor, 8.061f * ScaleFactor));
                CPoints.Add(new PointF(9.179f * ScaleFactor, 8.776f * ScaleFactor));
                CPoints.Add(new PointF(8.681f * ScaleFactor, 9.541f * ScaleFactor));
                CPoints.Add(new PointF(8.361f * ScaleFactor, 10.129f * ScaleFactor));
                CPoints.Add(new PointF(7.920f * ScaleFactor, 11.136f * ScaleFactor));
                CPoints.Add(new PointF(7.650f * ScaleFactor, 11.946f * ScaleFactor));
                CPoints.Add(new PointF(7.442f * ScaleFactor, 12.762f * ScaleFactor));
                CPoints.Add(new PointF(7.285f * ScaleFactor, 13.583f * ScaleFactor));
                CPoints.Add(new PointF(7.169f * ScaleFactor, 14.409f * ScaleFactor));
                CPoints.Add(new PointF(7.086f * ScaleFactor, 15.238f * ScaleFactor));
                CPoints.Add(new PointF(7.025f * ScaleFactor, 16.070f * ScaleFactor));
                CPoints.Add(new PointF(6.976f * ScaleFactor, 16.904f * ScaleFactor));
                CPoints.Add(new PointF(6.933f * ScaleFactor, 17.669f * ScaleFactor));
                CPoints.Add(new PointF(6.878f * ScaleFactor, 18.573f * ScaleFactor));
                CPoints.Add(new PointF(6.823f * ScaleFactor, 19.408f * ScaleFactor));
                CPoints.Add(new PointF(6.767f * ScaleFactor, 20.242f * ScaleFactor));
                CPoints.Add(new PointF(6.711f * ScaleFactor, 21.077f * ScaleFactor));
                CPoints.Add(new PointF(6.658f * ScaleFactor, 21.912f * ScaleFactor));
                CPoints.Add(new PointF(6.610f * ScaleFactor, 22.748f * ScaleFactor));
                CPoints.Add(new PointF(6.570f * ScaleFactor, 23.583f * ScaleFactor));
                CPoints.Add(new PointF(6.540f * ScaleFactor, 24.419f * ScaleFactor));
                CPoints.Add(new PointF(6.526f * ScaleFactor, 25.006f * ScaleFactor));
                // (6.516, 26.093) has the smallest x of the inner side. The step into it spans
                // 1.087 units of y but only 0.010 of x.
                CPoints.Add(new PointF(6.516f * ScaleFactor, 26.093f * ScaleFactor));
                // From here x grows at every step through the last point of Series C, and y grows
                // until (13.255, 43.687) and then falls.
                CPoints.Add(new PointF(6.524f * ScaleFactor, 26.930f * ScaleFactor));
                CPoints.Add(new PointF(6.544f * ScaleFactor, 27.768f * ScaleFactor));
                CPoints.Add(new PointF(6.576f * ScaleFactor, 28.605f * ScaleFactor));
                CPoints.Add(new PointF(6.619f * ScaleFactor, 29.441f * ScaleFactor));
                CPoints.Add(new PointF(6.672f * ScaleFactor, 30.277f * ScaleFactor));
                CPoints.Add(new PointF(6.735f * ScaleFactor, 31.112f * ScaleFactor));
                CPoints.Add(new PointF(6.807f * ScaleFactor, 31.946f * ScaleFactor));
                CPoints.Add(new PointF(6.887f * ScaleFactor, 32.779f * ScaleFactor));
                CPoints.Add(new PointF(7.001f * ScaleFactor, 33.837f * ScaleFactor));
                CPoints.Add(new PointF(7.072f * ScaleFactor, 34.439f * ScaleFactor));
                CPoints.Add(new PointF(7.180f * ScaleFactor, 35.266f * ScaleFactor));
                CPoints.Add(new PointF(7.306f * ScaleFactor, 36.089f * ScaleFactor));
                CPoints.Add(new PointF(7.457f * ScaleFactor, 36.910f * ScaleFactor));
                CPoints.Add(new PointF(7.640f * ScaleFactor, 37.725f * ScaleFactor));
                CPoints.Add(new PointF(7.860f * ScaleFactor, 38.536f * ScaleFactor));
                CPoints.Add(new PointF(8.125f * ScaleFactor, 39.342f * ScaleFactor));
                CPoints.Add(new PointF(8.361f * ScaleFactor, 39.951f * ScaleFactor));
                CPoints.Add(new PointF(8.816f * ScaleFactor, 40.924f * ScaleFactor));
                CPoints.Add(new PointF(9.260f * ScaleFactor, 41.661f * ScaleFactor));
                CPoints.Add(new PointF(9.786f * ScaleFactor, 42.321f * ScaleFactor));
                CPoints.Add(new PointF(10.604f * ScaleFactor, 43.008f * ScaleFactor));
                CPoints.Add(new PointF(11.121f * ScaleFactor, 43.284f * ScaleFactor));
                CPoints.Add(new PointF(11.921f * ScaleFactor, 43.550f * ScaleFactor));
                CPoints.Add(new PointF(12.768f * ScaleFactor, 43.676f * ScaleFactor));
                // (13.255, 43.687) has the largest y of the inner curve and the same x, 13.255, as
                // the point with MaxY, so the two peaks line up along x.
                CPoints.Add(new PointF(13.255f * ScaleFactor, 43.687f * ScaleFactor));
                CPoints.Add(new PointF(14.472f * ScaleFactor, 43.527f * ScaleFactor));
                CPoints.Add(new PointF(15.281f * ScaleFactor, 43.259f * ScaleFactor));
                CPoints.Add(new PointF(16.033f * ScaleFactor, 42.864f * ScaleFactor));
                CPoints.Add(new PointF(16.654f * ScaleFactor, 42.397f * ScaleFactor));
                CPoints.Add(new PointF(17.292f * ScaleFactor, 41.712f * ScaleFactor));
                CPoints.Add(new PointF(17.767f * ScaleFactor, 40.985f * ScaleFactor));
                CPoints.Add(new PointF(18.122f * ScaleFactor, 40.194f * ScaleFactor));
                // Last Series C point; the closing edge added by AddPolygon runs to (18.421,
                // 38.524), the start of the axis-aligned block.
                CPoints.Add(new PointF(18.344f * ScaleFactor, 39.365f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Series D starts partway along a curve rather than at a corner; its axis-aligned
                // block comes at the end of the branch, and the closing edge from (31.380, 24.936)
                // back to this point lies along x = 31.380 and is 34.860 − 24.936 = 9.924 units
                // long.
                CPoints.Add(new PointF(31.380f * ScaleFactor, 34.860f * ScaleFactor));
                // x falls at every step from here down to (0.000, 26.195), while y grows until
                // (16.159, 50.517) and then falls.
                CPoints.Add(new PointF(31.355f * ScaleFactor, 35.637f * ScaleFactor));
                CPoints.Add(new PointF(31.282f * ScaleFactor, 36.412f * ScaleFactor));
                CPoints.Add(new PointF(31.166f * ScaleFactor, 37.182f * ScaleFactor));
                CPoints.Add(new PointF(31.011f * ScaleFactor, 37.949f * ScaleFactor));
                CPoints.Add(new PointF(30.822f * ScaleFactor, 38.709f * ScaleFactor));
                CPoints.Add(new PointF(30.490f * ScaleFactor, 39.822f * ScaleFactor));
                CPoints.Add(new PointF(30.360f * ScaleFactor, 40.209f * ScaleFactor));
                CPoints.Add(new PointF(30.092f * ScaleFactor, 40.945f * ScaleFactor));
                CPoints.Add(new PointF(29.796f * ScaleFactor, 41.668f * ScaleFactor));
                CPoints.Add(new PointF(29.469f * ScaleFactor, 42.376f * ScaleFactor));
                CPoints.Add(new PointF(29.107f * ScaleFactor, 43.064f * ScaleFactor));
                CPoints.Add(new PointF(28.645f * ScaleFactor, 43.830f * ScaleFactor));
                CPoints.Add(new PointF(28.270f * ScaleFactor, 44.373f * ScaleFactor));
                CPoints.Add(new PointF(27.792f * ScaleFactor, 44.989f * ScaleFactor));
                CPoints.Add(new PointF(27.279f * ScaleFactor, 45.578f * ScaleFactor));
                CPoints.Add(new PointF(26.734f * ScaleFactor, 46.138f * ScaleFactor));
                CPoints.Add(new PointF(25.910f * ScaleFactor, 46.883f * ScaleFactor));
                CPoints.Add(new PointF(25.558f * ScaleFactor, 47.169f * ScaleFactor));
                CPoints.Add(new PointF(24.933f * ScaleFactor, 47.638f * ScaleFactor));
                CPoints.Add(new PointF(24.286f * ScaleFactor, 48.075f * ScaleFactor));
                CPoints.Add(new PointF(23.617f * ScaleFactor, 48.479f * ScaleFactor));
                CPoints.Add(new PointF(22.930f * ScaleFactor, 48.849f * ScaleFactor));
                CPoints.Add(new PointF(22.224f * ScaleFactor, 49.184f * ScaleFactor));
                CPoints.Add(new PointF(21.648f * ScaleFactor, 49.427f * ScaleFactor));
                CPoints.Add(new PointF(20.766f * ScaleFactor, 49.749f * ScaleFactor));
                CPoints.Add(new PointF(20.017f * ScaleFactor, 49.976f * ScaleFactor));
                CPoints.Add(new PointF(19.258f * ScaleFactor, 50.165f * ScaleFactor));
                CPoints.Add(new PointF(18.491f * ScaleFactor, 50.314f * ScaleFactor));
                CPoints.Add(new PointF(17.717f * ScaleFactor, 50.423f * ScaleFactor));
                CPoints.Add(new PointF(16.559f * ScaleFactor, 50.509f * ScaleFactor));
                // (16.159, 50.517) has the largest y in Series D. With MinY −0.763, Height is
                // 50.517 + 0.763 = 51.280 at ScaleFactor 1.
                CPoints.Add(new PointF(16.159f * ScaleFactor, 50.517f * ScaleFactor));
                CPoints.Add(new PointF(15.380f * ScaleFactor, 50.499f * ScaleFactor));
                CPoints.Add(new PointF(14.603f * ScaleFactor, 50.439f * ScaleFactor));
                CPoints.Add(new PointF(13.830f * ScaleFactor, 50.335f * ScaleFactor));
                CPoints.Add(new PointF(13.378f * ScaleFactor, 50.254f * ScaleFactor));
                CPoints.Add(new PointF(12.308f * ScaleFactor, 50.001f * ScaleFactor));
                CPoints.Add(new PointF(11.562f * ScaleFactor, 49.771f * ScaleFactor));
                CPoints.Add(new PointF(10.831f * ScaleFactor, 49.501f * ScaleFactor));
                CPoints.Add(new PointF(9.943f * ScaleFactor, 49.109f * ScaleFactor));
                CPoints.Add(new PointF(9.417f * ScaleFactor, 48.842f * ScaleFactor));
                CPoints.Add(new PointF(8.739f * ScaleFactor, 48.456f * ScaleFactor));
                CPoints.Add(new PointF(8.083f * ScaleFactor, 48.034f * ScaleFactor));
                CPoints.Add(new PointF(7.449f * ScaleFactor, 47.577f * ScaleFactor));
                CPoints.Add(new PointF(6.840f * ScaleFactor, 47.087f * ScaleFactor));
                CPoints.Add(new PointF(6.190f * ScaleFactor, 46.501f * ScaleFactor));
                CPoints.Add(new PointF(5.701f * ScaleFactor, 46.013f * ScaleFactor));
                CPoints.Add(new PointF(5.176f * ScaleFactor, 45.432f * ScaleFactor));
                CPoints.Add(new PointF(4.682f * ScaleFactor, 44.824f * ScaleFactor));
                CPoints.Add(new PointF(4.223f * ScaleFactor, 44.191f * ScaleFactor));
                CPoints.Add(new PointF(3.800f * ScaleFactor, 43.535f * ScaleFactor));
                CPoints.Add(new PointF(3.327f * ScaleFactor, 42.684f * ScaleFactor));
                CPoints.Add(new PointF(3.075f * ScaleFactor, 42.161f * ScaleFactor));
                CPoints.Add(new PointF(2.771f * ScaleFactor, 41.447f * ScaleFactor));
                CPoints.Add(new PointF(2.499f * ScaleFactor, 40.719f * ScaleFactor));
                CPoints.Add(new PointF(2.255f * ScaleFactor, 39.979f * ScaleFactor));
                CPoints.Add(new PointF(2.031f * ScaleFactor, 39.230f * ScaleFactor));
                CPoints.Add(new PointF(1.824f * ScaleFactor, 38.476f * ScaleFactor));
                CPoints.Add(new PointF(1.546f * ScaleFactor, 37.405f * ScaleFactor));
                CPoints.Add(new PointF(1.433f * ScaleFactor, 36.960f * ScaleFactor));
                CPoints.Add(new PointF(1.244f * ScaleFactor, 36.202f * ScaleFactor));
                CPoints.Add(new PointF(1.061f * ScaleFactor, 35.444f * ScaleFactor));
                CPoints.Add(new PointF(0.887f * ScaleFactor, 34.685f * ScaleFactor));
                CPoints.Add(new PointF(0.723f * ScaleFactor, 33.925f * ScaleFactor));
                CPoints.Add(new PointF(0.573f * ScaleFactor, 33.163f * ScaleFactor));
                CPoints.Add(new PointF(0.438f * ScaleFactor, 32.399f * ScaleFactor));
                CPoints.Add(new PointF(0.337f * ScaleFactor, 31.743f * ScaleFactor));
                CPoints.Add(new PointF(0.225f * ScaleFactor, 30.861f * ScaleFactor));
                CPoints.Add(new PointF(0.147f * ScaleFactor, 30.088f * ScaleFactor));
                CPoints.Add(new PointF(0.087f * ScaleFactor, 29.312f * ScaleFactor));
                CPoints.Add(new PointF(0.043f * ScaleFactor, 28.534f * ScaleFactor));
                CPoints.Add(new PointF(0.015f * ScaleFactor, 27.755f * ScaleFactor));
                CPoints.Add(new PointF(0.001f * ScaleFactor, 26.975f * ScaleFactor));
                // (0.000, 26.195) has the smallest x in Series D, so MinX is 0.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 26.195f * ScaleFactor));
                // From here x grows at every step up to (30.617, 10.242), while y falls through a
                // negative stretch and then grows.
                CPoints.Add(new PointF(0.019f * ScaleFactor, 25.064f * ScaleFactor));
                CPoints.Add(new PointF(0.032f * ScaleFactor, 24.635f * ScaleFactor));
                CPoints.Add(new PointF(0.064f * ScaleFactor, 23.857f * ScaleFactor));
                CPoints.Add(new PointF(0.105f * ScaleFactor, 23.079f * ScaleFactor));
                CPoints.Add(new PointF(0.155f * ScaleFactor, 22.303f * ScaleFactor));
                CPoints.Add(new PointF(0.214f * ScaleFactor, 21.527f * ScaleFactor));
                CPoints.Add(new PointF(0.281f * ScaleFactor, 20.753f * ScaleFactor));
                CPoints.Add(new PointF(0.337f * ScaleFactor, 20.165f * ScaleFactor));
                CPoints.Add(new PointF(0.439f * ScaleFactor, 19.208f * ScaleFactor));
                CPoints.Add(new PointF(0.529f * ScaleFactor, 18.437f * ScaleFactor));
                CPoints.Add(new PointF(0.627f * ScaleFactor, 17.667f * ScaleFactor));
                CPoints.Add(new PointF(0.733f * ScaleFactor, 16.897f * ScaleFactor));
                CPoints.Add(new PointF(0.846f * ScaleFactor, 16.127f * ScaleFactor));
                CPoints.Add(new PointF(0.966f * ScaleFactor, 15.357f * ScaleFactor));
                CPoints.Add(new PointF(1.095f * ScaleFactor, 14.586f * ScaleFactor));
                CPoints.Add(new PointF(1.164f * ScaleFactor, 14.186f * ScaleFactor));
                CPoints.Add(new PointF(1.376f * ScaleFactor, 13.043f * ScaleFactor));
                CPoints.Add(new PointF(1.536f * ScaleFactor, 12.274f * ScaleFactor));
                CPoints.Add(new PointF(1.713f * ScaleFactor, 11.511f * ScaleFactor));
                CPoints.Add(new PointF(1.913f * ScaleFactor, 10.755f * ScaleFactor));
                CPoints.Add(new PointF(2.140f * ScaleFactor, 10.010f * ScaleFactor));
                CPoints.Add(new PointF(2.397f * ScaleFactor, 9.278f * ScaleFactor));
                CPoints.Add(new PointF(2.689f * ScaleFactor, 8.561f * ScaleFactor));
                CPoints.Add(new PointF(2.882f * ScaleFactor, 8.142f * ScaleFactor));
                CPoints.Add(new PointF(3.393f * ScaleFactor, 7.182f * ScaleFactor));
                CPoints.Add(new PointF(3.803f * ScaleFactor, 6.522f * ScaleFactor));
                CPoints.Add(new PointF(4.247f * ScaleFactor, 5.881f * ScaleFactor));
                CPoints.Add(new PointF(4.722f * ScaleFactor, 5.259f * ScaleFactor));
                CPoints.Add(new PointF(5.226f * ScaleFactor, 4.657f * ScaleFactor));
                CPoints.Add(new PointF(5.755f * ScaleFactor, 4.074f * ScaleFactor));
                CPoints.Add(new PointF(6.317f * ScaleFactor, 3.499f * ScaleFactor));
                CPoints.Add(new PointF(6.877f * ScaleFactor, 2.965f * ScaleFactor));
                CPoints.Add(new PointF(7.467f * ScaleFactor, 2.444f * ScaleFactor));
                CPoints.Add(new PointF(8.077f * ScaleFactor, 1.950f * ScaleFactor));
                CPoints.Add(new PointF(8.708f * ScaleFactor, 1.487f * ScaleFactor));
                CPoints.Add(new PointF(9.360f * ScaleFactor, 1.059f * ScaleFactor));
                CPoints.Add(new PointF(10.034f * ScaleFactor, 0.672f * ScaleFactor));
                CPoints.Add(new PointF(10.897f * ScaleFactor, 0.254f * ScaleFactor));
                CPoints.Add(new PointF(11.450f * ScaleFactor, 0.032f * ScaleFactor));
                // (12.190, −0.216) starts the negative-y stretch, which lasts until (20.248,
                // −0.127); the lowest point in it is (16.177, −0.763).
                CPoints.Add(new PointF(12.190f * ScaleFactor, -0.216f * ScaleFactor));
                CPoints.Add(new PointF(12.946f * ScaleFactor, -0.417f * ScaleFactor));
                CPoints.Add(new PointF(13.715f * ScaleFactor, -0.571f * ScaleFactor));
                CPoints.Add(new PointF(14.494f * ScaleFactor, -0.679f * ScaleFactor));
                CPoints.Add(new PointF(15.277f * ScaleFactor, -0.744f * ScaleFactor));
                // (16.177, −0.763) has the smallest y in Series D and sets MinY.
                CPoints.Add(new PointF(16.177f * ScaleFactor, -0.763f * ScaleFactor));
                CPoints.Add(new PointF(16.846f * ScaleFactor, -0.742f * ScaleFactor));
                CPoints.Add(new PointF(17.625f * ScaleFactor, -0.677f * ScaleFactor));
                CPoints.Add(new PointF(18.398f * ScaleFactor, -0.569f * ScaleFactor));
                CPoints.Add(new PointF(19.163f * ScaleFactor, -0.419f * ScaleFactor));
                CPoints.Add(new PointF(20.248f * ScaleFactor, -0.127f * ScaleFactor));
                CPoints.Add(new PointF(20.661f * ScaleFactor, 0.009f * ScaleFactor));
                CPoints.Add(new PointF(21.390f * ScaleFactor, 0.286f * ScaleFactor));
                CPoints.Add(new PointF(22.103f * ScaleFactor, 0.601f * ScaleFactor));
                CPoints.Add(new PointF(22.799f * ScaleFactor, 0.953f * ScaleFactor));
                CPoints.Add(new PointF(23.365f * ScaleFactor, 1.272f * ScaleFactor));
                CPoints.Add(new PointF(24.132f * ScaleFactor, 1.756f * ScaleFactor));
                CPoints.Add(new PointF(24.768f * ScaleFactor, 2.203f * ScaleFactor));
                CPoints.Add(new PointF(25.386f * ScaleFactor, 2.677f * ScaleFactor));
                CPoints.Add(new PointF(25.987f * ScaleFactor, 3.175f * ScaleFactor));
                CPoints.Add(new PointF(26.355f * ScaleFactor, 3.499f * ScaleFactor));
                CPoints.Add(new PointF(27.138f * ScaleFactor, 4.239f * ScaleFactor));
                CPoints.Add(new PointF(27.680f * ScaleFactor, 4.805f * ScaleFactor));
                CPoints.Add(new PointF(28.189f * ScaleFactor, 5.398f * ScaleFactor));
                CPoints.Add(new PointF(28.659f * ScaleFactor, 6.018f * ScaleFactor));
                CPoints.Add(new PointF(29.090f * ScaleFactor, 6.679f * ScaleFactor));
                CPoints.Add(new PointF(29.456f * ScaleFactor, 7.347f * ScaleFactor));
                CPoints.Add(new PointF(29.786f * ScaleFactor, 8.052f * ScaleFactor));
                CPoints.Add(new PointF(30.083f * ScaleFactor, 8.774f * ScaleFactor));
                CPoints.Add(new PointF(30.357f * ScaleFactor, 9.507f * ScaleFactor));
                // The edge from (30.617, 10.242) to (23.620, 12.850) is a single straight diagonal
                // about 7.467 units long at ScaleFactor 1, with a change of −6.997 in x and 2.608
                // in y, connecting the outer curve to the inner one.
                CPoints.Add(new PointF(30.617f * ScaleFactor, 10.242f * ScaleFactor));
                CPoints.Add(new PointF(23.620f * ScaleFactor, 12.850f * ScaleFactor));
                // The inner curve starts here. x falls at every step down to (7.271, 25.191),
                // while y falls to (16.304, 7.125) and then grows.
                CPoints.Add(new PointF(23.395f * ScaleFactor, 12.207f * ScaleFactor));
                CPoints.Add(new PointF(23.143f * ScaleFactor, 11.573f * ScaleFactor));
                CPoints.Add(new PointF(22.854f * ScaleFactor, 10.957f * ScaleFactor));
                CPoints.Add(new PointF(22.347f * ScaleFactor, 10.115f * ScaleFactor));
                CPoints.Add(new PointF(22.122f * ScaleFactor, 9.815f * ScaleFactor));
                CPoints.Add(new PointF(21.669f * ScaleFactor, 9.306f * ScaleFactor));
                CPoints.Add(new PointF(21.164f * ScaleFactor, 8.844f * ScaleFactor));
                CPoints.Add(new PointF(20.615f * ScaleFactor, 8.431f * ScaleFactor));
                CPoints.Add(new PointF(19.803f * ScaleFactor, 7.952f * ScaleFactor));
                CPoints.Add(new PointF(19.416f * ScaleFactor, 7.769f * ScaleFactor));
                CPoints.Add(new PointF(18.779f * ScaleFactor, 7.524f * ScaleFactor));
                CPoints.Add(new PointF(18.122f * ScaleFactor, 7.338f * ScaleFactor));
                CPoints.Add(new PointF(17.451f * ScaleFactor, 7.209f * ScaleFactor));
                CPoints.Add(new PointF(16.769f * ScaleFactor, 7.139f * ScaleFactor));
                // (16.304, 7.125) has the smallest y of the inner curve; the neighbours have y =
                // 7.139 and y = 7.174.
                CPoints.Add(new PointF(16.304f * ScaleFactor, 7.125f * ScaleFactor));
                CPoints.Add(new PointF(15.392f * ScaleFactor, 7.174f * ScaleFactor));
                CPoints.Add(new PointF(14.708f * ScaleFactor, 7.279f * ScaleFactor));
                CPoints.Add(new PointF(14.039f * ScaleFactor, 7.445f * ScaleFactor));
                CPoints.Add(new PointF(13.390f * ScaleFactor, 7.670f * ScaleFactor));
                CPoints.Add(new PointF(12.769f * ScaleFactor, 7.955f * ScaleFactor));
                CPoints.Add(new PointF(12.233f * ScaleFactor, 8.270f * ScaleFactor));
                CPoints.Add(new PointF(11.640f * ScaleFactor, 8.708f * ScaleFactor));
                CPoints.Add(new PointF(11.139f * ScaleFactor, 9.169f * ScaleFactor));
                CPoints.Add(new PointF(10.678f * ScaleFactor, 9.675f * ScaleFactor));
                CPoints.Add(new PointF(10.258f * ScaleFactor, 10.222f * ScaleFactor));
                CPoints.Add(new PointF(9.877f * ScaleFactor, 10.800f * ScaleFactor));
                CPoints.Add(new PointF(9.536f * ScaleFactor, 11.404f * ScaleFactor));
                CPoints.Add(new PointF(9.179f * ScaleFactor, 12.150f * ScaleFactor));
                CPoints.Add(new PointF(8.970f * ScaleFactor, 12.660f * ScaleFactor));
                CPoints.Add(new PointF(8.741f * ScaleFactor, 13.303f * ScaleFactor));
                CPoints.Add(new PointF(8.543f * ScaleFactor, 13.953f * ScaleFactor));
                CPoints.Add(new PointF(8.372f * ScaleFactor, 14.610f * ScaleFactor));
                CPoints.Add(new PointF(8.225f * ScaleFactor, 15.273f * ScaleFactor));
                CPoints.Add(new PointF(8.099f * ScaleFactor, 15.940f * ScaleFactor));
                CPoints.Add(new PointF(7.988f * ScaleFactor, 16.611f * ScaleFactor));
                CPoints.Add(new PointF(7.891f * ScaleFactor, 17.284f * ScaleFactor));
                CPoints.Add(new PointF(7.780f * ScaleFactor, 18.130f * ScaleFactor));
                CPoints.Add(new PointF(7.718f * ScaleFactor, 18.634f * ScaleFactor));
                CPoints.Add(new PointF(7.639f * ScaleFactor, 19.309f * ScaleFactor));
                CPoints.Add(new PointF(7.566f * ScaleFactor, 19.984f * ScaleFactor));
                CPoints.Add(new PointF(7.499f * ScaleFactor, 20.660f * ScaleFactor));
                CPoints.Add(new PointF(7.439f * ScaleFactor, 21.336f * ScaleFactor));
                CPoints.Add(new PointF(7.387f * ScaleFactor, 22.012f * ScaleFactor));
                CPoints.Add(new PointF(7.344f * ScaleFactor, 22.688f * ScaleFactor));
                CPoints.Add(new PointF(7.310f * ScaleFactor, 23.365f * ScaleFactor));
                CPoints.Add(new PointF(7.286f * ScaleFactor, 24.042f * ScaleFactor));
                CPoints.Add(new PointF(7.273f * ScaleFactor, 24.720f * ScaleFactor));
                // (7.271, 25.191) has the smallest x of the inner side; the neighbours have x =
                // 7.273 and x = 7.283.
                CPoints.Add(new PointF(7.271f * ScaleFactor, 25.191f * ScaleFactor));
                // From here x grows at every step up to (24.065, 32.761), while y grows until
                // (16.241, 42.875) and then falls.
                CPoints.Add(new PointF(7.283f * ScaleFactor, 26.077f * ScaleFactor));
                CPoints.Add(new PointF(7.306f * ScaleFactor, 26.756f * ScaleFactor));
                CPoints.Add(new PointF(7.340f * ScaleFactor, 27.434f * ScaleFactor));
                CPoints.Add(new PointF(7.386f * ScaleFactor, 28.112f * ScaleFactor));
                CPoints.Add(new PointF(7.442f * ScaleFactor, 28.789f * ScaleFactor));
                CPoints.Add(new PointF(7.509f * ScaleFactor, 29.465f * ScaleFactor));
                CPoints.Add(new PointF(7.586f * ScaleFactor, 30.139f * ScaleFactor));
                CPoints.Add(new PointF(7.673f * ScaleFactor, 30.811f * ScaleFactor));
                CPoints.Add(new PointF(7.780f * ScaleFactor, 31.552f * ScaleFactor));
                CPoints.Add(new PointF(7.875f * ScaleFactor, 32.149f * ScaleFactor));
                CPoints.Add(new PointF(7.991f * ScaleFactor, 32.814f * ScaleFactor));
                CPoints.Add(new PointF(8.118f * ScaleFactor, 33.477f * ScaleFactor));
                CPoints.Add(new PointF(8.258f * ScaleFactor, 34.138f * ScaleFactor));
                CPoints.Add(new PointF(8.412f * ScaleFactor, 34.798f * ScaleFactor));
                CPoints.Add(new PointF(8.580f * ScaleFactor, 35.457f * ScaleFactor));
                CPoints.Add(new PointF(8.765f * ScaleFactor, 36.115f * ScaleFactor));
                CPoints.Add(new PointF(8.925f * ScaleFactor, 36.641f * ScaleFactor));
                CPoints.Add(new PointF(9.189f * ScaleFactor, 37.429f * ScaleFactor));
                CPoints.Add(new PointF(9.438f * ScaleFactor, 38.075f * ScaleFactor));
                CPoints.Add(new PointF(9.719f * ScaleFactor, 38.702f * ScaleFactor));
                CPoints.Add(new PointF(10.040f * ScaleFactor, 39.302f * ScaleFactor));
                CPoints.Add(new PointF(10.408f * ScaleFactor, 39.868f * ScaleFactor));
                CPoints.Add(new PointF(10.833f * ScaleFactor, 40.394f * ScaleFactor));
                CPoints.Add(new PointF(11.308f * ScaleFactor, 40.862f * ScaleFactor));
                CPoints.Add(new PointF(11.838f * ScaleFactor, 41.284f * ScaleFactor));
                CPoints.Add(new PointF(12.411f * ScaleFactor, 41.658f * ScaleFactor));
                CPoints.Add(new PointF(13.019f * ScaleFactor, 41.985f * ScaleFactor));
                CPoints.Add(new PointF(13.652f * ScaleFactor, 42.268f * ScaleFactor));
                CPoints.Add(new PointF(14.078f * ScaleFactor, 42.430f * ScaleFactor));
                CPoints.Add(new PointF(14.962f * ScaleFactor, 42.699f * ScaleFactor));
                CPoints.Add(new PointF(15.629f * ScaleFactor, 42.827f * ScaleFactor));
                // (16.241, 42.875) has the largest y of the inner curve; the neighbours have y =
                // 42.827 and y = 42.834.
                CPoints.Add(new PointF(16.241f * ScaleFactor, 42.875f * ScaleFactor));
                CPoints.Add(new PointF(16.966f * ScaleFactor, 42.834f * ScaleFactor));
                CPoints.Add(new PointF(17.629f * ScaleFactor, 42.711f * ScaleFactor));
                CPoints.Add(new PointF(18.285f * ScaleFactor, 42.516f * ScaleFactor));
                CPoints.Add(new PointF(18.930f * ScaleFactor, 42.263f * ScaleFactor));
                CPoints.Add(new PointF(19.561f * ScaleFactor, 41.963f * ScaleFactor));
                CPoints.Add(new PointF(19.994f * ScaleFactor, 41.730f * ScaleFactor));
                CPoints.Add(new PointF(20.766f * ScaleFactor, 41.260f * ScaleFactor));
                CPoints.Add(new PointF(21.321f * ScaleFactor, 40.857f * ScaleFactor));
                CPoints.Add(new PointF(21.829f * ScaleFactor, 40.410f * ScaleFactor));
                CPoints.Add(new PointF(22.347f * ScaleFactor, 39.822f * ScaleFactor));
                CPoints.Add(new PointF(22.656f * ScaleFactor, 39.359f * ScaleFactor));
                CPoints.Add(new PointF(22.969f * ScaleFactor, 38.758f * ScaleFactor));
                CPoints.Add(new PointF(23.227f * ScaleFactor, 38.123f * ScaleFactor));
                CPoints.Add(new PointF(23.492f * ScaleFactor, 37.277f * ScaleFactor));
                CPoints.Add(new PointF(23.615f * ScaleFactor, 36.802f * ScaleFactor));
                CPoints.Add(new PointF(23.759f * ScaleFactor, 36.134f * ScaleFactor));
                CPoints.Add(new PointF(23.873f * ScaleFactor, 35.464f * ScaleFactor));
                CPoints.Add(new PointF(23.960f * ScaleFactor, 34.790f * ScaleFactor));
                CPoints.Add(new PointF(24.019f * ScaleFactor, 34.115f * ScaleFactor));
                CPoints.Add(new PointF(24.054f * ScaleFactor, 33.439f * ScaleFactor));
                // The last four points make axis-aligned edges: along y = 32.761 from x = 24.065
                // to 15.922 (8.143 units), along x = 15.922 to y = 24.936 (7.825 units), and along
                // y = 24.936 out to x = 31.380 (15.458 units). x = 31.380 is MaxX, so Width is
                // 31.380 at ScaleFactor 1.
                CPoints.Add(new PointF(24.065f * ScaleFactor, 32.761f * ScaleFactor));
                CPoints.Add(new PointF(15.922f * ScaleFactor, 32.761f * ScaleFactor));
                CPoints.Add(new PointF(15.922f * ScaleFactor, 24.936f * ScaleFactor));
                CPoints.Add(new PointF(31.380f * ScaleFactor, 24.936f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // Series E starts on a curve at (29.053, 33.333), and the last point has the same
                // y, so the closing edge added by AddPolygon is horizontal: 29.053 − 21.129 =
                // 7.924 units long.
                CPoints.Add(new PointF(29.053f * ScaleFactor, 33.333f * ScaleFactor));
                // x falls at every step from here down to (7.822, 25.755), while y grows until
                // (19.088, 42.175) and then falls.
                CPoints.Add(new PointF(29.001f * ScaleFactor, 34.093f * ScaleFactor));
                CPoints.Add(new PointF(28.854f * ScaleFactor, 34.844f * ScaleFactor));
                CPoints.Add(new PointF(28.622f * ScaleFactor, 35.580f * ScaleFactor));
                CPoints.Add(new PointF(28.317f * ScaleFactor, 36.290f * ScaleFactor));
                CPoints.Add(new PointF(28.051f * ScaleFactor, 36.794f * ScaleFactor));
                CPoints.Add(new PointF(27.529f * ScaleFactor, 37.608f * ScaleFactor));
                CPoints.Add(new PointF(27.061f * ScaleFactor, 38.209f * ScaleFactor));
                CPoints.Add(new PointF(26.549f * ScaleFactor, 38.775f * ScaleFactor));
                CPoints.Add(new PointF(25.956f * ScaleFactor, 39.344f * ScaleFactor));
                CPoints.Add(new PointF(25.418f * ScaleFactor, 39.800f * ScaleFactor));
                CPoints.Add(new PointF(24.804f * ScaleFactor, 40.257f * ScaleFactor));
                CPoints.Add(new PointF(24.162f * ScaleFactor, 40.674f * ScaleFactor));
                CPoints.Add(new PointF(23.494f * ScaleFactor, 41.046f * ScaleFactor));
                CPoints.Add(new PointF(22.803f * ScaleFactor, 41.370f * ScaleFactor));
                CPoints.Add(new PointF(22.404f * ScaleFactor, 41.530f * ScaleFactor));
                CPoints.Add(new PointF(21.358f * ScaleFactor, 41.861f * ScaleFactor));
                CPoints.Add(new PointF(20.611f * ScaleFactor, 42.023f * ScaleFactor));
                CPoints.Add(new PointF(19.854f * ScaleFactor, 42.129f * ScaleFactor));
                // (19.088, 42.175) has the largest y of the inner curve; the neighbours have y =
                // 42.129 and y = 42.168.
                CPoints.Add(new PointF(19.088f * ScaleFactor, 42.175f * ScaleFactor));
                CPoints.Add(new PointF(18.460f * ScaleFactor, 42.168f * ScaleFactor));
                CPoints.Add(new PointF(17.550f * ScaleFactor, 42.084f * ScaleFactor));
                CPoints.Add(new PointF(16.789f * ScaleFactor, 41.946f * ScaleFactor));
                CPoints.Add(new PointF(16.043f * ScaleFactor, 41.746f * ScaleFactor));
                CPoints.Add(new PointF(15.320f * ScaleFactor, 41.483f * ScaleFactor));
                CPoints.Add(new PointF(14.628f * ScaleFactor, 41.157f * ScaleFactor));
                CPoints.Add(new PointF(14.025f * ScaleFactor, 40.801f * ScaleFactor));
                CPoints.Add(new PointF(13.363f * ScaleFactor, 40.316f * ScaleFactor));
                CPoints.Add(new PointF(12.794f * ScaleFactor, 39.810f * ScaleFactor));
                CPoints.Add(new PointF(12.264f * ScaleFactor, 39.258f * ScaleFactor));
                CPoints.Add(new PointF(11.771f * ScaleFactor, 38.668f * ScaleFactor));
                CPoints.Add(new PointF(11.313f * ScaleFactor, 38.048f * ScaleFactor));
                CPoints.Add(new PointF(11.020f * ScaleFactor, 37.614f * ScaleFactor));
                CPoints.Add(new PointF(10.490f * ScaleFactor, 36.749f * ScaleFactor));
                CPoints.Add(new PointF(10.123f * ScaleFactor, 36.077f * ScaleFactor));
                CPoints.Add(new PointF(9.786f * ScaleFactor, 35.392f * ScaleFactor));
                CPoints.Add(new PointF(9.477f * ScaleFactor, 34.695f * ScaleFactor));
                CPoints.Add(new PointF(9.196f * ScaleFactor, 33.986f * ScaleFactor));
                CPoints.Add(new PointF(8.943f * ScaleFactor, 33.267f * ScaleFactor));
                CPoints.Add(new PointF(8.718f * ScaleFactor, 32.540f * ScaleFactor));
                CPoints.Add(new PointF(8.561f * ScaleFactor, 31.967f * ScaleFactor));
                CPoints.Add(new PointF(8.348f * ScaleFactor, 31.061f * ScaleFactor));
                CPoints.Add(new PointF(8.202f * ScaleFactor, 30.313f * ScaleFactor));
                CPoints.Add(new PointF(8.081f * ScaleFactor, 29.560f * ScaleFactor));
                CPoints.Add(new PointF(7.984f * ScaleFactor, 28.803f * ScaleFactor));
                CPoints.Add(new PointF(7.910f * ScaleFactor, 28.043f * ScaleFactor));
                CPoints.Add(new PointF(7.859f * ScaleFactor, 27.281f * ScaleFactor));
                CPoints.Add(new PointF(7.830f * ScaleFactor, 26.518f * ScaleFactor));
                // (7.822, 25.755) has the smallest x of the inner side; the neighbours have x =
                // 7.830 and x = 7.832.
                CPoints.Add(new PointF(7.822f * ScaleFactor, 25.755f * ScaleFactor));
                // From here x grows at every step up to (28.406, 14.275), while y falls to
                // (19.004, 7.539) and then grows.
                CPoints.Add(new PointF(7.832f * ScaleFactor, 25.046f * ScaleFactor));
                CPoints.Add(new PointF(7.865f * ScaleFactor, 24.234f * ScaleFactor));
                CPoints.Add(new PointF(7.914f * ScaleFactor, 23.475f * ScaleFactor));
                CPoints.Add(new PointF(7.980f * ScaleFactor, 22.719f * ScaleFactor));
                CPoints.Add(new PointF(8.062f * ScaleFactor, 21.963f * ScaleFactor));
                CPoints.Add(new PointF(8.159f * ScaleFactor, 21.208f * ScaleFactor));
                CPoints.Add(new PointF(8.268f * ScaleFactor, 20.453f * ScaleFactor));
                CPoints.Add(new PointF(8.379f * ScaleFactor, 19.763f * ScaleFactor));
                CPoints.Add(new PointF(8.523f * ScaleFactor, 18.945f * ScaleFactor));
                CPoints.Add(new PointF(8.671f * ScaleFactor, 18.194f * ScaleFactor));
                CPoints.Add(new PointF(8.837f * ScaleFactor, 17.446f * ScaleFactor));
                CPoints.Add(new PointF(9.025f * ScaleFactor, 16.705f * ScaleFactor));
                CPoints.Add(new PointF(9.238f * ScaleFactor, 15.973f * ScaleFactor));
                CPoints.Add(new PointF(9.480f * ScaleFactor, 15.251f * ScaleFactor));
                CPoints.Add(new PointF(9.754f * ScaleFactor, 14.541f * ScaleFactor));
                CPoints.Add(new PointF(10.200f * ScaleFactor, 13.570f * ScaleFactor));
                CPoints.Add(new PointF(10.413f * ScaleFactor, 13.168f * ScaleFactor));
                CPoints.Add(new PointF(10.802f * ScaleFactor, 12.510f * ScaleFactor));
                CPoints.Add(new PointF(11.231f * ScaleFactor, 11.876f * ScaleFactor));
                CPoints.Add(new PointF(11.700f * ScaleFactor, 11.269f * ScaleFactor));
                CPoints.Add(new PointF(12.207f * ScaleFactor, 10.694f * ScaleFactor));
                CPoints.Add(new PointF(12.753f * ScaleFactor, 10.154f * ScaleFactor));
                CPoints.Add(new PointF(13.570f * ScaleFactor, 9.472f * ScaleFactor));
                CPoints.Add(new PointF(13.958f * ScaleFactor, 9.193f * ScaleFactor));
                CPoints.Add(new PointF(14.614f * ScaleFactor, 8.782f * ScaleFactor));
                CPoints.Add(new PointF(15.299f * ScaleFactor, 8.421f * ScaleFactor));
                CPoints.Add(new PointF(16.009f * ScaleFactor, 8.116f * ScaleFactor));
                CPoints.Add(new PointF(16.739f * ScaleFactor, 7.871f * ScaleFactor));
                CPoints.Add(new PointF(17.485f * ScaleFactor, 7.690f * ScaleFactor));
                CPoints.Add(new PointF(18.460f * ScaleFactor, 7.559f * ScaleFactor));
                // (19.004, 7.539) has the smallest y of the inner curve; the neighbours have y =
                // 7.559 and y = 7.571.
                CPoints.Add(new PointF(19.004f * ScaleFactor, 7.539f * ScaleFactor));
                CPoints.Add(new PointF(19.768f * ScaleFactor, 7.571f * ScaleFactor));
                CPoints.Add(new PointF(20.529f * ScaleFactor, 7.670f * ScaleFactor));
                CPoints.Add(new PointF(21.281f * ScaleFactor, 7.834f * ScaleFactor));
                CPoints.Add(new PointF(22.020f * ScaleFactor, 8.058f * ScaleFactor));
                CPoints.Add(new PointF(22.741f * ScaleFactor, 8.338f * ScaleFactor));
                CPoints.Add(new PointF(23.224f * ScaleFactor, 8.561f * ScaleFactor));
                CPoints.Add(new PointF(24.109f * ScaleFactor, 9.052f * ScaleFactor));
                CPoints.Add(new PointF(24.746f * ScaleFactor, 9.481f * ScaleFactor));
                CPoints.Add(new PointF(25.346f * ScaleFactor, 9.956f * ScaleFactor));
                CPoints.Add(new PointF(25.902f * ScaleFactor, 10.475f * ScaleFactor));
                CPoints.Add(new PointF(26.320f * ScaleFactor, 10.929f * ScaleFactor));
                CPoints.Add(new PointF(26.870f * ScaleFactor, 11.637f * ScaleFactor));
                CPoints.Add(new PointF(27.289f * ScaleFactor, 12.269f * ScaleFactor));
                CPoints.Add(new PointF(27.678f * ScaleFactor, 12.924f * ScaleFactor));
                CPoints.Add(new PointF(28.047f * ScaleFactor, 13.596f * ScaleFactor));
                // The edge from (28.406, 14.275) to (36.090, 11.353) is a single straight diagonal
                // about 8.221 units long at ScaleFactor 1, with a change of 7.684 in x and −2.922
                // in y.
                CPoints.Add(new PointF(28.406f * ScaleFactor, 14.275f * ScaleFactor));
                CPoints.Add(new PointF(36.090f * ScaleFactor, 11.353f * ScaleFactor));
                // From (36.090, 11.353) x falls at every step down to (0.000, 24.954), while y
                // falls through a negative stretch and then grows.
                CPoints.Add(new PointF(35.681f * ScaleFactor, 10.465f * ScaleFactor));
                CPoints.Add(new PointF(35.262f * ScaleFactor, 9.581f * ScaleFactor));
                CPoints.Add(new PointF(34.825f * ScaleFactor, 8.710f * ScaleFactor));
                CPoints.Add(new PointF(34.361f * ScaleFactor, 7.855f * ScaleFactor));
                CPoints.Add(new PointF(33.861f * ScaleFactor, 7.023f * ScaleFactor));
                CPoints.Add(new PointF(33.492f * ScaleFactor, 6.468f * ScaleFactor));
                CPoints.Add(new PointF(32.720f * ScaleFactor, 5.449f * ScaleFactor));
                CPoints.Add(new PointF(32.078f * ScaleFactor, 4.713f * ScaleFactor));
                CPoints.Add(new PointF(31.393f * ScaleFactor, 4.014f * ScaleFactor));
                CPoints.Add(new PointF(30.668f * ScaleFactor, 3.354f * ScaleFactor));
                CPoints.Add(new PointF(29.908f * ScaleFactor, 2.735f * ScaleFactor));
                CPoints.Add(new PointF(29.334f * ScaleFactor, 2.311f * ScaleFactor));
                CPoints.Add(new PointF(28.296f * ScaleFactor, 1.626f * ScaleFactor));
                CPoints.Add(new PointF(27.449f * ScaleFactor, 1.139f * ScaleFactor));
                CPoints.Add(new PointF(26.578f * ScaleFactor, 0.698f * ScaleFactor));
                CPoints.Add(new PointF(25.685f * ScaleFactor, 0.303f * ScaleFactor));
                // (24.772, −0.045) starts the negative-y stretch, which lasts until (13.265,
                // −0.043); the point after that is at y = 0.321.
                CPoints.Add(new PointF(24.772f * ScaleFactor, -0.045f * ScaleFactor));
                CPoints.Add(new PointF(24.033f * ScaleFactor, -0.288f * ScaleFactor));
                CPoints.Add(new PointF(22.897f * ScaleFactor, -0.597f * ScaleFactor));
                CPoints.Add(new PointF(21.940f * ScaleFactor, -0.797f * ScaleFactor));
                CPoints.Add(new PointF(20.974f * ScaleFactor, -0.944f * ScaleFactor));
                CPoints.Add(new PointF(20.002f * ScaleFactor, -1.036f * ScaleFactor));
                // (19.025, −1.070) has the smallest y in Series E and is the most negative y of
                // any series here. With MaxY 50.638, Height is 50.638 + 1.070 = 51.708 at
                // ScaleFactor 1.
                CPoints.Add(new PointF(19.025f * ScaleFactor, -1.070f * ScaleFactor));
                CPoints.Add(new PointF(18.460f * ScaleFactor, -1.063f * ScaleFactor));
                CPoints.Add(new PointF(17.073f * ScaleFactor, -0.958f * ScaleFactor));
                CPoints.Add(new PointF(16.104f * ScaleFactor, -0.813f * ScaleFactor));
                CPoints.Add(new PointF(15.144f * ScaleFactor, -0.611f * ScaleFactor));
                CPoints.Add(new PointF(14.197f * ScaleFactor, -0.354f * ScaleFactor));
                CPoints.Add(new PointF(13.265f * ScaleFactor, -0.043f * ScaleFactor));
                CPoints.Add(new PointF(12.352f * ScaleFactor, 0.321f * ScaleFactor));
                CPoints.Add(new PointF(11.293f * ScaleFactor, 0.820f * ScaleFactor));
                CPoints.Add(new PointF(10.599f * ScaleFactor, 1.196f * ScaleFactor));
                CPoints.Add(new PointF(9.763f * ScaleFactor, 1.705f * ScaleFactor));
                CPoints.Add(new PointF(8.959f * ScaleFactor, 2.259f * ScaleFactor));
                CPoints.Add(new PointF(8.187f * ScaleFactor, 2.857f * ScaleFactor));
                CPoints.Add(new PointF(7.451f * ScaleFactor, 3.498f * ScaleFactor));
                CPoints.Add(new PointF(6.922f * ScaleFactor, 4.007f * ScaleFactor));
                CPoints.Add(new PointF(6.094f * ScaleFactor, 4.898f * ScaleFactor));
                CPoints.Add(new PointF(5.474f * ScaleFactor, 5.653f * ScaleFactor));
                CPoints.Add(new PointF(4.893f * ScaleFactor, 6.440f * ScaleFactor));
                CPoints.Add(new PointF(4.350f * ScaleFactor, 7.255f * ScaleFactor));
                CPoints.Add(new PointF(3.845f * ScaleFactor, 8.096f * ScaleFactor));
                CPoints.Add(new PointF(3.377f * ScaleFactor, 8.959f * ScaleFactor));
                CPoints.Add(new PointF(2.947f * ScaleFactor, 9.841f * ScaleFactor));
                CPoints.Add(new PointF(2.550f * ScaleFactor, 10.747f * ScaleFactor));
                CPoints.Add(new PointF(2.196f * ScaleFactor, 11.648f * ScaleFactor));
                CPoints.Add(new PointF(1.873f * ScaleFactor, 12.569f * ScaleFactor));
                CPoints.Add(new PointF(1.583f * ScaleFactor, 13.500f * ScaleFactor));
                CPoints.Add(new PointF(1.322f * ScaleFactor, 14.440f * ScaleFactor));
                CPoints.Add(new PointF(1.090f * ScaleFactor, 15.387f * ScaleFactor));
                CPoints.Add(new PointF(0.884f * ScaleFactor, 16.340f * ScaleFactor));
                CPoints.Add(new PointF(0.703f * ScaleFactor, 17.299f * ScaleFactor));
                CPoints.Add(new PointF(0.543f * ScaleFactor, 18.261f * ScaleFactor));
                CPoints.Add(new PointF(0.455f * ScaleFactor, 18.852f * ScaleFactor));
                CPoints.Add(new PointF(0.283f * ScaleFactor, 20.194f * ScaleFactor));
                CPoints.Add(new PointF(0.183f * ScaleFactor, 21.163f * ScaleFactor));
                CPoints.Add(new PointF(0.104f * ScaleFactor, 22.133f * ScaleFactor));
                CPoints.Add(new PointF(0.046f * ScaleFactor, 23.105f * ScaleFactor));
                CPoints.Add(new PointF(0.011f * ScaleFactor, 24.077f * ScaleFactor));
                // (0.000, 24.954) has the smallest x in Series E, so MinX is 0.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 24.954f * ScaleFactor));
                // From here x grows at every step up to (37.340, 33.242), while y grows until
                // (18.460, 50.638) and then falls.
                CPoints.Add(new PointF(0.013f * ScaleFactor, 26.024f * ScaleFactor));
                CPoints.Add(new PointF(0.050f * ScaleFactor, 26.997f * ScaleFactor));
                CPoints.Add(new PointF(0.110f * ScaleFactor, 27.970f * ScaleFactor));
                CPoints.Add(new PointF(0.195f * ScaleFactor, 28.941f * ScaleFactor));
                CPoints.Add(new PointF(0.303f * ScaleFactor, 29.911f * ScaleFactor));
                CPoints.Add(new PointF(0.434f * ScaleFactor, 30.878f * ScaleFactor));
                CPoints.Add(new PointF(0.588f * ScaleFactor, 31.842f * ScaleFactor));
                CPoints.Add(new PointF(0.765f * ScaleFactor, 32.802f * ScaleFactor));
                CPoints.Add(new PointF(0.964f * ScaleFactor, 33.758f * ScaleFactor));
                CPoints.Add(new PointF(1.275f * ScaleFactor, 35.064f * ScaleFactor));
                CPoints.Add(new PointF(1.431f * ScaleFactor, 35.657f * ScaleFactor));
                CPoints.Add(new PointF(1.700f * ScaleFactor, 36.596f * ScaleFactor));
                CPoints.Add(new PointF(1.996f * ScaleFactor, 37.527f * ScaleFactor));
                CPoints.Add(new PointF(2.323f * ScaleFactor, 38.446f * ScaleFactor));
                CPoints.Add(new PointF(2.684f * ScaleFactor, 39.351f * ScaleFactor));
                CPoints.Add(new PointF(3.082f * ScaleFactor, 40.239f * ScaleFactor));
                CPoints.Add(new PointF(3.552f * ScaleFactor, 41.166f * ScaleFactor));
                CPoints.Add(new PointF(4.004f * ScaleFactor, 41.958f * ScaleFactor));
                CPoints.Add(new PointF(4.529f * ScaleFactor, 42.782f * ScaleFactor));
                CPoints.Add(new PointF(5.096f * ScaleFactor, 43.580f * ScaleFactor));
                CPoints.Add(new PointF(5.704f * ScaleFactor, 44.348f * ScaleFactor));
                CPoints.Add(new PointF(6.350f * ScaleFactor, 45.082f * ScaleFactor));
                CPoints.Add(new PointF(7.035f * ScaleFactor, 45.780f * ScaleFactor));
                CPoints.Add(new PointF(7.559f * ScaleFactor, 46.266f * ScaleFactor));
                CPoints.Add(new PointF(8.512f * ScaleFactor, 47.056f * ScaleFactor));
                CPoints.Add(new PointF(9.300f * ScaleFactor, 47.631f * ScaleFactor));
                CPoints.Add(new PointF(10.118f * ScaleFactor, 48.165f * ScaleFactor));
                CPoints.Add(new PointF(10.963f * ScaleFactor, 48.656f * ScaleFactor));
                CPoints.Add(new PointF(11.832f * ScaleFactor, 49.104f * ScaleFactor));
                CPoints.Add(new PointF(12.386f * ScaleFactor, 49.362f * ScaleFactor));
                CPoints.Add(new PointF(13.632f * ScaleFactor, 49.866f * ScaleFactor));
                CPoints.Add(new PointF(14.560f * ScaleFactor, 50.163f * ScaleFactor));
                CPoints.Add(new PointF(15.391f * ScaleFactor, 50.364f * ScaleFactor));
                CPoints.Add(new PointF(16.466f * ScaleFactor, 50.532f * ScaleFactor));
                CPoints.Add(new PointF(17.437f * ScaleFactor, 50.610f * ScaleFactor));
                // (18.460, 50.638) has the largest y in Series E and sets MaxY.
                CPoints.Add(new PointF(18.460f * ScaleFactor, 50.638f * ScaleFactor));
                CPoints.Add(new PointF(19.392f * ScaleFactor, 50.625f * ScaleFactor));
                CPoints.Add(new PointF(20.368f * ScaleFactor, 50.572f * ScaleFactor));
                CPoints.Add(new PointF(21.338f * ScaleFactor, 50.475f * ScaleFactor));
                CPoints.Add(new PointF(22.301f * ScaleFactor, 50.328f * ScaleFactor));
                CPoints.Add(new PointF(23.406f * ScaleFactor, 50.091f * ScaleFactor));
                CPoints.Add(new PointF(24.193f * ScaleFactor, 49.872f * ScaleFactor));
                CPoints.Add(new PointF(25.117f * ScaleFactor, 49.559f * ScaleFactor));
                CPoints.Add(new PointF(26.023f * ScaleFactor, 49.192f * ScaleFactor));
                CPoints.Add(new PointF(26.908f * ScaleFactor, 48.776f * ScaleFactor));
                CPoints.Add(new PointF(27.771f * ScaleFactor, 48.312f * ScaleFactor));
                CPoints.Add(new PointF(28.870f * ScaleFactor, 47.632f * ScaleFactor));
                CPoints.Add(new PointF(29.419f * ScaleFactor, 47.253f * ScaleFactor));
                CPoints.Add(new PointF(30.199f * ScaleFactor, 46.663f * ScaleFactor));
                CPoints.Add(new PointF(30.947f * ScaleFactor, 46.035f * ScaleFactor));
                CPoints.Add(new PointF(31.660f * ScaleFactor, 45.369f * ScaleFactor));
                CPoints.Add(new PointF(32.336f * ScaleFactor, 44.668f * ScaleFactor));
                CPoints.Add(new PointF(32.696f * ScaleFactor, 44.262f * ScaleFactor));
                CPoints.Add(new PointF(33.567f * ScaleFactor, 43.166f * ScaleFactor));
                CPoints.Add(new PointF(34.123f * ScaleFactor, 42.368f * ScaleFactor));
                CPoints.Add(new PointF(34.641f * ScaleFactor, 41.542f * ScaleFactor));
                CPoints.Add(new PointF(35.122f * ScaleFactor, 40.691f * ScaleFactor));
                CPoints.Add(new PointF(35.569f * ScaleFactor, 39.817f * ScaleFactor));
                CPoints.Add(new PointF(35.792f * ScaleFactor, 39.344f * ScaleFactor));
                CPoints.Add(new PointF(36.357f * ScaleFactor, 38.007f * ScaleFactor));
                CPoints.Add(new PointF(36.686f * ScaleFactor, 37.077f * ScaleFactor));
                CPoints.Add(new PointF(36.958f * ScaleFactor, 36.133f * ScaleFactor));
                CPoints.Add(new PointF(37.164f * ScaleFactor, 35.177f * ScaleFactor));
                CPoints.Add(new PointF(37.295f * ScaleFactor, 34.213f * ScaleFactor));
                CPoints.Add(new PointF(37.340f * ScaleFactor, 33.242f * ScaleFactor));
                // The last three edges are axis-aligned: along x = 37.340 from y = 33.242 to
                // 24.681 (8.561 units), along y = 24.681 to x = 21.129 (16.211 units), and along x
                // = 21.129 to y = 33.333 (8.652 units). x = 37.340 is MaxX, so Width is 37.340 at
                // ScaleFactor 1.
                CPoints.Add(new PointF(37.340f * ScaleFactor, 24.681f * ScaleFactor));
                CPoints.Add(new PointF(21.129f * ScaleFactor, 24.681f * ScaleFactor));
                CPoints.Add(new PointF(21.129f * ScaleFactor, 33.333f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // Series F opens with an axis-aligned block: along x = 44.168 to y = 22.637 (7.351
                // units), along y = 22.637 to x = 23.935 (20.233 units), to y = 31.976 (9.339
                // units), and then along y = 31.976 to x = 34.561 (10.626 units). x = 44.168 is
                // MaxX, so Width is 44.168 at ScaleFactor 1.
                CPoints.Add(new PointF(44.168f * ScaleFactor, 29.988f * ScaleFactor));
                CPoints.Add(new PointF(44.168f * ScaleFactor, 22.637f * ScaleFactor));
                CPoints.Add(new PointF(23.935f * ScaleFactor, 22.637f * ScaleFactor));
                CPoints.Add(new PointF(23.935f * ScaleFactor, 31.976f * ScaleFactor));
                CPoints.Add(new PointF(34.561f * ScaleFactor, 31.976f * ScaleFactor));
                // From (34.561, 31.976) x falls at every step down to (8.961, 25.021), while y
                // grows until (22.462, 41.445) and then falls.
                CPoints.Add(new PointF(34.395f * ScaleFactor, 32.499f * ScaleFactor));
                CPoints.Add(new PointF(34.220f * ScaleFactor, 33.022f * ScaleFactor));
                CPoints.Add(new PointF(34.033f * ScaleFactor, 33.539f * ScaleFactor));
                CPoints.Add(new PointF(33.829f * ScaleFactor, 34.049f * ScaleFactor));
                CPoints.Add(new PointF(33.497f * ScaleFactor, 34.762f * ScaleFactor));
                CPoints.Add(new PointF(33.351f * ScaleFactor, 35.037f * ScaleFactor));
                CPoints.Add(new PointF(33.070f * ScaleFactor, 35.509f * ScaleFactor));
                CPoints.Add(new PointF(32.765f * ScaleFactor, 35.967f * ScaleFactor));
                CPoints.Add(new PointF(32.435f * ScaleFactor, 36.410f * ScaleFactor));
                CPoints.Add(new PointF(32.085f * ScaleFactor, 36.838f * ScaleFactor));
                CPoints.Add(new PointF(31.717f * ScaleFactor, 37.249f * ScaleFactor));
                CPoints.Add(new PointF(31.294f * ScaleFactor, 37.680f * ScaleFactor));
                CPoints.Add(new PointF(30.931f * ScaleFactor, 38.023f * ScaleFactor));
                CPoints.Add(new PointF(30.517f * ScaleFactor, 38.385f * ScaleFactor));
                CPoints.Add(new PointF(30.090f * ScaleFactor, 38.730f * ScaleFactor));
                CPoints.Add(new PointF(29.651f * ScaleFactor, 39.059f * ScaleFactor));
                CPoints.Add(new PointF(29.083f * ScaleFactor, 39.449f * ScaleFactor));
                CPoints.Add(new PointF(28.735f * ScaleFactor, 39.670f * ScaleFactor));
                CPoints.Add(new PointF(28.260f * ScaleFactor, 39.950f * ScaleFactor));
                CPoints.Add(new PointF(27.774f * ScaleFactor, 40.211f * ScaleFactor));
                CPoints.Add(new PointF(27.278f * ScaleFactor, 40.449f * ScaleFactor));
                CPoints.Add(new PointF(26.772f * ScaleFactor, 40.664f * ScaleFactor));
                CPoints.Add(new PointF(26.153f * ScaleFactor, 40.886f * ScaleFactor));
                CPoints.Add(new PointF(25.730f * ScaleFactor, 41.013f * ScaleFactor));
                CPoints.Add(new PointF(25.197f * ScaleFactor, 41.147f * ScaleFactor));
                CPoints.Add(new PointF(24.657f * ScaleFactor, 41.254f * ScaleFactor));
                CPoints.Add(new PointF(24.112f * ScaleFactor, 41.336f * ScaleFactor));
                CPoints.Add(new PointF(23.564f * ScaleFactor, 41.394f * ScaleFactor));
                CPoints.Add(new PointF(22.781f * ScaleFactor, 41.439f * ScaleFactor));
                // (22.462, 41.445) has the largest y of the inner curve; both neighbours have y =
                // 41.439.
                CPoints.Add(new PointF(22.462f * ScaleFactor, 41.445f * ScaleFactor));
                CPoints.Add(new PointF(21.911f * ScaleFactor, 41.439f * ScaleFactor));
                CPoints.Add(new PointF(21.362f * ScaleFactor, 41.409f * ScaleFactor));
                CPoints.Add(new PointF(20.815f * ScaleFactor, 41.353f * ScaleFactor));
                CPoints.Add(new PointF(20.294f * ScaleFactor, 41.273f * ScaleFactor));
                CPoints.Add(new PointF(19.736f * ScaleFactor, 41.158f * ScaleFactor));
                CPoints.Add(new PointF(19.204f * ScaleFactor, 41.018f * ScaleFactor));
                CPoints.Add(new PointF(18.679f * ScaleFactor, 40.854f * ScaleFactor));
                CPoints.Add(new PointF(18.161f * ScaleFactor, 40.666f * ScaleFactor));
                CPoints.Add(new PointF(17.751f * ScaleFactor, 40.499f * ScaleFactor));
                CPoints.Add(new PointF(17.150f * ScaleFactor, 40.228f * ScaleFactor));
                CPoints.Add(new PointF(16.659f * ScaleFactor, 39.980f * ScaleFactor));
                CPoints.Add(new PointF(16.179f * ScaleFactor, 39.711f * ScaleFactor));
                CPoints.Add(new PointF(15.711f * ScaleFactor, 39.423f * ScaleFactor));
                CPoints.Add(new PointF(15.263f * ScaleFactor, 39.117f * ScaleFactor));
                CPoints.Add(new PointF(14.818f * ScaleFactor, 38.784f * ScaleFactor));
                CPoints.Add(new PointF(14.393f * ScaleFactor, 38.435f * ScaleFactor));
                CPoints.Add(new PointF(13.984f * ScaleFactor, 38.068f * ScaleFactor));
                CPoints.Add(new PointF(13.589f * ScaleFactor, 37.684f * ScaleFactor));
                CPoints.Add(new PointF(13.218f * ScaleFactor, 37.293f * ScaleFactor));
                CPoints.Add(new PointF(12.846f * ScaleFactor, 36.871f * ScaleFactor));
                CPoints.Add(new PointF(12.499f * ScaleFactor, 36.444f * ScaleFactor));
                CPoints.Add(new PointF(12.168f * ScaleFactor, 36.004f * ScaleFactor));
                CPoints.Add(new PointF(11.856f * ScaleFactor, 35.551f * ScaleFactor));
                CPoints.Add(new PointF(11.563f * ScaleFactor, 35.086f * ScaleFactor));
                CPoints.Add(new PointF(11.338f * ScaleFactor, 34.695f * ScaleFactor));
                CPoints.Add(new PointF(11.039f * ScaleFactor, 34.121f * ScaleFactor));
                CPoints.Add(new PointF(10.806f * ScaleFactor, 33.624f * ScaleFactor));
                CPoints.Add(new PointF(10.589f * ScaleFactor, 33.119f * ScaleFactor));
                CPoints.Add(new PointF(10.387f * ScaleFactor, 32.608f * ScaleFactor));
                CPoints.Add(new PointF(10.122f * ScaleFactor, 31.876f * ScaleFactor));
                CPoints.Add(new PointF(10.018f * ScaleFactor, 31.570f * ScaleFactor));
                CPoints.Add(new PointF(9.849f * ScaleFactor, 31.046f * ScaleFactor));
                CPoints.Add(new PointF(9.692f * ScaleFactor, 30.519f * ScaleFactor));
                CPoints.Add(new PointF(9.548f * ScaleFactor, 29.989f * ScaleFactor));
                CPoints.Add(new PointF(9.418f * ScaleFactor, 29.455f * ScaleFactor));
                CPoints.Add(new PointF(9.304f * ScaleFactor, 28.919f * ScaleFactor));
                CPoints.Add(new PointF(9.237f * ScaleFactor, 28.559f * ScaleFactor));
                CPoints.Add(new PointF(9.127f * ScaleFactor, 27.836f * ScaleFactor));
                CPoints.Add(new PointF(9.064f * ScaleFactor, 27.290f * ScaleFactor));
                CPoints.Add(new PointF(9.017f * ScaleFactor, 26.742f * ScaleFactor));
                CPoints.Add(new PointF(8.984f * ScaleFactor, 26.193f * ScaleFactor));
                CPoints.Add(new PointF(8.966f * ScaleFactor, 25.643f * ScaleFactor));
                // (8.961, 25.021) has the smallest x of the inner side; the neighbours have x =
                // 8.966 and x = 8.968.
                CPoints.Add(new PointF(8.961f * ScaleFactor, 25.021f * ScaleFactor));
                // From here x grows at every step up to (35.259, 15.284), while y falls to
                // (23.874, 8.752) and then grows.
                CPoints.Add(new PointF(8.968f * ScaleFactor, 24.543f * ScaleFactor));
                CPoints.Add(new PointF(8.988f * ScaleFactor, 23.994f * ScaleFactor));
                CPoints.Add(new PointF(9.023f * ScaleFactor, 23.445f * ScaleFactor));
                CPoints.Add(new PointF(9.072f * ScaleFactor, 22.898f * ScaleFactor));
                CPoints.Add(new PointF(9.137f * ScaleFactor, 22.353f * ScaleFactor));
                CPoints.Add(new PointF(9.182f * ScaleFactor, 22.036f * ScaleFactor));
                CPoints.Add(new PointF(9.317f * ScaleFactor, 21.269f * ScaleFactor));
                CPoints.Add(new PointF(9.433f * ScaleFactor, 20.731f * ScaleFactor));
                CPoints.Add(new PointF(9.566f * ScaleFactor, 20.197f * ScaleFactor));
                CPoints.Add(new PointF(9.715f * ScaleFactor, 19.667f * ScaleFactor));
                CPoints.Add(new PointF(9.881f * ScaleFactor, 19.142f * ScaleFactor));
                CPoints.Add(new PointF(10.063f * ScaleFactor, 18.622f * ScaleFactor));
                CPoints.Add(new PointF(10.261f * ScaleFactor, 18.109f * ScaleFactor));
                CPoints.Add(new PointF(10.398f * ScaleFactor, 17.779f * ScaleFactor));
                CPoints.Add(new PointF(10.705f * ScaleFactor, 17.101f * ScaleFactor));
                CPoints.Add(new PointF(10.951f * ScaleFactor, 16.608f * ScaleFactor));
                CPoints.Add(new PointF(11.212f * ScaleFactor, 16.124f * ScaleFactor));
                CPoints.Add(new PointF(11.489f * ScaleFactor, 15.648f * ScaleFactor));
                CPoints.Add(new PointF(11.781f * ScaleFactor, 15.182f * ScaleFactor));
                CPoints.Add(new PointF(12.089f * ScaleFactor, 14.726f * ScaleFactor));
                CPoints.Add(new PointF(12.444f * ScaleFactor, 14.241f * ScaleFactor));
                CPoints.Add(new PointF(12.752f * ScaleFactor, 13.848f * ScaleFactor));
                CPoints.Add(new PointF(13.107f * ScaleFactor, 13.427f * ScaleFactor));
                CPoints.Add(new PointF(13.477f * ScaleFactor, 13.019f * ScaleFactor));
                CPoints.Add(new PointF(13.862f * ScaleFactor, 12.625f * ScaleFactor));
                CPoints.Add(new PointF(14.262f * ScaleFactor, 12.247f * ScaleFactor));
                CPoints.Add(new PointF(14.677f * ScaleFactor, 11.885f * ScaleFactor));
                CPoints.Add(new PointF(15.263f * ScaleFactor, 11.422f * ScaleFactor));
                CPoints.Add(new PointF(15.551f * ScaleFactor, 11.213f * ScaleFactor));
                CPoints.Add(new PointF(16.010f * ScaleFactor, 10.905f * ScaleFactor));
                CPoints.Add(new PointF(16.481f * ScaleFactor, 10.617f * ScaleFactor));
                CPoints.Add(new PointF(16.964f * ScaleFactor, 10.348f * ScaleFactor));
                CPoints.Add(new PointF(17.458f * ScaleFactor, 10.100f * ScaleFactor));
                CPoints.Add(new PointF(17.961f * ScaleFactor, 9.873f * ScaleFactor));
                CPoints.Add(new PointF(18.473f * ScaleFactor, 9.667f * ScaleFactor));
                CPoints.Add(new PointF(18.993f * ScaleFactor, 9.483f * ScaleFactor));
                CPoints.Add(new PointF(19.520f * ScaleFactor, 9.321f * ScaleFactor));
                CPoints.Add(new PointF(20.050f * ScaleFactor, 9.182f * ScaleFactor));
                CPoints.Add(new PointF(20.587f * ScaleFactor, 9.064f * ScaleFactor));
                CPoints.Add(new PointF(21.127f * ScaleFactor, 8.968f * ScaleFactor));
                CPoints.Add(new PointF(21.672f * ScaleFactor, 8.890f * ScaleFactor));
                CPoints.Add(new PointF(22.219f * ScaleFactor, 8.831f * ScaleFactor));
                CPoints.Add(new PointF(22.769f * ScaleFactor, 8.789f * ScaleFactor));
                CPoints.Add(new PointF(23.168f * ScaleFactor, 8.768f * ScaleFactor));
                // (23.874, 8.752) has the smallest y of the inner curve; the neighbours have y =
                // 8.768 and y = 8.759.
                CPoints.Add(new PointF(23.874f * ScaleFactor, 8.752f * ScaleFactor));
                CPoints.Add(new PointF(24.427f * ScaleFactor, 8.759f * ScaleFactor));
                CPoints.Add(new PointF(24.980f * ScaleFactor, 8.785f * ScaleFactor));
                CPoints.Add(new PointF(25.529f * ScaleFactor, 8.831f * ScaleFactor));
                CPoints.Add(new PointF(26.076f * ScaleFactor, 8.900f * ScaleFactor));
                CPoints.Add(new PointF(26.618f * ScaleFactor, 8.992f * ScaleFactor));
                CPoints.Add(new PointF(27.154f * ScaleFactor, 9.109f * ScaleFactor));
                CPoints.Add(new PointF(27.535f * ScaleFactor, 9.210f * ScaleFactor));
                CPoints.Add(new PointF(28.205f * ScaleFactor, 9.426f * ScaleFactor));
                CPoints.Add(new PointF(28.718f * ScaleFactor, 9.623f * ScaleFactor));
                CPoints.Add(new PointF(29.222f * ScaleFactor, 9.845f * ScaleFactor));
                CPoints.Add(new PointF(29.717f * ScaleFactor, 10.088f * ScaleFactor));
                CPoints.Add(new PointF(30.203f * ScaleFactor, 10.352f * ScaleFactor));
                CPoints.Add(new PointF(30.678f * ScaleFactor, 10.634f * ScaleFactor));
                CPoints.Add(new PointF(31.129f * ScaleFactor, 10.924f * ScaleFactor));
                CPoints.Add(new PointF(31.595f * ScaleFactor, 11.247f * ScaleFactor));
                CPoints.Add(new PointF(32.036f * ScaleFactor, 11.576f * ScaleFactor));
                CPoints.Add(new PointF(32.465f * ScaleFactor, 11.921f * ScaleFactor));
                CPoints.Add(new PointF(32.880f * ScaleFactor, 12.281f * ScaleFactor));
                CPoints.Add(new PointF(33.281f * ScaleFactor, 12.657f * ScaleFactor));
                CPoints.Add(new PointF(33.667f * ScaleFactor, 13.050f * ScaleFactor));
                CPoints.Add(new PointF(33.948f * ScaleFactor, 13.357f * ScaleFactor));
                CPoints.Add(new PointF(34.390f * ScaleFactor, 13.885f * ScaleFactor));
                CPoints.Add(new PointF(34.716f * ScaleFactor, 14.330f * ScaleFactor));
                CPoints.Add(new PointF(35.008f * ScaleFactor, 14.796f * ScaleFactor));
                // The edge from (35.259, 15.284) to (42.773, 10.132) is a single straight diagonal
                // about 9.111 units long at ScaleFactor 1, with a change of 7.514 in x and −5.152
                // in y.
                CPoints.Add(new PointF(35.259f * ScaleFactor, 15.284f * ScaleFactor));
                CPoints.Add(new PointF(42.773f * ScaleFactor, 10.132f * ScaleFactor));
                // x falls at every step from here down to (0.000, 24.364), while y falls through a
                // negative stretch and then grows.
                CPoints.Add(new PointF(42.376f * ScaleFactor, 9.408f * ScaleFactor));
                CPoints.Add(new PointF(41.922f * ScaleFactor, 8.718f * ScaleFactor));
                CPoints.Add(new PointF(41.352f * ScaleFactor, 7.962f * ScaleFactor));
                CPoints.Add(new PointF(40.900f * ScaleFactor, 7.414f * ScaleFactor));
                CPoints.Add(new PointF(40.350f * ScaleFactor, 6.795f * ScaleFactor));
                CPoints.Add(new PointF(39.778f * ScaleFactor, 6.198f * ScaleFactor));
                CPoints.Add(new PointF(39.184f * ScaleFactor, 5.622f * ScaleFactor));
                CPoints.Add(new PointF(38.569f * ScaleFactor, 5.069f * ScaleFactor));
                CPoints.Add(new PointF(37.936f * ScaleFactor, 4.538f * ScaleFactor));
                CPoints.Add(new PointF(37.599f * ScaleFactor, 4.271f * ScaleFactor));
                CPoints.Add(new PointF(36.614f * ScaleFactor, 3.543f * ScaleFactor));
                CPoints.Add(new PointF(35.929f * ScaleFactor, 3.081f * ScaleFactor));
                CPoints.Add(new PointF(35.227f * ScaleFactor, 2.642f * ScaleFactor));
                CPoints.Add(new PointF(34.511f * ScaleFactor, 2.226f * ScaleFactor));
                CPoints.Add(new PointF(33.781f * ScaleFactor, 1.836f * ScaleFactor));
                CPoints.Add(new PointF(33.038f * ScaleFactor, 1.470f * ScaleFactor));
                CPoints.Add(new PointF(32.000f * ScaleFactor, 1.010f * ScaleFactor));
                CPoints.Add(new PointF(31.515f * ScaleFactor, 0.814f * ScaleFactor));
                CPoints.Add(new PointF(30.737f * ScaleFactor, 0.526f * ScaleFactor));
                CPoints.Add(new PointF(29.950f * ScaleFactor, 0.265f * ScaleFactor));
                CPoints.Add(new PointF(29.154f * ScaleFactor, 0.032f * ScaleFactor));
                // (28.351, −0.170) starts the negative-y stretch, which lasts until (18.497,
                // −0.181); the point after that is at y = 0.014.
                CPoints.Add(new PointF(28.351f * ScaleFactor, -0.170f * ScaleFactor));
                CPoints.Add(new PointF(27.542f * ScaleFactor, -0.342f * ScaleFactor));
                CPoints.Add(new PointF(26.727f * ScaleFactor, -0.483f * ScaleFactor));
                CPoints.Add(new PointF(25.909f * ScaleFactor, -0.590f * ScaleFactor));
                CPoints.Add(new PointF(25.086f * ScaleFactor, -0.664f * ScaleFactor));
                CPoints.Add(new PointF(24.262f * ScaleFactor, -0.705f * ScaleFactor));
                // (23.079, −0.713) has the smallest y in Series F. With MaxY 50.906, Height is
                // 50.906 + 0.713 = 51.619 at ScaleFactor 1.
                CPoints.Add(new PointF(23.079f * ScaleFactor, -0.713f * ScaleFactor));
                CPoints.Add(new PointF(22.608f * ScaleFactor, -0.700f * ScaleFactor));
                CPoints.Add(new PointF(21.780f * ScaleFactor, -0.654f * ScaleFactor));
                CPoints.Add(new PointF(20.954f * ScaleFactor, -0.580f * ScaleFactor));
                CPoints.Add(new PointF(20.130f * ScaleFactor, -0.477f * ScaleFactor));
                CPoints.Add(new PointF(19.311f * ScaleFactor, -0.344f * ScaleFactor));
                CPoints.Add(new PointF(18.497f * ScaleFactor, -0.181f * ScaleFactor));
                CPoints.Add(new PointF(17.691f * ScaleFactor, 0.014f * ScaleFactor));
                CPoints.Add(new PointF(16.894f * ScaleFactor, 0.240f * ScaleFactor));
                CPoints.Add(new PointF(15.881f * ScaleFactor, 0.579f * ScaleFactor));
                CPoints.Add(new PointF(15.332f * ScaleFactor, 0.789f * ScaleFactor));
                CPoints.Add(new PointF(14.570f * ScaleFactor, 1.113f * ScaleFactor));
                CPoints.Add(new PointF(13.821f * ScaleFactor, 1.467f * ScaleFactor));
                CPoints.Add(new PointF(13.087f * ScaleFactor, 1.850f * ScaleFactor));
                CPoints.Add(new PointF(12.367f * ScaleFactor, 2.261f * ScaleFactor));
                CPoints.Add(new PointF(11.663f * ScaleFactor, 2.699f * ScaleFactor));
                CPoints.Add(new PointF(10.975f * ScaleFactor, 3.162f * ScaleFactor));
                CPoints.Add(new PointF(9.975f * ScaleFactor, 3.902f * ScaleFactor));
                CPoints.Add(new PointF(9.651f * ScaleFactor, 4.159f * ScaleFactor));
                CPoints.Add(new PointF(9.015f * ScaleFactor, 4.690f * ScaleFactor));
                CPoints.Add(new PointF(8.398f * ScaleFactor, 5.242f * ScaleFactor));
                CPoints.Add(new PointF(7.800f * ScaleFactor, 5.813f * ScaleFactor));
                CPoints.Add(new PointF(7.221f * ScaleFactor, 6.403f * ScaleFactor));
                CPoints.Add(new PointF(6.660f * ScaleFactor, 7.012f * ScaleFactor));
                CPoints.Add(new PointF(6.120f * ScaleFactor, 7.638f * ScaleFactor));
                CPoints.Add(new PointF(5.607f * ScaleFactor, 8.270f * ScaleFactor));
                CPoints.Add(new PointF(5.098f * ScaleFactor, 8.938f * ScaleFactor));
                CPoints.Add(new PointF(4.617f * ScaleFactor, 9.611f * ScaleFactor));
                CPoints.Add(new PointF(4.157f * ScaleFactor, 10.299f * ScaleFactor));
                CPoints.Add(new PointF(3.718f * ScaleFactor, 11.000f * ScaleFactor));
                CPoints.Add(new PointF(3.300f * ScaleFactor, 11.715f * ScaleFactor));
                CPoints.Add(new PointF(2.903f * ScaleFactor, 12.441f * ScaleFactor));
                CPoints.Add(new PointF(2.528f * ScaleFactor, 13.180f * ScaleFactor));
                CPoints.Add(new PointF(2.175f * ScaleFactor, 13.930f * ScaleFactor));
                CPoints.Add(new PointF(1.854f * ScaleFactor, 14.668f * ScaleFactor));
                CPoints.Add(new PointF(1.537f * ScaleFactor, 15.461f * ScaleFactor));
                CPoints.Add(new PointF(1.254f * ScaleFactor, 16.240f * ScaleFactor));
                CPoints.Add(new PointF(0.996f * ScaleFactor, 17.028f * ScaleFactor));
                CPoints.Add(new PointF(0.766f * ScaleFactor, 17.823f * ScaleFactor));
                CPoints.Add(new PointF(0.565f * ScaleFactor, 18.625f * ScaleFactor));
                CPoints.Add(new PointF(0.395f * ScaleFactor, 19.433f * ScaleFactor));
                CPoints.Add(new PointF(0.254f * ScaleFactor, 20.267f * ScaleFactor));
                CPoints.Add(new PointF(0.153f * ScaleFactor, 21.064f * ScaleFactor));
                CPoints.Add(new PointF(0.078f * ScaleFactor, 21.886f * ScaleFactor));
                CPoints.Add(new PointF(0.031f * ScaleFactor, 22.710f * ScaleFactor));
                CPoints.Add(new PointF(0.006f * ScaleFactor, 23.537f * ScaleFactor));
                // (0.000, 24.364) has the smallest x in Series F, so MinX is 0.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 24.364f * ScaleFactor));
                // From here x grows at every step through the last point, and y grows until
                // (22.218, 50.906) and then falls.
                CPoints.Add(new PointF(0.008f * ScaleFactor, 25.127f * ScaleFactor));
                CPoints.Add(new PointF(0.032f * ScaleFactor, 26.021f * ScaleFactor));
                CPoints.Add(new PointF(0.069f * ScaleFactor, 26.848f * ScaleFactor));
                CPoints.Add(new PointF(0.124f * ScaleFactor, 27.673f * ScaleFactor));
                CPoints.Add(new PointF(0.199f * ScaleFactor, 28.495f * ScaleFactor));
                CPoints.Add(new PointF(0.297f * ScaleFactor, 29.314f * ScaleFactor));
                CPoints.Add(new PointF(0.439f * ScaleFactor, 30.234f * ScaleFactor));
                CPoints.Add(new PointF(0.573f * ScaleFactor, 30.938f * ScaleFactor));
                CPoints.Add(new PointF(0.751f * ScaleFactor, 31.743f * ScaleFactor));
                CPoints.Add(new PointF(0.953f * ScaleFactor, 32.543f * ScaleFactor));
                CPoints.Add(new PointF(1.176f * ScaleFactor, 33.339f * ScaleFactor));
                CPoints.Add(new PointF(1.416f * ScaleFactor, 34.131f * ScaleFactor));
                CPoints.Add(new PointF(1.792f * ScaleFactor, 35.279f * ScaleFactor));
                CPoints.Add(new PointF(1.939f * ScaleFactor, 35.704f * ScaleFactor));
                CPoints.Add(new PointF(2.219f * ScaleFactor, 36.484f * ScaleFactor));
                CPoints.Add(new PointF(2.515f * ScaleFactor, 37.258f * ScaleFactor));
                CPoints.Add(new PointF(2.831f * ScaleFactor, 38.023f * ScaleFactor));
                CPoints.Add(new PointF(3.170f * ScaleFactor, 38.776f * ScaleFactor));
                CPoints.Add(new PointF(3.536f * ScaleFactor, 39.515f * ScaleFactor));
                CPoints.Add(new PointF(3.946f * ScaleFactor, 40.262f * ScaleFactor));
                CPoints.Add(new PointF(4.360f * ScaleFactor, 40.942f * ScaleFactor));
                CPoints.Add(new PointF(4.821f * ScaleFactor, 41.627f * ScaleFactor));
                CPoints.Add(new PointF(5.311f * ScaleFactor, 42.294f * ScaleFactor));
                CPoints.Add(new PointF(5.828f * ScaleFactor, 42.941f * ScaleFactor));
                CPoints.Add(new PointF(6.370f * ScaleFactor, 43.570f * ScaleFactor));
                CPoints.Add(new PointF(6.934f * ScaleFactor, 44.179f * ScaleFactor));
                CPoints.Add(new PointF(7.518f * ScaleFactor, 44.769f * ScaleFactor));
                CPoints.Add(new PointF(7.822f * ScaleFactor, 45.061f * ScaleFactor));
                CPoints.Add(new PointF(8.740f * ScaleFactor, 45.888f * ScaleFactor));
                CPoints.Add(new PointF(9.378f * ScaleFactor, 46.414f * ScaleFactor));
                CPoints.Add(new PointF(10.036f * ScaleFactor, 46.912f * ScaleFactor));
                CPoints.Add(new PointF(10.836f * ScaleFactor, 47.460f * ScaleFactor));
                CPoints.Add(new PointF(11.416f * ScaleFactor, 47.818f * ScaleFactor));
                CPoints.Add(new PointF(12.137f * ScaleFactor, 48.222f * ScaleFactor));
                CPoints.Add(new PointF(12.877f * ScaleFactor, 48.594f * ScaleFactor));
                CPoints.Add(new PointF(13.632f * ScaleFactor, 48.934f * ScaleFactor));
                CPoints.Add(new PointF(14.400f * ScaleFactor, 49.244f * ScaleFactor));
                CPoints.Add(new PointF(15.266f * ScaleFactor, 49.552f * ScaleFactor));
                CPoints.Add(new PointF(15.966f * ScaleFactor, 49.773f * ScaleFactor));
                CPoints.Add(new PointF(16.761f * ScaleFactor, 49.997f * ScaleFactor));
                CPoints.Add(new PointF(17.561f * ScaleFactor, 50.198f * ScaleFactor));
                CPoints.Add(new PointF(18.527f * ScaleFactor, 50.413f * ScaleFactor));
                CPoints.Add(new PointF(19.179f * ScaleFactor, 50.545f * ScaleFactor));
                CPoints.Add(new PointF(19.995f * ScaleFactor, 50.689f * ScaleFactor));
                CPoints.Add(new PointF(20.813f * ScaleFactor, 50.803f * ScaleFactor));
                CPoints.Add(new PointF(21.635f * ScaleFactor, 50.879f * ScaleFactor));
                // (22.218, 50.906) has the largest y in Series F; the neighbours have y = 50.879
                // and y = 50.889.
                CPoints.Add(new PointF(22.218f * ScaleFactor, 50.906f * ScaleFactor));
                CPoints.Add(new PointF(23.283f * ScaleFactor, 50.889f * ScaleFactor));
                CPoints.Add(new PointF(24.106f * ScaleFactor, 50.824f * ScaleFactor));
                CPoints.Add(new PointF(24.928f * ScaleFactor, 50.718f * ScaleFactor));
                CPoints.Add(new PointF(25.745f * ScaleFactor, 50.577f * ScaleFactor));
                CPoints.Add(new PointF(26.525f * ScaleFactor, 50.413f * ScaleFactor));
                CPoints.Add(new PointF(27.363f * ScaleFactor, 50.209f * ScaleFactor));
                CPoints.Add(new PointF(28.160f * ScaleFactor, 49.986f * ScaleFactor));
                CPoints.Add(new PointF(28.949f * ScaleFactor, 49.737f * ScaleFactor));
                CPoints.Add(new PointF(29.729f * ScaleFactor, 49.462f * ScaleFactor));
                CPoints.Add(new PointF(30.498f * ScaleFactor, 49.161f * ScaleFactor));
                CPoints.Add(new PointF(31.256f * ScaleFactor, 48.833f * ScaleFactor));
                CPoints.Add(new PointF(31.693f * ScaleFactor, 48.629f * ScaleFactor));
                CPoints.Add(new PointF(32.735f * ScaleFactor, 48.096f * ScaleFactor));
                CPoints.Add(new PointF(33.453f * ScaleFactor, 47.687f * ScaleFactor));
                CPoints.Add(new PointF(34.155f * ScaleFactor, 47.250f * ScaleFactor));
                CPoints.Add(new PointF(35.015f * ScaleFactor, 46.660f * ScaleFactor));
                CPoints.Add(new PointF(35.504f * ScaleFactor, 46.295f * ScaleFactor));
                CPoints.Add(new PointF(36.149f * ScaleFactor, 45.778f * ScaleFactor));
                CPoints.Add(new PointF(36.774f * ScaleFactor, 45.235f * ScaleFactor));
                CPoints.Add(new PointF(37.378f * ScaleFactor, 44.668f * ScaleFactor));
                CPoints.Add(new PointF(37.961f * ScaleFactor, 44.079f * ScaleFactor));
                CPoints.Add(new PointF(38.521f * ScaleFactor, 43.468f * ScaleFactor));
                CPoints.Add(new PointF(39.058f * ScaleFactor, 42.837f * ScaleFactor));
                CPoints.Add(new PointF(39.445f * ScaleFactor, 42.354f * ScaleFactor));
                CPoints.Add(new PointF(40.063f * ScaleFactor, 41.520f * ScaleFactor));
                CPoints.Add(new PointF(40.528f * ScaleFactor, 40.836f * ScaleFactor));
                CPoints.Add(new PointF(40.969f * ScaleFactor, 40.136f * ScaleFactor));
                CPoints.Add(new PointF(41.383f * ScaleFactor, 39.421f * ScaleFactor));
                CPoints.Add(new PointF(41.770f * ScaleFactor, 38.691f * ScaleFactor));
                CPoints.Add(new PointF(41.967f * ScaleFactor, 38.293f * ScaleFactor));
                CPoints.Add(new PointF(42.462f * ScaleFactor, 37.193f * ScaleFactor));
                CPoints.Add(new PointF(42.767f * ScaleFactor, 36.427f * ScaleFactor));
                CPoints.Add(new PointF(43.047f * ScaleFactor, 35.649f * ScaleFactor));
                CPoints.Add(new PointF(43.303f * ScaleFactor, 34.862f * ScaleFactor));
                CPoints.Add(new PointF(43.505f * ScaleFactor, 34.171f * ScaleFactor));
                CPoints.Add(new PointF(43.741f * ScaleFactor, 33.261f * ScaleFactor));
                CPoints.Add(new PointF(43.916f * ScaleFactor, 32.450f * ScaleFactor));
                CPoints.Add(new PointF(44.051f * ScaleFactor, 31.633f * ScaleFactor));
                // Last Series F point. The closing edge that AddPolygon adds, to (44.168, 29.988),
                // is about 0.825 units long.
                CPoints.Add(new PointF(44.138f * ScaleFactor, 30.812f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // EMod opens with an axis-aligned block: along x = 35.963 to y = 25.036 (10.047
                // units), along y = 25.036 to x = 20.112 (15.851 units), to y = 35.262 (10.226
                // units), and along y = 35.262 to x = 26.248 (6.136 units). x = 35.963 is MaxX,
                // which is 1.377 less than Series E's 37.340 at ScaleFactor 1.
                CPoints.Add(new PointF(35.963f * ScaleFactor, 35.083f * ScaleFactor));
                CPoints.Add(new PointF(35.963f * ScaleFactor, 25.036f * ScaleFactor));
                CPoints.Add(new PointF(20.112f * ScaleFactor, 25.036f * ScaleFactor));
                CPoints.Add(new PointF(20.112f * ScaleFactor, 35.262f * ScaleFactor));
                CPoints.Add(new PointF(26.248f * ScaleFactor, 35.262f * ScaleFactor));
                // From (26.248, 35.262) x falls at every step down to (8.973, 24.750), while y
                // grows until (18.994, 41.007) and then falls.
                CPoints.Add(new PointF(26.117f * ScaleFactor, 35.793f * ScaleFactor));
                CPoints.Add(new PointF(25.954f * ScaleFactor, 36.316f * ScaleFactor));
                CPoints.Add(new PointF(25.782f * ScaleFactor, 36.738f * ScaleFactor));
                CPoints.Add(new PointF(25.476f * ScaleFactor, 37.288f * ScaleFactor));
                CPoints.Add(new PointF(25.156f * ScaleFactor, 37.730f * ScaleFactor));
                CPoints.Add(new PointF(24.792f * ScaleFactor, 38.144f * ScaleFactor));
                CPoints.Add(new PointF(24.395f * ScaleFactor, 38.531f * ScaleFactor));
                CPoints.Add(new PointF(23.972f * ScaleFactor, 38.893f * ScaleFactor));
                CPoints.Add(new PointF(23.579f * ScaleFactor, 39.197f * ScaleFactor));
                CPoints.Add(new PointF(23.081f * ScaleFactor, 39.547f * ScaleFactor));
                CPoints.Add(new PointF(22.619f * ScaleFactor, 39.838f * ScaleFactor));
                CPoints.Add(new PointF(22.143f * ScaleFactor, 40.102f * ScaleFactor));
                CPoints.Add(new PointF(21.653f * ScaleFactor, 40.339f * ScaleFactor));
                CPoints.Add(new PointF(21.324f * ScaleFactor, 40.478f * ScaleFactor));
                CPoints.Add(new PointF(20.621f * ScaleFactor, 40.722f * ScaleFactor));
                CPoints.Add(new PointF(20.085f * ScaleFactor, 40.861f * ScaleFactor));
                CPoints.Add(new PointF(19.541f * ScaleFactor, 40.957f * ScaleFactor));
                // (18.994, 41.007) has the largest y of the inner curve; the neighbours have y =
                // 40.957 and y = 40.991.
                CPoints.Add(new PointF(18.994f * ScaleFactor, 41.007f * ScaleFactor));
                CPoints.Add(new PointF(18.249f * ScaleFactor, 40.991f * ScaleFactor));
                CPoints.Add(new PointF(17.910f * ScaleFactor, 40.948f * ScaleFactor));
                CPoints.Add(new PointF(17.379f * ScaleFactor, 40.840f * ScaleFactor));
                CPoints.Add(new PointF(16.853f * ScaleFactor, 40.691f * ScaleFactor));
                CPoints.Add(new PointF(16.333f * ScaleFactor, 40.512f * ScaleFactor));
                CPoints.Add(new PointF(15.841f * ScaleFactor, 40.325f * ScaleFactor));
                CPoints.Add(new PointF(15.304f * ScaleFactor, 40.106f * ScaleFactor));
                CPoints.Add(new PointF(14.802f * ScaleFactor, 39.880f * ScaleFactor));
                CPoints.Add(new PointF(14.317f * ScaleFactor, 39.631f * ScaleFactor));
                CPoints.Add(new PointF(13.638f * ScaleFactor, 39.197f * ScaleFactor));
                CPoints.Add(new PointF(13.422f * ScaleFactor, 39.029f * ScaleFactor));
                CPoints.Add(new PointF(13.022f * ScaleFactor, 38.669f * ScaleFactor));
                CPoints.Add(new PointF(12.653f * ScaleFactor, 38.272f * ScaleFactor));
                CPoints.Add(new PointF(12.311f * ScaleFactor, 37.845f * ScaleFactor));
                CPoints.Add(new PointF(11.996f * ScaleFactor, 37.391f * ScaleFactor));
                CPoints.Add(new PointF(11.705f * ScaleFactor, 36.917f * ScaleFactor));
                CPoints.Add(new PointF(11.436f * ScaleFactor, 36.426f * ScaleFactor));
                CPoints.Add(new PointF(11.186f * ScaleFactor, 35.923f * ScaleFactor));
                CPoints.Add(new PointF(10.973f * ScaleFactor, 35.457f * ScaleFactor));
                CPoints.Add(new PointF(10.739f * ScaleFactor, 34.902f * ScaleFactor));
                CPoints.Add(new PointF(10.538f * ScaleFactor, 34.387f * ScaleFactor));
                CPoints.Add(new PointF(10.352f * ScaleFactor, 33.870f * ScaleFactor));
                CPoints.Add(new PointF(10.181f * ScaleFactor, 33.351f * ScaleFactor));
                CPoints.Add(new PointF(10.023f * ScaleFactor, 32.830f * ScaleFactor));
                CPoints.Add(new PointF(9.878f * ScaleFactor, 32.306f * ScaleFactor));
                CPoints.Add(new PointF(9.746f * ScaleFactor, 31.779f * ScaleFactor));
                CPoints.Add(new PointF(9.625f * ScaleFactor, 31.250f * ScaleFactor));
                CPoints.Add(new PointF(9.517f * ScaleFactor, 30.719f * ScaleFactor));
                CPoints.Add(new PointF(9.436f * ScaleFactor, 30.281f * ScaleFactor));
                CPoints.Add(new PointF(9.332f * ScaleFactor, 29.648f * ScaleFactor));
                CPoints.Add(new PointF(9.255f * ScaleFactor, 29.109f * ScaleFactor));
                CPoints.Add(new PointF(9.188f * ScaleFactor, 28.568f * ScaleFactor));
                CPoints.Add(new PointF(9.131f * ScaleFactor, 28.025f * ScaleFactor));
                CPoints.Add(new PointF(9.083f * ScaleFactor, 27.481f * ScaleFactor));
                CPoints.Add(new PointF(9.044f * ScaleFactor, 26.936f * ScaleFactor));
                CPoints.Add(new PointF(9.013f * ScaleFactor, 26.390f * ScaleFactor));
                CPoints.Add(new PointF(8.992f * ScaleFactor, 25.844f * ScaleFactor));
                CPoints.Add(new PointF(8.975f * ScaleFactor, 25.055f * ScaleFactor));
                // (8.973, 24.750) has the smallest x of the inner side; both neighbours have x =
                // 8.975.
                CPoints.Add(new PointF(8.973f * ScaleFactor, 24.750f * ScaleFactor));
                // From here x grows at every step up to (25.956, 15.321), while y falls to
                // (18.377, 9.311) and then grows.
                CPoints.Add(new PointF(8.975f * ScaleFactor, 24.204f * ScaleFactor));
                CPoints.Add(new PointF(8.986f * ScaleFactor, 23.658f * ScaleFactor));
                CPoints.Add(new PointF(9.005f * ScaleFactor, 23.112f * ScaleFactor));
                CPoints.Add(new PointF(9.033f * ScaleFactor, 22.567f * ScaleFactor));
                CPoints.Add(new PointF(9.070f * ScaleFactor, 22.023f * ScaleFactor));
                CPoints.Add(new PointF(9.117f * ScaleFactor, 21.480f * ScaleFactor));
                CPoints.Add(new PointF(9.173f * ScaleFactor, 20.938f * ScaleFactor));
                CPoints.Add(new PointF(9.239f * ScaleFactor, 20.396f * ScaleFactor));
                CPoints.Add(new PointF(9.282f * ScaleFactor, 20.084f * ScaleFactor));
                CPoints.Add(new PointF(9.403f * ScaleFactor, 19.318f * ScaleFactor));
                CPoints.Add(new PointF(9.502f * ScaleFactor, 18.782f * ScaleFactor));
                CPoints.Add(new PointF(9.612f * ScaleFactor, 18.247f * ScaleFactor));
                CPoints.Add(new PointF(9.736f * ScaleFactor, 17.716f * ScaleFactor));
                CPoints.Add(new PointF(9.872f * ScaleFactor, 17.187f * ScaleFactor));
                CPoints.Add(new PointF(10.022f * ScaleFactor, 16.662f * ScaleFactor));
                CPoints.Add(new PointF(10.153f * ScaleFactor, 16.241f * ScaleFactor));
                CPoints.Add(new PointF(10.366f * ScaleFactor, 15.623f * ScaleFactor));
                CPoints.Add(new PointF(10.562f * ScaleFactor, 15.112f * ScaleFactor));
                CPoints.Add(new PointF(10.777f * ScaleFactor, 14.608f * ScaleFactor));
                CPoints.Add(new PointF(11.011f * ScaleFactor, 14.114f * ScaleFactor));
                CPoints.Add(new PointF(11.266f * ScaleFactor, 13.629f * ScaleFactor));
                CPoints.Add(new PointF(11.543f * ScaleFactor, 13.157f * ScaleFactor));
                CPoints.Add(new PointF(11.844f * ScaleFactor, 12.699f * ScaleFactor));
                CPoints.Add(new PointF(12.101f * ScaleFactor, 12.347f * ScaleFactor));
                CPoints.Add(new PointF(12.523f * ScaleFactor, 11.831f * ScaleFactor));
                CPoints.Add(new PointF(12.901f * ScaleFactor, 11.427f * ScaleFactor));
                CPoints.Add(new PointF(13.304f * ScaleFactor, 11.050f * ScaleFactor));
                CPoints.Add(new PointF(13.731f * ScaleFactor, 10.704f * ScaleFactor));
                CPoints.Add(new PointF(14.181f * ScaleFactor, 10.394f * ScaleFactor));
                CPoints.Add(new PointF(14.714f * ScaleFactor, 10.092f * ScaleFactor));
                CPoints.Add(new PointF(15.148f * ScaleFactor, 9.895f * ScaleFactor));
                CPoints.Add(new PointF(15.661f * ScaleFactor, 9.710f * ScaleFactor));
                CPoints.Add(new PointF(16.189f * ScaleFactor, 9.564f * ScaleFactor));
                CPoints.Add(new PointF(16.728f * ScaleFactor, 9.453f * ScaleFactor));
                CPoints.Add(new PointF(17.275f * ScaleFactor, 9.377f * ScaleFactor));
                CPoints.Add(new PointF(17.942f * ScaleFactor, 9.323f * ScaleFactor));
                // (18.377, 9.311) has the smallest y of the inner curve; the neighbours have y =
                // 9.323 and y = 9.321.
                CPoints.Add(new PointF(18.377f * ScaleFactor, 9.311f * ScaleFactor));
                CPoints.Add(new PointF(18.927f * ScaleFactor, 9.321f * ScaleFactor));
                CPoints.Add(new PointF(19.471f * ScaleFactor, 9.367f * ScaleFactor));
                CPoints.Add(new PointF(20.009f * ScaleFactor, 9.451f * ScaleFactor));
                CPoints.Add(new PointF(20.350f * ScaleFactor, 9.528f * ScaleFactor));
                CPoints.Add(new PointF(21.054f * ScaleFactor, 9.752f * ScaleFactor));
                CPoints.Add(new PointF(21.557f * ScaleFactor, 9.967f * ScaleFactor));
                CPoints.Add(new PointF(22.044f * ScaleFactor, 10.220f * ScaleFactor));
                CPoints.Add(new PointF(22.502f * ScaleFactor, 10.502f * ScaleFactor));
                CPoints.Add(new PointF(22.962f * ScaleFactor, 10.830f * ScaleFactor));
                CPoints.Add(new PointF(23.388f * ScaleFactor, 11.182f * ScaleFactor));
                CPoints.Add(new PointF(23.787f * ScaleFactor, 11.562f * ScaleFactor));
                CPoints.Add(new PointF(24.157f * ScaleFactor, 11.968f * ScaleFactor));
                CPoints.Add(new PointF(24.495f * ScaleFactor, 12.400f * ScaleFactor));
                CPoints.Add(new PointF(24.844f * ScaleFactor, 12.934f * ScaleFactor));
                CPoints.Add(new PointF(25.061f * ScaleFactor, 13.331f * ScaleFactor));
                CPoints.Add(new PointF(25.296f * ScaleFactor, 13.822f * ScaleFactor));
                CPoints.Add(new PointF(25.515f * ScaleFactor, 14.322f * ScaleFactor));
                CPoints.Add(new PointF(25.731f * ScaleFactor, 14.824f * ScaleFactor));
                // The edge from (25.956, 15.321) to (34.283, 11.669) is a single straight diagonal
                // about 9.093 units long at ScaleFactor 1, with a change of 8.327 in x and −3.652
                // in y.
                CPoints.Add(new PointF(25.956f * ScaleFactor, 15.321f * ScaleFactor));
                CPoints.Add(new PointF(34.283f * ScaleFactor, 11.669f * ScaleFactor));
                // x falls at every step from here down to (0.000, 24.533), while y falls through a
                // negative stretch and then grows.
                CPoints.Add(new PointF(34.028f * ScaleFactor, 11.014f * ScaleFactor));
                CPoints.Add(new PointF(33.786f * ScaleFactor, 10.353f * ScaleFactor));
                CPoints.Add(new PointF(33.541f * ScaleFactor, 9.694f * ScaleFactor));
                CPoints.Add(new PointF(33.280f * ScaleFactor, 9.043f * ScaleFactor));
                CPoints.Add(new PointF(33.079f * ScaleFactor, 8.598f * ScaleFactor));
                CPoints.Add(new PointF(32.650f * ScaleFactor, 7.793f * ScaleFactor));
                CPoints.Add(new PointF(32.277f * ScaleFactor, 7.198f * ScaleFactor));
                CPoints.Add(new PointF(31.872f * ScaleFactor, 6.621f * ScaleFactor));
                CPoints.Add(new PointF(31.439f * ScaleFactor, 6.062f * ScaleFactor));
                CPoints.Add(new PointF(30.984f * ScaleFactor, 5.519f * ScaleFactor));
                CPoints.Add(new PointF(30.730f * ScaleFactor, 5.233f * ScaleFactor));
                CPoints.Add(new PointF(30.021f * ScaleFactor, 4.481f * ScaleFactor));
                CPoints.Add(new PointF(29.515f * ScaleFactor, 3.988f * ScaleFactor));
                CPoints.Add(new PointF(28.994f * ScaleFactor, 3.514f * ScaleFactor));
                CPoints.Add(new PointF(28.456f * ScaleFactor, 3.060f * ScaleFactor));
                CPoints.Add(new PointF(27.901f * ScaleFactor, 2.629f * ScaleFactor));
                CPoints.Add(new PointF(27.328f * ScaleFactor, 2.222f * ScaleFactor));
                CPoints.Add(new PointF(26.839f * ScaleFactor, 1.903f * ScaleFactor));
                CPoints.Add(new PointF(26.132f * ScaleFactor, 1.486f * ScaleFactor));
                CPoints.Add(new PointF(25.509f * ScaleFactor, 1.159f * ScaleFactor));
                CPoints.Add(new PointF(24.872f * ScaleFactor, 0.859f * ScaleFactor));
                CPoints.Add(new PointF(24.222f * ScaleFactor, 0.585f * ScaleFactor));
                CPoints.Add(new PointF(23.560f * ScaleFactor, 0.339f * ScaleFactor));
                CPoints.Add(new PointF(22.889f * ScaleFactor, 0.120f * ScaleFactor));
                // (22.387, −0.025) starts the negative-y stretch, which lasts until (13.858,
                // −0.019); the point after that is at y = 0.150.
                CPoints.Add(new PointF(22.387f * ScaleFactor, -0.025f * ScaleFactor));
                CPoints.Add(new PointF(21.524f * ScaleFactor, -0.238f * ScaleFactor));
                CPoints.Add(new PointF(20.832f * ScaleFactor, -0.376f * ScaleFactor));
                CPoints.Add(new PointF(20.135f * ScaleFactor, -0.484f * ScaleFactor));
                CPoints.Add(new PointF(19.436f * ScaleFactor, -0.562f * ScaleFactor));
                CPoints.Add(new PointF(18.733f * ScaleFactor, -0.608f * ScaleFactor));
                // (17.900, −0.621) has the smallest y in EMod. With MaxY 50.824, Height is 50.824
                // + 0.621 = 51.445 at ScaleFactor 1.
                CPoints.Add(new PointF(17.900f * ScaleFactor, -0.621f * ScaleFactor));
                CPoints.Add(new PointF(17.327f * ScaleFactor, -0.603f * ScaleFactor));
                CPoints.Add(new PointF(16.624f * ScaleFactor, -0.551f * ScaleFactor));
                CPoints.Add(new PointF(15.925f * ScaleFactor, -0.465f * ScaleFactor));
                CPoints.Add(new PointF(15.230f * ScaleFactor, -0.348f * ScaleFactor));
                CPoints.Add(new PointF(14.540f * ScaleFactor, -0.199f * ScaleFactor));
                CPoints.Add(new PointF(13.858f * ScaleFactor, -0.019f * ScaleFactor));
                CPoints.Add(new PointF(13.308f * ScaleFactor, 0.150f * ScaleFactor));
                CPoints.Add(new PointF(12.520f * ScaleFactor, 0.431f * ScaleFactor));
                CPoints.Add(new PointF(11.868f * ScaleFactor, 0.700f * ScaleFactor));
                CPoints.Add(new PointF(11.228f * ScaleFactor, 0.998f * ScaleFactor));
                CPoints.Add(new PointF(10.603f * ScaleFactor, 1.323f * ScaleFactor));
                CPoints.Add(new PointF(9.993f * ScaleFactor, 1.676f * ScaleFactor));
                CPoints.Add(new PointF(9.400f * ScaleFactor, 2.056f * ScaleFactor));
                CPoints.Add(new PointF(9.014f * ScaleFactor, 2.324f * ScaleFactor));
                CPoints.Add(new PointF(8.269f * ScaleFactor, 2.892f * ScaleFactor));
                CPoints.Add(new PointF(7.731f * ScaleFactor, 3.345f * ScaleFactor));
                CPoints.Add(new PointF(7.210f * ScaleFactor, 3.819f * ScaleFactor));
                CPoints.Add(new PointF(6.708f * ScaleFactor, 4.312f * ScaleFactor));
                CPoints.Add(new PointF(6.069f * ScaleFactor, 4.988f * ScaleFactor));
                CPoints.Add(new PointF(5.753f * ScaleFactor, 5.345f * ScaleFactor));
                CPoints.Add(new PointF(5.302f * ScaleFactor, 5.884f * ScaleFactor));
                CPoints.Add(new PointF(4.702f * ScaleFactor, 6.671f * ScaleFactor));
                CPoints.Add(new PointF(4.464f * ScaleFactor, 7.012f * ScaleFactor));
                CPoints.Add(new PointF(4.082f * ScaleFactor, 7.602f * ScaleFactor));
                CPoints.Add(new PointF(3.723f * ScaleFactor, 8.208f * ScaleFactor));
                CPoints.Add(new PointF(3.390f * ScaleFactor, 8.828f * ScaleFactor));
                CPoints.Add(new PointF(3.080f * ScaleFactor, 9.460f * ScaleFactor));
                CPoints.Add(new PointF(2.809f * ScaleFactor, 10.071f * ScaleFactor));
                CPoints.Add(new PointF(2.535f * ScaleFactor, 10.756f * ScaleFactor));
                CPoints.Add(new PointF(2.296f * ScaleFactor, 11.417f * ScaleFactor));
                CPoints.Add(new PointF(2.076f * ScaleFactor, 12.085f * ScaleFactor));
                CPoints.Add(new PointF(1.875f * ScaleFactor, 12.759f * ScaleFactor));
                CPoints.Add(new PointF(1.688f * ScaleFactor, 13.437f * ScaleFactor));
                CPoints.Add(new PointF(1.514f * ScaleFactor, 14.119f * ScaleFactor));
                CPoints.Add(new PointF(1.302f * ScaleFactor, 15.014f * ScaleFactor));
                CPoints.Add(new PointF(1.195f * ScaleFactor, 15.489f * ScaleFactor));
                CPoints.Add(new PointF(1.048f * ScaleFactor, 16.176f * ScaleFactor));
                CPoints.Add(new PointF(0.908f * ScaleFactor, 16.864f * ScaleFactor));
                CPoints.Add(new PointF(0.776f * ScaleFactor, 17.554f * ScaleFactor));
                CPoints.Add(new PointF(0.652f * ScaleFactor, 18.245f * ScaleFactor));
                CPoints.Add(new PointF(0.536f * ScaleFactor, 18.937f * ScaleFactor));
                CPoints.Add(new PointF(0.391f * ScaleFactor, 19.886f * ScaleFactor));
                CPoints.Add(new PointF(0.329f * ScaleFactor, 20.329f * ScaleFactor));
                CPoints.Add(new PointF(0.239f * ScaleFactor, 21.027f * ScaleFactor));
                CPoints.Add(new PointF(0.161f * ScaleFactor, 21.727f * ScaleFactor));
                CPoints.Add(new PointF(0.096f * ScaleFactor, 22.428f * ScaleFactor));
                CPoints.Add(new PointF(0.046f * ScaleFactor, 23.130f * ScaleFactor));
                CPoints.Add(new PointF(0.014f * ScaleFactor, 23.831f * ScaleFactor));
                // (0.000, 24.533) has the smallest x in EMod, so MinX is 0.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 24.533f * ScaleFactor));
                // From here x grows at every step through the last point, and y grows until
                // (18.831, 50.824) and then falls.
                CPoints.Add(new PointF(0.005f * ScaleFactor, 25.144f * ScaleFactor));
                CPoints.Add(new PointF(0.036f * ScaleFactor, 25.934f * ScaleFactor));
                CPoints.Add(new PointF(0.083f * ScaleFactor, 26.634f * ScaleFactor));
                CPoints.Add(new PointF(0.146f * ScaleFactor, 27.333f * ScaleFactor));
                CPoints.Add(new PointF(0.222f * ScaleFactor, 28.031f * ScaleFactor));
                CPoints.Add(new PointF(0.308f * ScaleFactor, 28.730f * ScaleFactor));
                CPoints.Add(new PointF(0.400f * ScaleFactor, 29.428f * ScaleFactor));
                CPoints.Add(new PointF(0.497f * ScaleFactor, 30.142f * ScaleFactor));
                CPoints.Add(new PointF(0.592f * ScaleFactor, 30.825f * ScaleFactor));
                CPoints.Add(new PointF(0.692f * ScaleFactor, 31.523f * ScaleFactor));
                CPoints.Add(new PointF(0.799f * ScaleFactor, 32.219f * ScaleFactor));
                CPoints.Add(new PointF(0.916f * ScaleFactor, 32.913f * ScaleFactor));
                CPoints.Add(new PointF(1.046f * ScaleFactor, 33.603f * ScaleFactor));
                CPoints.Add(new PointF(1.193f * ScaleFactor, 34.289f * ScaleFactor));
                CPoints.Add(new PointF(1.360f * ScaleFactor, 34.969f * ScaleFactor));
                CPoints.Add(new PointF(1.479f * ScaleFactor, 35.400f * ScaleFactor));
                CPoints.Add(new PointF(1.765f * ScaleFactor, 36.310f * ScaleFactor));
                CPoints.Add(new PointF(2.000f * ScaleFactor, 36.972f * ScaleFactor));
                CPoints.Add(new PointF(2.254f * ScaleFactor, 37.627f * ScaleFactor));
                CPoints.Add(new PointF(2.522f * ScaleFactor, 38.278f * ScaleFactor));
                CPoints.Add(new PointF(2.802f * ScaleFactor, 38.924f * ScaleFactor));
                CPoints.Add(new PointF(3.091f * ScaleFactor, 39.567f * ScaleFactor));
                CPoints.Add(new PointF(3.302f * ScaleFactor, 40.028f * ScaleFactor));
                CPoints.Add(new PointF(3.683f * ScaleFactor, 40.843f * ScaleFactor));
                CPoints.Add(new PointF(3.992f * ScaleFactor, 41.474f * ScaleFactor));
                CPoints.Add(new PointF(4.314f * ScaleFactor, 42.098f * ScaleFactor));
                CPoints.Add(new PointF(4.704f * ScaleFactor, 42.797f * ScaleFactor));
                CPoints.Add(new PointF(5.019f * ScaleFactor, 43.315f * ScaleFactor));
                CPoints.Add(new PointF(5.408f * ScaleFactor, 43.902f * ScaleFactor));
                CPoints.Add(new PointF(5.824f * ScaleFactor, 44.469f * ScaleFactor));
                CPoints.Add(new PointF(6.386f * ScaleFactor, 45.146f * ScaleFactor));
                CPoints.Add(new PointF(6.744f * ScaleFactor, 45.528f * ScaleFactor));
                CPoints.Add(new PointF(7.245f * ScaleFactor, 46.018f * ScaleFactor));
                CPoints.Add(new PointF(7.770f * ScaleFactor, 46.485f * ScaleFactor));
                CPoints.Add(new PointF(8.314f * ScaleFactor, 46.933f * ScaleFactor));
                CPoints.Add(new PointF(8.872f * ScaleFactor, 47.365f * ScaleFactor));
                CPoints.Add(new PointF(9.331f * ScaleFactor, 47.705f * ScaleFactor));
                CPoints.Add(new PointF(10.019f * ScaleFactor, 48.193f * ScaleFactor));
                CPoints.Add(new PointF(10.607f * ScaleFactor, 48.583f * ScaleFactor));
                CPoints.Add(new PointF(11.208f * ScaleFactor, 48.949f * ScaleFactor));
                CPoints.Add(new PointF(11.825f * ScaleFactor, 49.282f * ScaleFactor));
                CPoints.Add(new PointF(12.346f * ScaleFactor, 49.527f * ScaleFactor));
                CPoints.Add(new PointF(13.112f * ScaleFactor, 49.828f * ScaleFactor));
                CPoints.Add(new PointF(13.782f * ScaleFactor, 50.041f * ScaleFactor));
                CPoints.Add(new PointF(14.463f * ScaleFactor, 50.222f * ScaleFactor));
                CPoints.Add(new PointF(15.152f * ScaleFactor, 50.377f * ScaleFactor));
                CPoints.Add(new PointF(15.641f * ScaleFactor, 50.474f * ScaleFactor));
                CPoints.Add(new PointF(16.541f * ScaleFactor, 50.628f * ScaleFactor));
                CPoints.Add(new PointF(17.239f * ScaleFactor, 50.722f * ScaleFactor));
                CPoints.Add(new PointF(17.938f * ScaleFactor, 50.788f * ScaleFactor));
                // (18.831, 50.824) has the largest y in EMod; the neighbours have y = 50.788 and y
                // = 50.818.
                CPoints.Add(new PointF(18.831f * ScaleFactor, 50.824f * ScaleFactor));
                CPoints.Add(new PointF(19.340f * ScaleFactor, 50.818f * ScaleFactor));
                CPoints.Add(new PointF(20.042f * ScaleFactor, 50.777f * ScaleFactor));
                CPoints.Add(new PointF(20.742f * ScaleFactor, 50.700f * ScaleFactor));
                CPoints.Add(new PointF(21.438f * ScaleFactor, 50.591f * ScaleFactor));
                CPoints.Add(new PointF(22.021f * ScaleFactor, 50.474f * ScaleFactor));
                CPoints.Add(new PointF(22.811f * ScaleFactor, 50.280f * ScaleFactor));
                CPoints.Add(new PointF(23.486f * ScaleFactor, 50.081f * ScaleFactor));
                CPoints.Add(new PointF(24.152f * ScaleFactor, 49.855f * ScaleFactor));
                CPoints.Add(new PointF(24.808f * ScaleFactor, 49.601f * ScaleFactor));
                CPoints.Add(new PointF(25.455f * ScaleFactor, 49.320f * ScaleFactor));
                CPoints.Add(new PointF(26.092f * ScaleFactor, 49.014f * ScaleFactor));
                CPoints.Add(new PointF(26.717f * ScaleFactor, 48.682f * ScaleFactor));
                CPoints.Add(new PointF(27.139f * ScaleFactor, 48.441f * ScaleFactor));
                CPoints.Add(new PointF(27.932f * ScaleFactor, 47.945f * ScaleFactor));
                CPoints.Add(new PointF(28.517f * ScaleFactor, 47.540f * ScaleFactor));
                CPoints.Add(new PointF(29.083f * ScaleFactor, 47.111f * ScaleFactor));
                CPoints.Add(new PointF(29.628f * ScaleFactor, 46.658f * ScaleFactor));
                CPoints.Add(new PointF(30.147f * ScaleFactor, 46.181f * ScaleFactor));
                CPoints.Add(new PointF(30.638f * ScaleFactor, 45.681f * ScaleFactor));
                CPoints.Add(new PointF(31.223f * ScaleFactor, 45.003f * ScaleFactor));
                CPoints.Add(new PointF(31.524f * ScaleFactor, 44.610f * ScaleFactor));
                CPoints.Add(new PointF(31.919f * ScaleFactor, 44.041f * ScaleFactor));
                CPoints.Add(new PointF(32.289f * ScaleFactor, 43.454f * ScaleFactor));
                CPoints.Add(new PointF(32.640f * ScaleFactor, 42.852f * ScaleFactor));
                CPoints.Add(new PointF(32.977f * ScaleFactor, 42.236f * ScaleFactor));
                CPoints.Add(new PointF(33.306f * ScaleFactor, 41.611f * ScaleFactor));
                CPoints.Add(new PointF(33.633f * ScaleFactor, 40.979f * ScaleFactor));
                CPoints.Add(new PointF(33.963f * ScaleFactor, 40.342f * ScaleFactor));
                CPoints.Add(new PointF(34.167f * ScaleFactor, 39.955f * ScaleFactor));
                CPoints.Add(new PointF(34.647f * ScaleFactor, 39.065f * ScaleFactor));
                CPoints.Add(new PointF(34.983f * ScaleFactor, 38.423f * ScaleFactor));
                CPoints.Add(new PointF(35.293f * ScaleFactor, 37.776f * ScaleFactor));
                CPoints.Add(new PointF(35.562f * ScaleFactor, 37.121f * ScaleFactor));
                CPoints.Add(new PointF(35.774f * ScaleFactor, 36.455f * ScaleFactor));
                // Last EMod point. The closing edge that AddPolygon adds, to (35.963, 35.083), is
                // about 0.695 units long.
                CPoints.Add(new PointF(35.913f * ScaleFactor, 35.776f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // Lower starts at (28.674, 2.323), and the last point is (28.674, −0.109), so the
                // closing edge lies along x = 28.674 and is 2.432 units long. From here x falls at
                // every step down to (0.000, 26.163).
                CPoints.Add(new PointF(28.674f * ScaleFactor, 2.323f * ScaleFactor));
                CPoints.Add(new PointF(28.013f * ScaleFactor, 1.909f * ScaleFactor));
                CPoints.Add(new PointF(27.347f * ScaleFactor, 1.506f * ScaleFactor));
                CPoints.Add(new PointF(26.673f * ScaleFactor, 1.123f * ScaleFactor));
                CPoints.Add(new PointF(25.985f * ScaleFactor, 0.770f * ScaleFactor));
                CPoints.Add(new PointF(25.257f * ScaleFactor, 0.450f * ScaleFactor));
                CPoints.Add(new PointF(24.554f * ScaleFactor, 0.197f * ScaleFactor));
                // (23.810, −0.019) starts the negative-y stretch, which lasts until (13.855,
                // −0.202); the lowest point in it is (17.652, −0.696).
                CPoints.Add(new PointF(23.810f * ScaleFactor, -0.019f * ScaleFactor));
                CPoints.Add(new PointF(23.053f * ScaleFactor, -0.196f * ScaleFactor));
                CPoints.Add(new PointF(22.288f * ScaleFactor, -0.340f * ScaleFactor));
                CPoints.Add(new PointF(21.592f * ScaleFactor, -0.446f * ScaleFactor));
                CPoints.Add(new PointF(20.749f * ScaleFactor, -0.550f * ScaleFactor));
                CPoints.Add(new PointF(19.978f * ScaleFactor, -0.621f * ScaleFactor));
                CPoints.Add(new PointF(19.206f * ScaleFactor, -0.670f * ScaleFactor));
                CPoints.Add(new PointF(18.660f * ScaleFactor, -0.690f * ScaleFactor));
                // (17.652, −0.696) has the smallest y in CPoints for Lower and sets MinY; the last
                // two points, at y = −0.109, are higher than it.
                CPoints.Add(new PointF(17.652f * ScaleFactor, -0.696f * ScaleFactor));
                CPoints.Add(new PointF(16.874f * ScaleFactor, -0.668f * ScaleFactor));
                CPoints.Add(new PointF(16.098f * ScaleFactor, -0.607f * ScaleFactor));
                CPoints.Add(new PointF(15.328f * ScaleFactor, -0.510f * ScaleFactor));
                CPoints.Add(new PointF(14.564f * ScaleFactor, -0.372f * ScaleFactor));
                CPoints.Add(new PointF(13.855f * ScaleFactor, -0.202f * ScaleFactor));
                CPoints.Add(new PointF(13.070f * ScaleFactor, 0.040f * ScaleFactor));
                CPoints.Add(new PointF(12.343f * ScaleFactor, 0.316f * ScaleFactor));
                CPoints.Add(new PointF(11.632f * ScaleFactor, 0.635f * ScaleFactor));
                CPoints.Add(new PointF(10.937f * ScaleFactor, 0.993f * ScaleFactor));
                CPoints.Add(new PointF(10.260f * ScaleFactor, 1.390f * ScaleFactor));
                CPoints.Add(new PointF(9.603f * ScaleFactor, 1.822f * ScaleFactor));
                CPoints.Add(new PointF(8.966f * ScaleFactor, 2.286f * ScaleFactor));
                CPoints.Add(new PointF(8.352f * ScaleFactor, 2.780f * ScaleFactor));
                CPoints.Add(new PointF(7.761f * ScaleFactor, 3.302f * ScaleFactor));
                CPoints.Add(new PointF(7.014f * ScaleFactor, 4.033f * ScaleFactor));
                CPoints.Add(new PointF(6.656f * ScaleFactor, 4.415f * ScaleFactor));
                CPoints.Add(new PointF(6.143f * ScaleFactor, 5.003f * ScaleFactor));
                CPoints.Add(new PointF(5.655f * ScaleFactor, 5.610f * ScaleFactor));
                CPoints.Add(new PointF(5.192f * ScaleFactor, 6.235f * ScaleFactor));
                CPoints.Add(new PointF(4.753f * ScaleFactor, 6.875f * ScaleFactor));
                CPoints.Add(new PointF(4.336f * ScaleFactor, 7.531f * ScaleFactor));
                CPoints.Add(new PointF(3.941f * ScaleFactor, 8.200f * ScaleFactor));
                CPoints.Add(new PointF(3.568f * ScaleFactor, 8.881f * ScaleFactor));
                CPoints.Add(new PointF(3.214f * ScaleFactor, 9.573f * ScaleFactor));
                CPoints.Add(new PointF(2.942f * ScaleFactor, 10.141f * ScaleFactor));
                CPoints.Add(new PointF(2.565f * ScaleFactor, 10.984f * ScaleFactor));
                CPoints.Add(new PointF(2.270f * ScaleFactor, 11.702f * ScaleFactor));
                CPoints.Add(new PointF(1.994f * ScaleFactor, 12.427f * ScaleFactor));
                CPoints.Add(new PointF(1.739f * ScaleFactor, 13.160f * ScaleFactor));
                CPoints.Add(new PointF(1.505f * ScaleFactor, 13.898f * ScaleFactor));
                CPoints.Add(new PointF(1.292f * ScaleFactor, 14.643f * ScaleFactor));
                CPoints.Add(new PointF(1.150f * ScaleFactor, 15.191f * ScaleFactor));
                CPoints.Add(new PointF(0.932f * ScaleFactor, 16.149f * ScaleFactor));
                CPoints.Add(new PointF(0.783f * ScaleFactor, 16.909f * ScaleFactor));
                CPoints.Add(new PointF(0.652f * ScaleFactor, 17.673f * ScaleFactor));
                CPoints.Add(new PointF(0.537f * ScaleFactor, 18.440f * ScaleFactor));
                CPoints.Add(new PointF(0.436f * ScaleFactor, 19.209f * ScaleFactor));
                CPoints.Add(new PointF(0.336f * ScaleFactor, 20.077f * ScaleFactor));
                CPoints.Add(new PointF(0.268f * ScaleFactor, 20.750f * ScaleFactor));
                CPoints.Add(new PointF(0.199f * ScaleFactor, 21.522f * ScaleFactor));
                CPoints.Add(new PointF(0.140f * ScaleFactor, 22.294f * ScaleFactor));
                CPoints.Add(new PointF(0.091f * ScaleFactor, 23.067f * ScaleFactor));
                CPoints.Add(new PointF(0.053f * ScaleFactor, 23.840f * ScaleFactor));
                CPoints.Add(new PointF(0.025f * ScaleFactor, 24.614f * ScaleFactor));
                CPoints.Add(new PointF(0.010f * ScaleFactor, 25.208f * ScaleFactor));
                // (0.000, 26.163) has the smallest x in Lower, so MinX is 0 and Width equals MaxX,
                // 40.762.
                CPoints.Add(new PointF(0.000f * ScaleFactor, 26.163f * ScaleFactor));
                // From here x grows at every step up to (28.674, 45.731), while y grows until
                // (17.364, 50.130) and then falls.
                CPoints.Add(new PointF(0.005f * ScaleFactor, 26.938f * ScaleFactor));
                CPoints.Add(new PointF(0.023f * ScaleFactor, 27.713f * ScaleFactor));
                CPoints.Add(new PointF(0.055f * ScaleFactor, 28.487f * ScaleFactor));
                CPoints.Add(new PointF(0.103f * ScaleFactor, 29.260f * ScaleFactor));
                CPoints.Add(new PointF(0.173f * ScaleFactor, 30.094f * ScaleFactor));
                CPoints.Add(new PointF(0.249f * ScaleFactor, 30.803f * ScaleFactor));
                CPoints.Add(new PointF(0.349f * ScaleFactor, 31.572f * ScaleFactor));
                CPoints.Add(new PointF(0.468f * ScaleFactor, 32.338f * ScaleFactor));
                CPoints.Add(new PointF(0.608f * ScaleFactor, 33.100f * ScaleFactor));
                CPoints.Add(new PointF(0.768f * ScaleFactor, 33.859f * ScaleFactor));
                CPoints.Add(new PointF(0.949f * ScaleFactor, 34.613f * ScaleFactor));
                CPoints.Add(new PointF(1.069f * ScaleFactor, 35.062f * ScaleFactor));
                CPoints.Add(new PointF(1.380f * ScaleFactor, 36.104f * ScaleFactor));
                CPoints.Add(new PointF(1.630f * ScaleFactor, 36.839f * ScaleFactor));
                CPoints.Add(new PointF(1.904f * ScaleFactor, 37.565f * ScaleFactor));
                CPoints.Add(new PointF(2.202f * ScaleFactor, 38.282f * ScaleFactor));
                CPoints.Add(new PointF(2.525f * ScaleFactor, 38.988f * ScaleFactor));
                CPoints.Add(new PointF(2.872f * ScaleFactor, 39.681f * ScaleFactor));
                CPoints.Add(new PointF(3.105f * ScaleFactor, 40.112f * ScaleFactor));
                CPoints.Add(new PointF(3.645f * ScaleFactor, 41.028f * ScaleFactor));
                CPoints.Add(new PointF(4.069f * ScaleFactor, 41.679f * ScaleFactor));
                CPoints.Add(new PointF(4.516f * ScaleFactor, 42.315f * ScaleFactor));
                CPoints.Add(new PointF(4.987f * ScaleFactor, 42.934f * ScaleFactor));
                CPoints.Add(new PointF(5.479f * ScaleFactor, 43.536f * ScaleFactor));
                CPoints.Add(new PointF(5.993f * ScaleFactor, 44.119f * ScaleFactor));
                CPoints.Add(new PointF(6.528f * ScaleFactor, 44.684f * ScaleFactor));
                CPoints.Add(new PointF(7.095f * ScaleFactor, 45.243f * ScaleFactor));
                CPoints.Add(new PointF(7.655f * ScaleFactor, 45.755f * ScaleFactor));
                CPoints.Add(new PointF(8.246f * ScaleFactor, 46.258f * ScaleFactor));
                CPoints.Add(new PointF(8.855f * ScaleFactor, 46.740f * ScaleFactor));
                CPoints.Add(new PointF(9.481f * ScaleFactor, 47.199f * ScaleFactor));
                CPoints.Add(new PointF(10.124f * ScaleFactor, 47.635f * ScaleFactor));
                CPoints.Add(new PointF(10.783f * ScaleFactor, 48.046f * ScaleFactor));
                CPoints.Add(new PointF(11.738f * ScaleFactor, 48.582f * ScaleFactor));
                CPoints.Add(new PointF(12.147f * ScaleFactor, 48.791f * ScaleFactor));
                CPoints.Add(new PointF(12.852f * ScaleFactor, 49.120f * ScaleFactor));
                CPoints.Add(new PointF(13.572f * ScaleFactor, 49.412f * ScaleFactor));
                CPoints.Add(new PointF(14.306f * ScaleFactor, 49.659f * ScaleFactor));
                CPoints.Add(new PointF(14.832f * ScaleFactor, 49.803f * ScaleFactor));
                CPoints.Add(new PointF(15.816f * ScaleFactor, 49.998f * ScaleFactor));
                CPoints.Add(new PointF(16.587f * ScaleFactor, 50.088f * ScaleFactor));
                CPoints.Add(new PointF(17.364f * ScaleFactor, 50.130f * ScaleFactor));
                CPoints.Add(new PointF(18.090f * ScaleFactor, 50.129f * ScaleFactor));
                CPoints.Add(new PointF(18.918f * ScaleFactor, 50.082f * ScaleFactor));
                CPoints.Add(new PointF(19.691f * ScaleFactor, 49.997f * ScaleFactor));
                CPoints.Add(new PointF(20.458f * ScaleFactor, 49.871f * ScaleFactor));
                CPoints.Add(new PointF(21.219f * ScaleFactor, 49.708f * ScaleFactor));
                CPoints.Add(new PointF(21.970f * ScaleFactor, 49.509f * ScaleFactor));
                CPoints.Add(new PointF(23.058f * ScaleFactor, 49.152f * ScaleFactor));
                CPoints.Add(new PointF(23.442f * ScaleFactor, 49.006f * ScaleFactor));
                CPoints.Add(new PointF(24.158f * ScaleFactor, 48.704f * ScaleFactor));
                CPoints.Add(new PointF(24.859f * ScaleFactor, 48.368f * ScaleFactor));
                CPoints.Add(new PointF(25.541f * ScaleFactor, 47.999f * ScaleFactor));
                CPoints.Add(new PointF(26.315f * ScaleFactor, 47.523f * ScaleFactor));
                CPoints.Add(new PointF(26.841f * ScaleFactor, 47.161f * ScaleFactor));
                CPoints.Add(new PointF(27.462f * ScaleFactor, 46.699f * ScaleFactor));
                CPoints.Add(new PointF(28.071f * ScaleFactor, 46.220f * ScaleFactor));
                // (28.674, 45.731) and the next point share x, forming an edge along x = 28.674
                // that is 3.981 units long. The same x appears at the first and last points of
                // CPoints and at both ends of CPointsY.
                CPoints.Add(new PointF(28.674f * ScaleFactor, 45.731f * ScaleFactor));
                CPoints.Add(new PointF(28.674f * ScaleFactor, 49.712f * ScaleFactor));
                // From (28.674, 49.712) x falls while y grows at every step until (15.865,
                // 64.265), so this part of the outline goes well past the y = 51 or so that bounds
                // the other series.
                CPoints.Add(new PointF(28.640f * ScaleFactor, 50.415f * ScaleFactor));
                CPoints.Add(new PointF(28.544f * ScaleFactor, 51.112f * ScaleFactor));
                CPoints.Add(new PointF(28.391f * ScaleFactor, 51.803f * ScaleFactor));
                CPoints.Add(new PointF(28.191f * ScaleFactor, 52.485f * ScaleFactor));
                CPoints.Add(new PointF(27.951f * ScaleFactor, 53.159f * ScaleFactor));
                CPoints.Add(new PointF(27.678f * ScaleFactor, 53.824f * ScaleFactor));
                CPoints.Add(new PointF(27.379f * ScaleFactor, 54.479f * ScaleFactor));
                CPoints.Add(new PointF(27.182f * ScaleFactor, 54.885f * ScaleFactor));
                CPoints.Add(new PointF(26.731f * ScaleFactor, 55.755f * ScaleFactor));
                CPoints.Add(new PointF(26.382f * ScaleFactor, 56.373f * ScaleFactor));
                CPoints.Add(new PointF(26.013f * ScaleFactor, 56.975f * ScaleFactor));
                CPoints.Add(new PointF(25.621f * ScaleFactor, 57.559f * ScaleFactor));
                CPoints.Add(new PointF(25.023f * ScaleFactor, 58.349f * ScaleFactor));
                CPoints.Add(new PointF(24.756f * ScaleFactor, 58.666f * ScaleFactor));
                CPoints.Add(new PointF(24.280f * ScaleFactor, 59.185f * ScaleFactor));
                CPoints.Add(new PointF(23.779f * ScaleFactor, 59.683f * ScaleFactor));
                CPoints.Add(new PointF(23.254f * ScaleFactor, 60.159f * ScaleFactor));
                CPoints.Add(new PointF(22.709f * ScaleFactor, 60.614f * ScaleFactor));
                CPoints.Add(new PointF(21.964f * ScaleFactor, 61.182f * ScaleFactor));
                CPoints.Add(new PointF(21.569f * ScaleFactor, 61.462f * ScaleFactor));
                CPoints.Add(new PointF(20.977f * ScaleFactor, 61.856f * ScaleFactor));
                CPoints.Add(new PointF(20.374f * ScaleFactor, 62.229f * ScaleFactor));
                CPoints.Add(new PointF(19.758f * ScaleFactor, 62.582f * ScaleFactor));
                CPoints.Add(new PointF(19.132f * ScaleFactor, 62.914f * ScaleFactor));
                CPoints.Add(new PointF(18.495f * ScaleFactor, 63.226f * ScaleFactor));
                CPoints.Add(new PointF(17.849f * ScaleFactor, 63.517f * ScaleFactor));
                CPoints.Add(new PointF(17.195f * ScaleFactor, 63.787f * ScaleFactor));
                CPoints.Add(new PointF(16.534f * ScaleFactor, 64.037f * ScaleFactor));
                CPoints.Add(new PointF(15.865f * ScaleFactor, 64.265f * ScaleFactor));
                // The edge into (20.401, 75.106) is a single straight segment about 11.752 units
                // long. 75.106 is the largest y in the file, so Height for Lower is 75.106 + 0.696
                // = 75.802 at ScaleFactor 1, about 1.47 times Series A's 51.535.
                CPoints.Add(new PointF(20.401f * ScaleFactor, 75.106f * ScaleFactor));
                // From (20.401, 75.106) x grows and y falls at every step until (40.762, 50.162).
                CPoints.Add(new PointF(21.184f * ScaleFactor, 74.803f * ScaleFactor));
                CPoints.Add(new PointF(21.962f * ScaleFactor, 74.487f * ScaleFactor));
                CPoints.Add(new PointF(22.735f * ScaleFactor, 74.160f * ScaleFactor));
                CPoints.Add(new PointF(23.503f * ScaleFactor, 73.821f * ScaleFactor));
                CPoints.Add(new PointF(24.266f * ScaleFactor, 73.470f * ScaleFactor));
                CPoints.Add(new PointF(25.023f * ScaleFactor, 73.107f * ScaleFactor));
                CPoints.Add(new PointF(26.102f * ScaleFactor, 72.563f * ScaleFactor));
                CPoints.Add(new PointF(26.521f * ScaleFactor, 72.343f * ScaleFactor));
                CPoints.Add(new PointF(27.260f * ScaleFactor, 71.941f * ScaleFactor));
                CPoints.Add(new PointF(27.990f * ScaleFactor, 71.524f * ScaleFactor));
                CPoints.Add(new PointF(28.710f * ScaleFactor, 71.091f * ScaleFactor));
                CPoints.Add(new PointF(29.418f * ScaleFactor, 70.639f * ScaleFactor));
                CPoints.Add(new PointF(30.113f * ScaleFactor, 70.168f * ScaleFactor));
                CPoints.Add(new PointF(30.780f * ScaleFactor, 69.684f * ScaleFactor));
                CPoints.Add(new PointF(31.455f * ScaleFactor, 69.159f * ScaleFactor));
                CPoints.Add(new PointF(32.101f * ScaleFactor, 68.622f * ScaleFactor));
                CPoints.Add(new PointF(32.729f * ScaleFactor, 68.063f * ScaleFactor));
                CPoints.Add(new PointF(33.339f * ScaleFactor, 67.483f * ScaleFactor));
                CPoints.Add(new PointF(33.931f * ScaleFactor, 66.884f * ScaleFactor));
                CPoints.Add(new PointF(34.504f * ScaleFactor, 66.266f * ScaleFactor));
                CPoints.Add(new PointF(35.057f * ScaleFactor, 65.630f * ScaleFactor));
                CPoints.Add(new PointF(35.638f * ScaleFactor, 64.916f * ScaleFactor));
                CPoints.Add(new PointF(36.103f * ScaleFactor, 64.307f * ScaleFactor));
                CPoints.Add(new PointF(36.594f * ScaleFactor, 63.622f * ScaleFactor));
                CPoints.Add(new PointF(37.062f * ScaleFactor, 62.920f * ScaleFactor));
                CPoints.Add(new PointF(37.503f * ScaleFactor, 62.204f * ScaleFactor));
                CPoints.Add(new PointF(37.918f * ScaleFactor, 61.472f * ScaleFactor));
                CPoints.Add(new PointF(38.304f * ScaleFactor, 60.726f * ScaleFactor));
                CPoints.Add(new PointF(38.697f * ScaleFactor, 59.878f * ScaleFactor));
                CPoints.Add(new PointF(38.981f * ScaleFactor, 59.191f * ScaleFactor));
                CPoints.Add(new PointF(39.273f * ScaleFactor, 58.404f * ScaleFactor));
                CPoints.Add(new PointF(39.536f * ScaleFactor, 57.607f * ScaleFactor));
                CPoints.Add(new PointF(39.773f * ScaleFactor, 56.800f * ScaleFactor));
                CPoints.Add(new PointF(39.985f * ScaleFactor, 55.985f * ScaleFactor));
                CPoints.Add(new PointF(40.136f * ScaleFactor, 55.335f * ScaleFactor));
                CPoints.Add(new PointF(40.342f * ScaleFactor, 54.338f * ScaleFactor));
                CPoints.Add(new PointF(40.485f * ScaleFactor, 53.508f * ScaleFactor));
                CPoints.Add(new PointF(40.602f * ScaleFactor, 52.675f * ScaleFactor));
                CPoints.Add(new PointF(40.689f * ScaleFactor, 51.839f * ScaleFactor));
                CPoints.Add(new PointF(40.743f * ScaleFactor, 51.001f * ScaleFactor));
                // (40.762, 50.162) and the next point share x, forming an edge along x = 40.762
                // that is 50.271 units long, the longest single edge here; it is followed by an
                // edge along y = −0.109 back to x = 28.674, 12.088 units long. 40.762 is MaxX.
                CPoints.Add(new PointF(40.762f * ScaleFactor, 50.162f * ScaleFactor));
                CPoints.Add(new PointF(40.762f * ScaleFactor, -0.109f * ScaleFactor));
                CPoints.Add(new PointF(28.674f * ScaleFactor, -0.109f * ScaleFactor));

                // CPointsY starts at (28.674, 16.005) and ends at (28.674, 33.189), so its closing
                // edge lies along x = 28.674 and is 17.184 units long. From here x falls at every
                // step down to (11.778, 26.354).
                CPointsY.Add(new PointF(28.674f * ScaleFactor, 16.005f * ScaleFactor));
                CPointsY.Add(new PointF(28.345f * ScaleFactor, 15.519f * ScaleFactor));
                CPointsY.Add(new PointF(28.010f * ScaleFactor, 15.038f * ScaleFactor));
                CPointsY.Add(new PointF(27.663f * ScaleFactor, 14.568f * ScaleFactor));
                CPointsY.Add(new PointF(27.301f * ScaleFactor, 14.113f * ScaleFactor));
                CPointsY.Add(new PointF(26.723f * ScaleFactor, 13.480f * ScaleFactor));
                CPointsY.Add(new PointF(26.502f * ScaleFactor, 13.270f * ScaleFactor));
                CPointsY.Add(new PointF(26.061f * ScaleFactor, 12.889f * ScaleFactor));
                CPointsY.Add(new PointF(25.593f * ScaleFactor, 12.538f * ScaleFactor));
                CPointsY.Add(new PointF(25.103f * ScaleFactor, 12.216f * ScaleFactor));
                CPointsY.Add(new PointF(24.593f * ScaleFactor, 11.923f * ScaleFactor));
                CPointsY.Add(new PointF(23.954f * ScaleFactor, 11.607f * ScaleFactor));
                CPointsY.Add(new PointF(23.527f * ScaleFactor, 11.426f * ScaleFactor));
                CPointsY.Add(new PointF(22.976f * ScaleFactor, 11.227f * ScaleFactor));
                CPointsY.Add(new PointF(22.414f * ScaleFactor, 11.064f * ScaleFactor));
                CPointsY.Add(new PointF(21.844f * ScaleFactor, 10.943f * ScaleFactor));
                CPointsY.Add(new PointF(21.348f * ScaleFactor, 10.874f * ScaleFactor));
                // (20.680, 10.838) has the smallest y of CPointsY; the neighbours have y = 10.874
                // and y = 10.858.
                CPointsY.Add(new PointF(20.680f * ScaleFactor, 10.838f * ScaleFactor));
                CPointsY.Add(new PointF(20.093f * ScaleFactor, 10.858f * ScaleFactor));
                CPointsY.Add(new PointF(19.509f * ScaleFactor, 10.926f * ScaleFactor));
                CPointsY.Add(new PointF(18.931f * ScaleFactor, 11.041f * ScaleFactor));
                CPointsY.Add(new PointF(18.363f * ScaleFactor, 11.203f * ScaleFactor));
                CPointsY.Add(new PointF(17.927f * ScaleFactor, 11.363f * ScaleFactor));
                CPointsY.Add(new PointF(17.277f * ScaleFactor, 11.665f * ScaleFactor));
                CPointsY.Add(new PointF(16.765f * ScaleFactor, 11.962f * ScaleFactor));
                CPointsY.Add(new PointF(16.277f * ScaleFactor, 12.298f * ScaleFactor));
                CPointsY.Add(new PointF(15.815f * ScaleFactor, 12.669f * ScaleFactor));
                CPointsY.Add(new PointF(15.384f * ScaleFactor, 13.074f * ScaleFactor));
                CPointsY.Add(new PointF(14.985f * ScaleFactor, 13.509f * ScaleFactor));
                CPointsY.Add(new PointF(14.507f * ScaleFactor, 14.132f * ScaleFactor));
                CPointsY.Add(new PointF(14.295f * ScaleFactor, 14.455f * ScaleFactor));
                CPointsY.Add(new PointF(14.005f * ScaleFactor, 14.961f * ScaleFactor));
                CPointsY.Add(new PointF(13.748f * ScaleFactor, 15.484f * ScaleFactor));
                CPointsY.Add(new PointF(13.519f * ScaleFactor, 16.022f * ScaleFactor));
                CPointsY.Add(new PointF(13.316f * ScaleFactor, 16.572f * ScaleFactor));
                CPointsY.Add(new PointF(13.134f * ScaleFactor, 17.131f * ScaleFactor));
                CPointsY.Add(new PointF(12.971f * ScaleFactor, 17.697f * ScaleFactor));
                CPointsY.Add(new PointF(12.796f * ScaleFactor, 18.367f * ScaleFactor));
                CPointsY.Add(new PointF(12.683f * ScaleFactor, 18.837f * ScaleFactor));
                CPointsY.Add(new PointF(12.554f * ScaleFactor, 19.408f * ScaleFactor));
                CPointsY.Add(new PointF(12.435f * ScaleFactor, 19.980f * ScaleFactor));
                CPointsY.Add(new PointF(12.326f * ScaleFactor, 20.553f * ScaleFactor));
                CPointsY.Add(new PointF(12.226f * ScaleFactor, 21.126f * ScaleFactor));
                CPointsY.Add(new PointF(12.136f * ScaleFactor, 21.701f * ScaleFactor));
                CPointsY.Add(new PointF(12.055f * ScaleFactor, 22.277f * ScaleFactor));
                CPointsY.Add(new PointF(11.984f * ScaleFactor, 22.855f * ScaleFactor));
                CPointsY.Add(new PointF(11.900f * ScaleFactor, 23.661f * ScaleFactor));
                CPointsY.Add(new PointF(11.869f * ScaleFactor, 24.016f * ScaleFactor));
                CPointsY.Add(new PointF(11.827f * ScaleFactor, 24.600f * ScaleFactor));
                CPointsY.Add(new PointF(11.796f * ScaleFactor, 25.184f * ScaleFactor));
                CPointsY.Add(new PointF(11.779f * ScaleFactor, 25.769f * ScaleFactor));
                // (11.778, 26.354) has the smallest x of CPointsY. The bounds of CPointsY, x
                // 11.778 to 28.674 and y 10.838 to 37.852, lie inside those of CPoints, so leaving
                // CPointsY out of Width and Height changes neither value.
                CPointsY.Add(new PointF(11.778f * ScaleFactor, 26.354f * ScaleFactor));
                // From here x grows at every step up to (28.674, 33.189), while y grows until
                // 37.852 and then falls.
                CPointsY.Add(new PointF(11.793f * ScaleFactor, 26.939f * ScaleFactor));
                CPointsY.Add(new PointF(11.827f * ScaleFactor, 27.522f * ScaleFactor));
                CPointsY.Add(new PointF(11.882f * ScaleFactor, 28.104f * ScaleFactor));
                CPointsY.Add(new PointF(11.959f * ScaleFactor, 28.683f * ScaleFactor));
                CPointsY.Add(new PointF(12.063f * ScaleFactor, 29.280f * ScaleFactor));
                CPointsY.Add(new PointF(12.185f * ScaleFactor, 29.833f * ScaleFactor));
                CPointsY.Add(new PointF(12.337f * ScaleFactor, 30.401f * ScaleFactor));
                CPointsY.Add(new PointF(12.514f * ScaleFactor, 30.961f * ScaleFactor));
                CPointsY.Add(new PointF(12.718f * ScaleFactor, 31.513f * ScaleFactor));
                CPointsY.Add(new PointF(12.948f * ScaleFactor, 32.054f * ScaleFactor));
                CPointsY.Add(new PointF(13.203f * ScaleFactor, 32.583f * ScaleFactor));
                CPointsY.Add(new PointF(13.485f * ScaleFactor, 33.097f * ScaleFactor));
                CPointsY.Add(new PointF(13.794f * ScaleFactor, 33.595f * ScaleFactor));
                CPointsY.Add(new PointF(14.018f * ScaleFactor, 33.922f * ScaleFactor));
                CPointsY.Add(new PointF(14.489f * ScaleFactor, 34.534f * ScaleFactor));
                CPointsY.Add(new PointF(14.875f * ScaleFactor, 34.974f * ScaleFactor));
                CPointsY.Add(new PointF(15.284f * ScaleFactor, 35.392f * ScaleFactor));
                CPointsY.Add(new PointF(15.716f * ScaleFactor, 35.788f * ScaleFactor));
                CPointsY.Add(new PointF(16.169f * ScaleFactor, 36.161f * ScaleFactor));
                CPointsY.Add(new PointF(16.787f * ScaleFactor, 36.610f * ScaleFactor));
                CPointsY.Add(new PointF(17.132f * ScaleFactor, 36.834f * ScaleFactor));
                CPointsY.Add(new PointF(17.642f * ScaleFactor, 37.126f * ScaleFactor));
                CPointsY.Add(new PointF(18.169f * ScaleFactor, 37.378f * ScaleFactor));
                CPointsY.Add(new PointF(18.741f * ScaleFactor, 37.587f * ScaleFactor));
                CPointsY.Add(new PointF(19.276f * ScaleFactor, 37.722f * ScaleFactor));
                CPointsY.Add(new PointF(19.852f * ScaleFactor, 37.810f * ScaleFactor));
                // This point and the next both have y = 37.852, the largest in CPointsY, so the
                // edge between them is horizontal and 21.027 − 20.437 = 0.590 units long.
                CPointsY.Add(new PointF(20.437f * ScaleFactor, 37.852f * ScaleFactor));
                CPointsY.Add(new PointF(21.027f * ScaleFactor, 37.852f * ScaleFactor));
                CPointsY.Add(new PointF(21.429f * ScaleFactor, 37.831f * ScaleFactor));
                CPointsY.Add(new PointF(22.204f * ScaleFactor, 37.751f * ScaleFactor));
                CPointsY.Add(new PointF(22.785f * ScaleFactor, 37.652f * ScaleFactor));
                CPointsY.Add(new PointF(23.355f * ScaleFactor, 37.516f * ScaleFactor));
                CPointsY.Add(new PointF(23.912f * ScaleFactor, 37.342f * ScaleFactor));
                CPointsY.Add(new PointF(24.687f * ScaleFactor, 37.017f * ScaleFactor));
                CPointsY.Add(new PointF(24.975f * ScaleFactor, 36.867f * ScaleFactor));
                CPointsY.Add(new PointF(25.475f * ScaleFactor, 36.565f * ScaleFactor));
                CPointsY.Add(new PointF(25.952f * ScaleFactor, 36.226f * ScaleFactor));
                CPointsY.Add(new PointF(26.407f * ScaleFactor, 35.853f * ScaleFactor));
                CPointsY.Add(new PointF(26.837f * ScaleFactor, 35.453f * ScaleFactor));
                CPointsY.Add(new PointF(27.211f * ScaleFactor, 35.062f * ScaleFactor));
                CPointsY.Add(new PointF(27.622f * ScaleFactor, 34.585f * ScaleFactor));
                CPointsY.Add(new PointF(27.984f * ScaleFactor, 34.128f * ScaleFactor));
                CPointsY.Add(new PointF(28.332f * ScaleFactor, 33.661f * ScaleFactor));
                // Last CPointsY point, back at x = 28.674, the same x as the first point; the
                // closing edge comes from AddPolygon, not from a repeated point.
                CPointsY.Add(new PointF(28.674f * ScaleFactor, 33.189f * ScaleFactor));

            }

            // Stored as the first entry for every series. Nothing after this line changes CPoints,
            // so the extents and the path below are computed from the same points that are stored
            // here.
            C.CharacterPoints.Add(CPoints);

            // Each of the four extent lines walks the whole list once. On an empty list Min throws
            // InvalidOperationException here, before any path is built. For Series B at
            // ScaleFactor 1, MinX is −0.001 and MaxX is 20.045.
            float MinX = CPoints.Select(points => points.X).Min();
            float MaxX = CPoints.Select(points => points.X).Max();
            // For Series A at ScaleFactor 1, MinY is −0.703 and MaxY is 50.832; for Lower they are
            // −0.696 and 75.106. The values already include ScaleFactor, because the points were
            // scaled when they were added.
            float MinY = CPoints.Select(points => points.Y).Min();
            float MaxY = CPoints.Select(points => points.Y).Max();

            // Width is the span of x, not the largest x: for Series B it is 20.045 − (−0.001) =
            // 20.046. Only CPoints is measured, and for Lower the second outline lies within this
            // span.
            C.Width = MaxX - MinX;
            // Height is the span of y and includes the negative-y dip: Series A gives 51.535 and
            // Lower gives 75.802 at ScaleFactor 1, or 37.901 for Lower at ScaleFactor 0.5.
            C.Height = MaxY - MinY;

            // A new path on each call, created with the GraphicsPath default fill mode, Alternate.
            // The method does not dispose it; it stays in the returned object's CharacterPaths.
            GraphicsPath newPath = new GraphicsPath();
            // AddPolygon closes the figure, joining the last point to the first, which is why no
            // branch repeats its first point. ToArray passes a separate array holding the current
            // points of the list.
            newPath.AddPolygon(CPoints.ToArray());
            // Added after the matching CharacterPoints entry, so the index of this path matches
            // the index of its point list.
            C.CharacterPaths.Add(newPath);
            // Same test as the branch that fills CPointsY, so the second entry is added only when
            // that list was filled; for other series the empty CPointsY is never passed to
            // AddPolygon.
            if (SeriesCode == CharacterSeries.Lower)
            {
                // Stored as the second entry, after CPoints, keeping its index in step with the
                // second path added just below.
                C.CharacterPoints.Add(CPointsY);
                // Reassigning newPath does not remove the first path, which is already held in
                // CharacterPaths; this starts a separate path object for the second outline.
                newPath = new GraphicsPath();
                newPath.AddPolygon(CPointsY.ToArray());
                C.CharacterPaths.Add(newPath);
            }

            // Returns the filled Character: one point list and one path for most series, two of
            // each for Lower, with Width and Height taken from CPoints alone.
            return C;
        }

    }
}
