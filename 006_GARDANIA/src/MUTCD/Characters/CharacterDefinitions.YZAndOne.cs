/*
 * Builds the filled outlines for the glyphs Y, Z and One, scaled to a requested height, with one
 * hard-coded coordinate set per character series. Each method scales its coordinates by
 * CharacterHeight divided by DefaultHeight and picks the coordinate set from the shared
 * SeriesCode. It stores the single outline in the new Character's CharacterPoints, measures its
 * bounding box into Width and Height, and wraps it in a GraphicsPath added to CharacterPaths. The
 * methods only read SeriesCode and DefaultHeight and write nothing shared. Each call returns a
 * fresh Character, so they can be called in any order and any number of times.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns a new Character with exactly one outline and one path for Y in the current
        /// SeriesCode, sized for CharacterHeight. Nothing is cached, so two calls give two separate
        /// Character objects that each hold their own GraphicsPath.
        /// </summary>
        public Character Y(float CharacterHeight)
        {
            // Every stored coordinate is multiplied by this ratio, so the tables below are written
            // at DefaultHeight scale. For example, if CharacterHeight is twice DefaultHeight,
            // ScaleFactor is 2 and the point (8.317, 30.266) becomes (16.634, 60.532). A
            // CharacterHeight of 0 with a nonzero DefaultHeight collapses every point to the
            // origin.
            float ScaleFactor = CharacterHeight / DefaultHeight;
            Character NewCharacter = new Character();
            // Holds one closed outline in drawing order; it is filled by exactly one branch below.
            List<PointF> Points = new List<PointF>();
            // The branches are mutually exclusive and tested in order. If SeriesCode matches none
            // of them, Points stays empty and the Min call further down throws
            // InvalidOperationException before any path is built.
            if (SeriesCode == CharacterSeries.A)
            {
                // Ten-point outline: a vertical band between x 8.317 and 12.635 runs from y 30.266
                // to y 50. Two diagonal strokes run from that band to y 0 and meet in the inner
                // notch at (10.349, 21.193). The last point repeats the first, which AddPolygon
                // would close anyway.
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(8.317f * ScaleFactor, 30.266f * ScaleFactor));
                Points.Add(new PointF(8.317f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(12.635f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(12.635f * ScaleFactor, 30.266f * ScaleFactor));
                Points.Add(new PointF(20.063f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(15.555f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(10.349f * ScaleFactor, 21.193f * ScaleFactor));
                Points.Add(new PointF(4.635f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Same point order as series A with a wider band (9.641 to 15.15) and a deeper
                // notch at (12.395, 18.024). The overall width reaches 24.371.
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(9.641f * ScaleFactor, 27.605f * ScaleFactor));
                Points.Add(new PointF(9.641f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(15.15f * ScaleFactor, 50f * ScaleFactor));
                Points.Add(new PointF(15.15f * ScaleFactor, 27.605f * ScaleFactor));
                Points.Add(new PointF(24.371f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(18.383f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(12.395f * ScaleFactor, 18.024f * ScaleFactor));
                Points.Add(new PointF(6.407f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Unlike the other series, this outline starts at the band's far end, (18.323,
                // 50), and does not repeat its first point. AddPolygon supplies the closing edge
                // from (18.323, 27.532) back to (18.323, 50), which forms the band's right side.
                // The width is 29.239.
                Points.Add(new PointF(18.323f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(11.695f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(11.695f * ScaleFactor, 27.532f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(7.537f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(14.944f * ScaleFactor, 17.792f * ScaleFactor));
                Points.Add(new PointF(22.091f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(29.239f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(18.323f * ScaleFactor, 27.532f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // The band runs from x 16 to 23.444, the notch sits at (19.778, 19.444), and the
                // outer corners span x 0 to 40. This branch gives Width 40 × ScaleFactor.
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(16 * ScaleFactor, 28.111f * ScaleFactor));
                Points.Add(new PointF(16 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(23.444f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(23.444f * ScaleFactor, 28.111f * ScaleFactor));
                Points.Add(new PointF(40 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(31.222f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(19.778f * ScaleFactor, 19.444f * ScaleFactor));
                Points.Add(new PointF(8.667f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // The band runs from x 19.436 to 27.439 above y 30.03, and the notch sits at
                // (23.171, 20.655). The outer span is 46.189.
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(19.436f * ScaleFactor, 30.03f * ScaleFactor));
                Points.Add(new PointF(19.436f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(27.439f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(27.439f * ScaleFactor, 30.03f * ScaleFactor));
                Points.Add(new PointF(46.189f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(36.433f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(23.171f * ScaleFactor, 20.655f * ScaleFactor));
                Points.Add(new PointF(9.604f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // The widest Y outline in this method, spanning x 0 to 54.163. The band runs from
                // x 22.769 to 31.863 and the notch sits at (27.177, 20.494).
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(22.769f * ScaleFactor, 29.494f * ScaleFactor));
                Points.Add(new PointF(22.769f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(31.863f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(31.863f * ScaleFactor, 29.494f * ScaleFactor));
                Points.Add(new PointF(54.163f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(42.569f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(27.177f * ScaleFactor, 20.494f * ScaleFactor));
                Points.Add(new PointF(11.508f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // Same point order as the other ten-point sets. The band runs from x 19.802 to
                // 29.375 and the span is 49.149.
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(19.802f * ScaleFactor, 30.142f * ScaleFactor));
                Points.Add(new PointF(19.802f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(29.375f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(29.375f * ScaleFactor, 30.142f * ScaleFactor));
                Points.Add(new PointF(49.149f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(37.01f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(24.483f * ScaleFactor, 19.387f * ScaleFactor));
                Points.Add(new PointF(11.677f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // Nine points with no separate vertical band: the second stroke continues past y
                // 50 to y 69.044. Height therefore comes out as 69.044 × ScaleFactor here, not 50
                // × ScaleFactor as in every other branch of this method.
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(20.724f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(13.901f * ScaleFactor, 69.044f * ScaleFactor));
                Points.Add(new PointF(26.711f * ScaleFactor, 69.044f * ScaleFactor));
                Points.Add(new PointF(51.518f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(38.403f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(26.813f * ScaleFactor, 32.443f * ScaleFactor));
                Points.Add(new PointF(13.189f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            // The same List instance is stored and then read again for the extents and the path
            // below, so the order of these steps does not change the result.
            NewCharacter.CharacterPoints.Add(Points);

            //Determine maximum width
            float MinX = Points.Select((a) => a.X).Min();
            // Every branch of this method has a point at x 0, so MinX is 0 and Width equals MaxX.
            // For example, series B gives MaxX 24.371 and Width 24.371 × ScaleFactor.
            float MaxX = Points.Select((a) => a.X).Max();
            // Every branch also has a point at y 0, so Height equals MaxY: 50 × ScaleFactor for
            // every series except Lower.
            float MinY = Points.Select((a) => a.Y).Min();
            float MaxY = Points.Select((a) => a.Y).Max();
            // Width and Height are the raw bounding box of the outline, with no spacing added
            // here. A repeated closing point does not change them, because duplicates cannot
            // change a minimum or maximum.
            NewCharacter.Width = MaxX - MinX;
            NewCharacter.Height = MaxY - MinY;

            // The GraphicsPath is handed to the Character and is not disposed in this method, so
            // whoever holds the Character holds the path.
            GraphicsPath NewPath = new GraphicsPath();
            // ToArray copies the points into the array that AddPolygon takes. AddPolygon closes
            // the figure itself, so branches with and without a repeated first point fill the same
            // shape.
            NewPath.AddPolygon(Points.ToArray());
            NewCharacter.CharacterPaths.Add(NewPath);
            return NewCharacter;
        }

        /// <summary>
        /// Returns a new Character holding one closed outline and path for Z in the current
        /// SeriesCode, built the same way as Y.
        /// </summary>
        public Character Z(float CharacterHeight)
        {
            // Same scaling as Y: at ScaleFactor 0.5, the point (17.02, 3.718) becomes (8.51,
            // 1.859).
            float ScaleFactor = CharacterHeight / DefaultHeight;
            Character NewCharacter = new Character();
            List<PointF> Points = new List<PointF>();
            // Branch selection works as in Y, including the exception from Min when no series
            // matches.
            if (SeriesCode == CharacterSeries.A)
            {
                // The horizontal bar at y 0 to 3.718 starts at x 0.871, while the bar at y 46.044
                // to 50 starts at x 0. MinX is therefore still 0, from the point (0, 50). The
                // diagonal joins (17.02, 3.718) to (4.512, 46.044) on one side and (0, 46.044) to
                // (12.349, 3.718) on the other. The last point repeats the first.
                Points.Add(new PointF(0.871f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(17.02f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(17.02f * ScaleFactor, 3.718f * ScaleFactor));
                Points.Add(new PointF(4.512f * ScaleFactor, 46.044f * ScaleFactor));
                Points.Add(new PointF(17.257f * ScaleFactor, 46.044f * ScaleFactor));
                Points.Add(new PointF(17.257f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 46.044f * ScaleFactor));
                Points.Add(new PointF(12.349f * ScaleFactor, 3.718f * ScaleFactor));
                Points.Add(new PointF(0.871f * ScaleFactor, 3.718f * ScaleFactor));
                Points.Add(new PointF(0.871f * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // The first point's y is written as a plain 0, which equals 0 × ScaleFactor for
                // any finite scale. Here the bar near y 0 runs from y 0 to 6.217 and the bar near
                // y 50 from y 43.717 to 50. The widest x is 19.92 on the y 0 bar, against 19.719
                // on the y 50 bar.
                Points.Add(new PointF(1.404f * ScaleFactor, 0));
                Points.Add(new PointF(1.404f * ScaleFactor, 6.217f * ScaleFactor));
                Points.Add(new PointF(13.569f * ScaleFactor, 6.217f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 42.981f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(19.719f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(19.719f * ScaleFactor, 43.717f * ScaleFactor));
                Points.Add(new PointF(5.949f * ScaleFactor, 43.717f * ScaleFactor));
                Points.Add(new PointF(19.92f * ScaleFactor, 6.217f * ScaleFactor));
                Points.Add(new PointF(19.92f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(1.404f * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // The ten points end at (1.939, 7.106) without repeating (1.939, 0). AddPolygon's
                // automatic closing edge supplies that short vertical side of the y 0 bar. The
                // width is 25.338.
                Points.Add(new PointF(1.939f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(25.338f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(25.338f * ScaleFactor, 5.039f * ScaleFactor));
                Points.Add(new PointF(7.24f * ScaleFactor, 43.023f * ScaleFactor));
                Points.Add(new PointF(25.338f * ScaleFactor, 43.023f * ScaleFactor));
                Points.Add(new PointF(25.338f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 42.248f * ScaleFactor));
                Points.Add(new PointF(16.935f * ScaleFactor, 7.106f * ScaleFactor));
                Points.Add(new PointF(1.939f * ScaleFactor, 7.106f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // No repeated start point here either. The closing edge runs from (31.883, 0) back
                // to (2.083, 0) along y 0. MaxX is 31.916, from the bar at y 42.167 to 50, which
                // is slightly wider than the 31.883 of the bar near y 0. Width therefore uses
                // 31.916.
                Points.Add(new PointF(2.083f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(2.083f * ScaleFactor, 7.75f * ScaleFactor));
                Points.Add(new PointF(21.333f * ScaleFactor, 7.75f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 43.5f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(31.916f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(31.916f * ScaleFactor, 42.167f * ScaleFactor));
                Points.Add(new PointF(9.583f * ScaleFactor, 42.167f * ScaleFactor));
                Points.Add(new PointF(31.883f * ScaleFactor, 4.796f * ScaleFactor));
                Points.Add(new PointF(31.883f * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // The bar near y 0 runs from y 0 to 8.739 and the bar near y 50 from y 41.261 to
                // 50. Both outer edges sit at x 37.006, which is the Width before scaling.
                Points.Add(new PointF(1.444f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(1.444f * ScaleFactor, 8.739f * ScaleFactor));
                Points.Add(new PointF(27.279f * ScaleFactor, 8.739f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 39.97f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(37.006f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(37.006f * ScaleFactor, 41.261f * ScaleFactor));
                Points.Add(new PointF(9.65f * ScaleFactor, 41.261f * ScaleFactor));
                Points.Add(new PointF(37.006f * ScaleFactor, 10.03f * ScaleFactor));
                Points.Add(new PointF(37.006f * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // The widest Z here, spanning x 0 to 44.658. The diagonal's ends are at y 9.31 and
                // 40.604 on the left side and at y 40.325 and 9.205 on the right.
                Points.Add(new PointF(1.361f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(1.361f * ScaleFactor, 9.31f * ScaleFactor));
                Points.Add(new PointF(31.278f * ScaleFactor, 9.31f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 40.604f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(44.658f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(44.658f * ScaleFactor, 40.325f * ScaleFactor));
                Points.Add(new PointF(13.534f * ScaleFactor, 40.325f * ScaleFactor));
                Points.Add(new PointF(44.658f * ScaleFactor, 9.205f * ScaleFactor));
                Points.Add(new PointF(44.658f * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // The bars are 9.947 and 10.027 units thick (0 to 9.947 and 39.973 to 50), and the
                // span is 39.532.
                Points.Add(new PointF(1.557f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(1.557f * ScaleFactor, 9.947f * ScaleFactor));
                Points.Add(new PointF(27.28f * ScaleFactor, 9.947f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 38.613f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(39.532f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(39.532f * ScaleFactor, 39.973f * ScaleFactor));
                Points.Add(new PointF(12.238f * ScaleFactor, 39.973f * ScaleFactor));
                Points.Add(new PointF(39.532f * ScaleFactor, 11.374f * ScaleFactor));
                Points.Add(new PointF(39.532f * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // Unlike the Lower branch of Y, this outline stays within y 0 to 50, so Height is
                // 50 × ScaleFactor. The final point repeats the first, (1.351, 0).
                Points.Add(new PointF(1.351f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(1.351f * ScaleFactor, 12.523f * ScaleFactor));
                Points.Add(new PointF(23.784f * ScaleFactor, 12.523f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 40 * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(41.982f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(41.982f * ScaleFactor, 37.568f * ScaleFactor));
                Points.Add(new PointF(18.198f * ScaleFactor, 37.568f * ScaleFactor));
                Points.Add(new PointF(41.982f * ScaleFactor, 9.82f * ScaleFactor));
                Points.Add(new PointF(41.982f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(1.351f * ScaleFactor, 0 * ScaleFactor));
            }
            // Stored by reference and then reused for the extents and the path, as in Y.
            NewCharacter.CharacterPoints.Add(Points);


            //Determine maximum width
            float MinX = Points.Select((a) => a.X).Min();
            // Every Z branch contains a point at x 0, so Width equals MaxX. Series D gives 31.916
            // × ScaleFactor.
            float MaxX = Points.Select((a) => a.X).Max();
            // Every Z branch also contains a point at y 0, so Height is MaxY, which is 50 ×
            // ScaleFactor in every series.
            float MinY = Points.Select((a) => a.Y).Min();
            float MaxY = Points.Select((a) => a.Y).Max();
            NewCharacter.Width = MaxX - MinX;
            NewCharacter.Height = MaxY - MinY;

            // As in Y, the path's lifetime passes to the returned Character.
            GraphicsPath NewPath = new GraphicsPath();
            // AddPolygon closes the figure, which covers the branches that stop one point short of
            // their start.
            NewPath.AddPolygon(Points.ToArray());
            NewCharacter.CharacterPaths.Add(NewPath);
            return NewCharacter;
        }

        /// <summary>
        /// Returns a new Character with one closed outline and path for One. The EMod and Lower
        /// series share a single coordinate set.
        /// </summary>
        public Character One(float CharacterHeight)
        {
            // Same scale ratio as the other methods: at ScaleFactor 2, the stem edge at x 7.893
            // moves to 15.786.
            float ScaleFactor = CharacterHeight / DefaultHeight;
            Character NewCharacter = new Character();
            List<PointF> Points = new List<PointF>();
            // If no branch matches, the empty list makes Min throw, as in Y and Z.
            if (SeriesCode == CharacterSeries.A)
            {
                // A vertical stem from x 3.605 to 7.893 runs the full height to y 50. A short flag
                // runs out to x 0 between y 3.354 and 7.081. The run of closely spaced points from
                // (0.48, 3.174) to (4.196, 0.426) forms a curved edge as short straight segments.
                // AddPolygon closes it back to the start (4.475, 0).
                Points.Add(new PointF(4.475f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(7.893f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(7.893f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.605f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.605f * ScaleFactor, 7.081f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 7.081f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 3.354f * ScaleFactor));
                Points.Add(new PointF(0.48f * ScaleFactor, 3.174f * ScaleFactor));
                Points.Add(new PointF(0.956f * ScaleFactor, 2.969f * ScaleFactor));
                Points.Add(new PointF(1.425f * ScaleFactor, 2.737f * ScaleFactor));
                Points.Add(new PointF(1.883f * ScaleFactor, 2.481f * ScaleFactor));
                Points.Add(new PointF(2.326f * ScaleFactor, 2.199f * ScaleFactor));
                Points.Add(new PointF(2.751f * ScaleFactor, 1.893f * ScaleFactor));
                Points.Add(new PointF(3.154f * ScaleFactor, 1.562f * ScaleFactor));
                Points.Add(new PointF(3.532f * ScaleFactor, 1.207f * ScaleFactor));
                Points.Add(new PointF(3.88f * ScaleFactor, 0.828f * ScaleFactor));
                Points.Add(new PointF(4.196f * ScaleFactor, 0.426f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // This set starts partway along the curved edge at (0.502, 2.878) instead of at
                // the stem. It ends at (0, 3.03), and the closing edge joins that to the first
                // point. The stem runs from x 3.451 to 9.512.
                Points.Add(new PointF(0.502f * ScaleFactor, 2.878f * ScaleFactor));
                Points.Add(new PointF(0.998f * ScaleFactor, 2.699f * ScaleFactor));
                Points.Add(new PointF(1.486f * ScaleFactor, 2.493f * ScaleFactor));
                Points.Add(new PointF(1.965f * ScaleFactor, 2.261f * ScaleFactor));
                Points.Add(new PointF(2.432f * ScaleFactor, 2.004f * ScaleFactor));
                Points.Add(new PointF(2.886f * ScaleFactor, 1.723f * ScaleFactor));
                Points.Add(new PointF(3.324f * ScaleFactor, 1.42f * ScaleFactor));
                Points.Add(new PointF(3.745f * ScaleFactor, 1.095f * ScaleFactor));
                Points.Add(new PointF(4.146f * ScaleFactor, 0.75f * ScaleFactor));
                Points.Add(new PointF(4.526f * ScaleFactor, 0.384f * ScaleFactor));
                Points.Add(new PointF(4.882f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(9.512f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(9.512f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.451f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.451f * ScaleFactor, 6.902f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 6.902f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 3.03f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Starts at the stem's corner (5.197, 0) like series A. Its curve from (0.55,
                // 3.124) to (4.842, 0.435) flattens near x 0, rising only from 3.161 to 3.124 in
                // its first step.
                Points.Add(new PointF(5.197f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(9.603f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(9.603f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.05f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.05f * ScaleFactor, 8.694f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 8.694f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 3.161f * ScaleFactor));
                Points.Add(new PointF(0.55f * ScaleFactor, 3.124f * ScaleFactor));
                Points.Add(new PointF(1.093f * ScaleFactor, 3.016f * ScaleFactor));
                Points.Add(new PointF(1.625f * ScaleFactor, 2.845f * ScaleFactor));
                Points.Add(new PointF(2.145f * ScaleFactor, 2.616f * ScaleFactor));
                Points.Add(new PointF(2.649f * ScaleFactor, 2.338f * ScaleFactor));
                Points.Add(new PointF(3.134f * ScaleFactor, 2.017f * ScaleFactor));
                Points.Add(new PointF(3.599f * ScaleFactor, 1.659f * ScaleFactor));
                Points.Add(new PointF(4.041f * ScaleFactor, 1.272f * ScaleFactor));
                Points.Add(new PointF(4.456f * ScaleFactor, 0.862f * ScaleFactor));
                Points.Add(new PointF(4.842f * ScaleFactor, 0.435f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Curve-first order like series B, starting at (0.596, 3.297) and closing from (0,
                // 3.333). The stem runs from x 3.856 to 11.307, and the flag reaches down to y
                // 9.542.
                Points.Add(new PointF(0.596f * ScaleFactor, 3.297f * ScaleFactor));
                Points.Add(new PointF(1.192f * ScaleFactor, 3.193f * ScaleFactor));
                Points.Add(new PointF(1.782f * ScaleFactor, 3.025f * ScaleFactor));
                Points.Add(new PointF(2.36f * ScaleFactor, 2.798f * ScaleFactor));
                Points.Add(new PointF(2.922f * ScaleFactor, 2.518f * ScaleFactor));
                Points.Add(new PointF(3.461f * ScaleFactor, 2.189f * ScaleFactor));
                Points.Add(new PointF(3.972f * ScaleFactor, 1.818f * ScaleFactor));
                Points.Add(new PointF(4.449f * ScaleFactor, 1.408f * ScaleFactor));
                Points.Add(new PointF(4.886f * ScaleFactor, 0.965f * ScaleFactor));
                Points.Add(new PointF(5.279f * ScaleFactor, 0.494f * ScaleFactor));
                Points.Add(new PointF(5.621f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(11.307f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(11.307f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.856f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(3.856f * ScaleFactor, 9.542f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 9.542f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 3.333f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // The curve begins lower, at y 5.162, and the flag extends to y 12.45. The full
                // span is x 0 to 13.655, which becomes the Width before scaling.
                Points.Add(new PointF(0.787f * ScaleFactor, 5.162f * ScaleFactor));
                Points.Add(new PointF(1.568f * ScaleFactor, 4.897f * ScaleFactor));
                Points.Add(new PointF(2.335f * ScaleFactor, 4.565f * ScaleFactor));
                Points.Add(new PointF(3.08f * ScaleFactor, 4.17f * ScaleFactor));
                Points.Add(new PointF(3.795f * ScaleFactor, 3.716f * ScaleFactor));
                Points.Add(new PointF(4.473f * ScaleFactor, 3.208f * ScaleFactor));
                Points.Add(new PointF(5.105f * ScaleFactor, 2.649f * ScaleFactor));
                Points.Add(new PointF(5.685f * ScaleFactor, 2.045f * ScaleFactor));
                Points.Add(new PointF(6.204f * ScaleFactor, 1.399f * ScaleFactor));
                Points.Add(new PointF(6.654f * ScaleFactor, 0.716f * ScaleFactor));
                Points.Add(new PointF(7.028f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(13.655f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(13.655f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(5.556f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(5.556f * ScaleFactor, 12.45f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 12.45f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 5.355f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // Stem-first order like series A and C, with the widest stem (6.542 to 15.727).
                // The curve runs from (1, 6.246) to (8.514, 0.904) and closes back to (8.959, 0).
                Points.Add(new PointF(8.959f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(15.727f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(15.727f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(6.542f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(6.542f * ScaleFactor, 13.296f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 13.296f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 6.407f * ScaleFactor));
                Points.Add(new PointF(1 * ScaleFactor, 6.246f * ScaleFactor));
                Points.Add(new PointF(1.999f * ScaleFactor, 5.982f * ScaleFactor));
                Points.Add(new PointF(2.987f * ScaleFactor, 5.619f * ScaleFactor));
                Points.Add(new PointF(3.949f * ScaleFactor, 5.166f * ScaleFactor));
                Points.Add(new PointF(4.875f * ScaleFactor, 4.628f * ScaleFactor));
                Points.Add(new PointF(5.751f * ScaleFactor, 4.012f * ScaleFactor));
                Points.Add(new PointF(6.565f * ScaleFactor, 3.325f * ScaleFactor));
                Points.Add(new PointF(7.305f * ScaleFactor, 2.574f * ScaleFactor));
                Points.Add(new PointF(7.959f * ScaleFactor, 1.765f * ScaleFactor));
                Points.Add(new PointF(8.514f * ScaleFactor, 0.904f * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod || SeriesCode == CharacterSeries.Lower)
            {
                // EMod and Lower both land here, so One returns identical geometry for those two
                // series. The outline starts on the flag at (0, 6.066) and ends at (0, 14.735).
                // The closing edge is the flag's vertical side along x 0.
                Points.Add(new PointF(0 * ScaleFactor, 6.066f * ScaleFactor));
                Points.Add(new PointF(0.866f * ScaleFactor, 5.816f * ScaleFactor));
                Points.Add(new PointF(1.719f * ScaleFactor, 5.491f * ScaleFactor));
                Points.Add(new PointF(2.554f * ScaleFactor, 5.098f * ScaleFactor));
                Points.Add(new PointF(3.363f * ScaleFactor, 4.639f * ScaleFactor));
                Points.Add(new PointF(4.141f * ScaleFactor, 4.12f * ScaleFactor));
                Points.Add(new PointF(4.879f * ScaleFactor, 3.545f * ScaleFactor));
                Points.Add(new PointF(5.572f * ScaleFactor, 2.92f * ScaleFactor));
                Points.Add(new PointF(6.212f * ScaleFactor, 2.248f * ScaleFactor));
                Points.Add(new PointF(6.794f * ScaleFactor, 1.534f * ScaleFactor));
                Points.Add(new PointF(7.309f * ScaleFactor, 0.783f * ScaleFactor));
                Points.Add(new PointF(7.753f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(16.032f * ScaleFactor, 0 * ScaleFactor));
                Points.Add(new PointF(16.032f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(6.598f * ScaleFactor, 50 * ScaleFactor));
                Points.Add(new PointF(6.598f * ScaleFactor, 14.735f * ScaleFactor));
                Points.Add(new PointF(0 * ScaleFactor, 14.735f * ScaleFactor));
            }
            // Stored by reference, then measured and turned into a path, in the same order as the
            // other methods.
            NewCharacter.CharacterPoints.Add(Points);



            //Determine maximum width
            float MinX = Points.Select((a) => a.X).Min();
            // Every One branch contains a point at x 0 and one at y 0, so Width equals MaxX and
            // Height equals MaxY. For example, series F gives MaxX 15.727 and so Width 15.727 ×
            // ScaleFactor.
            float MaxX = Points.Select((a) => a.X).Max();
            float MinY = Points.Select((a) => a.Y).Min();
            // MaxY is 50 in every One branch, so Height is always 50 × ScaleFactor here.
            float MaxY = Points.Select((a) => a.Y).Max();

            // This is only the bounding box of the outline. The curve points never fall outside
            // the stem and flag extents, so they do not widen it.
            NewCharacter.Width = MaxX - MinX;
            NewCharacter.Height = MaxY - MinY;
            // As in the other methods, this path is created for the returned Character and is not
            // disposed here.
            GraphicsPath NewPath = new GraphicsPath();
            // The closing edge added by AddPolygon completes the outlines that end without
            // repeating their first point, in every One branch.
            NewPath.AddPolygon(Points.ToArray());
            NewCharacter.CharacterPaths.Add(NewPath);
            return NewCharacter;
        }
    }
}
