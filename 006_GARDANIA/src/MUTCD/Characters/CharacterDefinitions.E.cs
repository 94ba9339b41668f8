/*
 * Builds an E-shaped glyph as scaled polygon outlines for a Character, choosing one hard-coded
 * coordinate table by the class's SeriesCode. In the uppercase tables the letter spans Y from 0 to
 * 50, and every coordinate is multiplied by CharacterHeight / DefaultHeight as it is added, so the
 * point lists already hold final-size values. Uppercase series give one closed contour; the Lower
 * series gives an outer outline plus a separate inner contour. Each contour is stored on the
 * returned Character twice, as its point list and as a GraphicsPath built from it, in matching
 * order, and the outer outline's bounding box sets Width and Height.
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
        //Creates a Character class from a series code
        public Characters.Character E(float CharacterHeight)
        {
            //Scale the character height for mathematical reasons
            float scale = CharacterHeight / DefaultHeight;
            //Initialize the character
            var cChar = new Character();
            //Initialize point lists
            var Points1st = new List<PointF>();
            // Only the Lower branch fills this second contour. For every other series it stays
            // empty and is never attached to the Character, because the non-Lower block further
            // down adds only Points1st.
            var Points2nd = new List<PointF>();
            //Condition Statement to generate the point as a unit based on standard mutcd 50u height characters
            if (SeriesCode == Characters.CharacterSeries.A)
            {
                // Series A outline as one 13-point polygon that starts and ends at (15.238, 0). It
                // runs left along the arm at Y=0, up the stem at X=0, right along the arm at Y=50,
                // then back in through the middle bar. The arm at Y=50 reaches X 15.830, further
                // than the 15.238 of the arm at Y=0, so MaxX and therefore Width come from that
                // arm: 15.830 * scale. Scaling example: with CharacterHeight twice DefaultHeight,
                // scale is 2 and (15.238, 4.911) becomes (30.476, 9.822).
                Points1st.Add(new PointF(15.238F * scale, 0 * scale));
                // Corner where the arm at Y=0 meets the stem. Together with the next point it
                // makes the stem's outer edge lie on X=0, which is why MinX is 0 for every
                // uppercase series.
                Points1st.Add(new PointF(0 * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 50 * scale));
                Points1st.Add(new PointF(15.830F * scale, 50 * scale));
                // The arm at Y=50 has depth 50 - 45.152 = 4.848 units, slightly less than the
                // 4.911 depth of the arm at Y=0.
                Points1st.Add(new PointF(15.830F * scale, 45.152F * scale));
                // X=4.657 is the inner edge of the stem, so the stem is 4.657 units thick in
                // series A. The inner edge is walked in two pieces, broken by the middle bar.
                Points1st.Add(new PointF(4.657F * scale, 45.152F * scale));
                Points1st.Add(new PointF(4.657F * scale, 26.829F * scale));
                // The middle bar spans Y 22.056 to 26.829, about 4.77 units deep, and reaches only
                // X 11.696, shorter than either outer arm.
                Points1st.Add(new PointF(11.696F * scale, 26.829F * scale));
                Points1st.Add(new PointF(11.696F * scale, 22.056F * scale));
                Points1st.Add(new PointF(4.657F * scale, 22.056F * scale));
                Points1st.Add(new PointF(4.657F * scale, 4.911F * scale));
                Points1st.Add(new PointF(15.238F * scale, 4.911F * scale));
                // Repeats the first point so the stored list is explicitly closed.
                // GraphicsPath.AddPolygon closes the figure on its own, so this affects only what
                // CharacterPoints holds.
                Points1st.Add(new PointF(15.238F * scale, 0 * scale));
            }
            else if (SeriesCode == Characters.CharacterSeries.B)
            {
                // Series B follows the same 13-point walk as series A, with a thicker stem (5.977)
                // and deeper arms: Y 0 to 6.357 and 43.833 to 50. Width comes from the arm at
                // Y=50: 17.647 * scale.
                Points1st.Add(new PointF(17.173F * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 50 * scale));
                Points1st.Add(new PointF(17.647f * scale, 50 * scale));
                Points1st.Add(new PointF(17.647f * scale, 43.833F * scale));
                Points1st.Add(new PointF(5.977F * scale, 43.833F * scale));
                Points1st.Add(new PointF(5.977F * scale, 25.996F * scale));
                Points1st.Add(new PointF(13.188F * scale, 25.996F * scale));
                Points1st.Add(new PointF(13.188F * scale, 19.734F * scale));
                Points1st.Add(new PointF(5.977F * scale, 19.734F * scale));
                Points1st.Add(new PointF(5.977F * scale, 6.357F * scale));
                Points1st.Add(new PointF(17.173F * scale, 6.357F * scale));
                Points1st.Add(new PointF(17.173F * scale, 0 * scale));
            }
            else if (SeriesCode == Characters.CharacterSeries.C)
            {
                // Series C uses the same walk but its list ends at (22.067, 7.001) without
                // repeating the start point, so it holds 12 points. AddPolygon still closes the
                // figure with a straight edge back to (22.067, 0). Width is 22.680 * scale, from
                // the arm at Y=50.
                Points1st.Add(new PointF(22.067F * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 50 * scale));
                Points1st.Add(new PointF(22.680F * scale, 50 * scale));
                Points1st.Add(new PointF(22.680F * scale, 42.708F * scale));
                Points1st.Add(new PointF(6.305F * scale, 42.708F * scale));
                Points1st.Add(new PointF(6.305F * scale, 26.43F * scale));
                Points1st.Add(new PointF(16.025F * scale, 26.43F * scale));
                Points1st.Add(new PointF(16.025F * scale, 19.603F * scale));
                Points1st.Add(new PointF(6.305F * scale, 19.603F * scale));
                Points1st.Add(new PointF(6.305F * scale, 7.001F * scale));
                Points1st.Add(new PointF(22.067F * scale, 7.001F * scale));
            }
            else if (SeriesCode == Characters.CharacterSeries.D)
            {
                // Series D follows the same walk with a 7.431-unit stem. The middle bar sits
                // between Y 20.392 and 28.111 and reaches X 21.083. Width is 28.974 * scale.
                Points1st.Add(new PointF(27.362F * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 50 * scale));
                Points1st.Add(new PointF(28.974F * scale, 50 * scale));
                Points1st.Add(new PointF(28.974F * scale, 42.281F * scale));
                Points1st.Add(new PointF(7.431F * scale, 42.281F * scale));
                Points1st.Add(new PointF(7.431F * scale, 28.111F * scale));
                Points1st.Add(new PointF(21.083F * scale, 28.111F * scale));
                Points1st.Add(new PointF(21.083F * scale, 20.392F * scale));
                Points1st.Add(new PointF(7.431F * scale, 20.392F * scale));
                Points1st.Add(new PointF(7.431F * scale, 7.776F * scale));
                Points1st.Add(new PointF(27.362F * scale, 7.776F * scale));
                Points1st.Add(new PointF(27.362F * scale, 0 * scale));
            }
            else if (SeriesCode == Characters.CharacterSeries.E)
            {
                // Series E uses the same 13-point closed walk with an 8.178-unit stem, arms
                // reaching X 33.704 (Y=0) and 34.679 (Y=50), and the middle bar between Y 18.884
                // and 27.521.
                Points1st.Add(new PointF(33.704F * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 50 * scale));
                Points1st.Add(new PointF(34.679F * scale, 50 * scale));
                Points1st.Add(new PointF(34.679F * scale, 41.226F * scale));
                Points1st.Add(new PointF(8.178F * scale, 41.226F * scale));
                Points1st.Add(new PointF(8.178F * scale, 27.521F * scale));
                Points1st.Add(new PointF(21.955F * scale, 27.521F * scale));
                Points1st.Add(new PointF(21.955F * scale, 18.884F * scale));
                Points1st.Add(new PointF(8.178F * scale, 18.884F * scale));
                Points1st.Add(new PointF(8.178F * scale, 8.809F * scale));
                Points1st.Add(new PointF(33.704F * scale, 8.809F * scale));
                Points1st.Add(new PointF(33.704F * scale, 0 * scale));
            }
            else if (SeriesCode == Characters.CharacterSeries.F)
            {
                // Series F has the widest outline of the uppercase tables, 38.867 units at the arm
                // at Y=50, and a stem 9.082 units thick. Its middle bar band, 18.75 to 28.125, is
                // centred on Y 23.4375.
                Points1st.Add(new PointF(37.89F * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 50 * scale));
                Points1st.Add(new PointF(38.867F * scale, 50 * scale));
                Points1st.Add(new PointF(38.867F * scale, 40.625F * scale));
                Points1st.Add(new PointF(9.082F * scale, 40.625F * scale));
                Points1st.Add(new PointF(9.082F * scale, 28.125F * scale));
                Points1st.Add(new PointF(25.879F * scale, 28.125F * scale));
                Points1st.Add(new PointF(25.879F * scale, 18.75F * scale));
                Points1st.Add(new PointF(9.082F * scale, 18.75F * scale));
                Points1st.Add(new PointF(9.082F * scale, 9.277F * scale));
                Points1st.Add(new PointF(37.89F * scale, 9.277F * scale));
                Points1st.Add(new PointF(37.89F * scale, 0 * scale));
            }
            else if (SeriesCode == Characters.CharacterSeries.EMod)
            {
                // EMod follows the same walk as series E but with a thicker stem (9.404 against
                // 8.178) and deeper arms: Y 0 to 10.199 and 39.603 to 50. The width stays close to
                // series E, 34.702 against 34.679 units.
                Points1st.Add(new PointF(34.106F * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 0 * scale));
                Points1st.Add(new PointF(0 * scale, 50 * scale));
                Points1st.Add(new PointF(34.702F * scale, 50 * scale));
                Points1st.Add(new PointF(34.702F * scale, 39.603F * scale));
                Points1st.Add(new PointF(9.404F * scale, 39.603F * scale));
                Points1st.Add(new PointF(9.404F * scale, 28.212F * scale));
                Points1st.Add(new PointF(22.715F * scale, 28.212F * scale));
                Points1st.Add(new PointF(22.715F * scale, 17.748F * scale));
                Points1st.Add(new PointF(9.404F * scale, 17.748F * scale));
                Points1st.Add(new PointF(9.404F * scale, 10.199F * scale));
                Points1st.Add(new PointF(34.106F * scale, 10.199F * scale));
                Points1st.Add(new PointF(34.106F * scale, 0 * scale));
            }
            else if (SeriesCode == Characters.CharacterSeries.Lower)
            {
                // Lower outer outline as a 192-point polyline approximating curves with short
                // straight segments. It starts at the right-hand end of an open stroke and runs
                // around the bowl, then along a horizontal edge at Y=28.85 and back up a curve.
                // Unlike the uppercase tables it extends slightly beyond 0 to 50 in Y, which
                // changes the computed Height.
                Points1st.Add(new PointF(37.941f * scale, 43.126f * scale));
                Points1st.Add(new PointF(37.275f * scale, 43.838f * scale));
                Points1st.Add(new PointF(36.581f * scale, 44.524f * scale));
                Points1st.Add(new PointF(35.861f * scale, 45.183f * scale));
                Points1st.Add(new PointF(35.117f * scale, 45.817f * scale));
                Points1st.Add(new PointF(34.349f * scale, 46.423f * scale));
                Points1st.Add(new PointF(33.558f * scale, 47.003f * scale));
                Points1st.Add(new PointF(32.88f * scale, 47.468f * scale));
                Points1st.Add(new PointF(31.915f * scale, 48.081f * scale));
                Points1st.Add(new PointF(31.064f * scale, 48.573f * scale));
                Points1st.Add(new PointF(30.195f * scale, 49.027f * scale));
                Points1st.Add(new PointF(29.307f * scale, 49.437f * scale));
                Points1st.Add(new PointF(28.401f * scale, 49.799f * scale));
                // From here Y climbs past 50, peaking at 50.898 a few points on. The bounding box
                // below therefore gives MaxY 50.898 rather than 50.
                Points1st.Add(new PointF(27.382f * scale, 50.136f * scale));
                Points1st.Add(new PointF(26.538f * scale, 50.357f * scale));
                Points1st.Add(new PointF(25.584f * scale, 50.553f * scale));
                Points1st.Add(new PointF(24.619f * scale, 50.699f * scale));
                Points1st.Add(new PointF(23.644f * scale, 50.801f * scale));
                Points1st.Add(new PointF(22.664f * scale, 50.864f * scale));
                Points1st.Add(new PointF(21.285f * scale, 50.898f * scale));
                Points1st.Add(new PointF(20.698f * scale, 50.895f * scale));
                Points1st.Add(new PointF(19.717f * scale, 50.866f * scale));
                Points1st.Add(new PointF(18.741f * scale, 50.798f * scale));
                Points1st.Add(new PointF(17.772f * scale, 50.685f * scale));
                Points1st.Add(new PointF(16.549f * scale, 50.462f * scale));
                Points1st.Add(new PointF(15.869f * scale, 50.293f * scale));
                Points1st.Add(new PointF(14.937f * scale, 50.009f * scale));
                Points1st.Add(new PointF(14.019f * scale, 49.673f * scale));
                Points1st.Add(new PointF(13.116f * scale, 49.293f * scale));
                Points1st.Add(new PointF(11.922f * scale, 48.72f * scale));
                Points1st.Add(new PointF(11.354f * scale, 48.423f * scale));
                Points1st.Add(new PointF(10.498f * scale, 47.941f * scale));
                Points1st.Add(new PointF(9.663f * scale, 47.426f * scale));
                Points1st.Add(new PointF(8.854f * scale, 46.876f * scale));
                Points1st.Add(new PointF(8.073f * scale, 46.289f * scale));
                Points1st.Add(new PointF(7.325f * scale, 45.663f * scale));
                Points1st.Add(new PointF(6.805f * scale, 45.182f * scale));
                Points1st.Add(new PointF(5.943f * scale, 44.287f * scale));
                Points1st.Add(new PointF(5.31f * scale, 43.54f * scale));
                Points1st.Add(new PointF(4.717f * scale, 42.76f * scale));
                Points1st.Add(new PointF(4.164f * scale, 41.949f * scale));
                Points1st.Add(new PointF(3.649f * scale, 41.112f * scale));
                Points1st.Add(new PointF(3.174f * scale, 40.253f * scale));
                Points1st.Add(new PointF(2.94f * scale, 39.792f * scale));
                Points1st.Add(new PointF(2.34f * scale, 38.481f * scale));
                Points1st.Add(new PointF(1.979f * scale, 37.573f * scale));
                Points1st.Add(new PointF(1.652f * scale, 36.652f * scale));
                Points1st.Add(new PointF(1.36f * scale, 35.72f * scale));
                Points1st.Add(new PointF(1.099f * scale, 34.779f * scale));
                Points1st.Add(new PointF(0.925f * scale, 34.076f * scale));
                Points1st.Add(new PointF(0.667f * scale, 32.874f * scale));
                Points1st.Add(new PointF(0.494f * scale, 31.912f * scale));
                Points1st.Add(new PointF(0.348f * scale, 30.946f * scale));
                Points1st.Add(new PointF(0.229f * scale, 29.976f * scale));
                Points1st.Add(new PointF(0.136f * scale, 29.003f * scale));
                Points1st.Add(new PointF(0.067f * scale, 28.027f * scale));
                Points1st.Add(new PointF(0.023f * scale, 27.05f * scale));
                Points1st.Add(new PointF(0.002f * scale, 26.072f * scale));
                // The only point with X exactly 0, at Y 25.421. It fixes MinX at 0, so Width
                // equals MaxX here just as for the uppercase series.
                Points1st.Add(new PointF(0f * scale, 25.421f * scale));
                Points1st.Add(new PointF(0.026f * scale, 24.117f * scale));
                Points1st.Add(new PointF(0.073f * scale, 23.141f * scale));
                Points1st.Add(new PointF(0.144f * scale, 22.168f * scale));
                Points1st.Add(new PointF(0.239f * scale, 21.196f * scale));
                Points1st.Add(new PointF(0.361f * scale, 20.228f * scale));
                Points1st.Add(new PointF(0.49f * scale, 19.378f * scale));
                Points1st.Add(new PointF(0.685f * scale, 18.304f * scale));
                Points1st.Add(new PointF(0.89f * scale, 17.349f * scale));
                Points1st.Add(new PointF(1.125f * scale, 16.401f * scale));
                Points1st.Add(new PointF(1.39f * scale, 15.46f * scale));
                Points1st.Add(new PointF(1.687f * scale, 14.529f * scale));
                Points1st.Add(new PointF(2.017f * scale, 13.607f * scale));
                Points1st.Add(new PointF(2.504f * scale, 12.41f * scale));
                Points1st.Add(new PointF(2.78f * scale, 11.8f * scale));
                Points1st.Add(new PointF(3.215f * scale, 10.918f * scale));
                Points1st.Add(new PointF(3.686f * scale, 10.056f * scale));
                Points1st.Add(new PointF(4.196f * scale, 9.217f * scale));
                Points1st.Add(new PointF(4.744f * scale, 8.407f * scale));
                Points1st.Add(new PointF(5.333f * scale, 7.628f * scale));
                Points1st.Add(new PointF(5.988f * scale, 6.858f * scale));
                Points1st.Add(new PointF(6.634f * scale, 6.182f * scale));
                Points1st.Add(new PointF(7.343f * scale, 5.515f * scale));
                Points1st.Add(new PointF(8.086f * scale, 4.883f * scale));
                Points1st.Add(new PointF(8.857f * scale, 4.28f * scale));
                Points1st.Add(new PointF(9.653f * scale, 3.705f * scale));
                Points1st.Add(new PointF(10.468f * scale, 3.155f * scale));
                Points1st.Add(new PointF(10.887f * scale, 2.884f * scale));
                Points1st.Add(new PointF(12.144f * scale, 2.119f * scale));
                Points1st.Add(new PointF(13.003f * scale, 1.644f * scale));
                Points1st.Add(new PointF(13.879f * scale, 1.207f * scale));
                Points1st.Add(new PointF(14.772f * scale, 0.817f * scale));
                Points1st.Add(new PointF(16.004f * scale, 0.38f * scale));
                Points1st.Add(new PointF(16.614f * scale, 0.209f * scale));
                // Y goes negative here and bottoms out at -0.382 two points later. That value
                // becomes MinY for the Lower series.
                Points1st.Add(new PointF(17.563f * scale, -0.004f * scale));
                Points1st.Add(new PointF(18.526f * scale, -0.163f * scale));
                Points1st.Add(new PointF(19.499f * scale, -0.273f * scale));
                Points1st.Add(new PointF(20.48f * scale, -0.343f * scale));
                Points1st.Add(new PointF(21.829f * scale, -0.382f * scale));
                Points1st.Add(new PointF(22.448f * scale, -0.382f * scale));
                Points1st.Add(new PointF(23.429f * scale, -0.353f * scale));
                Points1st.Add(new PointF(24.402f * scale, -0.277f * scale));
                Points1st.Add(new PointF(25.803f * scale, -0.056f * scale));
                Points1st.Add(new PointF(26.315f * scale, 0.066f * scale));
                Points1st.Add(new PointF(27.249f * scale, 0.347f * scale));
                Points1st.Add(new PointF(28.165f * scale, 0.691f * scale));
                Points1st.Add(new PointF(29.287f * scale, 1.196f * scale));
                Points1st.Add(new PointF(29.939f * scale, 1.529f * scale));
                Points1st.Add(new PointF(30.793f * scale, 2.011f * scale));
                Points1st.Add(new PointF(31.621f * scale, 2.534f * scale));
                Points1st.Add(new PointF(32.42f * scale, 3.098f * scale));
                Points1st.Add(new PointF(33.187f * scale, 3.703f * scale));
                Points1st.Add(new PointF(33.805f * scale, 4.245f * scale));
                Points1st.Add(new PointF(34.611f * scale, 5.036f * scale));
                Points1st.Add(new PointF(35.267f * scale, 5.76f * scale));
                Points1st.Add(new PointF(35.886f * scale, 6.518f * scale));
                Points1st.Add(new PointF(36.469f * scale, 7.305f * scale));
                Points1st.Add(new PointF(37.017f * scale, 8.119f * scale));
                Points1st.Add(new PointF(37.67f * scale, 9.199f * scale));
                Points1st.Add(new PointF(38.01f * scale, 9.813f * scale));
                Points1st.Add(new PointF(38.455f * scale, 10.687f * scale));
                Points1st.Add(new PointF(38.865f * scale, 11.576f * scale));
                Points1st.Add(new PointF(39.241f * scale, 12.481f * scale));
                Points1st.Add(new PointF(39.582f * scale, 13.398f * scale));
                Points1st.Add(new PointF(39.888f * scale, 14.327f * scale));
                Points1st.Add(new PointF(40.157f * scale, 15.266f * scale));
                Points1st.Add(new PointF(40.392f * scale, 16.221f * scale));
                Points1st.Add(new PointF(40.588f * scale, 17.17f * scale));
                Points1st.Add(new PointF(40.752f * scale, 18.133f * scale));
                Points1st.Add(new PointF(40.884f * scale, 19.1f * scale));
                Points1st.Add(new PointF(40.988f * scale, 20.072f * scale));
                Points1st.Add(new PointF(41.066f * scale, 21.046f * scale));
                Points1st.Add(new PointF(41.122f * scale, 22.022f * scale));
                Points1st.Add(new PointF(41.154f * scale, 22.917f * scale));
                Points1st.Add(new PointF(41.174f * scale, 23.975f * scale));
                // Largest X in the outline, 41.179, which becomes MaxX. Width for this series is
                // therefore 41.179 * scale.
                Points1st.Add(new PointF(41.179f * scale, 24.95f * scale));
                Points1st.Add(new PointF(41.175f * scale, 25.925f * scale));
                Points1st.Add(new PointF(41.166f * scale, 26.9f * scale));
                Points1st.Add(new PointF(41.158f * scale, 27.875f * scale));
                // Last point on the right side before the outline turns sharply. The next point
                // shares Y=28.85, so the pair forms one straight horizontal edge from X 41.154 in
                // to 12.323.
                Points1st.Add(new PointF(41.154f * scale, 28.85f * scale));
                // From this inner end of the horizontal edge, the outline curves back toward
                // increasing X and Y, heading back toward the region near the start point.
                Points1st.Add(new PointF(12.323f * scale, 28.85f * scale));
                Points1st.Add(new PointF(12.332f * scale, 29.306f * scale));
                Points1st.Add(new PointF(12.359f * scale, 29.762f * scale));
                Points1st.Add(new PointF(12.403f * scale, 30.216f * scale));
                Points1st.Add(new PointF(12.464f * scale, 30.669f * scale));
                Points1st.Add(new PointF(12.542f * scale, 31.119f * scale));
                Points1st.Add(new PointF(12.654f * scale, 31.651f * scale));
                Points1st.Add(new PointF(12.743f * scale, 32.011f * scale));
                Points1st.Add(new PointF(12.866f * scale, 32.452f * scale));
                Points1st.Add(new PointF(13.004f * scale, 32.888f * scale));
                Points1st.Add(new PointF(13.156f * scale, 33.318f * scale));
                Points1st.Add(new PointF(13.324f * scale, 33.744f * scale));
                Points1st.Add(new PointF(13.505f * scale, 34.163f * scale));
                Points1st.Add(new PointF(13.702f * scale, 34.577f * scale));
                Points1st.Add(new PointF(13.912f * scale, 34.983f * scale));
                Points1st.Add(new PointF(14.061f * scale, 35.251f * scale));
                Points1st.Add(new PointF(14.376f * scale, 35.773f * scale));
                Points1st.Add(new PointF(14.63f * scale, 36.154f * scale));
                Points1st.Add(new PointF(14.9f * scale, 36.523f * scale));
                Points1st.Add(new PointF(15.187f * scale, 36.879f * scale));
                Points1st.Add(new PointF(15.491f * scale, 37.219f * scale));
                Points1st.Add(new PointF(15.84f * scale, 37.569f * scale));
                Points1st.Add(new PointF(16.155f * scale, 37.848f * scale));
                Points1st.Add(new PointF(16.514f * scale, 38.133f * scale));
                Points1st.Add(new PointF(16.889f * scale, 38.397f * scale));
                Points1st.Add(new PointF(17.279f * scale, 38.639f * scale));
                Points1st.Add(new PointF(17.683f * scale, 38.857f * scale));
                Points1st.Add(new PointF(18.098f * scale, 39.049f * scale));
                Points1st.Add(new PointF(18.323f * scale, 39.141f * scale));
                Points1st.Add(new PointF(18.96f * scale, 39.356f * scale));
                Points1st.Add(new PointF(19.404f * scale, 39.47f * scale));
                Points1st.Add(new PointF(19.853f * scale, 39.559f * scale));
                Points1st.Add(new PointF(20.307f * scale, 39.624f * scale));
                Points1st.Add(new PointF(20.765f * scale, 39.664f * scale));
                Points1st.Add(new PointF(21.225f * scale, 39.682f * scale));
                Points1st.Add(new PointF(21.634f * scale, 39.679f * scale));
                Points1st.Add(new PointF(22.143f * scale, 39.651f * scale));
                Points1st.Add(new PointF(22.6f * scale, 39.603f * scale));
                Points1st.Add(new PointF(23.054f * scale, 39.534f * scale));
                Points1st.Add(new PointF(23.503f * scale, 39.445f * scale));
                Points1st.Add(new PointF(23.948f * scale, 39.335f * scale));
                Points1st.Add(new PointF(24.386f * scale, 39.206f * scale));
                Points1st.Add(new PointF(25.027f * scale, 38.976f * scale));
                Points1st.Add(new PointF(25.24f * scale, 38.888f * scale));
                Points1st.Add(new PointF(25.654f * scale, 38.701f * scale));
                Points1st.Add(new PointF(26.061f * scale, 38.497f * scale));
                Points1st.Add(new PointF(26.459f * scale, 38.277f * scale));
                Points1st.Add(new PointF(26.851f * scale, 38.042f * scale));
                Points1st.Add(new PointF(27.237f * scale, 37.794f * scale));
                Points1st.Add(new PointF(27.67f * scale, 37.495f * scale));
                Points1st.Add(new PointF(27.99f * scale, 37.26f * scale));
                Points1st.Add(new PointF(28.346f * scale, 36.968f * scale));
                Points1st.Add(new PointF(28.672f * scale, 36.649f * scale));
                // Final point, which does not match the start (37.941, 43.126). AddPolygon closes
                // the figure with one straight segment from here back to that start, so that
                // segment forms the end face of the open stroke.
                Points1st.Add(new PointF(28.953f * scale, 36.292f * scale));

                // Inner contour for Lower: 42 points, beginning with a straight edge along
                // Y=18.811 from X 12.944 to 28.338 and curving back through Y 10.326. Its extent,
                // X 12.944 to 28.338 and Y 10.326 to 18.811, lies within the outer outline's
                // bounding box. The last point (12.976, 18.202) is left for AddPolygon to join
                // back to this start.
                Points2nd.Add(new PointF(12.944f * scale, 18.811f * scale));
                Points2nd.Add(new PointF(28.338f * scale, 18.811f * scale));
                Points2nd.Add(new PointF(28.324f * scale, 18.199f * scale));
                Points2nd.Add(new PointF(28.278f * scale, 17.586f * scale));
                Points2nd.Add(new PointF(28.196f * scale, 16.977f * scale));
                Points2nd.Add(new PointF(28.076f * scale, 16.374f * scale));
                Points2nd.Add(new PointF(27.914f * scale, 15.781f * scale));
                Points2nd.Add(new PointF(27.759f * scale, 15.333f * scale));
                Points2nd.Add(new PointF(27.452f * scale, 14.637f * scale));
                Points2nd.Add(new PointF(27.152f * scale, 14.093f * scale));
                Points2nd.Add(new PointF(26.81f * scale, 13.573f * scale));
                Points2nd.Add(new PointF(26.429f * scale, 13.079f * scale));
                Points2nd.Add(new PointF(26.01f * scale, 12.615f * scale));
                Points2nd.Add(new PointF(25.558f * scale, 12.185f * scale));
                Points2nd.Add(new PointF(25.074f * scale, 11.792f * scale));
                Points2nd.Add(new PointF(24.366f * scale, 11.319f * scale));
                Points2nd.Add(new PointF(24.025f * scale, 11.13f * scale));
                Points2nd.Add(new PointF(23.464f * scale, 10.868f * scale));
                Points2nd.Add(new PointF(22.885f * scale, 10.654f * scale));
                Points2nd.Add(new PointF(22.29f * scale, 10.492f * scale));
                Points2nd.Add(new PointF(21.684f * scale, 10.383f * scale));
                Points2nd.Add(new PointF(20.931f * scale, 10.326f * scale));
                Points2nd.Add(new PointF(20.449f * scale, 10.334f * scale));
                Points2nd.Add(new PointF(19.829f * scale, 10.396f * scale));
                Points2nd.Add(new PointF(19.215f * scale, 10.512f * scale));
                Points2nd.Add(new PointF(18.612f * scale, 10.68f * scale));
                Points2nd.Add(new PointF(18.025f * scale, 10.899f * scale));
                Points2nd.Add(new PointF(17.46f * scale, 11.165f * scale));
                Points2nd.Add(new PointF(16.923f * scale, 11.478f * scale));
                Points2nd.Add(new PointF(16.337f * scale, 11.899f * scale));
                Points2nd.Add(new PointF(15.952f * scale, 12.233f * scale));
                Points2nd.Add(new PointF(15.522f * scale, 12.668f * scale));
                Points2nd.Add(new PointF(15.128f * scale, 13.137f * scale));
                Points2nd.Add(new PointF(14.767f * scale, 13.635f * scale));
                Points2nd.Add(new PointF(14.437f * scale, 14.158f * scale));
                Points2nd.Add(new PointF(14.136f * scale, 14.701f * scale));
                Points2nd.Add(new PointF(13.772f * scale, 15.457f * scale));
                Points2nd.Add(new PointF(13.612f * scale, 15.831f * scale));
                Points2nd.Add(new PointF(13.391f * scale, 16.412f * scale));
                Points2nd.Add(new PointF(13.207f * scale, 17.002f * scale));
                Points2nd.Add(new PointF(13.066f * scale, 17.599f * scale));
                Points2nd.Add(new PointF(12.976f * scale, 18.202f * scale));

            }
            // Declared without values. Each branch of the following if assigns all four, which
            // satisfies C# definite assignment before Width and Height are computed.
            float MinX, MaxX, MinY, MaxY;
            // Every series other than Lower takes the single-contour path. If SeriesCode matches
            // none of the branches above, Points1st is empty here.
            if (SeriesCode != Characters.CharacterSeries.Lower)
            {
                // Stores a reference to the list itself, so the point list and the path built from
                // it below sit at index 0 of their respective collections.
                cChar.CharacterPoints.Add(Points1st);
                //Random Constants to List. Most will be used later to calculate character and column widths
                MinX = Points1st.Select(points => points.X).Min();
                // Min and Max on an empty float sequence throw InvalidOperationException. This
                // only happens when no branch above added points.
                MaxX = Points1st.Select(points => points.X).Max();
                MinY = Points1st.Select(points => points.Y).Min();
                MaxY = Points1st.Select(points => points.Y).Max();
                System.Drawing.Drawing2D.GraphicsPath cGPath;
                // A new GraphicsPath per call. AddPolygon turns the points into one closed figure,
                // joining the last point to the first when they differ.
                cGPath = new System.Drawing.Drawing2D.GraphicsPath();
                cGPath.AddPolygon(Points1st.ToArray());
                // CharacterPaths receives the path at the same index as its point list in
                // CharacterPoints, so the two collections stay paired by position.
                cChar.CharacterPaths.Add(cGPath);
            }
            else
            {
                // The outer outline is added first and the inner contour second. This order must
                // match the order of the paths added below so that index 0 and index 1 refer to
                // the same contour in both collections.
                cChar.CharacterPoints.Add(Points1st);
                // Points2nd is always non-empty on this branch, because it is filled only inside
                // the Lower case.
                cChar.CharacterPoints.Add(Points2nd);
                //Random Constants to List. Most will be used later to calculate character and column widths
                MinX = Points1st.Select(points => points.X).Min();
                // MaxX is 41.179 * scale and MinX is 0 for the Lower table, taken from the points
                // noted in the outline above.
                MaxX = Points1st.Select(points => points.X).Max();
                // MinY is -0.382 * scale and MaxY is 50.898 * scale for the Lower table.
                MinY = Points1st.Select(points => points.Y).Min();
                MaxY = Points1st.Select(points => points.Y).Max();

                System.Drawing.Drawing2D.GraphicsPath cGPath;
                // First path, built from the outer outline, to pair with CharacterPoints index 0.
                cGPath = new System.Drawing.Drawing2D.GraphicsPath();
                cGPath.AddPolygon(Points1st.ToArray());
                // Added before cGPath is reassigned. The collection keeps its own reference, so
                // pointing the variable at a new path below leaves this one intact.
                cChar.CharacterPaths.Add(cGPath);
                // A separate GraphicsPath rather than a second figure in the same path, so each
                // contour is its own entry in CharacterPaths.
                cGPath = new System.Drawing.Drawing2D.GraphicsPath();
                cGPath.AddPolygon(Points2nd.ToArray());
                // Second path, for the inner contour, pairing with CharacterPoints index 1.
                cChar.CharacterPaths.Add(cGPath);

            }
            //Give the character the overall height and width
            cChar.Width = MaxX - MinX;
            // Width and Height are bounding-box extents, so they stay non-negative even if scale
            // is negative. Uppercase tables give Height 50 * scale and Width equal to the longest
            // arm, for example 15.830 * scale for series A. The Lower table gives Height (50.898 -
            // (-0.382)) * scale = 51.28 * scale and Width 41.179 * scale. A CharacterHeight of 0
            // collapses every point to the origin, making both 0.
            cChar.Height = MaxY - MinY;
            // The returned Character owns the point lists and GraphicsPath objects created in this
            // call; nothing from them is kept in the class.
            return cChar;
        }
    }

}
