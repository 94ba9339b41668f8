/*
 * Builds the outline of the letter M for the character series the instance is set to, scaled to a
 * requested height. The method picks one hard-coded list of vertices by SeriesCode and multiplies
 * every coordinate by CharacterHeight / DefaultHeight. It stores that list in the returned
 * Character twice: as raw points and as a filled GraphicsPath polygon. Width and Height on the
 * Character come from the bounding box of the scaled points, so they follow both the scale and the
 * series. SeriesCode and DefaultHeight are read from the instance, and no instance state is
 * changed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns a new Character on every call, so a caller can keep or alter the result without
        /// affecting other glyphs. A CharacterHeight of zero collapses every vertex to the origin,
        /// which gives a Width and Height of zero.
        /// </summary>
        public Character M(float CharacterHeight)
        {
            // One uniform factor is applied to both X and Y, so the letter keeps its proportions
            // at any size. Example: asking for twice DefaultHeight gives a factor of 2, and the
            // Series A right edge at 19.802 becomes 39.604. The division is done in float, so a
            // DefaultHeight of zero yields infinity or NaN coordinates rather than an exception. A
            // negative height mirrors the outline through the origin.
            float ConversionFactor = CharacterHeight / DefaultHeight;
            // Filled in below: one point list and one path are appended, and Width and Height are
            // set from the finished outline.
            Character Character = new Character();
            // Holds the single outline for the chosen series. If SeriesCode matches none of the
            // branches, the list stays empty, and the Min calls further down then throw
            // InvalidOperationException, because Min has no value for an empty float sequence.
            List<PointF> Points = new List<PointF>();
            // Exactly one branch runs. Each lists the vertices of one outline in drawing order.
            // Every branch has a vertex at X 0, and the capital forms all touch Y 0 and Y 50,
            // which fixes the Width and Height measured later.
            if (SeriesCode == CharacterSeries.A)
            { // Series A
                // Series A traces the whole M in one 13-vertex loop, starting along the left edge
                // from (0,0) to (0,50). The stems are 4.213 units wide on the left and 19.802 −
                // 15.483 = 4.319 on the right, the narrowest of the capital series.
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(4.213f * ConversionFactor, 50 * ConversionFactor));
                // From the inner corner of the left stem at Y 17.368, the outline runs diagonally
                // to the centre vertex (9.795, 39.263) and back to the same Y on the right stem,
                // forming the middle V.
                Points.Add(new PointF(4.213f * ConversionFactor, 17.368f * ConversionFactor));
                Points.Add(new PointF(9.795f * ConversionFactor, 39.263f * ConversionFactor));
                Points.Add(new PointF(15.483f * ConversionFactor, 17.368f * ConversionFactor));
                Points.Add(new PointF(15.483f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(19.802f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(19.802f * ConversionFactor, 0 * ConversionFactor));
                // The Y 0 edge is broken: from (15.588, 0) the outline goes to the top apex
                // (9.795, 21.684) and back to (4.213, 0), cutting the V between the stems. At the
                // centre, the diagonal is 39.263 − 21.684 = 17.579 units thick in Y.
                Points.Add(new PointF(15.588f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(9.795f * ConversionFactor, 21.684f * ConversionFactor));
                Points.Add(new PointF(4.213f * ConversionFactor, 0 * ConversionFactor));
                // Repeating the starting point makes the stored point list closed as well.
                // AddPolygon closes the figure on its own.
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            { // Series B
                // Series B uses the same vertex order as A. Its stems are wider, 5.796 on the left
                // and 22.405 − 16.522 = 5.883 on the right, and its overall width is 22.405.
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(5.796f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(5.796f * ConversionFactor, 20.156f * ConversionFactor));
                Points.Add(new PointF(11.073f * ConversionFactor, 39.187f * ConversionFactor));
                // The two inner stem corners are not level here: 20.156 on the left and 20.069 on
                // the right.
                Points.Add(new PointF(16.522f * ConversionFactor, 20.069f * ConversionFactor));
                Points.Add(new PointF(16.522f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(22.405f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(22.405f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(16.522f * ConversionFactor, 0 * ConversionFactor));
                // Here the top apex of the V (Y 17.907) has a smaller Y than the inner stem
                // corners (about 20.1). In A it is the other way round (21.684 against 17.368).
                Points.Add(new PointF(11.073f * ConversionFactor, 17.907f * ConversionFactor));
                Points.Add(new PointF(5.796f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            { // Series C
                // Series C does not start at the origin. It starts at (6.81, 0), where the top cut
                // of the V begins, and runs the opposite way round: to the top apex, over to the
                // right stem, along its outer edge, round the left stem and back along Y 0. The
                // stems are 6.825 and 30.629 − 24.137 = 6.492 wide, and the overall width is
                // 30.629.
                Points.Add(new PointF(6.81f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(15.364f * ConversionFactor, 27.108f * ConversionFactor));
                Points.Add(new PointF(23.536f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(30.629f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(30.629f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(24.137f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(24.137f * ConversionFactor, 21.697f * ConversionFactor));
                // From C onward, the lower vertex of the middle V reaches Y 50, the full height.
                // Only A and B stop short of it, at 39.263 and 39.187.
                Points.Add(new PointF(15.604f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(6.825f * ConversionFactor, 22.176f * ConversionFactor));
                Points.Add(new PointF(6.825f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                // The list ends at the corner of the left stem, 0.015 units from the first vertex
                // (6.81, 0). That gap is closed by the edge AddPolygon adds, not by a repeated
                // vertex as in the other capital series.
                Points.Add(new PointF(6.825f * ConversionFactor, 0 * ConversionFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            { // Series D
                // Series D goes back to the A/B vertex order. Its stems are 7.643 and 35.881 −
                // 28.556 = 7.325 wide, and its overall width is 35.881.
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(7.643f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(7.643f * ConversionFactor, 21.019f * ConversionFactor));
                // Both diagonals of the lower V start at Y 21.019 and meet at (18.259, 50). That
                // is the same X as the top apex further down.
                Points.Add(new PointF(18.259f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(28.556f * ConversionFactor, 21.019f * ConversionFactor));
                Points.Add(new PointF(28.556f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(35.881f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(35.881f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(28.238f * ConversionFactor, 0 * ConversionFactor));
                // The top cut meets Y 0 at 28.238 and 7.112 rather than at the inner stem edges
                // 28.556 and 7.643. The widths of the stems measured at Y 0 therefore differ from
                // those measured along Y 50.
                Points.Add(new PointF(18.259f * ConversionFactor, 28.556f * ConversionFactor));
                Points.Add(new PointF(7.112f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            { // Series E
                // Series E keeps the 13-vertex loop. Its stems are 7.766 and 42.932 − 34.642 =
                // 8.29 wide. The V vertices share X 21.204, exactly halfway between the inner stem
                // edges: (7.766 + 34.642) / 2 = 21.204.
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(7.766f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(7.766f * ConversionFactor, 19.983f * ConversionFactor));
                Points.Add(new PointF(21.204f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(34.642f * ConversionFactor, 19.983f * ConversionFactor));
                Points.Add(new PointF(34.642f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(42.932f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(42.932f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(34.642f * ConversionFactor, 0 * ConversionFactor));
                // The top apex at Y 29.93 and the lower vertex at Y 50 leave a diagonal about 20
                // units thick in Y at the centre.
                Points.Add(new PointF(21.204f * ConversionFactor, 29.93f * ConversionFactor));
                Points.Add(new PointF(7.766f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
            }
            else if (SeriesCode == CharacterSeries.F)
            { // Series F
                // Series F is the widest capital form at 51.325. Its stems are 8.901 and 51.325 −
                // 42.329 = 8.996 wide.
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(8.901f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(8.901f * ConversionFactor, 19.981f * ConversionFactor));
                Points.Add(new PointF(25.568f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(42.329f * ConversionFactor, 19.981f * ConversionFactor));
                Points.Add(new PointF(42.329f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(51.325f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(51.325f * ConversionFactor, 0 * ConversionFactor));
                // The top cut meets Y 0 at 43.181 and 8.049. Each is 0.852 units from the inner
                // stem edge on its side (42.329 and 8.901).
                Points.Add(new PointF(43.181f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(25.568f * ConversionFactor, 31.345f * ConversionFactor));
                Points.Add(new PointF(8.049f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            { // Series E (Modified)
                // Series E (Modified) lies between E and F in width at 49.43. Its stems are 9.488
                // and 49.43 − 39.943 = 9.487 wide, the heaviest of the capital forms.
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(9.488f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(9.488f * ConversionFactor, 20.873f * ConversionFactor));
                Points.Add(new PointF(24.857f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(39.943f * ConversionFactor, 20.873f * ConversionFactor));
                Points.Add(new PointF(39.943f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(49.43f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(49.43f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(39.848f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(24.857f * ConversionFactor, 29.032f * ConversionFactor));
                Points.Add(new PointF(9.488f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            { // Lower Case
                // The lower-case form starts partway round its outline, at the inner corner of the
                // left stem (11.88, 19.895). It first follows the inner edge of the first arch,
                // which reaches its smallest Y of 11.261 near X 20.381, then returns to Y 19.895
                // at X 27.789. Curves exist only as these vertices, so the path gets straight
                // edges between them.
                Points.Add(new PointF(11.88f * ConversionFactor, 19.895f * ConversionFactor));
                Points.Add(new PointF(11.918f * ConversionFactor, 19.005f * ConversionFactor));
                Points.Add(new PointF(12.035f * ConversionFactor, 18.112f * ConversionFactor));
                Points.Add(new PointF(12.232f * ConversionFactor, 17.229f * ConversionFactor));
                Points.Add(new PointF(12.511f * ConversionFactor, 16.368f * ConversionFactor));
                Points.Add(new PointF(12.876f * ConversionFactor, 15.541f * ConversionFactor));
                Points.Add(new PointF(13.328f * ConversionFactor, 14.763f * ConversionFactor));
                Points.Add(new PointF(13.87f * ConversionFactor, 14.044f * ConversionFactor));
                Points.Add(new PointF(14.499f * ConversionFactor, 13.396f * ConversionFactor));
                Points.Add(new PointF(15.204f * ConversionFactor, 12.823f * ConversionFactor));
                Points.Add(new PointF(15.973f * ConversionFactor, 12.331f * ConversionFactor));
                Points.Add(new PointF(16.796f * ConversionFactor, 11.924f * ConversionFactor));
                Points.Add(new PointF(17.659f * ConversionFactor, 11.609f * ConversionFactor));
                Points.Add(new PointF(18.553f * ConversionFactor, 11.39f * ConversionFactor));
                Points.Add(new PointF(19.464f * ConversionFactor, 11.272f * ConversionFactor));
                Points.Add(new PointF(20.381f * ConversionFactor, 11.261f * ConversionFactor));
                Points.Add(new PointF(21.292f * ConversionFactor, 11.358f * ConversionFactor));
                Points.Add(new PointF(22.185f * ConversionFactor, 11.558f * ConversionFactor));
                Points.Add(new PointF(23.046f * ConversionFactor, 11.859f * ConversionFactor));
                Points.Add(new PointF(23.863f * ConversionFactor, 12.254f * ConversionFactor));
                Points.Add(new PointF(24.623f * ConversionFactor, 12.741f * ConversionFactor));
                Points.Add(new PointF(25.314f * ConversionFactor, 13.314f * ConversionFactor));
                Points.Add(new PointF(25.921f * ConversionFactor, 13.97f * ConversionFactor));
                Points.Add(new PointF(26.438f * ConversionFactor, 14.7f * ConversionFactor));
                Points.Add(new PointF(26.865f * ConversionFactor, 15.493f * ConversionFactor));
                Points.Add(new PointF(27.207f * ConversionFactor, 16.334f * ConversionFactor));
                Points.Add(new PointF(27.467f * ConversionFactor, 17.208f * ConversionFactor));
                Points.Add(new PointF(27.648f * ConversionFactor, 18.103f * ConversionFactor));
                Points.Add(new PointF(27.754f * ConversionFactor, 19.003f * ConversionFactor));
                Points.Add(new PointF(27.789f * ConversionFactor, 19.895f * ConversionFactor));
                // The middle stem runs from X 27.789 to 39.566, which is 11.777 units wide, and
                // reaches Y 50. The left stem is 11.88 wide and the right stem 67.561 − 55.475 =
                // 12.086.
                Points.Add(new PointF(27.789f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(39.566f * ConversionFactor, 50 * ConversionFactor));
                // The inner edge of the second arch runs from (39.566, 19.885), past a smallest Y
                // of 11.403, to (55.475, 19.916). Its two ends are 0.031 apart in Y.
                Points.Add(new PointF(39.566f * ConversionFactor, 19.885f * ConversionFactor));
                Points.Add(new PointF(39.595f * ConversionFactor, 19.263f * ConversionFactor));
                Points.Add(new PointF(39.68f * ConversionFactor, 18.647f * ConversionFactor));
                Points.Add(new PointF(39.811f * ConversionFactor, 18.036f * ConversionFactor));
                Points.Add(new PointF(39.982f * ConversionFactor, 17.429f * ConversionFactor));
                Points.Add(new PointF(40.284f * ConversionFactor, 16.563f * ConversionFactor));
                Points.Add(new PointF(40.416f * ConversionFactor, 16.226f * ConversionFactor));
                Points.Add(new PointF(40.671f * ConversionFactor, 15.633f * ConversionFactor));
                Points.Add(new PointF(40.953f * ConversionFactor, 15.055f * ConversionFactor));
                Points.Add(new PointF(41.267f * ConversionFactor, 14.499f * ConversionFactor));
                Points.Add(new PointF(41.615f * ConversionFactor, 13.973f * ConversionFactor));
                Points.Add(new PointF(42.002f * ConversionFactor, 13.484f * ConversionFactor));
                Points.Add(new PointF(42.431f * ConversionFactor, 13.04f * ConversionFactor));
                Points.Add(new PointF(42.713f * ConversionFactor, 12.795f * ConversionFactor));
                Points.Add(new PointF(43.422f * ConversionFactor, 12.314f * ConversionFactor));
                Points.Add(new PointF(43.979f * ConversionFactor, 12.034f * ConversionFactor));
                Points.Add(new PointF(44.568f * ConversionFactor, 11.808f * ConversionFactor));
                Points.Add(new PointF(45.182f * ConversionFactor, 11.633f * ConversionFactor));
                Points.Add(new PointF(45.817f * ConversionFactor, 11.509f * ConversionFactor));
                Points.Add(new PointF(46.464f * ConversionFactor, 11.432f * ConversionFactor));
                Points.Add(new PointF(47.119f * ConversionFactor, 11.403f * ConversionFactor));
                Points.Add(new PointF(47.522f * ConversionFactor, 11.407f * ConversionFactor));
                Points.Add(new PointF(48.424f * ConversionFactor, 11.478f * ConversionFactor));
                Points.Add(new PointF(49.064f * ConversionFactor, 11.583f * ConversionFactor));
                Points.Add(new PointF(49.69f * ConversionFactor, 11.734f * ConversionFactor));
                Points.Add(new PointF(50.297f * ConversionFactor, 11.93f * ConversionFactor));
                Points.Add(new PointF(50.88f * ConversionFactor, 12.173f * ConversionFactor));
                Points.Add(new PointF(51.434f * ConversionFactor, 12.463f * ConversionFactor));
                Points.Add(new PointF(51.956f * ConversionFactor, 12.801f * ConversionFactor));
                Points.Add(new PointF(52.331f * ConversionFactor, 13.093f * ConversionFactor));
                Points.Add(new PointF(52.884f * ConversionFactor, 13.62f * ConversionFactor));
                Points.Add(new PointF(53.289f * ConversionFactor, 14.094f * ConversionFactor));
                Points.Add(new PointF(53.659f * ConversionFactor, 14.602f * ConversionFactor));
                Points.Add(new PointF(53.996f * ConversionFactor, 15.14f * ConversionFactor));
                Points.Add(new PointF(54.303f * ConversionFactor, 15.699f * ConversionFactor));
                Points.Add(new PointF(54.508f * ConversionFactor, 16.116f * ConversionFactor));
                Points.Add(new PointF(54.831f * ConversionFactor, 16.861f * ConversionFactor));
                Points.Add(new PointF(55.048f * ConversionFactor, 17.458f * ConversionFactor));
                Points.Add(new PointF(55.227f * ConversionFactor, 18.063f * ConversionFactor));
                Points.Add(new PointF(55.361f * ConversionFactor, 18.675f * ConversionFactor));
                Points.Add(new PointF(55.445f * ConversionFactor, 19.293f * ConversionFactor));
                Points.Add(new PointF(55.475f * ConversionFactor, 19.916f * ConversionFactor));
                Points.Add(new PointF(55.475f * ConversionFactor, 50 * ConversionFactor));
                Points.Add(new PointF(67.561f * ConversionFactor, 50 * ConversionFactor));
                // The outer edge starts at (67.561, 17.149) and runs back toward smaller X over
                // both arches, all the way to the left stem.
                Points.Add(new PointF(67.561f * ConversionFactor, 17.149f * ConversionFactor));
                Points.Add(new PointF(67.528f * ConversionFactor, 16.235f * ConversionFactor));
                Points.Add(new PointF(67.432f * ConversionFactor, 15.325f * ConversionFactor));
                Points.Add(new PointF(67.278f * ConversionFactor, 14.42f * ConversionFactor));
                Points.Add(new PointF(67.07f * ConversionFactor, 13.522f * ConversionFactor));
                Points.Add(new PointF(66.813f * ConversionFactor, 12.634f * ConversionFactor));
                Points.Add(new PointF(66.513f * ConversionFactor, 11.756f * ConversionFactor));
                Points.Add(new PointF(66.173f * ConversionFactor, 10.889f * ConversionFactor));
                Points.Add(new PointF(65.799f * ConversionFactor, 10.037f * ConversionFactor));
                Points.Add(new PointF(65.392f * ConversionFactor, 9.194f * ConversionFactor));
                Points.Add(new PointF(64.965f * ConversionFactor, 8.381f * ConversionFactor));
                Points.Add(new PointF(64.508f * ConversionFactor, 7.58f * ConversionFactor));
                Points.Add(new PointF(64.021f * ConversionFactor, 6.802f * ConversionFactor));
                Points.Add(new PointF(63.501f * ConversionFactor, 6.048f * ConversionFactor));
                Points.Add(new PointF(62.946f * ConversionFactor, 5.321f * ConversionFactor));
                Points.Add(new PointF(62.19f * ConversionFactor, 4.442f * ConversionFactor));
                Points.Add(new PointF(61.723f * ConversionFactor, 3.957f * ConversionFactor));
                Points.Add(new PointF(61.053f * ConversionFactor, 3.326f * ConversionFactor));
                Points.Add(new PointF(60.346f * ConversionFactor, 2.733f * ConversionFactor));
                Points.Add(new PointF(59.606f * ConversionFactor, 2.181f * ConversionFactor));
                Points.Add(new PointF(58.835f * ConversionFactor, 1.673f * ConversionFactor));
                Points.Add(new PointF(58.036f * ConversionFactor, 1.214f * ConversionFactor));
                Points.Add(new PointF(57.024f * ConversionFactor, 0.723f * ConversionFactor));
                Points.Add(new PointF(56.361f * ConversionFactor, 0.452f * ConversionFactor));
                Points.Add(new PointF(55.491f * ConversionFactor, 0.152f * ConversionFactor));
                // Here the outer edge passes below Y 0. The right arch reaches −0.624 near X
                // 50.038.
                Points.Add(new PointF(54.605f * ConversionFactor, -0.095f * ConversionFactor));
                Points.Add(new PointF(53.705f * ConversionFactor, -0.293f * ConversionFactor));
                Points.Add(new PointF(52.795f * ConversionFactor, -0.443f * ConversionFactor));
                Points.Add(new PointF(51.878f * ConversionFactor, -0.547f * ConversionFactor));
                Points.Add(new PointF(50.516f * ConversionFactor, -0.62f * ConversionFactor));
                Points.Add(new PointF(50.038f * ConversionFactor, -0.624f * ConversionFactor));
                Points.Add(new PointF(49.12f * ConversionFactor, -0.6f * ConversionFactor));
                Points.Add(new PointF(48.205f * ConversionFactor, -0.536f * ConversionFactor));
                Points.Add(new PointF(47.294f * ConversionFactor, -0.432f * ConversionFactor));
                Points.Add(new PointF(46.388f * ConversionFactor, -0.289f * ConversionFactor));
                Points.Add(new PointF(45.487f * ConversionFactor, -0.107f * ConversionFactor));
                Points.Add(new PointF(44.628f * ConversionFactor, 0.103f * ConversionFactor));
                Points.Add(new PointF(43.708f * ConversionFactor, 0.37f * ConversionFactor));
                Points.Add(new PointF(42.835f * ConversionFactor, 0.668f * ConversionFactor));
                Points.Add(new PointF(41.979f * ConversionFactor, 1.009f * ConversionFactor));
                Points.Add(new PointF(41.144f * ConversionFactor, 1.394f * ConversionFactor));
                Points.Add(new PointF(40.336f * ConversionFactor, 1.828f * ConversionFactor));
                Points.Add(new PointF(39.462f * ConversionFactor, 2.376f * ConversionFactor));
                Points.Add(new PointF(38.815f * ConversionFactor, 2.847f * ConversionFactor));
                Points.Add(new PointF(38.106f * ConversionFactor, 3.428f * ConversionFactor));
                Points.Add(new PointF(37.428f * ConversionFactor, 4.048f * ConversionFactor));
                Points.Add(new PointF(36.779f * ConversionFactor, 4.699f * ConversionFactor));
                Points.Add(new PointF(36.157f * ConversionFactor, 5.372f * ConversionFactor));
                // (36.157, 5.372) is the notch where the two arches meet over the middle stem.
                // From there the outer edge turns back toward smaller Y over the left arch.
                Points.Add(new PointF(35.697f * ConversionFactor, 4.908f * ConversionFactor));
                Points.Add(new PointF(35.228f * ConversionFactor, 4.454f * ConversionFactor));
                Points.Add(new PointF(34.749f * ConversionFactor, 4.011f * ConversionFactor));
                Points.Add(new PointF(34.258f * ConversionFactor, 3.58f * ConversionFactor));
                Points.Add(new PointF(33.757f * ConversionFactor, 3.159f * ConversionFactor));
                Points.Add(new PointF(33.161f * ConversionFactor, 2.686f * ConversionFactor));
                Points.Add(new PointF(32.72f * ConversionFactor, 2.354f * ConversionFactor));
                Points.Add(new PointF(32.184f * ConversionFactor, 1.972f * ConversionFactor));
                Points.Add(new PointF(31.635f * ConversionFactor, 1.607f * ConversionFactor));
                Points.Add(new PointF(31.075f * ConversionFactor, 1.262f * ConversionFactor));
                Points.Add(new PointF(30.504f * ConversionFactor, 0.94f * ConversionFactor));
                Points.Add(new PointF(29.92f * ConversionFactor, 0.644f * ConversionFactor));
                Points.Add(new PointF(29.324f * ConversionFactor, 0.376f * ConversionFactor));
                Points.Add(new PointF(28.615f * ConversionFactor, 0.103f * ConversionFactor));
                Points.Add(new PointF(28.098f * ConversionFactor, -0.064f * ConversionFactor));
                Points.Add(new PointF(27.468f * ConversionFactor, -0.234f * ConversionFactor));
                Points.Add(new PointF(26.83f * ConversionFactor, -0.375f * ConversionFactor));
                Points.Add(new PointF(26.185f * ConversionFactor, -0.489f * ConversionFactor));
                Points.Add(new PointF(25.534f * ConversionFactor, -0.579f * ConversionFactor));
                Points.Add(new PointF(24.879f * ConversionFactor, -0.646f * ConversionFactor));
                Points.Add(new PointF(24.223f * ConversionFactor, -0.695f * ConversionFactor));
                Points.Add(new PointF(23.657f * ConversionFactor, -0.723f * ConversionFactor));
                // −0.744 is the smallest Y in any branch and sets MinY for the lower-case form.
                // Height is therefore (50 + 0.744) × factor, 50.744 at a factor of 1, and not 50
                // as for the capitals.
                Points.Add(new PointF(22.911f * ConversionFactor, -0.744f * ConversionFactor));
                Points.Add(new PointF(22.256f * ConversionFactor, -0.743f * ConversionFactor));
                Points.Add(new PointF(21.604f * ConversionFactor, -0.723f * ConversionFactor));
                Points.Add(new PointF(20.953f * ConversionFactor, -0.681f * ConversionFactor));
                Points.Add(new PointF(20.351f * ConversionFactor, -0.62f * ConversionFactor));
                Points.Add(new PointF(19.656f * ConversionFactor, -0.52f * ConversionFactor));
                Points.Add(new PointF(19.012f * ConversionFactor, -0.4f * ConversionFactor));
                Points.Add(new PointF(18.372f * ConversionFactor, -0.254f * ConversionFactor));
                Points.Add(new PointF(17.738f * ConversionFactor, -0.083f * ConversionFactor));
                Points.Add(new PointF(17.11f * ConversionFactor, 0.113f * ConversionFactor));
                Points.Add(new PointF(16.49f * ConversionFactor, 0.332f * ConversionFactor));
                Points.Add(new PointF(15.88f * ConversionFactor, 0.575f * ConversionFactor));
                Points.Add(new PointF(15.279f * ConversionFactor, 0.84f * ConversionFactor));
                Points.Add(new PointF(14.876f * ConversionFactor, 1.033f * ConversionFactor));
                Points.Add(new PointF(14.113f * ConversionFactor, 1.433f * ConversionFactor));
                Points.Add(new PointF(13.545f * ConversionFactor, 1.756f * ConversionFactor));
                Points.Add(new PointF(12.985f * ConversionFactor, 2.092f * ConversionFactor));
                Points.Add(new PointF(12.431f * ConversionFactor, 2.438f * ConversionFactor));
                // The outer edge meets the left stem at (11.88, 2.789). The outline then squares
                // off the stem by going to (11.88, 0), to the origin, and to (0, 50).
                Points.Add(new PointF(11.88f * ConversionFactor, 2.789f * ConversionFactor));
                Points.Add(new PointF(11.88f * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 0 * ConversionFactor));
                Points.Add(new PointF(0 * ConversionFactor, 50 * ConversionFactor));
                // The last vertex is the corner (11.88, 50). The edge AddPolygon adds from here
                // back to the first vertex (11.88, 19.895) is the inner side of the left stem, so
                // both end vertices must keep X 11.88 for that side to stay vertical.
                Points.Add(new PointF(11.88f * ConversionFactor, 50 * ConversionFactor));
            }
            // The same list object is stored, not a copy, so the raw scaled vertices stay
            // available next to the path. Later changes to this list show up in the Character but
            // not in the path.
            Character.CharacterPoints.Add(Points);
            // Four LINQ passes scan all vertices. MinX is 0 in every branch, so Width equals the
            // largest X. With an empty list, Min throws here, before Width or Height is set.
            float MinX = Points.Select(points => points.X).Min();
            float MaxX = Points.Select(points => points.X).Max();
            float MinY = Points.Select(points => points.Y).Min();
            float MaxY = Points.Select(points => points.Y).Max();
            // Taking max minus min keeps Width and Height non-negative even for a negative factor.
            // Example: Series A at a factor of 1 gives Width 19.802 − 0 = 19.802 and Height 50 − 0
            // = 50.
            Character.Width = MaxX - MinX;
            Character.Height = MaxY - MinY;
            // The path is created here and passed to the Character without being disposed, so the
            // Character holds the GDI+ resource after return.
            System.Drawing.Drawing2D.GraphicsPath Result = new System.Drawing.Drawing2D.GraphicsPath();
            // ToArray passes a snapshot of the vertices. AddPolygon builds one closed figure from
            // them and joins the last vertex back to the first, which is what closes the Series C
            // and lower-case outlines.
            Result.AddPolygon(Points.ToArray());
            Character.CharacterPaths.Add(Result);
            // The Character now holds one point list, one path and the measured size.
            return (Character);
        }
    }
}
