/*
 * Builds the vector outline of one glyph at a requested height. It picks one of several hard-coded
 * coordinate sets according to the instance's SeriesCode. Each set lists an outer outline and a
 * separate inner shape as points in design units, and every coordinate is multiplied by
 * CharacterHeight / DefaultHeight as it is added. After the matching branch fills the two lists,
 * the method stores them on a new Character, measures the width and height of the outer outline's
 * bounding box, and wraps each list in its own GraphicsPath. The method only reads SeriesCode and
 * DefaultHeight and assigns nothing on the instance, so repeated calls with the same inputs build
 * equal, independent Character objects.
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
        /// Returns a new Character for the current SeriesCode, scaled so the design coordinates map
        /// onto CharacterHeight. The result holds two point lists in CharacterPoints and two
        /// GraphicsPath objects in CharacterPaths, both in the same order: the outer outline first,
        /// then the inner shape. Width and Height describe only the outer outline. Every series
        /// branch must fill both lists, because the measuring and path-building steps after the
        /// if/else chain run for every series without any further checks.
        /// </summary>
        public Character A(float CharacterHeight)
        {
            // Uniform scale applied to both x and y, so proportions are kept. CharacterHeight is a
            // float, so this is float division. For example, if DefaultHeight were 50 and
            // CharacterHeight 25, scaleFactor would be 0.5 and the design point (20.04, 49.778)
            // would become (10.02, 24.889). A DefaultHeight of zero does not throw here; it yields
            // an infinite or NaN factor that then spreads into every point.
            var scaleFactor = CharacterHeight / DefaultHeight;
            // The result object. The code below adds to its CharacterPoints and CharacterPaths
            // lists and sets Width and Height; no other member is touched.
            var _Character = new Character();
            // Outer outline of the glyph. It is the only list used to compute Width and Height,
            // and it is stored at index 0 of both CharacterPoints and CharacterPaths.
            var PointsSegment1 = new List<PointF>();
            // Inner shape that sits inside the outer outline. It is stored at index 1 and does not
            // affect the measured size.
            var PointsSegment2 = new List<PointF>();
            // Exactly one branch runs, chosen by SeriesCode. If SeriesCode matches none of the
            // listed series, both lists stay empty and the Min call on the outer outline below
            // throws InvalidOperationException, because Min has no element to return on an empty
            // sequence. In all branches y grows downward, as in GDI+, so y = 0 is the top of the
            // glyph.
            if (SeriesCode == CharacterSeries.A)
            {
                //Segment 1
                PointsSegment1.Add(new PointF(6.31f * scaleFactor, 37.281f * scaleFactor));
                // Series A outer outline: eight vertices traced as one closed loop. The last
                // vertex, (4.386, 49.778), is joined back to the first by AddPolygon, so the list
                // does not repeat its start point.
                PointsSegment1.Add(new PointF(13.66f * scaleFactor, 37.281f * scaleFactor));
                PointsSegment1.Add(new PointF(15.633f * scaleFactor, 49.778f * scaleFactor));
                PointsSegment1.Add(new PointF(20.04f * scaleFactor, 49.778f * scaleFactor));
                // The two vertices at y = 0 form the flat top edge, the highest part of this
                // outline. The lowest vertices sit at y = 49.778, so this series measures 49.778
                // design units tall rather than a round 50.
                PointsSegment1.Add(new PointF(11.936f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(7.79f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 49.778f * scaleFactor));
                PointsSegment1.Add(new PointF(4.386f * scaleFactor, 49.778f * scaleFactor));

                //Segment 2
                PointsSegment2.Add(new PointF(7.03f * scaleFactor, 32.603f * scaleFactor));
                // Series A inner shape: three points, so AddPolygon draws a triangle. Its y range
                // of 13.71 to 32.603 lies within the outer outline's 0 to 49.778.
                PointsSegment2.Add(new PointF(12.922f * scaleFactor, 32.603f * scaleFactor));
                PointsSegment2.Add(new PointF(9.939f * scaleFactor, 13.71f * scaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {

                // Series B starts its loop at a different vertex than series A. Because the
                // polygon is closed, the starting vertex does not change the shape drawn. The base
                // is at y = 50, so the measured height is 50 design units.
                PointsSegment1.Add(new PointF(16.596f * scaleFactor, 37.303f * scaleFactor));
                PointsSegment1.Add(new PointF(19.089f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(24.956f * scaleFactor, 50f * scaleFactor));
                // Flat top edge for series B, from x = 9.457 to 15.324 at y = 0. The outline spans
                // x from 0 to 24.956, which becomes the Width before scaling.
                PointsSegment1.Add(new PointF(15.324f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(9.457f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(6.042f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(8.437f * scaleFactor, 37.303f * scaleFactor));

                //Segment 2
                PointsSegment2.Add(new PointF(15.375f * scaleFactor, 31.086f * scaleFactor));
                // Series B inner triangle. The vertex order here is right, left, apex, which is
                // the reverse of series A. Winding direction does not matter for a single polygon
                // filled on its own path.
                PointsSegment2.Add(new PointF(9.61f * scaleFactor, 31.086f * scaleFactor));
                PointsSegment2.Add(new PointF(12.434f * scaleFactor, 16.112f * scaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C outline: eight vertices spanning x from 0 to 28.339 and y from 0 to 50.
                // Traced with scaleFactor 1, Width is 28.339 and Height is 50.
                PointsSegment1.Add(new PointF(18.769f * scaleFactor, 36.267f * scaleFactor));
                PointsSegment1.Add(new PointF(9.571f * scaleFactor, 36.267f * scaleFactor));
                PointsSegment1.Add(new PointF(6.517f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 50f * scaleFactor));
                // Top edge for series C, at y = 0 between x = 11.118 and 17.222.
                PointsSegment1.Add(new PointF(11.118f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(17.222f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(28.339f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(21.822f * scaleFactor, 50f * scaleFactor));

                //Segment 2
                PointsSegment2.Add(new PointF(17.195f * scaleFactor, 29.189f * scaleFactor));
                // Series C inner triangle, spanning y 15.584 to 29.189.
                PointsSegment2.Add(new PointF(11.145f * scaleFactor, 29.189f * scaleFactor));
                PointsSegment2.Add(new PointF(14.17f * scaleFactor, 15.584f * scaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                PointsSegment1.Add(new PointF(16.03f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(7.694f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(12.261f * scaleFactor, 35.842f * scaleFactor));
                PointsSegment1.Add(new PointF(26.951f * scaleFactor, 35.842f * scaleFactor));
                PointsSegment1.Add(new PointF(31.464f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(39.163f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(23.355f * scaleFactor, 0f * scaleFactor));
                // Repeat of the first vertex. AddPolygon closes the figure anyway, so this only
                // adds a zero-length edge; the Min and Max results are unchanged because the
                // coordinates are already in the list.
                PointsSegment1.Add(new PointF(16.03f * scaleFactor, 0f * scaleFactor));

                //Segment 2
                PointsSegment2.Add(new PointF(14.777f * scaleFactor, 28.041f * scaleFactor));
                // Series D inner triangle, spanning x 14.777 to 24.464 and y 12.938 to 28.041.
                PointsSegment2.Add(new PointF(24.464f * scaleFactor, 28.041f * scaleFactor));
                PointsSegment2.Add(new PointF(19.649f * scaleFactor, 12.938f * scaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // Series E outline: eight vertices, x from 0 to 46.791 and y from 0 to 50. Unlike
                // D, it does not repeat its first vertex.
                PointsSegment1.Add(new PointF(33.469f * scaleFactor, 38.171f * scaleFactor));
                PointsSegment1.Add(new PointF(38.141f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(46.791f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(27.043f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(19.116f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(8.479f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(13.001f * scaleFactor, 38.171f * scaleFactor));

                //Segment 2
                PointsSegment2.Add(new PointF(30.082f * scaleFactor, 29.594f * scaleFactor));
                // Series E inner triangle; its apex at (23.069, 11.838) is the highest of its
                // three points.
                PointsSegment2.Add(new PointF(16.28f * scaleFactor, 29.594f * scaleFactor));
                PointsSegment2.Add(new PointF(23.069f * scaleFactor, 11.838f * scaleFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // Series F outline: nine vertices, the widest shown here, with x from 0 to 54.874.
                // With scaleFactor 1, Width is 54.874 and Height is 50.
                PointsSegment1.Add(new PointF(39.683f * scaleFactor, 38.962f * scaleFactor));
                PointsSegment1.Add(new PointF(15.191f * scaleFactor, 38.962f * scaleFactor));
                PointsSegment1.Add(new PointF(10.166f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(22.759f * scaleFactor, 0f * scaleFactor));
                // (27.437, 0) lies on the straight top edge between (22.759, 0) and (32.115, 0),
                // at exactly their midpoint. It adds a vertex but does not change the shape.
                PointsSegment1.Add(new PointF(27.437f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(32.115f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(54.874f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(44.707f * scaleFactor, 50f * scaleFactor));

                //Segment 2
                PointsSegment2.Add(new PointF(35.477f * scaleFactor, 29.722f * scaleFactor));
                // Series F inner triangle, listed as right, apex, left. Its apex x of 27.437
                // matches the midpoint vertex on the top edge.
                PointsSegment2.Add(new PointF(27.437f * scaleFactor, 12.058f * scaleFactor));
                PointsSegment2.Add(new PointF(19.396f * scaleFactor, 29.722f * scaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // Series EMod outline: nine vertices, the first repeated at the end as in series
                // D. The outline spans x from 0 to 46.181.
                PointsSegment1.Add(new PointF(27.636f * scaleFactor, 0f * scaleFactor));
                PointsSegment1.Add(new PointF(46.181f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(36.363f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(32.317f * scaleFactor, 39.091f * scaleFactor));
                PointsSegment1.Add(new PointF(13.864f * scaleFactor, 39.091f * scaleFactor));
                PointsSegment1.Add(new PointF(9.818f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(18.545f * scaleFactor, 0f * scaleFactor));
                // Closing repeat of (27.636, 0); as in series D it only adds a zero-length edge.
                PointsSegment1.Add(new PointF(27.636f * scaleFactor, 0f * scaleFactor));

                //Segment 2
                PointsSegment2.Add(new PointF(28.521f * scaleFactor, 28.776f * scaleFactor));
                // Series EMod inner triangle, spanning x 17.738 to 28.521 and y 14.24 to 28.776.
                PointsSegment2.Add(new PointF(23.13f * scaleFactor, 14.24f * scaleFactor));
                PointsSegment2.Add(new PointF(17.738f * scaleFactor, 28.776f * scaleFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                //Segment 1
                PointsSegment1.Add(new PointF(28.603f * scaleFactor, 15.349f * scaleFactor));
                // The Lower outline is a dense chain of short straight edges that approximates
                // curves, so unlike the uppercase series its extremes are not round numbers. The
                // loop starts and ends on the vertical line x = 28.603.
                PointsSegment1.Add(new PointF(28.528f * scaleFactor, 14.713f * scaleFactor));
                PointsSegment1.Add(new PointF(28.317f * scaleFactor, 14.104f * scaleFactor));
                PointsSegment1.Add(new PointF(27.992f * scaleFactor, 13.527f * scaleFactor));
                PointsSegment1.Add(new PointF(27.572f * scaleFactor, 12.99f * scaleFactor));
                PointsSegment1.Add(new PointF(27.079f * scaleFactor, 12.5f * scaleFactor));
                PointsSegment1.Add(new PointF(26.535f * scaleFactor, 12.064f * scaleFactor));
                PointsSegment1.Add(new PointF(26.095f * scaleFactor, 11.771f * scaleFactor));
                PointsSegment1.Add(new PointF(25.366f * scaleFactor, 11.378f * scaleFactor));
                PointsSegment1.Add(new PointF(24.761f * scaleFactor, 11.125f * scaleFactor));
                PointsSegment1.Add(new PointF(24.145f * scaleFactor, 10.924f * scaleFactor));
                PointsSegment1.Add(new PointF(23.518f * scaleFactor, 10.767f * scaleFactor));
                PointsSegment1.Add(new PointF(22.885f * scaleFactor, 10.649f * scaleFactor));
                PointsSegment1.Add(new PointF(22.245f * scaleFactor, 10.562f * scaleFactor));
                PointsSegment1.Add(new PointF(21.589f * scaleFactor, 10.499f * scaleFactor));
                PointsSegment1.Add(new PointF(20.954f * scaleFactor, 10.457f * scaleFactor));
                PointsSegment1.Add(new PointF(20.306f * scaleFactor, 10.433f * scaleFactor));
                PointsSegment1.Add(new PointF(19.657f * scaleFactor, 10.431f * scaleFactor));
                PointsSegment1.Add(new PointF(19.009f * scaleFactor, 10.45f * scaleFactor));
                PointsSegment1.Add(new PointF(18.363f * scaleFactor, 10.492f * scaleFactor));
                PointsSegment1.Add(new PointF(17.72f * scaleFactor, 10.558f * scaleFactor));
                PointsSegment1.Add(new PointF(16.774f * scaleFactor, 10.705f * scaleFactor));
                PointsSegment1.Add(new PointF(16.446f * scaleFactor, 10.771f * scaleFactor));
                PointsSegment1.Add(new PointF(15.817f * scaleFactor, 10.917f * scaleFactor));
                PointsSegment1.Add(new PointF(15.194f * scaleFactor, 11.087f * scaleFactor));
                PointsSegment1.Add(new PointF(14.576f * scaleFactor, 11.28f * scaleFactor));
                PointsSegment1.Add(new PointF(13.965f * scaleFactor, 11.493f * scaleFactor));
                PointsSegment1.Add(new PointF(13.359f * scaleFactor, 11.724f * scaleFactor));
                PointsSegment1.Add(new PointF(12.759f * scaleFactor, 11.972f * scaleFactor));
                PointsSegment1.Add(new PointF(12.166f * scaleFactor, 12.232f * scaleFactor));
                PointsSegment1.Add(new PointF(11.821f * scaleFactor, 12.391f * scaleFactor));
                PointsSegment1.Add(new PointF(10.997f * scaleFactor, 12.788f * scaleFactor));
                PointsSegment1.Add(new PointF(10.42f * scaleFactor, 13.079f * scaleFactor));
                PointsSegment1.Add(new PointF(9.849f * scaleFactor, 13.378f * scaleFactor));
                PointsSegment1.Add(new PointF(9.28f * scaleFactor, 13.684f * scaleFactor));
                PointsSegment1.Add(new PointF(8.715f * scaleFactor, 13.996f * scaleFactor));
                // A single long straight edge joins (8.715, 13.996) to this point. The many points
                // around it are only a fraction of a unit apart.
                PointsSegment1.Add(new PointF(4.119f * scaleFactor, 5.109f * scaleFactor));
                PointsSegment1.Add(new PointF(4.752f * scaleFactor, 4.661f * scaleFactor));
                PointsSegment1.Add(new PointF(5.405f * scaleFactor, 4.242f * scaleFactor));
                PointsSegment1.Add(new PointF(6.073f * scaleFactor, 3.845f * scaleFactor));
                PointsSegment1.Add(new PointF(6.752f * scaleFactor, 3.464f * scaleFactor));
                PointsSegment1.Add(new PointF(7.263f * scaleFactor, 3.187f * scaleFactor));
                PointsSegment1.Add(new PointF(8.126f * scaleFactor, 2.731f * scaleFactor));
                PointsSegment1.Add(new PointF(8.82f * scaleFactor, 2.377f * scaleFactor));
                PointsSegment1.Add(new PointF(9.519f * scaleFactor, 2.036f * scaleFactor));
                PointsSegment1.Add(new PointF(10.224f * scaleFactor, 1.709f * scaleFactor));
                PointsSegment1.Add(new PointF(10.937f * scaleFactor, 1.401f * scaleFactor));
                PointsSegment1.Add(new PointF(11.658f * scaleFactor, 1.113f * scaleFactor));
                PointsSegment1.Add(new PointF(12.543f * scaleFactor, 0.796f * scaleFactor));
                PointsSegment1.Add(new PointF(13.127f * scaleFactor, 0.611f * scaleFactor));
                PointsSegment1.Add(new PointF(13.876f * scaleFactor, 0.4f * scaleFactor));
                PointsSegment1.Add(new PointF(14.632f * scaleFactor, 0.215f * scaleFactor));
                PointsSegment1.Add(new PointF(15.395f * scaleFactor, 0.058f * scaleFactor));
                // From here the outline rises above y = 0. Negative y values are kept as-is, so
                // the measured Height covers more than the 0 to 50 band.
                PointsSegment1.Add(new PointF(16.164f * scaleFactor, -0.073f * scaleFactor));
                PointsSegment1.Add(new PointF(16.936f * scaleFactor, -0.178f * scaleFactor));
                PointsSegment1.Add(new PointF(17.711f * scaleFactor, -0.256f * scaleFactor));
                PointsSegment1.Add(new PointF(18.322f * scaleFactor, -0.3f * scaleFactor));
                PointsSegment1.Add(new PointF(19.264f * scaleFactor, -0.336f * scaleFactor));
                // Smallest y in the Lower outline, -0.341. It sets the top of the bounding box
                // used for Height.
                PointsSegment1.Add(new PointF(20.04f * scaleFactor, -0.341f * scaleFactor));
                PointsSegment1.Add(new PointF(20.816f * scaleFactor, -0.326f * scaleFactor));
                PointsSegment1.Add(new PointF(21.51f * scaleFactor, -0.3f * scaleFactor));
                PointsSegment1.Add(new PointF(22.368f * scaleFactor, -0.251f * scaleFactor));
                PointsSegment1.Add(new PointF(23.143f * scaleFactor, -0.191f * scaleFactor));
                PointsSegment1.Add(new PointF(23.916f * scaleFactor, -0.115f * scaleFactor));
                PointsSegment1.Add(new PointF(24.688f * scaleFactor, -0.021f * scaleFactor));
                PointsSegment1.Add(new PointF(25.457f * scaleFactor, 0.093f * scaleFactor));
                PointsSegment1.Add(new PointF(26.59f * scaleFactor, 0.298f * scaleFactor));
                PointsSegment1.Add(new PointF(26.985f * scaleFactor, 0.381f * scaleFactor));
                PointsSegment1.Add(new PointF(27.742f * scaleFactor, 0.56f * scaleFactor));
                PointsSegment1.Add(new PointF(28.493f * scaleFactor, 0.765f * scaleFactor));
                PointsSegment1.Add(new PointF(29.236f * scaleFactor, 0.999f * scaleFactor));
                PointsSegment1.Add(new PointF(29.967f * scaleFactor, 1.265f * scaleFactor));
                PointsSegment1.Add(new PointF(30.686f * scaleFactor, 1.564f * scaleFactor));
                PointsSegment1.Add(new PointF(31.173f * scaleFactor, 1.792f * scaleFactor));
                PointsSegment1.Add(new PointF(32.077f * scaleFactor, 2.274f * scaleFactor));
                PointsSegment1.Add(new PointF(32.744f * scaleFactor, 2.684f * scaleFactor));
                PointsSegment1.Add(new PointF(33.39f * scaleFactor, 3.129f * scaleFactor));
                PointsSegment1.Add(new PointF(34.012f * scaleFactor, 3.605f * scaleFactor));
                PointsSegment1.Add(new PointF(34.607f * scaleFactor, 4.113f * scaleFactor));
                PointsSegment1.Add(new PointF(35.174f * scaleFactor, 4.649f * scaleFactor));
                PointsSegment1.Add(new PointF(35.856f * scaleFactor, 5.379f * scaleFactor));
                PointsSegment1.Add(new PointF(36.21f * scaleFactor, 5.801f * scaleFactor));
                PointsSegment1.Add(new PointF(36.679f * scaleFactor, 6.413f * scaleFactor));
                PointsSegment1.Add(new PointF(37.12f * scaleFactor, 7.046f * scaleFactor));
                PointsSegment1.Add(new PointF(37.537f * scaleFactor, 7.698f * scaleFactor));
                PointsSegment1.Add(new PointF(37.934f * scaleFactor, 8.367f * scaleFactor));
                PointsSegment1.Add(new PointF(38.314f * scaleFactor, 9.05f * scaleFactor));
                PointsSegment1.Add(new PointF(38.681f * scaleFactor, 9.745f * scaleFactor));
                PointsSegment1.Add(new PointF(39.044f * scaleFactor, 10.46f * scaleFactor));
                PointsSegment1.Add(new PointF(39.389f * scaleFactor, 11.165f * scaleFactor));
                PointsSegment1.Add(new PointF(39.722f * scaleFactor, 11.887f * scaleFactor));
                PointsSegment1.Add(new PointF(40.023f * scaleFactor, 12.618f * scaleFactor));
                PointsSegment1.Add(new PointF(40.28f * scaleFactor, 13.359f * scaleFactor));
                PointsSegment1.Add(new PointF(40.479f * scaleFactor, 14.109f * scaleFactor));
                PointsSegment1.Add(new PointF(40.609f * scaleFactor, 14.869f * scaleFactor));
                PointsSegment1.Add(new PointF(40.655f * scaleFactor, 15.64f * scaleFactor));
                // Straight vertical edge at x = 40.655, running from y 15.64 down to 50. The value
                // 40.655 is the largest x, so it sets the right side of the bounding box used for
                // Width.
                PointsSegment1.Add(new PointF(40.655f * scaleFactor, 50f * scaleFactor));
                PointsSegment1.Add(new PointF(28.603f * scaleFactor, 50f * scaleFactor));
                // Together with the edge along y = 50 on the line above, this point makes a short
                // straight notch back up along x = 28.603 before the curve resumes.
                PointsSegment1.Add(new PointF(28.603f * scaleFactor, 47.919f * scaleFactor));
                PointsSegment1.Add(new PointF(27.963f * scaleFactor, 48.15f * scaleFactor));
                PointsSegment1.Add(new PointF(27.323f * scaleFactor, 48.378f * scaleFactor));
                PointsSegment1.Add(new PointF(26.682f * scaleFactor, 48.602f * scaleFactor));
                PointsSegment1.Add(new PointF(26.002f * scaleFactor, 48.831f * scaleFactor));
                PointsSegment1.Add(new PointF(25.391f * scaleFactor, 49.028f * scaleFactor));
                PointsSegment1.Add(new PointF(24.742f * scaleFactor, 49.228f * scaleFactor));
                PointsSegment1.Add(new PointF(24.09f * scaleFactor, 49.418f * scaleFactor));
                PointsSegment1.Add(new PointF(23.434f * scaleFactor, 49.599f * scaleFactor));
                PointsSegment1.Add(new PointF(22.776f * scaleFactor, 49.77f * scaleFactor));
                PointsSegment1.Add(new PointF(22.115f * scaleFactor, 49.93f * scaleFactor));
                PointsSegment1.Add(new PointF(21.322f * scaleFactor, 50.107f * scaleFactor));
                PointsSegment1.Add(new PointF(20.784f * scaleFactor, 50.218f * scaleFactor));
                PointsSegment1.Add(new PointF(20.115f * scaleFactor, 50.343f * scaleFactor));
                PointsSegment1.Add(new PointF(19.442f * scaleFactor, 50.452f * scaleFactor));
                PointsSegment1.Add(new PointF(18.768f * scaleFactor, 50.544f * scaleFactor));
                PointsSegment1.Add(new PointF(18.091f * scaleFactor, 50.614f * scaleFactor));
                PointsSegment1.Add(new PointF(17.412f * scaleFactor, 50.662f * scaleFactor));
                // Near the largest y in this outline, 50.685, which sets the bottom of the
                // bounding box. With scaleFactor 1, Height is |-0.341 - 50.685| = 51.026.
                PointsSegment1.Add(new PointF(16.52f * scaleFactor, 50.685f * scaleFactor));
                PointsSegment1.Add(new PointF(16.05f * scaleFactor, 50.677f * scaleFactor));
                PointsSegment1.Add(new PointF(15.368f * scaleFactor, 50.642f * scaleFactor));
                PointsSegment1.Add(new PointF(14.688f * scaleFactor, 50.577f * scaleFactor));
                PointsSegment1.Add(new PointF(14.011f * scaleFactor, 50.482f * scaleFactor));
                PointsSegment1.Add(new PointF(13.34f * scaleFactor, 50.357f * scaleFactor));
                PointsSegment1.Add(new PointF(12.676f * scaleFactor, 50.201f * scaleFactor));
                PointsSegment1.Add(new PointF(11.748f * scaleFactor, 49.925f * scaleFactor));
                PointsSegment1.Add(new PointF(11.377f * scaleFactor, 49.794f * scaleFactor));
                PointsSegment1.Add(new PointF(10.745f * scaleFactor, 49.545f * scaleFactor));
                PointsSegment1.Add(new PointF(10.124f * scaleFactor, 49.267f * scaleFactor));
                PointsSegment1.Add(new PointF(9.515f * scaleFactor, 48.964f * scaleFactor));
                PointsSegment1.Add(new PointF(8.916f * scaleFactor, 48.638f * scaleFactor));
                PointsSegment1.Add(new PointF(8.328f * scaleFactor, 48.29f * scaleFactor));
                PointsSegment1.Add(new PointF(7.75f * scaleFactor, 47.924f * scaleFactor));
                PointsSegment1.Add(new PointF(7.042f * scaleFactor, 47.445f * scaleFactor));
                PointsSegment1.Add(new PointF(6.624f * scaleFactor, 47.146f * scaleFactor));
                PointsSegment1.Add(new PointF(6.079f * scaleFactor, 46.735f * scaleFactor));
                PointsSegment1.Add(new PointF(5.549f * scaleFactor, 46.306f * scaleFactor));
                PointsSegment1.Add(new PointF(5.038f * scaleFactor, 45.858f * scaleFactor));
                PointsSegment1.Add(new PointF(4.55f * scaleFactor, 45.387f * scaleFactor));
                PointsSegment1.Add(new PointF(4.286f * scaleFactor, 45.11f * scaleFactor));
                PointsSegment1.Add(new PointF(3.654f * scaleFactor, 44.37f * scaleFactor));
                PointsSegment1.Add(new PointF(3.244f * scaleFactor, 43.828f * scaleFactor));
                PointsSegment1.Add(new PointF(2.856f * scaleFactor, 43.268f * scaleFactor));
                PointsSegment1.Add(new PointF(2.487f * scaleFactor, 42.693f * scaleFactor));
                PointsSegment1.Add(new PointF(2.257f * scaleFactor, 42.315f * scaleFactor));
                PointsSegment1.Add(new PointF(1.8f * scaleFactor, 41.511f * scaleFactor));
                PointsSegment1.Add(new PointF(1.491f * scaleFactor, 40.905f * scaleFactor));
                PointsSegment1.Add(new PointF(1.109f * scaleFactor, 40.019f * scaleFactor));
                PointsSegment1.Add(new PointF(0.978f * scaleFactor, 39.653f * scaleFactor));
                PointsSegment1.Add(new PointF(0.78f * scaleFactor, 39.006f * scaleFactor));
                PointsSegment1.Add(new PointF(0.617f * scaleFactor, 38.348f * scaleFactor));
                PointsSegment1.Add(new PointF(0.482f * scaleFactor, 37.68f * scaleFactor));
                PointsSegment1.Add(new PointF(0.369f * scaleFactor, 37.007f * scaleFactor));
                PointsSegment1.Add(new PointF(0.273f * scaleFactor, 36.328f * scaleFactor));
                PointsSegment1.Add(new PointF(0.152f * scaleFactor, 35.348f * scaleFactor));
                PointsSegment1.Add(new PointF(0.108f * scaleFactor, 34.967f * scaleFactor));
                PointsSegment1.Add(new PointF(0.04f * scaleFactor, 34.288f * scaleFactor));
                PointsSegment1.Add(new PointF(0f * scaleFactor, 33.611f * scaleFactor));
                // Smallest x in the Lower outline, -0.001. With scaleFactor 1, Width is |-0.001 -
                // 40.655| = 40.656.
                PointsSegment1.Add(new PointF(-0.001f * scaleFactor, 33.052f * scaleFactor));
                PointsSegment1.Add(new PointF(0.059f * scaleFactor, 32.261f * scaleFactor));
                PointsSegment1.Add(new PointF(0.159f * scaleFactor, 31.589f * scaleFactor));
                PointsSegment1.Add(new PointF(0.293f * scaleFactor, 30.919f * scaleFactor));
                PointsSegment1.Add(new PointF(0.458f * scaleFactor, 30.219f * scaleFactor));
                PointsSegment1.Add(new PointF(0.622f * scaleFactor, 29.588f * scaleFactor));
                PointsSegment1.Add(new PointF(0.809f * scaleFactor, 28.929f * scaleFactor));
                PointsSegment1.Add(new PointF(1.013f * scaleFactor, 28.276f * scaleFactor));
                PointsSegment1.Add(new PointF(1.237f * scaleFactor, 27.631f * scaleFactor));
                PointsSegment1.Add(new PointF(1.483f * scaleFactor, 26.996f * scaleFactor));
                PointsSegment1.Add(new PointF(1.753f * scaleFactor, 26.373f * scaleFactor));
                PointsSegment1.Add(new PointF(2.05f * scaleFactor, 25.764f * scaleFactor));
                PointsSegment1.Add(new PointF(2.334f * scaleFactor, 25.243f * scaleFactor));
                PointsSegment1.Add(new PointF(2.733f * scaleFactor, 24.592f * scaleFactor));
                PointsSegment1.Add(new PointF(3.119f * scaleFactor, 24.033f * scaleFactor));
                PointsSegment1.Add(new PointF(3.532f * scaleFactor, 23.491f * scaleFactor));
                PointsSegment1.Add(new PointF(3.97f * scaleFactor, 22.966f * scaleFactor));
                PointsSegment1.Add(new PointF(4.433f * scaleFactor, 22.461f * scaleFactor));
                PointsSegment1.Add(new PointF(4.917f * scaleFactor, 21.974f * scaleFactor));
                PointsSegment1.Add(new PointF(5.422f * scaleFactor, 21.506f * scaleFactor));
                PointsSegment1.Add(new PointF(5.944f * scaleFactor, 21.058f * scaleFactor));
                PointsSegment1.Add(new PointF(6.483f * scaleFactor, 20.629f * scaleFactor));
                PointsSegment1.Add(new PointF(7.046f * scaleFactor, 20.215f * scaleFactor));
                PointsSegment1.Add(new PointF(7.604f * scaleFactor, 19.833f * scaleFactor));
                PointsSegment1.Add(new PointF(8.183f * scaleFactor, 19.467f * scaleFactor));
                PointsSegment1.Add(new PointF(8.774f * scaleFactor, 19.123f * scaleFactor));
                PointsSegment1.Add(new PointF(9.376f * scaleFactor, 18.802f * scaleFactor));
                PointsSegment1.Add(new PointF(9.989f * scaleFactor, 18.506f * scaleFactor));
                PointsSegment1.Add(new PointF(10.613f * scaleFactor, 18.235f * scaleFactor));
                PointsSegment1.Add(new PointF(11.246f * scaleFactor, 17.99f * scaleFactor));
                PointsSegment1.Add(new PointF(11.792f * scaleFactor, 17.803f * scaleFactor));
                PointsSegment1.Add(new PointF(12.542f * scaleFactor, 17.582f * scaleFactor));
                PointsSegment1.Add(new PointF(13.201f * scaleFactor, 17.418f * scaleFactor));
                PointsSegment1.Add(new PointF(13.867f * scaleFactor, 17.279f * scaleFactor));
                PointsSegment1.Add(new PointF(14.539f * scaleFactor, 17.162f * scaleFactor));
                PointsSegment1.Add(new PointF(15.215f * scaleFactor, 17.067f * scaleFactor));
                PointsSegment1.Add(new PointF(15.893f * scaleFactor, 16.991f * scaleFactor));
                PointsSegment1.Add(new PointF(16.73f * scaleFactor, 16.923f * scaleFactor));
                PointsSegment1.Add(new PointF(17.254f * scaleFactor, 16.893f * scaleFactor));
                PointsSegment1.Add(new PointF(17.935f * scaleFactor, 16.869f * scaleFactor));
                PointsSegment1.Add(new PointF(18.615f * scaleFactor, 16.861f * scaleFactor));
                PointsSegment1.Add(new PointF(19.295f * scaleFactor, 16.87f * scaleFactor));
                PointsSegment1.Add(new PointF(19.975f * scaleFactor, 16.896f * scaleFactor));
                PointsSegment1.Add(new PointF(20.653f * scaleFactor, 16.939f * scaleFactor));
                PointsSegment1.Add(new PointF(21.324f * scaleFactor, 16.999f * scaleFactor));
                PointsSegment1.Add(new PointF(22.005f * scaleFactor, 17.078f * scaleFactor));
                PointsSegment1.Add(new PointF(22.679f * scaleFactor, 17.174f * scaleFactor));
                PointsSegment1.Add(new PointF(23.35f * scaleFactor, 17.286f * scaleFactor));
                PointsSegment1.Add(new PointF(24.018f * scaleFactor, 17.414f * scaleFactor));
                PointsSegment1.Add(new PointF(24.684f * scaleFactor, 17.558f * scaleFactor));
                PointsSegment1.Add(new PointF(25.345f * scaleFactor, 17.716f * scaleFactor));
                PointsSegment1.Add(new PointF(26.109f * scaleFactor, 17.918f * scaleFactor));
                PointsSegment1.Add(new PointF(26.657f * scaleFactor, 18.075f * scaleFactor));
                PointsSegment1.Add(new PointF(27.308f * scaleFactor, 18.272f * scaleFactor));
                PointsSegment1.Add(new PointF(27.956f * scaleFactor, 18.476f * scaleFactor));
                // Last outline point. It lies on x = 28.603 like the first point, (28.603,
                // 15.349), so the closing edge that AddPolygon adds is a short vertical line.
                PointsSegment1.Add(new PointF(28.603f * scaleFactor, 18.684f * scaleFactor));
                //Segment 2
                PointsSegment2.Add(new PointF(28.603f * scaleFactor, 36.75f * scaleFactor));
                // Lower inner shape: a closed curve whose first two points form a vertical edge
                // along x = 28.603. Its y range of about 26.5 to 39.9 keeps it inside the outer
                // outline.
                PointsSegment2.Add(new PointF(28.603f * scaleFactor, 29.033f * scaleFactor));
                PointsSegment2.Add(new PointF(28.172f * scaleFactor, 28.834f * scaleFactor));
                PointsSegment2.Add(new PointF(27.74f * scaleFactor, 28.636f * scaleFactor));
                PointsSegment2.Add(new PointF(27.306f * scaleFactor, 28.441f * scaleFactor));
                PointsSegment2.Add(new PointF(26.871f * scaleFactor, 28.251f * scaleFactor));
                PointsSegment2.Add(new PointF(26.433f * scaleFactor, 28.065f * scaleFactor));
                PointsSegment2.Add(new PointF(26.033f * scaleFactor, 27.904f * scaleFactor));
                PointsSegment2.Add(new PointF(25.546f * scaleFactor, 27.717f * scaleFactor));
                PointsSegment2.Add(new PointF(25.097f * scaleFactor, 27.556f * scaleFactor));
                PointsSegment2.Add(new PointF(24.644f * scaleFactor, 27.404f * scaleFactor));
                PointsSegment2.Add(new PointF(24.188f * scaleFactor, 27.263f * scaleFactor));
                PointsSegment2.Add(new PointF(23.729f * scaleFactor, 27.133f * scaleFactor));
                PointsSegment2.Add(new PointF(23.267f * scaleFactor, 27.014f * scaleFactor));
                PointsSegment2.Add(new PointF(22.802f * scaleFactor, 26.908f * scaleFactor));
                PointsSegment2.Add(new PointF(22.335f * scaleFactor, 26.815f * scaleFactor));
                PointsSegment2.Add(new PointF(21.866f * scaleFactor, 26.735f * scaleFactor));
                PointsSegment2.Add(new PointF(21.328f * scaleFactor, 26.661f * scaleFactor));
                PointsSegment2.Add(new PointF(20.923f * scaleFactor, 26.619f * scaleFactor));
                PointsSegment2.Add(new PointF(20.449f * scaleFactor, 26.583f * scaleFactor));
                PointsSegment2.Add(new PointF(19.974f * scaleFactor, 26.559f * scaleFactor));
                PointsSegment2.Add(new PointF(19.634f * scaleFactor, 26.549f * scaleFactor));
                // Near the top of the inner curve, y = 26.545. This list never affects Width or
                // Height.
                PointsSegment2.Add(new PointF(19.023f * scaleFactor, 26.545f * scaleFactor));
                PointsSegment2.Add(new PointF(18.547f * scaleFactor, 26.557f * scaleFactor));
                PointsSegment2.Add(new PointF(18.073f * scaleFactor, 26.584f * scaleFactor));
                PointsSegment2.Add(new PointF(17.599f * scaleFactor, 26.63f * scaleFactor));
                PointsSegment2.Add(new PointF(17.126f * scaleFactor, 26.695f * scaleFactor));
                PointsSegment2.Add(new PointF(16.698f * scaleFactor, 26.774f * scaleFactor));
                PointsSegment2.Add(new PointF(16.187f * scaleFactor, 26.896f * scaleFactor));
                PointsSegment2.Add(new PointF(15.726f * scaleFactor, 27.036f * scaleFactor));
                PointsSegment2.Add(new PointF(15.276f * scaleFactor, 27.206f * scaleFactor));
                PointsSegment2.Add(new PointF(14.843f * scaleFactor, 27.408f * scaleFactor));
                PointsSegment2.Add(new PointF(14.432f * scaleFactor, 27.644f * scaleFactor));
                PointsSegment2.Add(new PointF(14.213f * scaleFactor, 27.791f * scaleFactor));
                PointsSegment2.Add(new PointF(13.688f * scaleFactor, 28.224f * scaleFactor));
                PointsSegment2.Add(new PointF(13.357f * scaleFactor, 28.565f * scaleFactor));
                PointsSegment2.Add(new PointF(13.051f * scaleFactor, 28.933f * scaleFactor));
                PointsSegment2.Add(new PointF(12.769f * scaleFactor, 29.324f * scaleFactor));
                PointsSegment2.Add(new PointF(12.51f * scaleFactor, 29.735f * scaleFactor));
                PointsSegment2.Add(new PointF(12.331f * scaleFactor, 30.049f * scaleFactor));
                PointsSegment2.Add(new PointF(12.056f * scaleFactor, 30.598f * scaleFactor));
                PointsSegment2.Add(new PointF(11.867f * scaleFactor, 31.045f * scaleFactor));
                PointsSegment2.Add(new PointF(11.712f * scaleFactor, 31.5f * scaleFactor));
                PointsSegment2.Add(new PointF(11.595f * scaleFactor, 31.962f * scaleFactor));
                PointsSegment2.Add(new PointF(11.523f * scaleFactor, 32.429f * scaleFactor));
                PointsSegment2.Add(new PointF(11.503f * scaleFactor, 32.76f * scaleFactor));
                PointsSegment2.Add(new PointF(11.533f * scaleFactor, 33.371f * scaleFactor));
                PointsSegment2.Add(new PointF(11.611f * scaleFactor, 33.841f * scaleFactor));
                PointsSegment2.Add(new PointF(11.729f * scaleFactor, 34.306f * scaleFactor));
                PointsSegment2.Add(new PointF(11.883f * scaleFactor, 34.765f * scaleFactor));
                PointsSegment2.Add(new PointF(12.03f * scaleFactor, 35.131f * scaleFactor));
                PointsSegment2.Add(new PointF(12.273f * scaleFactor, 35.649f * scaleFactor));
                PointsSegment2.Add(new PointF(12.505f * scaleFactor, 36.071f * scaleFactor));
                PointsSegment2.Add(new PointF(12.761f * scaleFactor, 36.475f * scaleFactor));
                PointsSegment2.Add(new PointF(13.042f * scaleFactor, 36.86f * scaleFactor));
                PointsSegment2.Add(new PointF(13.346f * scaleFactor, 37.225f * scaleFactor));
                PointsSegment2.Add(new PointF(13.649f * scaleFactor, 37.54f * scaleFactor));
                PointsSegment2.Add(new PointF(14.028f * scaleFactor, 37.883f * scaleFactor));
                PointsSegment2.Add(new PointF(14.403f * scaleFactor, 38.176f * scaleFactor));
                PointsSegment2.Add(new PointF(14.797f * scaleFactor, 38.445f * scaleFactor));
                PointsSegment2.Add(new PointF(15.208f * scaleFactor, 38.691f * scaleFactor));
                PointsSegment2.Add(new PointF(15.633f * scaleFactor, 38.915f * scaleFactor));
                PointsSegment2.Add(new PointF(16.071f * scaleFactor, 39.117f * scaleFactor));
                PointsSegment2.Add(new PointF(16.547f * scaleFactor, 39.31f * scaleFactor));
                PointsSegment2.Add(new PointF(16.972f * scaleFactor, 39.459f * scaleFactor));
                PointsSegment2.Add(new PointF(17.433f * scaleFactor, 39.598f * scaleFactor));
                PointsSegment2.Add(new PointF(17.899f * scaleFactor, 39.714f * scaleFactor));
                PointsSegment2.Add(new PointF(18.368f * scaleFactor, 39.805f * scaleFactor));
                PointsSegment2.Add(new PointF(18.84f * scaleFactor, 39.869f * scaleFactor));
                PointsSegment2.Add(new PointF(19.314f * scaleFactor, 39.905f * scaleFactor));
                // Near the bottom of the inner curve, y = 39.912.
                PointsSegment2.Add(new PointF(19.747f * scaleFactor, 39.912f * scaleFactor));
                PointsSegment2.Add(new PointF(20.261f * scaleFactor, 39.888f * scaleFactor));
                PointsSegment2.Add(new PointF(20.734f * scaleFactor, 39.841f * scaleFactor));
                PointsSegment2.Add(new PointF(21.328f * scaleFactor, 39.761f * scaleFactor));
                PointsSegment2.Add(new PointF(21.68f * scaleFactor, 39.707f * scaleFactor));
                PointsSegment2.Add(new PointF(22.154f * scaleFactor, 39.628f * scaleFactor));
                PointsSegment2.Add(new PointF(22.626f * scaleFactor, 39.539f * scaleFactor));
                PointsSegment2.Add(new PointF(23.096f * scaleFactor, 39.439f * scaleFactor));
                PointsSegment2.Add(new PointF(23.562f * scaleFactor, 39.328f * scaleFactor));
                PointsSegment2.Add(new PointF(24.023f * scaleFactor, 39.203f * scaleFactor));
                PointsSegment2.Add(new PointF(24.479f * scaleFactor, 39.063f * scaleFactor));
                PointsSegment2.Add(new PointF(24.928f * scaleFactor, 38.906f * scaleFactor));
                PointsSegment2.Add(new PointF(25.369f * scaleFactor, 38.732f * scaleFactor));
                PointsSegment2.Add(new PointF(25.995f * scaleFactor, 38.444f * scaleFactor));
                PointsSegment2.Add(new PointF(26.222f * scaleFactor, 38.326f * scaleFactor));
                PointsSegment2.Add(new PointF(26.634f * scaleFactor, 38.093f * scaleFactor));
                PointsSegment2.Add(new PointF(27.038f * scaleFactor, 37.844f * scaleFactor));
                PointsSegment2.Add(new PointF(27.435f * scaleFactor, 37.581f * scaleFactor));
                PointsSegment2.Add(new PointF(27.827f * scaleFactor, 37.31f * scaleFactor));
                // Last inner point. AddPolygon joins it back to (28.603, 36.75), closing the
                // curve.
                PointsSegment2.Add(new PointF(28.216f * scaleFactor, 37.031f * scaleFactor));
            }
            // The outer outline is added first so it lands at index 0, matching the order in which
            // the paths are added below.
            _Character.CharacterPoints.Add(PointsSegment1);
            // Min minus Max is never positive, so Math.Abs turns it into the vertical extent. The
            // points are already scaled, so the result is in output units. For series A with
            // scaleFactor 2: |0 - 99.556| = 99.556. This Min call is where an empty list throws
            // for an unmatched SeriesCode.
            var _Height = Math.Abs(PointsSegment1.Min(points => points.Y) - PointsSegment1.Max(points => points.Y));
            // Horizontal extent of the outer outline, found the same way. For series A with
            // scaleFactor 1: |0 - 20.04| = 20.04.
            var _Width = Math.Abs(PointsSegment1.Min(points => points.X) - PointsSegment1.Max(points => points.X));
            // Width and Height are bounding-box sizes of the outer outline only. Points lying
            // outside the 0 to 50 design band, as in Lower, enlarge them.
            _Character.Width = _Width;
            _Character.Height = _Height;
            // The inner list goes in at index 1, after the measurement. The measurement only reads
            // the outer list, so adding this list earlier would not change Width or Height, but
            // the index order would still need to stay the same.
            _Character.CharacterPoints.Add(PointsSegment2);

            // Each segment gets its own path rather than being a second figure in one path.
            // Because of this, the inner shape is not cut out of the outline here; how the two
            // overlap is decided by whatever draws CharacterPaths.
            GraphicsPath _path = new GraphicsPath();
            // AddPolygon treats the array as one closed figure, which is why the point lists do
            // not need to repeat their first vertex.
            _path.AddPolygon(PointsSegment1.ToArray());
            // The GraphicsPath objects are stored on the Character and not disposed in this
            // method, so releasing them is left to whoever holds the returned Character.
            _Character.CharacterPaths.Add(_path);
            // Reassigning the local variable does not affect the first path, which stays
            // referenced by CharacterPaths[0].
            _path = new GraphicsPath();
            // The inner shape becomes CharacterPaths[1], in the same position as its points in
            // CharacterPoints.
            _path.AddPolygon(PointsSegment2.ToArray());
            _Character.CharacterPaths.Add(_path);
            // The Character is built fresh on every call and shares no lists or paths with earlier
            // results.
            return _Character;
        }


    }
}
