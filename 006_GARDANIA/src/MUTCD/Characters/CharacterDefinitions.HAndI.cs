using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns the H glyph for the current SeriesCode, scaled so that coordinates written
        /// against DefaultHeight come out at CharacterHeight; the result holds exactly one point
        /// list and one matching path.
        /// </summary>
        public Character H(float CharacterHeight)
        {
            // Every coordinate below is multiplied by this factor, so the tables are written once
            // at the default size. With CharacterHeight equal to DefaultHeight, x is 1 and the
            // points keep their listed values; at twice DefaultHeight, the series A stem edge at
            // 4.688 becomes 9.376.
            float x = CharacterHeight / DefaultHeight;
            Character CurrentCharacter = new Character();
            // One closed outline in drawing order; the bounds and the GraphicsPath below are both
            // built from this list.
            List<PointF> CharacterPoints = new List<PointF>();

            // The branch is chosen only by SeriesCode. From A through F, the same twelve-corner H
            // shape gets wider overall: the right edge moves from 17.643 in A to 44.636 in F,
            // while the height stays 0 to 50.
            if (SeriesCode == CharacterSeries.A)
            {
                // The trace runs up the outer left edge, across the top of the crossbar, up and
                // around the right stem, back along the underside of the crossbar, and down the
                // inner left edge to the start.
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(4.688f * x, 50 * x));
                CharacterPoints.Add(new PointF(4.688f * x, 26.32f * x));
                // The crossbar lies between y 21.635 and 26.32 here, so it is about 4.685 units
                // thick, close to the 4.688 stem width.
                CharacterPoints.Add(new PointF(13.211f * x, 26.32f * x));
                CharacterPoints.Add(new PointF(13.211f * x, 50 * x));
                CharacterPoints.Add(new PointF(17.643f * x, 50 * x));
                CharacterPoints.Add(new PointF(17.643f * x, 0 * x));
                CharacterPoints.Add(new PointF(13.211f * x, 0 * x));
                CharacterPoints.Add(new PointF(13.211f * x, 21.635f * x));
                CharacterPoints.Add(new PointF(4.688f * x, 21.635f * x));
                CharacterPoints.Add(new PointF(4.688f * x, 0 * x));
                // Repeating the first point adds nothing to the bounds, since AddPolygon closes
                // the figure back to its first point anyway.
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(6.011f * x, 50 * x));
                CharacterPoints.Add(new PointF(6.011f * x, 26.452f * x));
                CharacterPoints.Add(new PointF(13.922f * x, 26.452f * x));
                CharacterPoints.Add(new PointF(13.922f * x, 50 * x));
                CharacterPoints.Add(new PointF(19.901f * x, 50 * x));
                CharacterPoints.Add(new PointF(19.901f * x, 0 * x));
                CharacterPoints.Add(new PointF(13.922f * x, 0 * x));
                CharacterPoints.Add(new PointF(13.922f * x, 20.289f * x));
                CharacterPoints.Add(new PointF(6.011f * x, 20.289f * x));
                CharacterPoints.Add(new PointF(6.011f * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // This outline stops at the inner left corner without repeating (0, 0). The figure
                // is still closed, because AddPolygon joins the last point back to the first.
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(6.346f * x, 50 * x));
                CharacterPoints.Add(new PointF(6.346f * x, 27.336f * x));
                CharacterPoints.Add(new PointF(18.364f * x, 27.336f * x));
                CharacterPoints.Add(new PointF(18.364f * x, 50 * x));
                CharacterPoints.Add(new PointF(24.935f * x, 50 * x));
                CharacterPoints.Add(new PointF(24.935f * x, 0 * x));
                CharacterPoints.Add(new PointF(18.364f * x, 0 * x));
                CharacterPoints.Add(new PointF(18.364f * x, 20.251f * x));
                CharacterPoints.Add(new PointF(6.346f * x, 20.251f * x));
                CharacterPoints.Add(new PointF(6.346f * x, 0 * x));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Worked numbers for D: each stem is 7.177 wide on the left and 31.545 − 24.211 =
                // 7.334 on the right, the crossbar runs from y 20.347 to 28.233, and Width comes
                // out as 31.545.
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(7.177f * x, 50 * x));
                CharacterPoints.Add(new PointF(7.177f * x, 28.233f * x));
                CharacterPoints.Add(new PointF(24.211f * x, 28.233f * x));
                CharacterPoints.Add(new PointF(24.211f * x, 50 * x));
                CharacterPoints.Add(new PointF(31.545f * x, 50 * x));
                CharacterPoints.Add(new PointF(31.545f * x, 0 * x));
                CharacterPoints.Add(new PointF(24.211f * x, 0 * x));
                CharacterPoints.Add(new PointF(24.211f * x, 20.347f * x));
                CharacterPoints.Add(new PointF(7.177f * x, 20.347f * x));
                CharacterPoints.Add(new PointF(7.177f * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(8.269f * x, 50 * x));
                CharacterPoints.Add(new PointF(8.269f * x, 27.949f * x));
                CharacterPoints.Add(new PointF(29.551f * x, 27.949f * x));
                CharacterPoints.Add(new PointF(29.551f * x, 50 * x));
                CharacterPoints.Add(new PointF(37.692f * x, 50 * x));
                CharacterPoints.Add(new PointF(37.692f * x, 0 * x));
                CharacterPoints.Add(new PointF(29.551f * x, 0 * x));
                CharacterPoints.Add(new PointF(29.551f * x, 19.423f * x));
                CharacterPoints.Add(new PointF(8.269f * x, 19.423f * x));
                CharacterPoints.Add(new PointF(8.269f * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(9.169f * x, 50 * x));
                CharacterPoints.Add(new PointF(9.169f * x, 28.028f * x));
                CharacterPoints.Add(new PointF(35.726f * x, 28.028f * x));
                CharacterPoints.Add(new PointF(35.726f * x, 50 * x));
                CharacterPoints.Add(new PointF(44.636f * x, 50 * x));
                CharacterPoints.Add(new PointF(44.636f * x, 0 * x));
                CharacterPoints.Add(new PointF(35.726f * x, 0 * x));
                CharacterPoints.Add(new PointF(35.726f * x, 18.685f * x));
                CharacterPoints.Add(new PointF(9.169f * x, 18.685f * x));
                CharacterPoints.Add(new PointF(9.169f * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // EMod keeps the same twelve-corner layout, with stems and a crossbar heavier than
                // in E: the left stem is 8.992 wide against 8.269 in E, and the crossbar spans y
                // 18.372 to 28.45.
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(8.992f * x, 50 * x));
                CharacterPoints.Add(new PointF(8.992f * x, 28.45f * x));
                CharacterPoints.Add(new PointF(27.752f * x, 28.45f * x));
                CharacterPoints.Add(new PointF(27.752f * x, 50 * x));
                CharacterPoints.Add(new PointF(36.511f * x, 50 * x));
                CharacterPoints.Add(new PointF(36.511f * x, 0 * x));
                CharacterPoints.Add(new PointF(27.752f * x, 0 * x));
                CharacterPoints.Add(new PointF(27.752f * x, 18.372f * x));
                CharacterPoints.Add(new PointF(8.992f * x, 18.372f * x));
                CharacterPoints.Add(new PointF(8.992f * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // The Lower outline is a single polygon that includes the curved arch. It starts
                // on the stem's right edge near y 3, runs up to the slanted top, down the stem's
                // left side to the baseline at 50, and back up the stem's right edge to where the
                // arch begins.
                CharacterPoints.Add(new PointF(12.254f * x, 3.003f * x));
                // The stem's top is cut on a slant, from y −16.57 at x 12.254 to −11.934 at x 0.
                // Because these values are negative, Height for this series is 50 − (−16.57) =
                // 66.57 rather than 50.
                CharacterPoints.Add(new PointF(12.254f * x, -16.57f * x));
                CharacterPoints.Add(new PointF(0 * x, -11.934f * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(12.254f * x, 50 * x));
                CharacterPoints.Add(new PointF(12.254f * x, 18.33f * x));
                // From here to 28.372, 20.453, the points trace the inside of the arch in short
                // straight segments. They rise from the stem to a lowest y of about 12.066 near x
                // 20.3, then return to the right leg's inner edge.
                CharacterPoints.Add(new PointF(12.368f * x, 17.944f * x));
                CharacterPoints.Add(new PointF(12.503f * x, 17.565f * x));
                CharacterPoints.Add(new PointF(12.659f * x, 17.193f * x));
                CharacterPoints.Add(new PointF(12.834f * x, 16.829f * x));
                CharacterPoints.Add(new PointF(13.028f * x, 16.472f * x));
                CharacterPoints.Add(new PointF(13.238f * x, 16.125f * x));
                CharacterPoints.Add(new PointF(13.465f * x, 15.787f * x));
                CharacterPoints.Add(new PointF(13.754f * x, 15.396f * x));
                CharacterPoints.Add(new PointF(13.962f * x, 15.14f * x));
                CharacterPoints.Add(new PointF(14.23f * x, 14.833f * x));
                CharacterPoints.Add(new PointF(14.511f * x, 14.538f * x));
                CharacterPoints.Add(new PointF(14.805f * x, 14.257f * x));
                CharacterPoints.Add(new PointF(15.11f * x, 13.989f * x));
                CharacterPoints.Add(new PointF(15.427f * x, 13.736f * x));
                CharacterPoints.Add(new PointF(15.755f * x, 13.5f * x));
                CharacterPoints.Add(new PointF(16.094f * x, 13.28f * x));
                CharacterPoints.Add(new PointF(16.443f * x, 13.079f * x));
                CharacterPoints.Add(new PointF(16.688f * x, 12.952f * x));
                CharacterPoints.Add(new PointF(17.171f * x, 12.733f * x));
                CharacterPoints.Add(new PointF(17.548f * x, 12.588f * x));
                CharacterPoints.Add(new PointF(17.931f * x, 12.462f * x));
                CharacterPoints.Add(new PointF(18.321f * x, 12.353f * x));
                CharacterPoints.Add(new PointF(18.715f * x, 12.262f * x));
                CharacterPoints.Add(new PointF(19.113f * x, 12.188f * x));
                CharacterPoints.Add(new PointF(19.459f * x, 12.137f * x));
                CharacterPoints.Add(new PointF(19.915f * x, 12.088f * x));
                CharacterPoints.Add(new PointF(20.317f * x, 12.066f * x));
                CharacterPoints.Add(new PointF(20.752f * x, 12.068f * x));
                CharacterPoints.Add(new PointF(21.119f * x, 12.094f * x));
                CharacterPoints.Add(new PointF(21.516f * x, 12.144f * x));
                CharacterPoints.Add(new PointF(21.912f * x, 12.217f * x));
                CharacterPoints.Add(new PointF(22.306f * x, 12.308f * x));
                CharacterPoints.Add(new PointF(22.697f * x, 12.417f * x));
                CharacterPoints.Add(new PointF(23.022f * x, 12.519f * x));
                CharacterPoints.Add(new PointF(23.471f * x, 12.676f * x));
                CharacterPoints.Add(new PointF(23.849f * x, 12.828f * x));
                CharacterPoints.Add(new PointF(24.217f * x, 12.999f * x));
                CharacterPoints.Add(new PointF(24.57f * x, 13.192f * x));
                CharacterPoints.Add(new PointF(24.905f * x, 13.41f * x));
                CharacterPoints.Add(new PointF(25.066f * x, 13.532f * x));
                CharacterPoints.Add(new PointF(25.509f * x, 13.93f * x));
                CharacterPoints.Add(new PointF(25.78f * x, 14.227f * x));
                CharacterPoints.Add(new PointF(26.034f * x, 14.542f * x));
                CharacterPoints.Add(new PointF(26.275f * x, 14.87f * x));
                CharacterPoints.Add(new PointF(26.505f * x, 15.207f * x));
                CharacterPoints.Add(new PointF(26.623f * x, 15.389f * x));
                CharacterPoints.Add(new PointF(26.94f * x, 15.894f * x));
                CharacterPoints.Add(new PointF(27.145f * x, 16.242f * x));
                CharacterPoints.Add(new PointF(27.339f * x, 16.595f * x));
                CharacterPoints.Add(new PointF(27.521f * x, 16.953f * x));
                CharacterPoints.Add(new PointF(27.689f * x, 17.317f * x));
                CharacterPoints.Add(new PointF(27.88f * x, 17.789f * x));
                CharacterPoints.Add(new PointF(27.977f * x, 18.069f * x));
                CharacterPoints.Add(new PointF(28.094f * x, 18.456f * x));
                CharacterPoints.Add(new PointF(28.192f * x, 18.849f * x));
                CharacterPoints.Add(new PointF(28.269f * x, 19.247f * x));
                CharacterPoints.Add(new PointF(28.326f * x, 19.648f * x));
                CharacterPoints.Add(new PointF(28.361f * x, 20.05f * x));
                CharacterPoints.Add(new PointF(28.372f * x, 20.453f * x));
                // Inner and outer edges of the right leg, running straight down to y 50; the leg
                // is 40.626 − 28.372 = 12.254 wide, the same as the stem.
                CharacterPoints.Add(new PointF(28.372f * x, 50 * x));
                CharacterPoints.Add(new PointF(40.626f * x, 50 * x));
                // From the top of the right leg's outer edge, the points follow the outside of the
                // arch back toward the stem, passing slightly below y 0.
                CharacterPoints.Add(new PointF(40.626f * x, 18.557f * x));
                CharacterPoints.Add(new PointF(40.615f * x, 17.872f * x));
                CharacterPoints.Add(new PointF(40.58f * x, 17.186f * x));
                CharacterPoints.Add(new PointF(40.523f * x, 16.501f * x));
                CharacterPoints.Add(new PointF(40.444f * x, 15.818f * x));
                CharacterPoints.Add(new PointF(40.342f * x, 15.137f * x));
                CharacterPoints.Add(new PointF(40.219f * x, 14.46f * x));
                CharacterPoints.Add(new PointF(40.074f * x, 13.787f * x));
                CharacterPoints.Add(new PointF(39.907f * x, 13.12f * x));
                CharacterPoints.Add(new PointF(39.72f * x, 12.458f * x));
                CharacterPoints.Add(new PointF(39.617f * x, 12.124f * x));
                CharacterPoints.Add(new PointF(39.283f * x, 11.158f * x));
                CharacterPoints.Add(new PointF(39.034f * x, 10.519f * x));
                CharacterPoints.Add(new PointF(38.764f * x, 9.889f * x));
                CharacterPoints.Add(new PointF(38.474f * x, 9.268f * x));
                CharacterPoints.Add(new PointF(38.164f * x, 8.656f * x));
                CharacterPoints.Add(new PointF(37.936f * x, 8.236f * x));
                CharacterPoints.Add(new PointF(37.482f * x, 7.46f * x));
                CharacterPoints.Add(new PointF(37.11f * x, 6.88f * x));
                CharacterPoints.Add(new PointF(36.716f * x, 6.315f * x));
                CharacterPoints.Add(new PointF(36.299f * x, 5.768f * x));
                CharacterPoints.Add(new PointF(35.86f * x, 5.241f * x));
                CharacterPoints.Add(new PointF(35.397f * x, 4.736f * x));
                CharacterPoints.Add(new PointF(35.056f * x, 4.395f * x));
                CharacterPoints.Add(new PointF(34.399f * x, 3.803f * x));
                CharacterPoints.Add(new PointF(33.866f * x, 3.373f * x));
                CharacterPoints.Add(new PointF(33.315f * x, 2.966f * x));
                CharacterPoints.Add(new PointF(32.747f * x, 2.58f * x));
                CharacterPoints.Add(new PointF(32.165f * x, 2.212f * x));
                CharacterPoints.Add(new PointF(31.571f * x, 1.86f * x));
                CharacterPoints.Add(new PointF(31.216f * x, 1.659f * x));
                CharacterPoints.Add(new PointF(30.357f * x, 1.201f * x));
                CharacterPoints.Add(new PointF(29.738f * x, 0.898f * x));
                CharacterPoints.Add(new PointF(29.111f * x, 0.617f * x));
                CharacterPoints.Add(new PointF(28.475f * x, 0.364f * x));
                CharacterPoints.Add(new PointF(27.829f * x, 0.14f * x));
                // These arch points dip to about −0.554, so the arch pokes a little past y 0. MinY
                // still comes from the stem top at −16.57.
                CharacterPoints.Add(new PointF(27.279f * x, -0.021f * x));
                CharacterPoints.Add(new PointF(26.511f * x, -0.202f * x));
                CharacterPoints.Add(new PointF(25.839f * x, -0.322f * x));
                CharacterPoints.Add(new PointF(25.16f * x, -0.412f * x));
                CharacterPoints.Add(new PointF(24.475f * x, -0.477f * x));
                CharacterPoints.Add(new PointF(23.787f * x, -0.52f * x));
                CharacterPoints.Add(new PointF(22.814f * x, -0.55f * x));
                CharacterPoints.Add(new PointF(22.403f * x, -0.554f * x));
                CharacterPoints.Add(new PointF(21.711f * x, -0.547f * x));
                CharacterPoints.Add(new PointF(21.021f * x, -0.521f * x));
                CharacterPoints.Add(new PointF(20.334f * x, -0.47f * x));
                CharacterPoints.Add(new PointF(19.653f * x, -0.39f * x));
                CharacterPoints.Add(new PointF(18.98f * x, -0.277f * x));
                CharacterPoints.Add(new PointF(18.11f * x, -0.069f * x));
                CharacterPoints.Add(new PointF(17.662f * x, 0.068f * x));
                CharacterPoints.Add(new PointF(17.019f * x, 0.301f * x));
                CharacterPoints.Add(new PointF(16.387f * x, 0.568f * x));
                CharacterPoints.Add(new PointF(15.765f * x, 0.862f * x));
                CharacterPoints.Add(new PointF(15.153f * x, 1.178f * x));
                CharacterPoints.Add(new PointF(14.797f * x, 1.371f * x));
                CharacterPoints.Add(new PointF(13.956f * x, 1.855f * x));
                CharacterPoints.Add(new PointF(13.374f * x, 2.217f * x));
                // This is the last arch point. AddPolygon joins it back to the first point at
                // 12.254, 3.003, which closes the arch onto the stem.
                CharacterPoints.Add(new PointF(12.806f * x, 2.598f * x));
            }
            // Each outline goes into CharacterPoints, and its path goes into CharacterPaths in the
            // same order, so the same index in both collections refers to the same contour.
            CurrentCharacter.CharacterPoints.Add(CharacterPoints);
            // Bounds are scanned over the scaled points, so Width and Height are already at the
            // requested size. When SeriesCode matches none of the branches, the list is empty and
            // LINQ Min on an empty float sequence throws InvalidOperationException.
            float MinX = CharacterPoints.Select(points => points.X).Min();
            float MaxX = CharacterPoints.Select(points => points.X).Max();
            float MinY = CharacterPoints.Select(points => points.Y).Min();
            float MaxY = CharacterPoints.Select(points => points.Y).Max();
            // Width is the span MaxX − MinX, not MaxX alone. For series A this is 17.643 − 0 =
            // 17.643 times x, and for Lower it is 40.626 − 0 = 40.626 times x.
            CurrentCharacter.Width = MaxX - MinX;
            CurrentCharacter.Height = MaxY - MinY;
            // The path is not disposed here; the returned Character takes it over along with the
            // point list.
            GraphicsPath CharacterPath = new GraphicsPath();
            // AddPolygon adds the points as one closed figure, so the path always ends back at the
            // first point, whether or not the list repeats it.
            CharacterPath.AddPolygon(CharacterPoints.ToArray());
            CurrentCharacter.CharacterPaths.Add(CharacterPath);
            return CurrentCharacter;
        }

        public Character I(float CharacterHeight)
        {
            float x = CharacterHeight / DefaultHeight;
            Character CurrentCharacter = new Character();
            List<PointF> CharacterPoints = new List<PointF>();
            // Filled only in the Lower branch, and used only when the guard after the main path is
            // built also sees Lower; in every other series it stays empty.
            List<PointF> AccentPoints = new List<PointF>();

            // In every branch, the main outline is a rectangle of width w by 50, with w growing
            // from 4.517 in A to 9.472 in EMod and 11.916 in Lower.
            if (SeriesCode == CharacterSeries.A)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(4.517f * x, 0 * x));
                CharacterPoints.Add(new PointF(4.517f * x, 50 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Here the four corners are listed starting from the right edge rather than the
                // origin. The bounds, the rectangle and the filled area match those of the other
                // order, because the path holds only this one figure.
                CharacterPoints.Add(new PointF(5.865f * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(5.865f * x, 50 * x));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                CharacterPoints.Add(new PointF(6.585f * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
                CharacterPoints.Add(new PointF(6.585f * x, 50 * x));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(7.211f * x, 0 * x));
                CharacterPoints.Add(new PointF(7.211f * x, 50 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(7.934f * x, 0 * x));
                CharacterPoints.Add(new PointF(7.934f * x, 50 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(8.854f * x, 0 * x));
                CharacterPoints.Add(new PointF(8.854f * x, 50 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(9.472f * x, 0 * x));
                CharacterPoints.Add(new PointF(9.472f * x, 50 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // The Lower stem is a plain rectangle, 11.916 by 50, with no slant. The dot is
                // drawn above it as a separate shape instead.
                CharacterPoints.Add(new PointF(0 * x, 0 * x));
                CharacterPoints.Add(new PointF(11.916f * x, 0 * x));
                CharacterPoints.Add(new PointF(11.916f * x, 50 * x));
                CharacterPoints.Add(new PointF(0 * x, 50 * x));

                // The dot is a closed polygon of short segments approximating a circle. Its
                // extreme points give a centre near 5.86, −10.323 and a radius of about 6.45:
                // 12.315 − 5.86 = 6.455 across, and −3.869 − (−10.323) = 6.454 down.
                AccentPoints.Add(new PointF(-0.594f * x, -10.323f * x));
                AccentPoints.Add(new PointF(-0.558f * x, -9.642f * x));
                AccentPoints.Add(new PointF(-0.45f * x, -8.965f * x));
                AccentPoints.Add(new PointF(-0.271f * x, -8.299f * x));
                AccentPoints.Add(new PointF(-0.021f * x, -7.655f * x));
                AccentPoints.Add(new PointF(0.451f * x, -6.802f * x));
                AccentPoints.Add(new PointF(0.693f * x, -6.466f * x));
                AccentPoints.Add(new PointF(1.15f * x, -5.936f * x));
                AccentPoints.Add(new PointF(1.667f * x, -5.457f * x));
                AccentPoints.Add(new PointF(2.233f * x, -5.032f * x));
                AccentPoints.Add(new PointF(2.841f * x, -4.666f * x));
                AccentPoints.Add(new PointF(3.483f * x, -4.364f * x));
                AccentPoints.Add(new PointF(4.152f * x, -4.129f * x));
                AccentPoints.Add(new PointF(4.839f * x, -3.967f * x));
                // Nearest point of the dot to the stem, at y −3.869, which leaves a gap of about
                // 3.9 units above the stem's y 0 edge.
                AccentPoints.Add(new PointF(5.86f * x, -3.869f * x));
                AccentPoints.Add(new PointF(6.236f * x, -3.877f * x));
                AccentPoints.Add(new PointF(6.931f * x, -3.954f * x));
                AccentPoints.Add(new PointF(7.612f * x, -4.108f * x));
                AccentPoints.Add(new PointF(8.274f * x, -4.335f * x));
                AccentPoints.Add(new PointF(8.907f * x, -4.633f * x));
                AccentPoints.Add(new PointF(9.505f * x, -4.996f * x));
                AccentPoints.Add(new PointF(10.06f * x, -5.421f * x));
                AccentPoints.Add(new PointF(10.621f * x, -5.965f * x));
                AccentPoints.Add(new PointF(11.012f * x, -6.441f * x));
                AccentPoints.Add(new PointF(11.399f * x, -7.025f * x));
                AccentPoints.Add(new PointF(11.721f * x, -7.645f * x));
                AccentPoints.Add(new PointF(11.976f * x, -8.294f * x));
                AccentPoints.Add(new PointF(12.162f * x, -8.962f * x));
                AccentPoints.Add(new PointF(12.276f * x, -9.642f * x));
                // Rightmost point of the dot, at 12.315. It extends about 0.4 past the stem's
                // right edge at 11.916, just as the left side reaches −0.594.
                AccentPoints.Add(new PointF(12.315f * x, -10.323f * x));
                AccentPoints.Add(new PointF(12.276f * x, -11.005f * x));
                AccentPoints.Add(new PointF(12.162f * x, -11.684f * x));
                AccentPoints.Add(new PointF(11.976f * x, -12.352f * x));
                AccentPoints.Add(new PointF(11.721f * x, -13.001f * x));
                AccentPoints.Add(new PointF(11.399f * x, -13.622f * x));
                AccentPoints.Add(new PointF(11.012f * x, -14.205f * x));
                AccentPoints.Add(new PointF(10.621f * x, -14.681f * x));
                AccentPoints.Add(new PointF(10.06f * x, -15.225f * x));
                AccentPoints.Add(new PointF(9.505f * x, -15.651f * x));
                AccentPoints.Add(new PointF(8.907f * x, -16.014f * x));
                AccentPoints.Add(new PointF(8.274f * x, -16.311f * x));
                AccentPoints.Add(new PointF(7.612f * x, -16.539f * x));
                AccentPoints.Add(new PointF(6.931f * x, -16.693f * x));
                AccentPoints.Add(new PointF(6.236f * x, -16.77f * x));
                // Farthest point from the stem, at y −16.777. It mirrors the 3.869 point about the
                // centre y −10.323.
                AccentPoints.Add(new PointF(5.86f * x, -16.777f * x));
                AccentPoints.Add(new PointF(4.839f * x, -16.68f * x));
                AccentPoints.Add(new PointF(4.152f * x, -16.517f * x));
                AccentPoints.Add(new PointF(3.483f * x, -16.283f * x));
                AccentPoints.Add(new PointF(2.841f * x, -15.98f * x));
                AccentPoints.Add(new PointF(2.233f * x, -15.614f * x));
                AccentPoints.Add(new PointF(1.667f * x, -15.189f * x));
                AccentPoints.Add(new PointF(1.15f * x, -14.71f * x));
                AccentPoints.Add(new PointF(0.693f * x, -14.181f * x));
                AccentPoints.Add(new PointF(0.451f * x, -13.844f * x));
                AccentPoints.Add(new PointF(-0.021f * x, -12.992f * x));
                AccentPoints.Add(new PointF(-0.271f * x, -12.347f * x));
                AccentPoints.Add(new PointF(-0.45f * x, -11.682f * x));
                AccentPoints.Add(new PointF(-0.558f * x, -11.004f * x));
            }
            // Index 0 of both collections is always the main outline; the dot, when present, is
            // added after it at index 1.
            CurrentCharacter.CharacterPoints.Add(CharacterPoints);
            // Bounds come only from the main outline, so Width and Height never include the dot.
            // For Lower they stay 11.916 by 50 times x, even though the dot reaches out to x
            // −0.594 and y −16.777.
            float MinX = CharacterPoints.Select(points => points.X).Min();
            float MaxX = CharacterPoints.Select(points => points.X).Max();
            float MinY = CharacterPoints.Select(points => points.Y).Min();
            float MaxY = CharacterPoints.Select(points => points.Y).Max();
            // Example: in series A at the default height, Width is 4.517 − 0 = 4.517 and Height is
            // 50 − 0 = 50.
            CurrentCharacter.Width = MaxX - MinX;
            CurrentCharacter.Height = MaxY - MinY;
            GraphicsPath CharacterPath = new GraphicsPath();
            CharacterPath.AddPolygon(CharacterPoints.ToArray());
            CurrentCharacter.CharacterPaths.Add(CharacterPath);
            // This check repeats the branch test above, so only the series that filled
            // AccentPoints adds a second contour; other series never get an empty list or path.
            if (SeriesCode == CharacterSeries.Lower)
            {
                CurrentCharacter.CharacterPoints.Add(AccentPoints);
                // A fresh GraphicsPath is needed because the previous one is already stored on the
                // Character. Adding the dot to it would change that stored main-outline path
                // instead of making a separate contour.
                CharacterPath = new GraphicsPath();
                CharacterPath.AddPolygon(AccentPoints.ToArray());
                CurrentCharacter.CharacterPaths.Add(CharacterPath);
            }
            // The returned Character holds one contour for every series except Lower, which holds
            // two: the stem first, then the dot.
            return CurrentCharacter;
        }
    }
}
