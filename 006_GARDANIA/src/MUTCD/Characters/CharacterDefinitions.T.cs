/*
 * Builds the outline of an uppercase or lowercase T, scaled to a requested height, for the
 * character series selected by the instance's SeriesCode. Method T picks one hard-coded polygon
 * per series and multiplies every coordinate by the ratio of the requested height to
 * DefaultHeight. It then derives the glyph's width and height from the polygon's bounding box. The
 * returned Character holds the outline twice, as a raw point list in CharacterPoints and as a
 * filled GraphicsPath in CharacterPaths, each with a single contour.
 */
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// Contains the character definitions from the MUTCD.
    /// Note: character height is measured from the top of an uppercase letter to the baseline.
    /// </summary>
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns a new Character for T in the current SeriesCode, with every outline coordinate
        /// scaled so that a CharacterHeight equal to DefaultHeight reproduces the listed numbers
        /// unchanged. The method reads SeriesCode and DefaultHeight from the instance but changes
        /// no instance state.
        /// </summary>
        public Character T(float CharacterHeight)
        {
            // Uniform scale factor applied to both X and Y, so proportions are kept. For example,
            // a CharacterHeight of twice DefaultHeight gives K = 2, and Series A's stem top at 50
            // becomes 100. A CharacterHeight of zero collapses every point onto the origin and
            // gives Width and Height of 0.
            var K = CharacterHeight / DefaultHeight;
            Character CharacterDetails = new Character();
            // Outline vertices in drawing order, with Y growing downward as in GDI+, so y = 0 is
            // the top of the crossbar and larger Y values lie toward the foot of the stem.
            List<PointF> CoverPoints = new List<PointF>();
            // Each uppercase series traces the same T shape: a full-width crossbar from y = 0 down
            // to the bar thickness, then a centred stem down to y = 50. Only the bar thickness,
            // stem position and overall width change between series.
            if (SeriesCode == CharacterSeries.A)
            {
                // Series A traced clockwise from the top-left corner. The crossbar is 4.221 thick,
                // and the stem runs from x = 5.588 to x = 10.136, so it is 4.548 wide. The final
                // point repeats the first to close the outline explicitly.
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(0 * K, 4.221F * K));
                CoverPoints.Add(new PointF(5.588F * K, 4.221F * K));
                CoverPoints.Add(new PointF(5.588F * K, 50F * K));
                CoverPoints.Add(new PointF(10.136F * K, 50F * K));
                CoverPoints.Add(new PointF(10.136F * K, 4.221F * K));
                CoverPoints.Add(new PointF(15.529F * K, 4.221F * K));
                CoverPoints.Add(new PointF(15.529F * K, 0F * K));
                CoverPoints.Add(new PointF(0 * K, 0 * K));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(0 * K, 6.272F * K));
                CoverPoints.Add(new PointF(5.696F * K, 6.272F * K));
                CoverPoints.Add(new PointF(5.696F * K, 50F * K));
                CoverPoints.Add(new PointF(11.622F * K, 50F * K));
                CoverPoints.Add(new PointF(11.622F * K, 6.272F * K));
                CoverPoints.Add(new PointF(17.549F * K, 6.272F * K));
                CoverPoints.Add(new PointF(17.549F * K, 0F * K));
                CoverPoints.Add(new PointF(0 * K, 0 * K));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C starts from the same corner but runs along the top edge first, and it
                // does not repeat the starting point. GraphicsPath.AddPolygon closes the figure
                // itself, so the filled shape still matches the other series.
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(23.638F * K, 0F * K));
                CoverPoints.Add(new PointF(23.638F * K, 6.537F * K));
                CoverPoints.Add(new PointF(15.262F * K, 6.537F * K));
                CoverPoints.Add(new PointF(15.262F * K, 50F * K));
                CoverPoints.Add(new PointF(8.606F * K, 50F * K));
                CoverPoints.Add(new PointF(8.606F * K, 6.537F * K));
                CoverPoints.Add(new PointF(0 * K, 6.537F * K));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(0 * K, 7.082F * K));
                CoverPoints.Add(new PointF(10.58F * K, 7.082F * K));
                CoverPoints.Add(new PointF(10.58F * K, 50F * K));
                CoverPoints.Add(new PointF(18.003F * K, 50F * K));
                CoverPoints.Add(new PointF(18.003F * K, 7.082F * K));
                CoverPoints.Add(new PointF(28.754F * K, 7.082F * K));
                CoverPoints.Add(new PointF(28.754F * K, 0F * K));
                CoverPoints.Add(new PointF(0 * K, 0 * K));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(0 * K, 8.016F * K));
                CoverPoints.Add(new PointF(13.413F * K, 8.016F * K));
                CoverPoints.Add(new PointF(13.413F * K, 50F * K));
                CoverPoints.Add(new PointF(21.508F * K, 50F * K));
                CoverPoints.Add(new PointF(21.508F * K, 8.016F * K));
                CoverPoints.Add(new PointF(34.524F * K, 8.016F * K));
                CoverPoints.Add(new PointF(34.524F * K, 0F * K));
                CoverPoints.Add(new PointF(0 * K, 0 * K));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(0 * K, 8.689F * K));
                CoverPoints.Add(new PointF(16.106F * K, 8.689F * K));
                CoverPoints.Add(new PointF(16.106F * K, 50F * K));
                CoverPoints.Add(new PointF(25.154F * K, 50F * K));
                CoverPoints.Add(new PointF(25.154F * K, 8.689F * K));
                CoverPoints.Add(new PointF(41.237F * K, 8.689F * K));
                CoverPoints.Add(new PointF(41.237F * K, 0F * K));
                CoverPoints.Add(new PointF(0 * K, 0 * K));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // EMod has a thicker crossbar (9.278) and a wider stem (13.258 to 23.032, 9.774
                // wide) than Series E, within a similar overall width.
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(0 * K, 9.278F * K));
                CoverPoints.Add(new PointF(13.258F * K, 9.278F * K));
                CoverPoints.Add(new PointF(13.258F * K, 50F * K));
                CoverPoints.Add(new PointF(23.032F * K, 50F * K));
                CoverPoints.Add(new PointF(23.032F * K, 9.278F * K));
                CoverPoints.Add(new PointF(36.031F * K, 9.278F * K));
                CoverPoints.Add(new PointF(36.031F * K, 0F * K));
                CoverPoints.Add(new PointF(0 * K, 0 * K));
            }
            //Lowercase only
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // The lowercase t starts partway along the outer curve of its hooked foot and
                // sweeps through densely spaced points to y = 50.521, slightly below the y = 50
                // reached by the uppercase stems. The dense spacing makes the straight-segment
                // polygon approximate a smooth curve.
                CoverPoints.Add(new PointF(8.241F * K, 39.697F * K));
                CoverPoints.Add(new PointF(8.271F * K, 40.285F * K));
                CoverPoints.Add(new PointF(8.359F * K, 40.868F * K));
                CoverPoints.Add(new PointF(8.499F * K, 41.444F * K));
                CoverPoints.Add(new PointF(8.684F * K, 42.012F * K));
                CoverPoints.Add(new PointF(8.91F * K, 42.567F * K));
                CoverPoints.Add(new PointF(9.17F * K, 43.107F * K));
                CoverPoints.Add(new PointF(9.431F * K, 43.581F * K));
                CoverPoints.Add(new PointF(9.773F * K, 44.135F * K));
                CoverPoints.Add(new PointF(10.109F * K, 44.62F * K));
                CoverPoints.Add(new PointF(10.465F * K, 45.089F * K));
                CoverPoints.Add(new PointF(10.84F * K, 45.543F * K));
                CoverPoints.Add(new PointF(11.231F * K, 45.982F * K));
                CoverPoints.Add(new PointF(11.658F * K, 46.43F * K));
                CoverPoints.Add(new PointF(12.057F * K, 46.824F * K));
                CoverPoints.Add(new PointF(12.491F * K, 47.225F * K));
                CoverPoints.Add(new PointF(12.939F * K, 47.61F * K));
                CoverPoints.Add(new PointF(13.402F * K, 47.976F * K));
                CoverPoints.Add(new PointF(13.88F * K, 48.32F * K));
                CoverPoints.Add(new PointF(14.403F * K, 48.657F * K));
                CoverPoints.Add(new PointF(14.884F * K, 48.932F * K));
                CoverPoints.Add(new PointF(15.409F * K, 49.199F * K));
                CoverPoints.Add(new PointF(15.946F * K, 49.44F * K));
                CoverPoints.Add(new PointF(16.496F * K, 49.657F * K));
                CoverPoints.Add(new PointF(17.044F * K, 49.848F * K));
                CoverPoints.Add(new PointF(17.62F * K, 50.023F * K));
                CoverPoints.Add(new PointF(18.193F * K, 50.171F * K));
                CoverPoints.Add(new PointF(18.772F * K, 50.295F * K));
                CoverPoints.Add(new PointF(19.354F * K, 50.393F * K));
                CoverPoints.Add(new PointF(19.94F * K, 50.464F * K));
                CoverPoints.Add(new PointF(20.528F * K, 50.507F * K));
                CoverPoints.Add(new PointF(21.031F * K, 50.521F * K));
                CoverPoints.Add(new PointF(21.705F * K, 50.505F * K));
                CoverPoints.Add(new PointF(22.292F * K, 50.46F * K));
                CoverPoints.Add(new PointF(22.878F * K, 50.389F * K));
                CoverPoints.Add(new PointF(23.461F * K, 50.293F * K));
                CoverPoints.Add(new PointF(24.04F * K, 50.173F * K));
                CoverPoints.Add(new PointF(24.616F * K, 50.031F * K));
                CoverPoints.Add(new PointF(25.186F * K, 49.87F * K));
                CoverPoints.Add(new PointF(25.744F * K, 49.692F * K));
                CoverPoints.Add(new PointF(26.309F * K, 49.494F * K));
                CoverPoints.Add(new PointF(26.86F * K, 49.28F * K));
                CoverPoints.Add(new PointF(27.405F * K, 49.051F * K));
                CoverPoints.Add(new PointF(27.941F * K, 48.805F * K));
                CoverPoints.Add(new PointF(28.469F * K, 48.544F * K));
                CoverPoints.Add(new PointF(28.988F * K, 48.266F * K));
                CoverPoints.Add(new PointF(29.498F * K, 47.972F * K));
                CoverPoints.Add(new PointF(29.999F * K, 47.663F * K));
                // The outline jumps from the outer edge of the hook to its inner edge here. It
                // then traces the inner curve back toward the stem, ending at x = 20.22 where the
                // straight stem begins.
                CoverPoints.Add(new PointF(31.993F * K, 35.256F * K));
                CoverPoints.Add(new PointF(31.734F * K, 35.612F * K));
                CoverPoints.Add(new PointF(31.446F * K, 35.946F * K));
                CoverPoints.Add(new PointF(31.133F * K, 36.258F * K));
                CoverPoints.Add(new PointF(30.798F * K, 36.549F * K));
                CoverPoints.Add(new PointF(30.443F * K, 36.82F * K));
                CoverPoints.Add(new PointF(30.07F * K, 37.072F * K));
                CoverPoints.Add(new PointF(29.683F * K, 37.306F * K));
                CoverPoints.Add(new PointF(29.283F * K, 37.522F * K));
                CoverPoints.Add(new PointF(28.875F * K, 37.723F * K));
                CoverPoints.Add(new PointF(28.572F * K, 37.859F * K));
                CoverPoints.Add(new PointF(28.04F * K, 38.077F * K));
                CoverPoints.Add(new PointF(27.616F * K, 38.23F * K));
                CoverPoints.Add(new PointF(27.188F * K, 38.362F * K));
                CoverPoints.Add(new PointF(26.757F * K, 38.473F * K));
                CoverPoints.Add(new PointF(26.322F * K, 38.56F * K));
                CoverPoints.Add(new PointF(25.886F * K, 38.62F * K));
                CoverPoints.Add(new PointF(25.447F * K, 38.653F * K));
                CoverPoints.Add(new PointF(25.005F * K, 38.654F * K));
                CoverPoints.Add(new PointF(24.564F * K, 38.624F * K));
                CoverPoints.Add(new PointF(24.125F * K, 38.559F * K));
                CoverPoints.Add(new PointF(23.691F * K, 38.459F * K));
                CoverPoints.Add(new PointF(23.268F * K, 38.321F * K));
                CoverPoints.Add(new PointF(23.039F * K, 38.228F * K));
                CoverPoints.Add(new PointF(22.467F * K, 37.93F * K));
                CoverPoints.Add(new PointF(22.096F * K, 37.679F * K));
                CoverPoints.Add(new PointF(21.75F * K, 37.394F * K));
                CoverPoints.Add(new PointF(21.434F * K, 37.077F * K));
                CoverPoints.Add(new PointF(21.044F * K, 36.579F * K));
                CoverPoints.Add(new PointF(20.903F * K, 36.357F * K));
                CoverPoints.Add(new PointF(20.694F * K, 35.96F * K));
                CoverPoints.Add(new PointF(20.523F * K, 35.544F * K));
                CoverPoints.Add(new PointF(20.391F * K, 35.114F * K));
                CoverPoints.Add(new PointF(20.296F * K, 34.675F * K));
                CoverPoints.Add(new PointF(20.239F * K, 34.231F * K));
                CoverPoints.Add(new PointF(20.22F * K, 33.788F * K));
                // From here the outline climbs the stem's right side. The crossbar runs from y = 0
                // to y = 11.639 and reaches out to x = 31.689 on the right and x = 0 on the left.
                CoverPoints.Add(new PointF(20.22F * K, 11.639F * K));
                CoverPoints.Add(new PointF(31.689F * K, 11.639F * K));
                CoverPoints.Add(new PointF(31.689F * K, 0F * K));
                CoverPoints.Add(new PointF(20.22F * K, 0F * K));
                // The stem rises above the crossbar to a slanted top, dropping from y = -16.822 on
                // the right to y = -12.659 on the left. This is why the lowercase glyph has a
                // negative minimum Y.
                CoverPoints.Add(new PointF(20.22F * K, -16.822F * K));
                CoverPoints.Add(new PointF(8.496F * K, -12.659F * K));
                CoverPoints.Add(new PointF(8.496F * K, 0F * K));
                CoverPoints.Add(new PointF(0 * K, 0 * K));
                CoverPoints.Add(new PointF(0 * K, 11.639F * K));
                // The last point sits where the crossbar's underside meets the stem's left side.
                // AddPolygon's implicit closing segment then runs straight down that side to the
                // first point at (8.241, 39.697).
                CoverPoints.Add(new PointF(8.241F * K, 11.639F * K));
            }

            // The same list instance is stored here and later converted for the path, so
            // CharacterPoints and the path describe the identical contour.
            CharacterDetails.CharacterPoints.Add(CoverPoints);
            // Enumerable.Min and Max throw InvalidOperationException on an empty sequence. If
            // SeriesCode matches none of the branches above, CoverPoints stays empty and the
            // method fails here instead of returning an empty Character.
            var minX = CoverPoints.Select(points => points.X).Min();
            var maxX = CoverPoints.Select(points => points.X).Max();
            var minY = CoverPoints.Select(points => points.Y).Min();
            var maxY = CoverPoints.Select(points => points.Y).Max();
            // Width and height are the extents of the axis-aligned bounding box, not offsets from
            // the origin. For Series A at K = 1, Width = 15.529 - 0 = 15.529. For the lowercase t,
            // Width = 31.993, the rightmost point of the inner hook curve.
            CharacterDetails.Width = maxX - minX;
            // Height spans the full vertical extent, including any part above y = 0. At K = 1,
            // Series A gives 50 - 0 = 50, while Lower gives 50.521 - (-16.822) = 67.343. This can
            // therefore exceed the requested CharacterHeight.
            CharacterDetails.Height = maxY - minY;
            // The path is not disposed here; it is handed to the returned Character, so releasing
            // its GDI+ resources follows that object's lifetime.
            GraphicsPath CoverPath = new GraphicsPath();
            // AddPolygon treats the points as one closed figure and connects the last vertex back
            // to the first. This holds whether or not the list already repeats its starting point.
            CoverPath.AddPolygon(CoverPoints.ToArray());
            CharacterDetails.CharacterPaths.Add(CoverPath);
            // Each call builds fresh lists and a fresh path. Callers therefore receive independent
            // objects and can change them without affecting later calls.
            return CharacterDetails;
        }
    }
}
