/*
 * Builds the outline of the letter T for the currently selected character series as one closed
 * polygon, scaled to a requested height. The private SeriesCode field picks one of eight
 * coordinate tables, and every coordinate is multiplied by the ratio of the requested height to
 * DefaultHeight. The scaled vertex list is stored on a new Character both as raw points and as a
 * GraphicsPath, and its bounding box gives the Character's Width and Height. SeriesCode must hold
 * one of the handled series when T runs, because no other value fills the point list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARDANIA.MUTCD.RoadDesigner;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// The default height of the lowercase letter should be measured from the bottom of the line to the top of anthe two-story characters: f, h, k, b, l.
        /// However, in this file, the character height will be measured from the bottom of the line to the top of the letters that have no tails,
        /// E.g. a, c, e, i, m, n, o, r, s, u, v, w, x, z
        /// </summary>
        public float DefaultHeight = 32; //mm

        /// <summary>
        /// Read by T to choose among the series tables; a value matching none of the handled series
        /// leaves the point list empty.
        /// </summary>
        private CharacterSeries SeriesCode;

        /// <summary>
        /// Returns a new Character for the given height; it only reads SeriesCode and DefaultHeight
        /// and changes no state on this instance.
        /// </summary>
        public Character T(float CharacterHeight)
        {
            // Example: CharacterHeight 64 with DefaultHeight 32 gives Ratio 2, so series D vertex
            // (28.754, 7.082) becomes (57.508, 14.164); at a height of 32 the tables are used
            // exactly as written. A height of zero collapses every point to the origin, and float
            // division by a zero DefaultHeight yields Infinity or NaN rather than throwing.
            float Ratio = CharacterHeight / DefaultHeight;

            Character Char = new Character();
            // Vertices are appended in drawing order and the polygon's edges follow that order, so
            // reordering entries in a table changes the shape.
            List<PointF> points = new List<PointF>();

            #region Characters " T "
            #region Series Code - "T"
            // The cap-height tables share one shape: a crossbar from y 0 down to its thickness
            // across the full width, and a stem from that thickness to y 50. Only the bar
            // thickness, overall width and stem position differ between series.
            if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.T)
            {
                // The outline starts at the crossbar's left end and repeats (0, 0) as its last
                // vertex; AddPolygon closes the figure anyway, so the repeat only adds a
                // zero-length edge.
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 4.221f * Ratio));
                points.Add(new PointF(5.588f * Ratio, 4.221f * Ratio));
                // For series T the stem spans x 5.588 to 10.136, 4.548 units wide under a
                // 4.221-unit bar; at Ratio 1 the result is 15.529 wide and 50 high.
                points.Add(new PointF(5.588f * Ratio, 50 * Ratio));
                points.Add(new PointF(10.136f * Ratio, 50 * Ratio));
                points.Add(new PointF(10.136f * Ratio, 4.221f * Ratio));
                points.Add(new PointF(15.529f * Ratio, 4.221f * Ratio));
                points.Add(new PointF(15.529f * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
            }
            #endregion
            #region Series Code - "B"
            else if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.B)
            {
                // Series B keeps the same shape with a 6.272-unit bar, a stem 5.926 units wide
                // (5.696 to 11.622) and an overall width of 17.549.
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 6.272f * Ratio));
                points.Add(new PointF(5.696f * Ratio, 6.272f * Ratio));
                points.Add(new PointF(5.696f * Ratio, 50 * Ratio));
                points.Add(new PointF(11.622f * Ratio, 50 * Ratio));
                points.Add(new PointF(11.622f * Ratio, 6.272f * Ratio));
                points.Add(new PointF(17.549f * Ratio, 6.272f * Ratio));
                points.Add(new PointF(17.549f * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
            }
            #endregion
            #region Series Code - "C"
            else if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.C)
            {
                // Series C traces the outline the other way round, along the bar's top edge first,
                // and has no closing copy of (0, 0). AddPolygon still closes it by joining (0,
                // 6.537) back to the first point.
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(23.638f * Ratio, 0 * Ratio));
                points.Add(new PointF(23.638f * Ratio, 6.537f * Ratio));
                points.Add(new PointF(15.262f * Ratio, 6.537f * Ratio));
                points.Add(new PointF(15.262f * Ratio, 50 * Ratio));
                points.Add(new PointF(8.606f * Ratio, 50 * Ratio));
                points.Add(new PointF(8.606f * Ratio, 6.537f * Ratio));
                points.Add(new PointF(0 * Ratio, 6.537f * Ratio));
            }
            #endregion
            #region Series Code - "D"
            else if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.D)
            {
                // Series D: bar 7.082 thick over x 0 to 28.754, stem x 10.58 to 18.003 (7.423
                // wide).
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 7.082f * Ratio));
                points.Add(new PointF(10.58f * Ratio, 7.082f * Ratio));
                points.Add(new PointF(10.58f * Ratio, 50 * Ratio));
                points.Add(new PointF(18.003f * Ratio, 50 * Ratio));
                points.Add(new PointF(18.003f * Ratio, 7.082f * Ratio));
                points.Add(new PointF(28.754f * Ratio, 7.082f * Ratio));
                points.Add(new PointF(28.754f * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
            }
            #endregion
            #region Series Code - "E"
            else if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.E)
            {
                // Series E: bar 8.016 thick over x 0 to 34.524, stem x 13.413 to 21.508 (8.095
                // wide).
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 8.016f * Ratio));
                points.Add(new PointF(13.413f * Ratio, 8.016f * Ratio));
                points.Add(new PointF(13.413f * Ratio, 50.000f * Ratio));
                points.Add(new PointF(21.508f * Ratio, 50.000f * Ratio));
                points.Add(new PointF(21.508f * Ratio, 8.016f * Ratio));
                points.Add(new PointF(34.524f * Ratio, 8.016f * Ratio));
                points.Add(new PointF(34.524f * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
            }
            #endregion
            #region Series Code - "F"
            else if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.F)
            {
                // Series F: bar 8.689 thick over x 0 to 41.237, stem x 16.106 to 25.154 (9.048
                // wide).
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 8.689f * Ratio));
                points.Add(new PointF(16.106f * Ratio, 8.689f * Ratio));
                points.Add(new PointF(16.106f * Ratio, 50.000f * Ratio));
                points.Add(new PointF(25.154f * Ratio, 50.000f * Ratio));
                points.Add(new PointF(25.154f * Ratio, 8.689f * Ratio));
                points.Add(new PointF(41.237f * Ratio, 8.689f * Ratio));
                points.Add(new PointF(41.237f * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
            }
            #endregion
            #region Series Code - "EMod"
            else if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.EMod)
            {
                // Series EMod: bar 9.278 thick over x 0 to 36.031, stem x 13.258 to 23.032 (9.774
                // wide). Both the bar and the stem are heavier than in E, at a similar width.
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 9.278f * Ratio));
                points.Add(new PointF(13.258f * Ratio, 9.278f * Ratio));
                points.Add(new PointF(13.258f * Ratio, 50.000f * Ratio));
                points.Add(new PointF(23.032f * Ratio, 50.000f * Ratio));
                points.Add(new PointF(23.032f * Ratio, 9.278f * Ratio));
                points.Add(new PointF(36.031f * Ratio, 9.278f * Ratio));
                points.Add(new PointF(36.031f * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
            }
            #endregion
            #region Series Code - "lower"
            else if (SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.Lower)
            {
                // The lowercase outline starts on the inner side of the hook and runs closely
                // spaced vertices that approximate the outer curve with short straight edges. It
                // then cuts to the hook's tip and follows the inner curve back to the stem's right
                // edge at x 20.220. From there it climbs the stem, goes around the crossbar and
                // the slanted stem top, and ends at (8.241, 11.639).
                points.Add(new PointF(8.241f * Ratio, 39.697f * Ratio));
                points.Add(new PointF(8.271f * Ratio, 40.285f * Ratio));
                points.Add(new PointF(8.359f * Ratio, 40.868f * Ratio));
                points.Add(new PointF(8.499f * Ratio, 41.444f * Ratio));
                points.Add(new PointF(8.684f * Ratio, 42.012f * Ratio));
                points.Add(new PointF(8.910f * Ratio, 42.567f * Ratio));
                points.Add(new PointF(9.170f * Ratio, 43.107f * Ratio));
                points.Add(new PointF(9.431f * Ratio, 43.581f * Ratio));
                points.Add(new PointF(9.773f * Ratio, 44.135f * Ratio));
                points.Add(new PointF(10.109f * Ratio, 44.620f * Ratio));
                points.Add(new PointF(10.465f * Ratio, 45.089f * Ratio));
                points.Add(new PointF(10.840f * Ratio, 45.543f * Ratio));
                points.Add(new PointF(11.231f * Ratio, 45.982f * Ratio));
                points.Add(new PointF(11.658f * Ratio, 46.430f * Ratio));
                points.Add(new PointF(12.057f * Ratio, 46.824f * Ratio));
                points.Add(new PointF(12.491f * Ratio, 47.225f * Ratio));
                points.Add(new PointF(12.939f * Ratio, 47.610f * Ratio));
                points.Add(new PointF(13.402f * Ratio, 47.976f * Ratio));
                points.Add(new PointF(13.880f * Ratio, 48.320f * Ratio));
                points.Add(new PointF(14.403f * Ratio, 48.657f * Ratio));
                points.Add(new PointF(14.884f * Ratio, 48.932f * Ratio));
                points.Add(new PointF(15.409f * Ratio, 49.199f * Ratio));
                points.Add(new PointF(15.946f * Ratio, 49.440f * Ratio));
                points.Add(new PointF(16.496f * Ratio, 49.657f * Ratio));
                points.Add(new PointF(17.044f * Ratio, 49.848f * Ratio));
                points.Add(new PointF(17.620f * Ratio, 50.023f * Ratio));
                points.Add(new PointF(18.193f * Ratio, 50.171f * Ratio));
                points.Add(new PointF(18.772f * Ratio, 50.295f * Ratio));
                points.Add(new PointF(19.354f * Ratio, 50.393f * Ratio));
                points.Add(new PointF(19.940f * Ratio, 50.464f * Ratio));
                points.Add(new PointF(20.528f * Ratio, 50.507f * Ratio));
                points.Add(new PointF(21.031f * Ratio, 50.521f * Ratio));
                points.Add(new PointF(21.705f * Ratio, 50.505f * Ratio));
                points.Add(new PointF(22.292f * Ratio, 50.460f * Ratio));
                points.Add(new PointF(22.878f * Ratio, 50.389f * Ratio));
                points.Add(new PointF(23.461f * Ratio, 50.293f * Ratio));
                points.Add(new PointF(24.040f * Ratio, 50.173f * Ratio));
                points.Add(new PointF(24.616f * Ratio, 50.031f * Ratio));
                points.Add(new PointF(25.186f * Ratio, 49.870f * Ratio));
                points.Add(new PointF(25.744f * Ratio, 49.692f * Ratio));
                points.Add(new PointF(26.309f * Ratio, 49.494f * Ratio));
                points.Add(new PointF(26.860f * Ratio, 49.280f * Ratio));
                points.Add(new PointF(27.405f * Ratio, 49.051f * Ratio));
                points.Add(new PointF(27.941f * Ratio, 48.805f * Ratio));
                points.Add(new PointF(28.469f * Ratio, 48.544f * Ratio));
                points.Add(new PointF(28.988f * Ratio, 48.266f * Ratio));
                points.Add(new PointF(29.498f * Ratio, 47.972f * Ratio));
                points.Add(new PointF(29.999f * Ratio, 47.663f * Ratio));
                // A single straight edge from (29.999, 47.663) to (31.993, 35.256) forms the cut
                // end of the hook; 31.993 is the largest x in this table.
                points.Add(new PointF(31.993f * Ratio, 35.256f * Ratio));
                points.Add(new PointF(31.734f * Ratio, 35.612f * Ratio));
                points.Add(new PointF(31.446f * Ratio, 35.946f * Ratio));
                points.Add(new PointF(31.133f * Ratio, 36.258f * Ratio));
                points.Add(new PointF(30.798f * Ratio, 36.549f * Ratio));
                points.Add(new PointF(30.443f * Ratio, 36.820f * Ratio));
                points.Add(new PointF(30.070f * Ratio, 37.072f * Ratio));
                points.Add(new PointF(29.683f * Ratio, 37.306f * Ratio));
                points.Add(new PointF(29.283f * Ratio, 37.522f * Ratio));
                points.Add(new PointF(28.875f * Ratio, 37.723f * Ratio));
                points.Add(new PointF(28.572f * Ratio, 37.859f * Ratio));
                points.Add(new PointF(28.040f * Ratio, 38.077f * Ratio));
                points.Add(new PointF(27.616f * Ratio, 38.230f * Ratio));
                points.Add(new PointF(27.188f * Ratio, 38.362f * Ratio));
                points.Add(new PointF(26.757f * Ratio, 38.473f * Ratio));
                points.Add(new PointF(26.322f * Ratio, 38.560f * Ratio));
                points.Add(new PointF(25.886f * Ratio, 38.620f * Ratio));
                points.Add(new PointF(25.447f * Ratio, 38.653f * Ratio));
                points.Add(new PointF(25.005f * Ratio, 38.654f * Ratio));
                points.Add(new PointF(24.564f * Ratio, 38.624f * Ratio));
                points.Add(new PointF(24.125f * Ratio, 38.559f * Ratio));
                points.Add(new PointF(23.691f * Ratio, 38.459f * Ratio));
                points.Add(new PointF(23.268f * Ratio, 38.321f * Ratio));
                points.Add(new PointF(23.039f * Ratio, 38.228f * Ratio));
                points.Add(new PointF(22.467f * Ratio, 37.930f * Ratio));
                points.Add(new PointF(22.096f * Ratio, 37.679f * Ratio));
                points.Add(new PointF(21.750f * Ratio, 37.394f * Ratio));
                points.Add(new PointF(21.434f * Ratio, 37.077f * Ratio));
                points.Add(new PointF(21.044f * Ratio, 36.579f * Ratio));
                points.Add(new PointF(20.903f * Ratio, 36.357f * Ratio));
                points.Add(new PointF(20.694f * Ratio, 35.960f * Ratio));
                points.Add(new PointF(20.523f * Ratio, 35.544f * Ratio));
                points.Add(new PointF(20.391f * Ratio, 35.114f * Ratio));
                points.Add(new PointF(20.296f * Ratio, 34.675f * Ratio));
                points.Add(new PointF(20.239f * Ratio, 34.231f * Ratio));
                points.Add(new PointF(20.220f * Ratio, 33.788f * Ratio));
                // The stem's right edge drops straight from the inner curve at y 33.788 to the
                // crossbar's underside at y 11.639.
                points.Add(new PointF(20.220f * Ratio, 11.639f * Ratio));
                points.Add(new PointF(31.689f * Ratio, 11.639f * Ratio));
                points.Add(new PointF(31.689f * Ratio, 0 * Ratio));
                points.Add(new PointF(20.220f * Ratio, 0 * Ratio));
                // The stem top reaches y = -16.822, beyond the crossbar's edge at y 0, so MinY is
                // negative for this series. At Ratio 1, Height is 50.521 - (-16.822) = 67.343 and
                // Width is 31.993 - 0.
                points.Add(new PointF(20.220f * Ratio, -16.822f * Ratio));
                // The top runs from (20.220, -16.822) to (8.496, -12.659), so it slopes and the
                // left side of the stem is 4.163 units shorter.
                points.Add(new PointF(8.496f * Ratio, -12.659f * Ratio));
                points.Add(new PointF(8.496f * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 0 * Ratio));
                points.Add(new PointF(0 * Ratio, 11.639f * Ratio));
                // This last vertex differs from the first only in y, so the implicit closing edge
                // is the stem's left edge at x 8.241, from 11.639 to 39.697. Above the crossbar
                // that edge sits at 8.496 instead.
                points.Add(new PointF(8.241f * Ratio, 11.639f * Ratio));
            }
            #endregion
            // The list object itself is added, so later changes to points would show in
            // CharacterPoints; the array passed to AddPolygon below is a separate copy made by
            // ToArray.
            Char.CharacterPoints.Add(points); //Adds the collection of points that makes up the closed shape

            // When no series branch matched, points is empty and Enumerable.Min throws
            // InvalidOperationException here, so T returns no Character for an unhandled series.
            float MinX = (from PointF point in points
                          select point.X).Min();

            float MaxX = (from PointF point in points
                          select point.X).Max();

            float MinY = (from PointF point in points
                          select point.Y).Min();

            float MaxY = (from PointF point in points
                          select point.Y).Max();

            // The bounds are taken after scaling, so Width and Height already include Ratio. For
            // series C at Ratio 2, Width is 47.276 and Height 100.
            Char.Width = MaxX - MinX;
            Char.Height = MaxY - MinY;

            // GraphicsPath is disposable and is not disposed here; it stays alive as long as the
            // Character's CharacterPaths holds it.
            GraphicsPath gp = new GraphicsPath();
            // AddPolygon adds all vertices as one closed figure, joining the last vertex to the
            // first, which is what closes the C and lowercase outlines.
            gp.AddPolygon(points.ToArray());
            Char.CharacterPaths.Add(gp);

            #endregion//Characters " T "

            return Char;
        }
    }
}
