/*
 * Builds the outline of one round mark, scaled to a requested height, for the character series
 * that SeriesCode selects. Dot picks one of eight hard-coded 58-point lists, multiplies every
 * coordinate by CharacterHeight / DefaultHeight, and stores the result on a new Character in two
 * forms: the point list in CharacterPoints and a closed GraphicsPath in CharacterPaths. Width and
 * Height are then measured from the scaled points. SeriesCode and DefaultHeight are read from the
 * enclosing CharacterDefinitions instance, so the result depends on their values at call time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using ACADRoot = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Drawing.Drawing2D;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {        
        /// <summary>
        /// Returns a Character holding one closed outline. Every series yields the same kind of
        /// shape: 58 points on a near circle. The points run from the leftmost point, up over the
        /// top, down the right side, under the bottom and back, with the left and right halves
        /// mirrored about the centre x. Only the radius and centre change between series. For
        /// example, A is centred at (2.2585, 47.829) with radius 2.2585, and Lower is centred at
        /// (5.958, 43.546) with radius 6.454.
        /// </summary>
        public Character Dot(float CharacterHeight)
        {            
            // Ratio applied to every literal coordinate below. Example: if CharacterHeight is
            // twice DefaultHeight, scale is 2 and series A's rightmost point (4.517, 47.829)
            // becomes (9.034, 95.658). A CharacterHeight of 0 collapses every point onto the
            // origin, giving Width and Height of 0. A negative one mirrors the outline through the
            // origin, while Width and Height stay positive because each is max minus min. Because
            // the division is done in float, a DefaultHeight of 0 gives infinite or NaN
            // coordinates rather than an exception.
            float scale = CharacterHeight / DefaultHeight;
            // This method appends one point list and one path to this Character and sets its Width
            // and Height; everything else stays as the constructor left it.
            Character c = new Character();
            //Path 0
            List<PointF> Pts=new List<PointF>();
            // Exactly one branch fills Pts, chosen by testing SeriesCode against eight series
            // values in turn. If SeriesCode matches none of them, Pts stays empty. The Min call
            // after the chain then throws InvalidOperationException, because LINQ's Min has no
            // result for an empty float sequence, and no Character is returned. Every branch adds
            // 58 points in the same order, so point i plays the same role (start, top, right,
            // bottom) in every series.
            if (SeriesCode == Characters.CharacterSeries.A)
            {
                // Series A starts at its leftmost point. The circle is centred at (2.2585, 47.829)
                // with radius 2.2585, so the outline spans x 0 to 4.517 and y 45.571 to 50.088.
                // Starting at x = 0 makes XMin 0, so the left edge sits on the character's x
                // origin.
                Pts.Add(new PointF(0.000f * scale, 47.829f * scale));
                Pts.Add(new PointF(0.013f * scale, 48.068f * scale));
                Pts.Add(new PointF(0.050f * scale, 48.305f * scale));
                Pts.Add(new PointF(0.113f * scale, 48.538f * scale));
                Pts.Add(new PointF(0.201f * scale, 48.763f * scale));
                // The spacing between successive points is uneven: this step in x is 0.165, while
                // the first step is 0.013. The polygon joins consecutive points with straight
                // edges whatever their spacing.
                Pts.Add(new PointF(0.366f * scale, 49.062f * scale));
                Pts.Add(new PointF(0.450f * scale, 49.179f * scale));
                Pts.Add(new PointF(0.610f * scale, 49.365f * scale));
                Pts.Add(new PointF(0.791f * scale, 49.532f * scale));
                Pts.Add(new PointF(0.989f * scale, 49.681f * scale));
                Pts.Add(new PointF(1.202f * scale, 49.809f * scale));
                Pts.Add(new PointF(1.427f * scale, 49.915f * scale));
                Pts.Add(new PointF(1.661f * scale, 49.997f * scale));
                Pts.Add(new PointF(1.901f * scale, 50.054f * scale));
                // Topmost A point, at about the centre x. Its y of 50.088 becomes YMax for series
                // A, the only series whose top is not exactly 50.000.
                Pts.Add(new PointF(2.259f * scale, 50.088f * scale));
                Pts.Add(new PointF(2.390f * scale, 50.085f * scale));
                Pts.Add(new PointF(2.633f * scale, 50.058f * scale));
                Pts.Add(new PointF(2.872f * scale, 50.004f * scale));
                Pts.Add(new PointF(3.103f * scale, 49.925f * scale));
                Pts.Add(new PointF(3.325f * scale, 49.821f * scale));
                Pts.Add(new PointF(3.534f * scale, 49.694f * scale));
                Pts.Add(new PointF(3.728f * scale, 49.545f * scale));
                Pts.Add(new PointF(3.925f * scale, 49.354f * scale));
                Pts.Add(new PointF(4.062f * scale, 49.188f * scale));
                Pts.Add(new PointF(4.197f * scale, 48.984f * scale));
                Pts.Add(new PointF(4.310f * scale, 48.767f * scale));
                Pts.Add(new PointF(4.399f * scale, 48.539f * scale));
                Pts.Add(new PointF(4.464f * scale, 48.306f * scale));
                Pts.Add(new PointF(4.504f * scale, 48.068f * scale));
                // Rightmost A point, level with the start point at y 47.829. From here the order
                // goes down the right side, mirroring the upper half. This x of 4.517 is XMax, so
                // Width for series A is 4.517 × scale.
                Pts.Add(new PointF(4.517f * scale, 47.829f * scale));
                Pts.Add(new PointF(4.504f * scale, 47.591f * scale));
                Pts.Add(new PointF(4.464f * scale, 47.353f * scale));
                Pts.Add(new PointF(4.399f * scale, 47.119f * scale));
                Pts.Add(new PointF(4.310f * scale, 46.892f * scale));
                Pts.Add(new PointF(4.197f * scale, 46.675f * scale));
                Pts.Add(new PointF(4.062f * scale, 46.471f * scale));
                Pts.Add(new PointF(3.925f * scale, 46.304f * scale));
                Pts.Add(new PointF(3.728f * scale, 46.114f * scale));
                Pts.Add(new PointF(3.534f * scale, 45.965f * scale));
                Pts.Add(new PointF(3.325f * scale, 45.838f * scale));
                Pts.Add(new PointF(3.103f * scale, 45.734f * scale));
                Pts.Add(new PointF(2.872f * scale, 45.654f * scale));
                Pts.Add(new PointF(2.633f * scale, 45.600f * scale));
                Pts.Add(new PointF(2.390f * scale, 45.573f * scale));
                // Lowest A point, at y 45.571. With the top at 50.088, Height is 4.517 × scale,
                // the same as Width, as a circle requires.
                Pts.Add(new PointF(2.259f * scale, 45.571f * scale));
                Pts.Add(new PointF(1.901f * scale, 45.605f * scale));
                Pts.Add(new PointF(1.661f * scale, 45.662f * scale));
                Pts.Add(new PointF(1.427f * scale, 45.744f * scale));
                Pts.Add(new PointF(1.202f * scale, 45.850f * scale));
                Pts.Add(new PointF(0.989f * scale, 45.978f * scale));
                Pts.Add(new PointF(0.791f * scale, 46.126f * scale));
                Pts.Add(new PointF(0.610f * scale, 46.294f * scale));
                Pts.Add(new PointF(0.450f * scale, 46.479f * scale));
                Pts.Add(new PointF(0.366f * scale, 46.597f * scale));
                Pts.Add(new PointF(0.201f * scale, 46.896f * scale));
                Pts.Add(new PointF(0.113f * scale, 47.121f * scale));
                Pts.Add(new PointF(0.050f * scale, 47.354f * scale));
                // The last A point sits just below the start. No copy of the first point is added,
                // because AddPolygon closes the figure from here back to (0, 47.829).
                Pts.Add(new PointF(0.013f * scale, 47.591f * scale));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Series B: centre (2.9325, 47.067), radius 2.9325, spanning x 0 to 5.865 and y
                // 44.135 to 50.000. From this branch on, every top touches y 50.000 and the centre
                // drops as the radius grows. Larger dots therefore extend downward while their top
                // stays fixed.
                Pts.Add(new PointF(0.000f * scale, 47.067f * scale));
                Pts.Add(new PointF(0.016f * scale, 47.377f * scale));
                Pts.Add(new PointF(0.065f * scale, 47.685f * scale));
                Pts.Add(new PointF(0.147f * scale, 47.987f * scale));
                Pts.Add(new PointF(0.260f * scale, 48.280f * scale));
                Pts.Add(new PointF(0.475f * scale, 48.667f * scale));
                Pts.Add(new PointF(0.584f * scale, 48.820f * scale));
                Pts.Add(new PointF(0.793f * scale, 49.061f * scale));
                Pts.Add(new PointF(1.027f * scale, 49.279f * scale));
                Pts.Add(new PointF(1.284f * scale, 49.472f * scale));
                Pts.Add(new PointF(1.561f * scale, 49.638f * scale));
                Pts.Add(new PointF(1.853f * scale, 49.775f * scale));
                Pts.Add(new PointF(2.156f * scale, 49.882f * scale));
                Pts.Add(new PointF(2.469f * scale, 49.956f * scale));
                // Top B point, at x 2.933 (the centre x) and exactly y 50.000. It sets YMax for
                // this series.
                Pts.Add(new PointF(2.933f * scale, 50.000f * scale));
                Pts.Add(new PointF(3.103f * scale, 49.996f * scale));
                Pts.Add(new PointF(3.419f * scale, 49.962f * scale));
                Pts.Add(new PointF(3.729f * scale, 49.892f * scale));
                Pts.Add(new PointF(4.029f * scale, 49.788f * scale));
                Pts.Add(new PointF(4.317f * scale, 49.653f * scale));
                Pts.Add(new PointF(4.589f * scale, 49.488f * scale));
                Pts.Add(new PointF(4.841f * scale, 49.295f * scale));
                Pts.Add(new PointF(5.096f * scale, 49.048f * scale));
                Pts.Add(new PointF(5.273f * scale, 48.831f * scale));
                Pts.Add(new PointF(5.449f * scale, 48.566f * scale));
                Pts.Add(new PointF(5.595f * scale, 48.284f * scale));
                Pts.Add(new PointF(5.711f * scale, 47.989f * scale));
                Pts.Add(new PointF(5.796f * scale, 47.686f * scale));
                Pts.Add(new PointF(5.848f * scale, 47.377f * scale));
                // Rightmost B point. At scale 1, Width = 5.865 − 0 = 5.865.
                Pts.Add(new PointF(5.865f * scale, 47.067f * scale));
                Pts.Add(new PointF(5.848f * scale, 46.758f * scale));
                Pts.Add(new PointF(5.796f * scale, 46.449f * scale));
                Pts.Add(new PointF(5.711f * scale, 46.145f * scale));
                Pts.Add(new PointF(5.595f * scale, 45.851f * scale));
                Pts.Add(new PointF(5.449f * scale, 45.569f * scale));
                Pts.Add(new PointF(5.273f * scale, 45.304f * scale));
                Pts.Add(new PointF(5.096f * scale, 45.087f * scale));
                Pts.Add(new PointF(4.841f * scale, 44.840f * scale));
                Pts.Add(new PointF(4.589f * scale, 44.647f * scale));
                Pts.Add(new PointF(4.317f * scale, 44.482f * scale));
                Pts.Add(new PointF(4.029f * scale, 44.347f * scale));
                Pts.Add(new PointF(3.729f * scale, 44.243f * scale));
                Pts.Add(new PointF(3.419f * scale, 44.173f * scale));
                Pts.Add(new PointF(3.103f * scale, 44.139f * scale));
                // Lowest B point. At scale 1, Height = 50.000 − 44.135 = 5.865, matching Width.
                Pts.Add(new PointF(2.933f * scale, 44.135f * scale));
                Pts.Add(new PointF(2.469f * scale, 44.179f * scale));
                Pts.Add(new PointF(2.156f * scale, 44.253f * scale));
                Pts.Add(new PointF(1.853f * scale, 44.360f * scale));
                Pts.Add(new PointF(1.561f * scale, 44.497f * scale));
                Pts.Add(new PointF(1.284f * scale, 44.663f * scale));
                Pts.Add(new PointF(1.027f * scale, 44.856f * scale));
                Pts.Add(new PointF(0.793f * scale, 45.074f * scale));
                Pts.Add(new PointF(0.584f * scale, 45.315f * scale));
                Pts.Add(new PointF(0.475f * scale, 45.468f * scale));
                Pts.Add(new PointF(0.260f * scale, 45.855f * scale));
                Pts.Add(new PointF(0.147f * scale, 46.148f * scale));
                Pts.Add(new PointF(0.065f * scale, 46.450f * scale));
                // Last B point, closing back to the start (0, 47.067) through the polygon's
                // implicit final edge.
                Pts.Add(new PointF(0.016f * scale, 46.758f * scale));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C: centre (3.2925, 46.707), radius 3.2925, spanning x 0 to 6.585 and y
                // 43.415 to 50.000. The left edge again sits on x = 0.
                Pts.Add(new PointF(0.000f * scale, 46.707f * scale));
                Pts.Add(new PointF(0.018f * scale, 47.055f * scale));
                Pts.Add(new PointF(0.073f * scale, 47.400f * scale));
                Pts.Add(new PointF(0.165f * scale, 47.740f * scale));
                Pts.Add(new PointF(0.292f * scale, 48.069f * scale));
                Pts.Add(new PointF(0.533f * scale, 48.504f * scale));
                Pts.Add(new PointF(0.656f * scale, 48.675f * scale));
                Pts.Add(new PointF(0.890f * scale, 48.945f * scale));
                Pts.Add(new PointF(1.153f * scale, 49.190f * scale));
                Pts.Add(new PointF(1.442f * scale, 49.407f * scale));
                Pts.Add(new PointF(1.752f * scale, 49.593f * scale));
                Pts.Add(new PointF(2.080f * scale, 49.748f * scale));
                Pts.Add(new PointF(2.421f * scale, 49.867f * scale));
                Pts.Add(new PointF(2.772f * scale, 49.950f * scale));
                // Top C point, (3.293, 50.000), at the centre x.
                Pts.Add(new PointF(3.293f * scale, 50.000f * scale));
                Pts.Add(new PointF(3.484f * scale, 49.996f * scale));
                Pts.Add(new PointF(3.839f * scale, 49.957f * scale));
                Pts.Add(new PointF(4.186f * scale, 49.878f * scale));
                Pts.Add(new PointF(4.524f * scale, 49.762f * scale));
                Pts.Add(new PointF(4.847f * scale, 49.610f * scale));
                Pts.Add(new PointF(5.152f * scale, 49.425f * scale));
                Pts.Add(new PointF(5.435f * scale, 49.208f * scale));
                Pts.Add(new PointF(5.721f * scale, 48.931f * scale));
                Pts.Add(new PointF(5.921f * scale, 48.688f * scale));
                Pts.Add(new PointF(6.118f * scale, 48.390f * scale));
                Pts.Add(new PointF(6.282f * scale, 48.074f * scale));
                Pts.Add(new PointF(6.413f * scale, 47.743f * scale));
                Pts.Add(new PointF(6.508f * scale, 47.402f * scale));
                Pts.Add(new PointF(6.566f * scale, 47.055f * scale));
                // Rightmost C point. Width = 6.585 × scale, so at scale 0.5 it is 3.2925.
                Pts.Add(new PointF(6.585f * scale, 46.707f * scale));
                Pts.Add(new PointF(6.566f * scale, 46.360f * scale));
                Pts.Add(new PointF(6.508f * scale, 46.013f * scale));
                Pts.Add(new PointF(6.413f * scale, 45.672f * scale));
                Pts.Add(new PointF(6.282f * scale, 45.341f * scale));
                Pts.Add(new PointF(6.118f * scale, 45.025f * scale));
                Pts.Add(new PointF(5.921f * scale, 44.727f * scale));
                Pts.Add(new PointF(5.721f * scale, 44.484f * scale));
                Pts.Add(new PointF(5.435f * scale, 44.207f * scale));
                Pts.Add(new PointF(5.152f * scale, 43.990f * scale));
                Pts.Add(new PointF(4.847f * scale, 43.804f * scale));
                Pts.Add(new PointF(4.524f * scale, 43.653f * scale));
                Pts.Add(new PointF(4.186f * scale, 43.537f * scale));
                Pts.Add(new PointF(3.839f * scale, 43.458f * scale));
                Pts.Add(new PointF(3.484f * scale, 43.419f * scale));
                // Lowest C point, y 43.415. Height = 50.000 − 43.415 = 6.585 at scale 1.
                Pts.Add(new PointF(3.293f * scale, 43.415f * scale));
                Pts.Add(new PointF(2.772f * scale, 43.465f * scale));
                Pts.Add(new PointF(2.421f * scale, 43.547f * scale));
                Pts.Add(new PointF(2.080f * scale, 43.667f * scale));
                Pts.Add(new PointF(1.752f * scale, 43.821f * scale));
                Pts.Add(new PointF(1.442f * scale, 44.008f * scale));
                Pts.Add(new PointF(1.153f * scale, 44.225f * scale));
                Pts.Add(new PointF(0.890f * scale, 44.469f * scale));
                Pts.Add(new PointF(0.656f * scale, 44.740f * scale));
                Pts.Add(new PointF(0.533f * scale, 44.911f * scale));
                Pts.Add(new PointF(0.292f * scale, 45.346f * scale));
                Pts.Add(new PointF(0.165f * scale, 45.675f * scale));
                Pts.Add(new PointF(0.073f * scale, 46.014f * scale));
                Pts.Add(new PointF(0.018f * scale, 46.360f * scale));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Series D: centre (3.6055, 46.394), radius 3.6055, spanning x 0 to 7.211 and y
                // 42.789 to 50.000.
                Pts.Add(new PointF(0.000f * scale, 46.394f * scale));
                Pts.Add(new PointF(0.020f * scale, 46.775f * scale));
                Pts.Add(new PointF(0.080f * scale, 47.153f * scale));
                Pts.Add(new PointF(0.180f * scale, 47.525f * scale));
                Pts.Add(new PointF(0.320f * scale, 47.885f * scale));
                Pts.Add(new PointF(0.584f * scale, 48.361f * scale));
                Pts.Add(new PointF(0.719f * scale, 48.549f * scale));
                Pts.Add(new PointF(0.974f * scale, 48.845f * scale));
                Pts.Add(new PointF(1.263f * scale, 49.113f * scale));
                Pts.Add(new PointF(1.579f * scale, 49.350f * scale));
                Pts.Add(new PointF(1.919f * scale, 49.555f * scale));
                Pts.Add(new PointF(2.278f * scale, 49.724f * scale));
                Pts.Add(new PointF(2.651f * scale, 49.855f * scale));
                Pts.Add(new PointF(3.035f * scale, 49.945f * scale));
                // Top D point, (3.606, 50.000).
                Pts.Add(new PointF(3.606f * scale, 50.000f * scale));
                Pts.Add(new PointF(3.816f * scale, 49.996f * scale));
                Pts.Add(new PointF(4.204f * scale, 49.953f * scale));
                Pts.Add(new PointF(4.585f * scale, 49.867f * scale));
                Pts.Add(new PointF(4.954f * scale, 49.740f * scale));
                Pts.Add(new PointF(5.308f * scale, 49.573f * scale));
                Pts.Add(new PointF(5.642f * scale, 49.371f * scale));
                Pts.Add(new PointF(5.952f * scale, 49.133f * scale));
                Pts.Add(new PointF(6.265f * scale, 48.829f * scale));
                Pts.Add(new PointF(6.484f * scale, 48.563f * scale));
                Pts.Add(new PointF(6.700f * scale, 48.237f * scale));
                Pts.Add(new PointF(6.880f * scale, 47.890f * scale));
                Pts.Add(new PointF(7.023f * scale, 47.528f * scale));
                Pts.Add(new PointF(7.127f * scale, 47.154f * scale));
                Pts.Add(new PointF(7.190f * scale, 46.775f * scale));
                // Rightmost D point. It gives Width 7.211 × scale, level with the start at y
                // 46.394.
                Pts.Add(new PointF(7.211f * scale, 46.394f * scale));
                Pts.Add(new PointF(7.190f * scale, 46.014f * scale));
                Pts.Add(new PointF(7.127f * scale, 45.634f * scale));
                Pts.Add(new PointF(7.023f * scale, 45.261f * scale));
                Pts.Add(new PointF(6.880f * scale, 44.898f * scale));
                Pts.Add(new PointF(6.700f * scale, 44.551f * scale));
                Pts.Add(new PointF(6.484f * scale, 44.226f * scale));
                Pts.Add(new PointF(6.265f * scale, 43.960f * scale));
                Pts.Add(new PointF(5.952f * scale, 43.656f * scale));
                Pts.Add(new PointF(5.642f * scale, 43.418f * scale));
                Pts.Add(new PointF(5.308f * scale, 43.215f * scale));
                Pts.Add(new PointF(4.954f * scale, 43.049f * scale));
                Pts.Add(new PointF(4.585f * scale, 42.922f * scale));
                Pts.Add(new PointF(4.204f * scale, 42.836f * scale));
                Pts.Add(new PointF(3.816f * scale, 42.793f * scale));
                // Lowest D point, y 42.789. Height comes out at 7.211 × scale, equal to Width.
                Pts.Add(new PointF(3.606f * scale, 42.789f * scale));
                Pts.Add(new PointF(3.035f * scale, 42.843f * scale));
                Pts.Add(new PointF(2.651f * scale, 42.934f * scale));
                Pts.Add(new PointF(2.278f * scale, 43.065f * scale));
                Pts.Add(new PointF(1.919f * scale, 43.234f * scale));
                Pts.Add(new PointF(1.579f * scale, 43.438f * scale));
                Pts.Add(new PointF(1.263f * scale, 43.676f * scale));
                Pts.Add(new PointF(0.974f * scale, 43.943f * scale));
                Pts.Add(new PointF(0.719f * scale, 44.239f * scale));
                Pts.Add(new PointF(0.584f * scale, 44.427f * scale));
                Pts.Add(new PointF(0.320f * scale, 44.903f * scale));
                Pts.Add(new PointF(0.180f * scale, 45.263f * scale));
                Pts.Add(new PointF(0.080f * scale, 45.635f * scale));
                Pts.Add(new PointF(0.020f * scale, 46.014f * scale));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // Series E: centre (3.967, 46.033), radius 3.967, spanning x 0 to 7.934 and y
                // 42.066 to 50.000.
                Pts.Add(new PointF(0.000f * scale, 46.033f * scale));
                Pts.Add(new PointF(0.022f * scale, 46.451f * scale));
                Pts.Add(new PointF(0.088f * scale, 46.868f * scale));
                Pts.Add(new PointF(0.198f * scale, 47.277f * scale));
                Pts.Add(new PointF(0.352f * scale, 47.673f * scale));
                Pts.Add(new PointF(0.642f * scale, 48.197f * scale));
                Pts.Add(new PointF(0.791f * scale, 48.404f * scale));
                Pts.Add(new PointF(1.072f * scale, 48.729f * scale));
                Pts.Add(new PointF(1.389f * scale, 49.024f * scale));
                Pts.Add(new PointF(1.737f * scale, 49.285f * scale));
                Pts.Add(new PointF(2.111f * scale, 49.510f * scale));
                Pts.Add(new PointF(2.506f * scale, 49.696f * scale));
                Pts.Add(new PointF(2.917f * scale, 49.840f * scale));
                Pts.Add(new PointF(3.340f * scale, 49.940f * scale));
                // Top E point, (3.967, 50.000). This x is also the centre and the radius, because
                // the circle touches x = 0.
                Pts.Add(new PointF(3.967f * scale, 50.000f * scale));
                Pts.Add(new PointF(4.198f * scale, 49.995f * scale));
                Pts.Add(new PointF(4.625f * scale, 49.948f * scale));
                Pts.Add(new PointF(5.044f * scale, 49.853f * scale));
                Pts.Add(new PointF(5.451f * scale, 49.713f * scale));
                Pts.Add(new PointF(5.840f * scale, 49.531f * scale));
                Pts.Add(new PointF(6.207f * scale, 49.307f * scale));
                Pts.Add(new PointF(6.549f * scale, 49.046f * scale));
                Pts.Add(new PointF(6.893f * scale, 48.712f * scale));
                Pts.Add(new PointF(7.134f * scale, 48.419f * scale));
                Pts.Add(new PointF(7.371f * scale, 48.060f * scale));
                Pts.Add(new PointF(7.570f * scale, 47.679f * scale));
                Pts.Add(new PointF(7.727f * scale, 47.280f * scale));
                Pts.Add(new PointF(7.841f * scale, 46.869f * scale));
                Pts.Add(new PointF(7.911f * scale, 46.452f * scale));
                // Rightmost E point. Width = 7.934 × scale.
                Pts.Add(new PointF(7.934f * scale, 46.033f * scale));
                Pts.Add(new PointF(7.911f * scale, 45.614f * scale));
                Pts.Add(new PointF(7.841f * scale, 45.196f * scale));
                Pts.Add(new PointF(7.727f * scale, 44.785f * scale));
                Pts.Add(new PointF(7.570f * scale, 44.387f * scale));
                Pts.Add(new PointF(7.371f * scale, 44.005f * scale));
                Pts.Add(new PointF(7.134f * scale, 43.647f * scale));
                Pts.Add(new PointF(6.893f * scale, 43.354f * scale));
                Pts.Add(new PointF(6.549f * scale, 43.019f * scale));
                Pts.Add(new PointF(6.207f * scale, 42.758f * scale));
                Pts.Add(new PointF(5.840f * scale, 42.535f * scale));
                Pts.Add(new PointF(5.451f * scale, 42.352f * scale));
                Pts.Add(new PointF(5.044f * scale, 42.212f * scale));
                Pts.Add(new PointF(4.625f * scale, 42.118f * scale));
                Pts.Add(new PointF(4.198f * scale, 42.070f * scale));
                // Lowest E point, y 42.066. 50.000 − 42.066 = 7.934, equal to Width.
                Pts.Add(new PointF(3.967f * scale, 42.066f * scale));
                Pts.Add(new PointF(3.340f * scale, 42.126f * scale));
                Pts.Add(new PointF(2.917f * scale, 42.225f * scale));
                Pts.Add(new PointF(2.506f * scale, 42.370f * scale));
                Pts.Add(new PointF(2.111f * scale, 42.556f * scale));
                Pts.Add(new PointF(1.737f * scale, 42.780f * scale));
                Pts.Add(new PointF(1.389f * scale, 43.042f * scale));
                Pts.Add(new PointF(1.072f * scale, 43.336f * scale));
                Pts.Add(new PointF(0.791f * scale, 43.662f * scale));
                Pts.Add(new PointF(0.642f * scale, 43.868f * scale));
                Pts.Add(new PointF(0.352f * scale, 44.393f * scale));
                Pts.Add(new PointF(0.198f * scale, 44.789f * scale));
                Pts.Add(new PointF(0.088f * scale, 45.198f * scale));
                Pts.Add(new PointF(0.022f * scale, 45.614f * scale));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // Series F: centre (4.427, 45.573), radius 4.427, spanning x 0 to 8.854 and y
                // 41.146 to 50.000.
                Pts.Add(new PointF(0.000f * scale, 45.573f * scale));
                Pts.Add(new PointF(0.025f * scale, 46.040f * scale));
                Pts.Add(new PointF(0.098f * scale, 46.505f * scale));
                Pts.Add(new PointF(0.221f * scale, 46.961f * scale));
                Pts.Add(new PointF(0.393f * scale, 47.403f * scale));
                Pts.Add(new PointF(0.717f * scale, 47.988f * scale));
                Pts.Add(new PointF(0.882f * scale, 48.219f * scale));
                Pts.Add(new PointF(1.196f * scale, 48.582f * scale));
                Pts.Add(new PointF(1.550f * scale, 48.911f * scale));
                Pts.Add(new PointF(1.939f * scale, 49.202f * scale));
                Pts.Add(new PointF(2.356f * scale, 49.453f * scale));
                Pts.Add(new PointF(2.797f * scale, 49.661f * scale));
                Pts.Add(new PointF(3.255f * scale, 49.822f * scale));
                Pts.Add(new PointF(3.727f * scale, 49.933f * scale));
                // Top F point, (4.427, 50.000).
                Pts.Add(new PointF(4.427f * scale, 50.000f * scale));
                Pts.Add(new PointF(4.685f * scale, 49.995f * scale));
                Pts.Add(new PointF(5.161f * scale, 49.942f * scale));
                Pts.Add(new PointF(5.629f * scale, 49.836f * scale));
                Pts.Add(new PointF(6.082f * scale, 49.680f * scale));
                Pts.Add(new PointF(6.517f * scale, 49.476f * scale));
                Pts.Add(new PointF(6.927f * scale, 49.227f * scale));
                Pts.Add(new PointF(7.308f * scale, 48.936f * scale));
                Pts.Add(new PointF(7.692f * scale, 48.562f * scale));
                Pts.Add(new PointF(7.961f * scale, 48.236f * scale));
                Pts.Add(new PointF(8.226f * scale, 47.836f * scale));
                Pts.Add(new PointF(8.447f * scale, 47.410f * scale));
                Pts.Add(new PointF(8.622f * scale, 46.965f * scale));
                Pts.Add(new PointF(8.750f * scale, 46.506f * scale));
                Pts.Add(new PointF(8.828f * scale, 46.040f * scale));
                // Rightmost F point. Width = 8.854 × scale. Example: at scale 2 this point is
                // (17.708, 91.146).
                Pts.Add(new PointF(8.854f * scale, 45.573f * scale));
                Pts.Add(new PointF(8.828f * scale, 45.106f * scale));
                Pts.Add(new PointF(8.750f * scale, 44.640f * scale));
                Pts.Add(new PointF(8.622f * scale, 44.181f * scale));
                Pts.Add(new PointF(8.447f * scale, 43.736f * scale));
                Pts.Add(new PointF(8.226f * scale, 43.310f * scale));
                Pts.Add(new PointF(7.961f * scale, 42.910f * scale));
                Pts.Add(new PointF(7.692f * scale, 42.584f * scale));
                Pts.Add(new PointF(7.308f * scale, 42.210f * scale));
                Pts.Add(new PointF(6.927f * scale, 41.919f * scale));
                Pts.Add(new PointF(6.517f * scale, 41.670f * scale));
                Pts.Add(new PointF(6.082f * scale, 41.466f * scale));
                Pts.Add(new PointF(5.629f * scale, 41.310f * scale));
                Pts.Add(new PointF(5.161f * scale, 41.204f * scale));
                Pts.Add(new PointF(4.685f * scale, 41.151f * scale));
                // Lowest F point, y 41.146. Height = 8.854 at scale 1.
                Pts.Add(new PointF(4.427f * scale, 41.146f * scale));
                Pts.Add(new PointF(3.727f * scale, 41.213f * scale));
                Pts.Add(new PointF(3.255f * scale, 41.324f * scale));
                Pts.Add(new PointF(2.797f * scale, 41.485f * scale));
                Pts.Add(new PointF(2.356f * scale, 41.693f * scale));
                Pts.Add(new PointF(1.939f * scale, 41.944f * scale));
                Pts.Add(new PointF(1.550f * scale, 42.235f * scale));
                Pts.Add(new PointF(1.196f * scale, 42.564f * scale));
                Pts.Add(new PointF(0.882f * scale, 42.927f * scale));
                Pts.Add(new PointF(0.717f * scale, 43.158f * scale));
                Pts.Add(new PointF(0.393f * scale, 43.743f * scale));
                Pts.Add(new PointF(0.221f * scale, 44.185f * scale));
                Pts.Add(new PointF(0.098f * scale, 44.641f * scale));
                Pts.Add(new PointF(0.025f * scale, 45.106f * scale));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // Series EMod: centre (4.736, 45.264), radius 4.736, spanning x 0 to 9.472 and y
                // 40.528 to 50.000. Its dot is larger than that of any lettered series above.
                Pts.Add(new PointF(0.000f * scale, 45.264f * scale));
                Pts.Add(new PointF(0.026f * scale, 45.764f * scale));
                Pts.Add(new PointF(0.105f * scale, 46.261f * scale));
                Pts.Add(new PointF(0.237f * scale, 46.749f * scale));
                Pts.Add(new PointF(0.420f * scale, 47.222f * scale));
                Pts.Add(new PointF(0.767f * scale, 47.848f * scale));
                Pts.Add(new PointF(0.944f * scale, 48.095f * scale));
                Pts.Add(new PointF(1.280f * scale, 48.483f * scale));
                Pts.Add(new PointF(1.659f * scale, 48.835f * scale));
                Pts.Add(new PointF(2.074f * scale, 49.147f * scale));
                Pts.Add(new PointF(2.520f * scale, 49.415f * scale));
                Pts.Add(new PointF(2.992f * scale, 49.637f * scale));
                Pts.Add(new PointF(3.483f * scale, 49.809f * scale));
                Pts.Add(new PointF(3.987f * scale, 49.928f * scale));
                // Top EMod point, (4.736, 50.000).
                Pts.Add(new PointF(4.736f * scale, 50.000f * scale));
                Pts.Add(new PointF(5.012f * scale, 49.994f * scale));
                Pts.Add(new PointF(5.521f * scale, 49.938f * scale));
                Pts.Add(new PointF(6.022f * scale, 49.825f * scale));
                Pts.Add(new PointF(6.507f * scale, 49.658f * scale));
                Pts.Add(new PointF(6.972f * scale, 49.440f * scale));
                Pts.Add(new PointF(7.410f * scale, 49.173f * scale));
                Pts.Add(new PointF(7.818f * scale, 48.861f * scale));
                Pts.Add(new PointF(8.229f * scale, 48.462f * scale));
                Pts.Add(new PointF(8.516f * scale, 48.112f * scale));
                Pts.Add(new PointF(8.800f * scale, 47.685f * scale));
                Pts.Add(new PointF(9.036f * scale, 47.229f * scale));
                Pts.Add(new PointF(9.224f * scale, 46.753f * scale));
                Pts.Add(new PointF(9.360f * scale, 46.262f * scale));
                Pts.Add(new PointF(9.444f * scale, 45.764f * scale));
                // Rightmost EMod point. Width = 9.472 × scale.
                Pts.Add(new PointF(9.472f * scale, 45.264f * scale));
                Pts.Add(new PointF(9.444f * scale, 44.764f * scale));
                Pts.Add(new PointF(9.360f * scale, 44.266f * scale));
                Pts.Add(new PointF(9.224f * scale, 43.775f * scale));
                Pts.Add(new PointF(9.036f * scale, 43.299f * scale));
                Pts.Add(new PointF(8.800f * scale, 42.844f * scale));
                Pts.Add(new PointF(8.516f * scale, 42.416f * scale));
                Pts.Add(new PointF(8.229f * scale, 42.066f * scale));
                Pts.Add(new PointF(7.818f * scale, 41.667f * scale));
                Pts.Add(new PointF(7.410f * scale, 41.355f * scale));
                Pts.Add(new PointF(6.972f * scale, 41.088f * scale));
                Pts.Add(new PointF(6.507f * scale, 40.870f * scale));
                Pts.Add(new PointF(6.022f * scale, 40.703f * scale));
                Pts.Add(new PointF(5.521f * scale, 40.590f * scale));
                Pts.Add(new PointF(5.012f * scale, 40.534f * scale));
                // Lowest EMod point, y 40.528. 50.000 − 40.528 = 9.472, equal to Width.
                Pts.Add(new PointF(4.736f * scale, 40.528f * scale));
                Pts.Add(new PointF(3.987f * scale, 40.600f * scale));
                Pts.Add(new PointF(3.483f * scale, 40.719f * scale));
                Pts.Add(new PointF(2.992f * scale, 40.891f * scale));
                Pts.Add(new PointF(2.520f * scale, 41.113f * scale));
                Pts.Add(new PointF(2.074f * scale, 41.381f * scale));
                Pts.Add(new PointF(1.659f * scale, 41.693f * scale));
                Pts.Add(new PointF(1.280f * scale, 42.045f * scale));
                Pts.Add(new PointF(0.944f * scale, 42.433f * scale));
                Pts.Add(new PointF(0.767f * scale, 42.680f * scale));
                Pts.Add(new PointF(0.420f * scale, 43.306f * scale));
                Pts.Add(new PointF(0.237f * scale, 43.779f * scale));
                Pts.Add(new PointF(0.105f * scale, 44.267f * scale));
                Pts.Add(new PointF(0.026f * scale, 44.764f * scale));
            }
            else if(SeriesCode== CharacterSeries.Lower)
            {
                // Series Lower: centre (5.958, 43.546), radius 6.454, spanning x −0.496 to 12.412
                // and y 37.092 to 50.000. This is the only series whose circle is not tangent to x
                // = 0. Its left edge lies 0.496 × scale left of the x origin, so XMin is negative
                // here.
                Pts.Add(new PointF(-0.496f * scale, 43.546f * scale));
                Pts.Add(new PointF(-0.460f * scale, 44.227f * scale));
                Pts.Add(new PointF(-0.353f * scale, 44.904f * scale));
                Pts.Add(new PointF(-0.173f * scale, 45.570f * scale));
                Pts.Add(new PointF(0.077f * scale, 46.214f * scale));
                Pts.Add(new PointF(0.549f * scale, 47.067f * scale));
                Pts.Add(new PointF(0.790f * scale, 47.403f * scale));
                Pts.Add(new PointF(1.248f * scale, 47.933f * scale));
                Pts.Add(new PointF(1.764f * scale, 48.412f * scale));
                Pts.Add(new PointF(2.330f * scale, 48.837f * scale));
                Pts.Add(new PointF(2.939f * scale, 49.203f * scale));
                Pts.Add(new PointF(3.581f * scale, 49.505f * scale));
                Pts.Add(new PointF(4.250f * scale, 49.740f * scale));
                Pts.Add(new PointF(4.937f * scale, 49.902f * scale));
                // Top Lower point, (5.958, 50.000). The top still sits at y 50.000 even though the
                // centre is off the radius in x.
                Pts.Add(new PointF(5.958f * scale, 50.000f * scale));
                Pts.Add(new PointF(6.334f * scale, 49.992f * scale));
                Pts.Add(new PointF(7.029f * scale, 49.915f * scale));
                Pts.Add(new PointF(7.710f * scale, 49.761f * scale));
                Pts.Add(new PointF(8.371f * scale, 49.534f * scale));
                Pts.Add(new PointF(9.005f * scale, 49.236f * scale));
                Pts.Add(new PointF(9.603f * scale, 48.873f * scale));
                Pts.Add(new PointF(10.158f * scale, 48.448f * scale));
                Pts.Add(new PointF(10.719f * scale, 47.904f * scale));
                Pts.Add(new PointF(11.110f * scale, 47.428f * scale));
                Pts.Add(new PointF(11.497f * scale, 46.844f * scale));
                Pts.Add(new PointF(11.819f * scale, 46.224f * scale));
                Pts.Add(new PointF(12.074f * scale, 45.575f * scale));
                Pts.Add(new PointF(12.260f * scale, 44.907f * scale));
                Pts.Add(new PointF(12.374f * scale, 44.227f * scale));
                // Rightmost Lower point. Width = 12.412 − (−0.496) = 12.908 at scale 1. That
                // extent includes the part left of zero, while the −0.496 offset itself is kept
                // only in the points.
                Pts.Add(new PointF(12.412f * scale, 43.546f * scale));
                Pts.Add(new PointF(12.374f * scale, 42.864f * scale));
                Pts.Add(new PointF(12.260f * scale, 42.185f * scale));
                Pts.Add(new PointF(12.074f * scale, 41.517f * scale));
                Pts.Add(new PointF(11.819f * scale, 40.868f * scale));
                Pts.Add(new PointF(11.497f * scale, 40.247f * scale));
                Pts.Add(new PointF(11.110f * scale, 39.664f * scale));
                Pts.Add(new PointF(10.719f * scale, 39.188f * scale));
                Pts.Add(new PointF(10.158f * scale, 38.643f * scale));
                Pts.Add(new PointF(9.603f * scale, 38.218f * scale));
                Pts.Add(new PointF(9.005f * scale, 37.855f * scale));
                Pts.Add(new PointF(8.371f * scale, 37.558f * scale));
                Pts.Add(new PointF(7.710f * scale, 37.330f * scale));
                Pts.Add(new PointF(7.029f * scale, 37.176f * scale));
                Pts.Add(new PointF(6.334f * scale, 37.099f * scale));
                // Lowest Lower point, y 37.092. Height = 50.000 − 37.092 = 12.908 at scale 1,
                // matching Width.
                Pts.Add(new PointF(5.958f * scale, 37.092f * scale));
                Pts.Add(new PointF(4.937f * scale, 37.189f * scale));
                Pts.Add(new PointF(4.250f * scale, 37.352f * scale));
                Pts.Add(new PointF(3.581f * scale, 37.586f * scale));
                Pts.Add(new PointF(2.939f * scale, 37.889f * scale));
                Pts.Add(new PointF(2.330f * scale, 38.255f * scale));
                Pts.Add(new PointF(1.764f * scale, 38.680f * scale));
                Pts.Add(new PointF(1.248f * scale, 39.159f * scale));
                Pts.Add(new PointF(0.790f * scale, 39.688f * scale));
                Pts.Add(new PointF(0.549f * scale, 40.025f * scale));
                Pts.Add(new PointF(0.077f * scale, 40.877f * scale));
                Pts.Add(new PointF(-0.173f * scale, 41.522f * scale));
                Pts.Add(new PointF(-0.353f * scale, 42.187f * scale));
                // Last Lower point. AddPolygon's closing edge joins it back to (−0.496, 43.546).
                Pts.Add(new PointF(-0.460f * scale, 42.865f * scale));
            }
            // Stores the scaled outline as this Character's point list. The GraphicsPath below is
            // built from a separate array made by ToArray, so the path's points do not follow
            // later edits to Pts.
            c.CharacterPoints.Add(Pts);
            // The bounds come from the already scaled points, so they scale linearly: at scale 2,
            // series A gives XMin 0 and XMax 9.034. Each Min or Max walks all 58 points on its
            // own.
            float XMin = Pts.Select(points => points.X).Min();
            float XMax = Pts.Select(points => points.X).Max();
            // Y bounds. For example, series B at scale 1 gives YMin 44.135 and YMax 50.000.
            float YMin = Pts.Select(points => points.Y).Min();
            float YMax = Pts.Select(points => points.Y).Max();
            // Width and Height are extents only, with no offset. For every series they come out
            // equal up to float rounding, such as 4.517 for A and 12.908 for Lower at scale 1,
            // because each outline is a circle.
            c.Width = XMax - XMin;
            c.Height = YMax - YMin;
            // GraphicsPath holds GDI+ resources and is IDisposable. It is not disposed here
            // because the returned Character keeps it in CharacterPaths.
            GraphicsPath path0 = new GraphicsPath();
            // AddPolygon adds the points as one closed figure with straight edges and joins the
            // last point back to the first, so the 58 points give 58 edges.
            path0.AddPolygon(Pts.ToArray());
            // The outline is stored once as a point list and once as a path, in the same order. A
            // second outline would need both its list and its path appended in that same order to
            // keep them paired.
            c.CharacterPaths.Add(path0);
            // No per-series result is cached, so each call builds a new point list, a new path and
            // a new Character.
            return c;
        }
    }
}
