/*
 * Builds a scaled outline of a stem ending in a curved hook, picking one hard-coded set of
 * coordinates by the instance's SeriesCode and multiplying every coordinate by CharacterHeight
 * divided by DefaultHeight. Each series block appends one closed outline to charPoint1, in order
 * around the edge; the Lower block also fills charPoint2 with a separate round contour. The bounds
 * of charPoint1 then give Width and Height. Each point list is stored on a new Character both as
 * raw points and as a GraphicsPath polygon. The method reads SeriesCode and DefaultHeight but
 * changes no shared state, so calls need no particular order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using GARDANIA.MUTCD.Characters;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns a new Character whose points and paths are already scaled. Every coordinate is
        /// multiplied by the same ratio, so the shape keeps its proportions and scales about the
        /// origin (0, 0). Because x is scaled by the height ratio too, widths grow with height: a
        /// series whose base width is 17.381 units comes out 34.762 wide when the height is
        /// doubled. Nothing is cached, so each call allocates new lists, a new Character and new
        /// GraphicsPath objects.
        /// </summary>
        public Character J(float CharacterHeight)
        {
            // The one scale factor for the whole glyph, since the coordinates below are in
            // DefaultHeight units. A CharacterHeight equal to DefaultHeight leaves them unchanged.
            // One of twice DefaultHeight gives heightRatio 2, turning (17.381, 40.786) into
            // (34.762, 81.572). The result is a float division, so a zero DefaultHeight gives
            // infinite or NaN coordinates instead of an exception. A negative CharacterHeight
            // changes the sign of every coordinate, reflecting the shape through the origin.
            float heightRatio = CharacterHeight / DefaultHeight;
            // The result object. Below, the code only appends to its CharacterPoints and
            // CharacterPaths collections and sets Width and Height, so anything else the Character
            // constructor sets up is left as it is.
            Character myCharacter = new Character();
            // Receives the main outline of the selected series. Points go in boundary order, so
            // consecutive entries are neighbours along the edge. AddPolygon later joins them in
            // that order and closes the last point back to the first, which is why no block
            // repeats its starting point at the end.
            List<PointF> charPoint1 = new List<PointF>();
            // The second contour is filled only by the Lower block. For every other series it
            // stays empty and is never attached to the result, because the attach step at the end
            // repeats the same SeriesCode test.
            List<PointF> charPoint2 = new List<PointF>();

            /// ###############################################################################################################
            /// ################            "A" SERIES                                                               ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.A)
            {

                // "A" SERIES - POINTS
                charPoint1.Add(new PointF(17.381f * heightRatio, 40.786f * heightRatio));
                // The A list starts at (17.381, 40.786), on the right stem edge where the hook
                // curve meets it, and this point runs straight to y 0. With the next two points it
                // forms the stem: right edge at x 17.381, flat end along y 0, left edge at x
                // 12.961. That makes the A stem 4.42 units wide before scaling.
                charPoint1.Add(new PointF(17.381f * heightRatio, 0f * heightRatio));
                // The flat stem end lies on y 0, the smallest y in the A outline. So yMin is 0,
                // and Height for A equals the largest y, 50.83, times heightRatio.
                charPoint1.Add(new PointF(12.961f * heightRatio, 0f * heightRatio));
                // The left stem edge runs to y 41.697, further from y 0 than the right edge's
                // 40.786, and the inner side of the hook begins here. From this point on, the list
                // traces the inner curve in short steps of about 0.3 units, so straight segments
                // approximate the curve. Dropping points would make the facets visible once
                // heightRatio is large.
                charPoint1.Add(new PointF(12.961f * heightRatio, 41.697f * heightRatio));
                charPoint1.Add(new PointF(12.943f * heightRatio, 42.002f * heightRatio));
                charPoint1.Add(new PointF(12.893f * heightRatio, 42.303f * heightRatio));
                charPoint1.Add(new PointF(12.813f * heightRatio, 42.598f * heightRatio));
                charPoint1.Add(new PointF(12.706f * heightRatio, 42.889f * heightRatio));
                charPoint1.Add(new PointF(12.575f * heightRatio, 43.172f * heightRatio));
                charPoint1.Add(new PointF(12.421f * heightRatio, 43.449f * heightRatio));
                charPoint1.Add(new PointF(12.249f * heightRatio, 43.718f * heightRatio));
                charPoint1.Add(new PointF(12.06f * heightRatio, 43.979f * heightRatio));
                charPoint1.Add(new PointF(11.858f * heightRatio, 44.231f * heightRatio));
                charPoint1.Add(new PointF(11.565f * heightRatio, 44.559f * heightRatio));
                // Some neighbouring points here are much closer together than others, for example
                // (11.565, 44.559) to (11.424, 44.705). The spacing is not uniform, so code that
                // resamples or simplifies these lists cannot assume a fixed step.
                charPoint1.Add(new PointF(11.424f * heightRatio, 44.705f * heightRatio));
                charPoint1.Add(new PointF(11.195f * heightRatio, 44.924f * heightRatio));
                charPoint1.Add(new PointF(10.958f * heightRatio, 45.127f * heightRatio));
                charPoint1.Add(new PointF(10.712f * heightRatio, 45.313f * heightRatio));
                charPoint1.Add(new PointF(10.456f * heightRatio, 45.476f * heightRatio));
                charPoint1.Add(new PointF(10.107f * heightRatio, 45.652f * heightRatio));
                charPoint1.Add(new PointF(9.91f * heightRatio, 45.727f * heightRatio));
                charPoint1.Add(new PointF(9.62f * heightRatio, 45.814f * heightRatio));
                charPoint1.Add(new PointF(9.322f * heightRatio, 45.878f * heightRatio));
                charPoint1.Add(new PointF(9.016f * heightRatio, 45.925f * heightRatio));
                charPoint1.Add(new PointF(8.705f * heightRatio, 45.957f * heightRatio));
                charPoint1.Add(new PointF(8.39f * heightRatio, 45.98f * heightRatio));
                charPoint1.Add(new PointF(8.207f * heightRatio, 45.99f * heightRatio));
                // This is the largest y on the inner side, 46.005 at x 7.757. The matching outer
                // point further down is (8.207, 50.83), so the hook is about 4.8 units thick at
                // its deepest part, slightly more than the 4.42 across the stem.
                charPoint1.Add(new PointF(7.757f * heightRatio, 46.005f * heightRatio));
                charPoint1.Add(new PointF(7.445f * heightRatio, 45.999f * heightRatio));
                charPoint1.Add(new PointF(7.139f * heightRatio, 45.971f * heightRatio));
                charPoint1.Add(new PointF(6.842f * heightRatio, 45.912f * heightRatio));
                charPoint1.Add(new PointF(6.67f * heightRatio, 45.86f * heightRatio));
                charPoint1.Add(new PointF(6.289f * heightRatio, 45.681f * heightRatio));
                charPoint1.Add(new PointF(6.033f * heightRatio, 45.513f * heightRatio));
                charPoint1.Add(new PointF(5.79f * heightRatio, 45.319f * heightRatio));
                charPoint1.Add(new PointF(5.558f * heightRatio, 45.104f * heightRatio));
                charPoint1.Add(new PointF(5.239f * heightRatio, 44.767f * heightRatio));
                charPoint1.Add(new PointF(5.127f * heightRatio, 44.64f * heightRatio));
                charPoint1.Add(new PointF(4.926f * heightRatio, 44.399f * heightRatio));
                charPoint1.Add(new PointF(4.735f * heightRatio, 44.154f * heightRatio));
                charPoint1.Add(new PointF(4.556f * heightRatio, 43.904f * heightRatio));
                charPoint1.Add(new PointF(4.388f * heightRatio, 43.647f * heightRatio));
                charPoint1.Add(new PointF(4.233f * heightRatio, 43.384f * heightRatio));
                charPoint1.Add(new PointF(4.09f * heightRatio, 43.114f * heightRatio));
                // This is the last inner-curve point. The next entry jumps to (0, 44.834), a
                // straight cut about 4.44 units long that forms the end of the hook. That tip is
                // the only place in the A outline where x reaches 0, so it sets xMin and makes the
                // A Width 17.381 - 0 = 17.381 before scaling.
                charPoint1.Add(new PointF(3.96f * heightRatio, 42.836f * heightRatio));
                // Hook tip. From here the outer curve runs back with x increasing. The outline
                // therefore goes left along the inner curve, across the end and right along the
                // outer curve without crossing itself. Swapping the two runs would make the
                // polygon cross itself and fill the wrong regions.
                charPoint1.Add(new PointF(0f * heightRatio, 44.834f * heightRatio));
                charPoint1.Add(new PointF(0.208f * heightRatio, 45.274f * heightRatio));
                charPoint1.Add(new PointF(0.429f * heightRatio, 45.707f * heightRatio));
                charPoint1.Add(new PointF(0.664f * heightRatio, 46.134f * heightRatio));
                charPoint1.Add(new PointF(0.913f * heightRatio, 46.552f * heightRatio));
                charPoint1.Add(new PointF(1.177f * heightRatio, 46.962f * heightRatio));
                charPoint1.Add(new PointF(1.333f * heightRatio, 47.187f * heightRatio));
                charPoint1.Add(new PointF(1.759f * heightRatio, 47.749f * heightRatio));
                charPoint1.Add(new PointF(2.077f * heightRatio, 48.122f * heightRatio));
                charPoint1.Add(new PointF(2.413f * heightRatio, 48.478f * heightRatio));
                charPoint1.Add(new PointF(2.768f * heightRatio, 48.814f * heightRatio));
                charPoint1.Add(new PointF(3.141f * heightRatio, 49.128f * heightRatio));
                charPoint1.Add(new PointF(3.546f * heightRatio, 49.425f * heightRatio));
                charPoint1.Add(new PointF(3.944f * heightRatio, 49.677f * heightRatio));
                charPoint1.Add(new PointF(4.372f * heightRatio, 49.91f * heightRatio));
                charPoint1.Add(new PointF(4.814f * heightRatio, 50.117f * heightRatio));
                charPoint1.Add(new PointF(5.16f * heightRatio, 50.257f * heightRatio));
                charPoint1.Add(new PointF(5.73f * heightRatio, 50.451f * heightRatio));
                charPoint1.Add(new PointF(6.201f * heightRatio, 50.58f * heightRatio));
                charPoint1.Add(new PointF(6.679f * heightRatio, 50.682f * heightRatio));
                charPoint1.Add(new PointF(7.161f * heightRatio, 50.757f * heightRatio));
                charPoint1.Add(new PointF(7.648f * heightRatio, 50.806f * heightRatio));
                // The outer curve's extreme, y 50.83 at x 8.207, is the largest y in the A outline
                // and becomes yMax. With yMin 0, the A Height is 50.83 times heightRatio; at
                // heightRatio 2 that is 101.66.
                charPoint1.Add(new PointF(8.207f * heightRatio, 50.83f * heightRatio));
                charPoint1.Add(new PointF(8.628f * heightRatio, 50.824f * heightRatio));
                charPoint1.Add(new PointF(9.118f * heightRatio, 50.792f * heightRatio));
                charPoint1.Add(new PointF(9.605f * heightRatio, 50.732f * heightRatio));
                charPoint1.Add(new PointF(10.087f * heightRatio, 50.644f * heightRatio));
                charPoint1.Add(new PointF(10.562f * heightRatio, 50.527f * heightRatio));
                charPoint1.Add(new PointF(11.029f * heightRatio, 50.382f * heightRatio));
                charPoint1.Add(new PointF(11.487f * heightRatio, 50.205f * heightRatio));
                charPoint1.Add(new PointF(11.926f * heightRatio, 50.002f * heightRatio));
                charPoint1.Add(new PointF(12.355f * heightRatio, 49.77f * heightRatio));
                charPoint1.Add(new PointF(12.77f * heightRatio, 49.512f * heightRatio));
                charPoint1.Add(new PointF(13.171f * heightRatio, 49.231f * heightRatio));
                charPoint1.Add(new PointF(13.557f * heightRatio, 48.929f * heightRatio));
                charPoint1.Add(new PointF(13.929f * heightRatio, 48.608f * heightRatio));
                charPoint1.Add(new PointF(14.286f * heightRatio, 48.27f * heightRatio));
                charPoint1.Add(new PointF(14.481f * heightRatio, 48.071f * heightRatio));
                // The outer curve turns toward the stem here: y starts to fall as x keeps rising,
                // and the steps shrink again near the end so the curve meets the stem edge
                // smoothly.
                charPoint1.Add(new PointF(14.952f * heightRatio, 47.552f * heightRatio));
                charPoint1.Add(new PointF(15.26f * heightRatio, 47.173f * heightRatio));
                charPoint1.Add(new PointF(15.55f * heightRatio, 46.78f * heightRatio));
                charPoint1.Add(new PointF(15.821f * heightRatio, 46.375f * heightRatio));
                charPoint1.Add(new PointF(16.072f * heightRatio, 45.958f * heightRatio));
                charPoint1.Add(new PointF(16.304f * heightRatio, 45.522f * heightRatio));
                charPoint1.Add(new PointF(16.508f * heightRatio, 45.085f * heightRatio));
                charPoint1.Add(new PointF(16.692f * heightRatio, 44.631f * heightRatio));
                charPoint1.Add(new PointF(16.855f * heightRatio, 44.167f * heightRatio));
                charPoint1.Add(new PointF(16.995f * heightRatio, 43.696f * heightRatio));
                charPoint1.Add(new PointF(17.114f * heightRatio, 43.219f * heightRatio));
                charPoint1.Add(new PointF(17.21f * heightRatio, 42.736f * heightRatio));
                charPoint1.Add(new PointF(17.285f * heightRatio, 42.25f * heightRatio));
                charPoint1.Add(new PointF(17.338f * heightRatio, 41.762f * heightRatio));
                // The last A point, (17.37, 41.273), stops just short of the start (17.381,
                // 40.786). AddPolygon's closing segment joins the two, finishing the outer curve
                // on the right stem edge.
                charPoint1.Add(new PointF(17.37f * heightRatio, 41.273f * heightRatio));
            }
            /// ###############################################################################################################
            /// ################            "B" SERIES                                                               ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.B)
            {
                // "B" SERIES - POINTS
                charPoint1.Add(new PointF(14.492f * heightRatio, 39.945f * heightRatio));
                // The B list starts at (14.492, 39.945) on the left stem edge and runs to the flat
                // end at y 0. The stem spans x 14.492 to 20.603, so it is 6.111 units wide,
                // against A's 4.42. Unlike A, the B list walks the left edge first and the right
                // edge second, so the outer curve starts from the right side after the next two
                // points.
                charPoint1.Add(new PointF(14.492f * heightRatio, 0f * heightRatio));
                charPoint1.Add(new PointF(20.603f * heightRatio, 0f * heightRatio));
                // Both B stem edges stop at the same y, 39.945, so the curves begin level on both
                // sides. In A the two edges stop at different depths.
                charPoint1.Add(new PointF(20.603f * heightRatio, 39.945f * heightRatio));
                // The B outer curve uses fewer, wider-spaced points than A, with steps of roughly
                // 1 to 2 units. It is nearly symmetric about its lowest point (10.301, 50.8). For
                // example, 9.337 and 11.266 both sit at y 50.733, each about 0.964 from x 10.301.
                charPoint1.Add(new PointF(20.544f * heightRatio, 40.889f * heightRatio));
                charPoint1.Add(new PointF(20.371f * heightRatio, 41.844f * heightRatio));
                charPoint1.Add(new PointF(19.717f * heightRatio, 43.746f * heightRatio));
                charPoint1.Add(new PointF(18.701f * heightRatio, 45.572f * heightRatio));
                charPoint1.Add(new PointF(17.384f * heightRatio, 47.243f * heightRatio));
                charPoint1.Add(new PointF(15.824f * heightRatio, 48.681f * heightRatio));
                charPoint1.Add(new PointF(14.084f * heightRatio, 49.805f * heightRatio));
                charPoint1.Add(new PointF(13.165f * heightRatio, 50.226f * heightRatio));
                charPoint1.Add(new PointF(12.223f * heightRatio, 50.538f * heightRatio));
                charPoint1.Add(new PointF(11.266f * heightRatio, 50.733f * heightRatio));
                // This point is the outer extreme of B and its largest y, so the B Height is 50.8
                // times heightRatio. With heightRatio 1.5 that gives 76.2.
                charPoint1.Add(new PointF(10.301f * heightRatio, 50.8f * heightRatio));
                charPoint1.Add(new PointF(9.337f * heightRatio, 50.733f * heightRatio));
                charPoint1.Add(new PointF(8.38f * heightRatio, 50.538f * heightRatio));
                charPoint1.Add(new PointF(7.438f * heightRatio, 50.226f * heightRatio));
                charPoint1.Add(new PointF(6.519f * heightRatio, 49.805f * heightRatio));
                charPoint1.Add(new PointF(4.778f * heightRatio, 48.681f * heightRatio));
                charPoint1.Add(new PointF(3.219f * heightRatio, 47.243f * heightRatio));
                charPoint1.Add(new PointF(1.901f * heightRatio, 45.572f * heightRatio));
                charPoint1.Add(new PointF(0.885f * heightRatio, 43.746f * heightRatio));
                charPoint1.Add(new PointF(0.231f * heightRatio, 41.844f * heightRatio));
                charPoint1.Add(new PointF(0.059f * heightRatio, 40.889f * heightRatio));
                // The hook end runs along y 39.945 from x 0 to x 5.988, a flat end square to the
                // stem instead of A's slanted cut. Its 5.988 length is close to the stem's 6.111,
                // so the stroke stays roughly even around the hook. This x 0 point also makes the
                // B Width 20.603.
                charPoint1.Add(new PointF(0f * heightRatio, 39.945f * heightRatio));
                // The inner curve starts here and is traced back toward the stem. Its deepest
                // point, (10.24, 44.507), is 6.293 less than the outer extreme's 50.8, so the
                // stroke at the bottom of the hook is 6.293 thick.
                charPoint1.Add(new PointF(5.988f * heightRatio, 39.945f * heightRatio));
                charPoint1.Add(new PointF(6.013f * heightRatio, 40.339f * heightRatio));
                charPoint1.Add(new PointF(6.084f * heightRatio, 40.738f * heightRatio));
                charPoint1.Add(new PointF(6.354f * heightRatio, 41.535f * heightRatio));
                charPoint1.Add(new PointF(6.773f * heightRatio, 42.302f * heightRatio));
                charPoint1.Add(new PointF(7.317f * heightRatio, 43.006f * heightRatio));
                charPoint1.Add(new PointF(7.961f * heightRatio, 43.612f * heightRatio));
                charPoint1.Add(new PointF(8.679f * heightRatio, 44.087f * heightRatio));
                charPoint1.Add(new PointF(9.058f * heightRatio, 44.264f * heightRatio));
                charPoint1.Add(new PointF(9.447f * heightRatio, 44.396f * heightRatio));
                charPoint1.Add(new PointF(9.842f * heightRatio, 44.479f * heightRatio));
                // The inner extreme is centred at x 10.24, while the outer extreme is at x 10.301.
                // The two curves are therefore close to concentric but not exactly.
                charPoint1.Add(new PointF(10.24f * heightRatio, 44.507f * heightRatio));
                charPoint1.Add(new PointF(10.638f * heightRatio, 44.479f * heightRatio));
                charPoint1.Add(new PointF(11.033f * heightRatio, 44.396f * heightRatio));
                charPoint1.Add(new PointF(11.422f * heightRatio, 44.264f * heightRatio));
                charPoint1.Add(new PointF(11.802f * heightRatio, 44.087f * heightRatio));
                charPoint1.Add(new PointF(12.52f * heightRatio, 43.612f * heightRatio));
                charPoint1.Add(new PointF(13.164f * heightRatio, 43.006f * heightRatio));
                charPoint1.Add(new PointF(13.708f * heightRatio, 42.302f * heightRatio));
                charPoint1.Add(new PointF(14.127f * heightRatio, 41.535f * heightRatio));
                charPoint1.Add(new PointF(14.397f * heightRatio, 40.738f * heightRatio));
                // The last B point, (14.468, 40.339), closes onto the start (14.492, 39.945)
                // through AddPolygon's closing segment. This finishes the inner curve at the left
                // stem edge.
                charPoint1.Add(new PointF(14.468f * heightRatio, 40.339f * heightRatio));
            }
            /// ###############################################################################################################
            /// ################            "C" SERIES                                                               ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.C)
            {
                // "C" SERIES - POINTS
                charPoint1.Add(new PointF(0f * heightRatio, 44.082f * heightRatio));
                // The C list starts at the hook tip (0, 44.082) rather than on the stem, and this
                // first run is the outer curve. x 0 appears only at that tip, so xMin is 0 and the
                // C Width is the right stem edge, 23.852. Where a list starts does not change the
                // filled shape, only which edge becomes the closing segment.
                charPoint1.Add(new PointF(0.363f * heightRatio, 44.739f * heightRatio));
                charPoint1.Add(new PointF(0.726f * heightRatio, 45.404f * heightRatio));
                charPoint1.Add(new PointF(1.099f * heightRatio, 46.064f * heightRatio));
                charPoint1.Add(new PointF(1.493f * heightRatio, 46.706f * heightRatio));
                charPoint1.Add(new PointF(1.92f * heightRatio, 47.318f * heightRatio));
                charPoint1.Add(new PointF(2.39f * heightRatio, 47.885f * heightRatio));
                charPoint1.Add(new PointF(2.777f * heightRatio, 48.273f * heightRatio));
                charPoint1.Add(new PointF(3.498f * heightRatio, 48.842f * heightRatio));
                charPoint1.Add(new PointF(4.131f * heightRatio, 49.231f * heightRatio));
                charPoint1.Add(new PointF(4.803f * heightRatio, 49.569f * heightRatio));
                charPoint1.Add(new PointF(5.503f * heightRatio, 49.863f * heightRatio));
                charPoint1.Add(new PointF(6.222f * heightRatio, 50.121f * heightRatio));
                charPoint1.Add(new PointF(6.658f * heightRatio, 50.262f * heightRatio));
                charPoint1.Add(new PointF(7.676f * heightRatio, 50.552f * heightRatio));
                charPoint1.Add(new PointF(8.406f * heightRatio, 50.725f * heightRatio));
                charPoint1.Add(new PointF(9.139f * heightRatio, 50.865f * heightRatio));
                charPoint1.Add(new PointF(9.875f * heightRatio, 50.97f * heightRatio));
                charPoint1.Add(new PointF(10.614f * heightRatio, 51.035f * heightRatio));
                // The outer extreme (11.236, 51.058) is the largest y among the seven series other
                // than Lower, so C has the tallest Height of them at the same CharacterHeight:
                // 51.058 against 50.8 for B.
                charPoint1.Add(new PointF(11.236f * heightRatio, 51.058f * heightRatio));
                charPoint1.Add(new PointF(12.102f * heightRatio, 51.037f * heightRatio));
                charPoint1.Add(new PointF(12.847f * heightRatio, 50.97f * heightRatio));
                charPoint1.Add(new PointF(13.586f * heightRatio, 50.854f * heightRatio));
                charPoint1.Add(new PointF(14.421f * heightRatio, 50.66f * heightRatio));
                charPoint1.Add(new PointF(15.031f * heightRatio, 50.472f * heightRatio));
                charPoint1.Add(new PointF(15.729f * heightRatio, 50.207f * heightRatio));
                charPoint1.Add(new PointF(16.41f * heightRatio, 49.896f * heightRatio));
                charPoint1.Add(new PointF(17.072f * heightRatio, 49.543f * heightRatio));
                charPoint1.Add(new PointF(17.712f * heightRatio, 49.149f * heightRatio));
                charPoint1.Add(new PointF(18.33f * heightRatio, 48.718f * heightRatio));
                charPoint1.Add(new PointF(18.899f * heightRatio, 48.273f * heightRatio));
                charPoint1.Add(new PointF(19.492f * heightRatio, 47.755f * heightRatio));
                charPoint1.Add(new PointF(20.032f * heightRatio, 47.229f * heightRatio));
                charPoint1.Add(new PointF(20.543f * heightRatio, 46.674f * heightRatio));
                charPoint1.Add(new PointF(21.021f * heightRatio, 46.093f * heightRatio));
                charPoint1.Add(new PointF(21.466f * heightRatio, 45.487f * heightRatio));
                charPoint1.Add(new PointF(21.875f * heightRatio, 44.857f * heightRatio));
                charPoint1.Add(new PointF(22.246f * heightRatio, 44.206f * heightRatio));
                charPoint1.Add(new PointF(22.68f * heightRatio, 43.3f * heightRatio));
                charPoint1.Add(new PointF(22.866f * heightRatio, 42.844f * heightRatio));
                charPoint1.Add(new PointF(23.113f * heightRatio, 42.138f * heightRatio));
                charPoint1.Add(new PointF(23.321f * heightRatio, 41.418f * heightRatio));
                charPoint1.Add(new PointF(23.492f * heightRatio, 40.686f * heightRatio));
                charPoint1.Add(new PointF(23.627f * heightRatio, 39.947f * heightRatio));
                charPoint1.Add(new PointF(23.728f * heightRatio, 39.202f * heightRatio));
                charPoint1.Add(new PointF(23.798f * heightRatio, 38.453f * heightRatio));
                charPoint1.Add(new PointF(23.839f * heightRatio, 37.704f * heightRatio));
                // The outer curve meets the right stem edge at (23.852, 36.957), and the edge then
                // runs straight to y 0.
                charPoint1.Add(new PointF(23.852f * heightRatio, 36.957f * heightRatio));
                charPoint1.Add(new PointF(23.852f * heightRatio, 0f * heightRatio));
                // The stem end along y 0 runs from x 23.852 to 16.887, giving a C stem 6.965 units
                // wide.
                charPoint1.Add(new PointF(16.887f * heightRatio, 0f * heightRatio));
                // The left stem edge stops at y 37.59, slightly further than the right edge's
                // 36.957, and the inner curve starts there.
                charPoint1.Add(new PointF(16.887f * heightRatio, 37.59f * heightRatio));
                charPoint1.Add(new PointF(16.879f * heightRatio, 38.046f * heightRatio));
                charPoint1.Add(new PointF(16.852f * heightRatio, 38.504f * heightRatio));
                charPoint1.Add(new PointF(16.802f * heightRatio, 38.96f * heightRatio));
                charPoint1.Add(new PointF(16.726f * heightRatio, 39.412f * heightRatio));
                charPoint1.Add(new PointF(16.619f * heightRatio, 39.856f * heightRatio));
                charPoint1.Add(new PointF(16.43f * heightRatio, 40.412f * heightRatio));
                charPoint1.Add(new PointF(16.298f * heightRatio, 40.71f * heightRatio));
                charPoint1.Add(new PointF(16.082f * heightRatio, 41.114f * heightRatio));
                charPoint1.Add(new PointF(15.83f * heightRatio, 41.5f * heightRatio));
                charPoint1.Add(new PointF(15.546f * heightRatio, 41.865f * heightRatio));
                charPoint1.Add(new PointF(15.233f * heightRatio, 42.208f * heightRatio));
                charPoint1.Add(new PointF(14.894f * heightRatio, 42.525f * heightRatio));
                charPoint1.Add(new PointF(14.531f * heightRatio, 42.815f * heightRatio));
                charPoint1.Add(new PointF(14.127f * heightRatio, 43.087f * heightRatio));
                charPoint1.Add(new PointF(13.745f * heightRatio, 43.303f * heightRatio));
                charPoint1.Add(new PointF(13.327f * heightRatio, 43.498f * heightRatio));
                charPoint1.Add(new PointF(12.895f * heightRatio, 43.659f * heightRatio));
                charPoint1.Add(new PointF(12.453f * heightRatio, 43.787f * heightRatio));
                charPoint1.Add(new PointF(12.003f * heightRatio, 43.88f * heightRatio));
                charPoint1.Add(new PointF(11.546f * heightRatio, 43.937f * heightRatio));
                // The inner extreme (10.953, 43.958) is 7.1 less than the outer extreme 51.058.
                // The C stroke is therefore about as thick at the bottom of the hook as across the
                // stem.
                charPoint1.Add(new PointF(10.953f * heightRatio, 43.958f * heightRatio));
                charPoint1.Add(new PointF(10.625f * heightRatio, 43.943f * heightRatio));
                charPoint1.Add(new PointF(10.166f * heightRatio, 43.891f * heightRatio));
                charPoint1.Add(new PointF(9.712f * heightRatio, 43.804f * heightRatio));
                charPoint1.Add(new PointF(9.266f * heightRatio, 43.682f * heightRatio));
                charPoint1.Add(new PointF(8.831f * heightRatio, 43.526f * heightRatio));
                charPoint1.Add(new PointF(8.41f * heightRatio, 43.336f * heightRatio));
                charPoint1.Add(new PointF(8.006f * heightRatio, 43.114f * heightRatio));
                charPoint1.Add(new PointF(7.593f * heightRatio, 42.838f * heightRatio));
                charPoint1.Add(new PointF(7.261f * heightRatio, 42.574f * heightRatio));
                charPoint1.Add(new PointF(6.925f * heightRatio, 42.261f * heightRatio));
                charPoint1.Add(new PointF(6.614f * heightRatio, 41.923f * heightRatio));
                charPoint1.Add(new PointF(6.331f * heightRatio, 41.562f * heightRatio));
                charPoint1.Add(new PointF(6.075f * heightRatio, 41.182f * heightRatio));
                // The last point is (5.85, 40.786). The closing segment back to the start (0,
                // 44.082) forms the slanted hook end, about 6.71 units long (dx 5.85, dy 3.296).
                // Removing the start point would move this end.
                charPoint1.Add(new PointF(5.85f * heightRatio, 40.786f * heightRatio));
            }
            /// ###############################################################################################################
            /// ################            "D" SERIES                                                               ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.D)
            {
                // "D" SERIES - POINTS
                charPoint1.Add(new PointF(21.25f * heightRatio, 34.827f * heightRatio));
                // The D list began at (21.25, 34.827), on the left stem edge where the inner curve
                // starts, and walks the inner curve first. The left edge is never listed as a run
                // of points. The final entry (21.25, 0) shares x 21.25 with the start, so
                // AddPolygon's closing segment forms the whole left edge.
                charPoint1.Add(new PointF(21.235f * heightRatio, 35.348f * heightRatio));
                charPoint1.Add(new PointF(21.19f * heightRatio, 35.873f * heightRatio));
                charPoint1.Add(new PointF(21.114f * heightRatio, 36.397f * heightRatio));
                charPoint1.Add(new PointF(21.007f * heightRatio, 36.918f * heightRatio));
                charPoint1.Add(new PointF(20.868f * heightRatio, 37.432f * heightRatio));
                charPoint1.Add(new PointF(20.699f * heightRatio, 37.936f * heightRatio));
                charPoint1.Add(new PointF(20.497f * heightRatio, 38.426f * heightRatio));
                charPoint1.Add(new PointF(20.264f * heightRatio, 38.899f * heightRatio));
                charPoint1.Add(new PointF(19.998f * heightRatio, 39.353f * heightRatio));
                charPoint1.Add(new PointF(19.701f * heightRatio, 39.782f * heightRatio));
                charPoint1.Add(new PointF(19.37f * heightRatio, 40.187f * heightRatio));
                charPoint1.Add(new PointF(19.009f * heightRatio, 40.565f * heightRatio));
                charPoint1.Add(new PointF(18.621f * heightRatio, 40.916f * heightRatio));
                charPoint1.Add(new PointF(18.209f * heightRatio, 41.24f * heightRatio));
                charPoint1.Add(new PointF(17.775f * heightRatio, 41.537f * heightRatio));
                charPoint1.Add(new PointF(17.323f * heightRatio, 41.806f * heightRatio));
                charPoint1.Add(new PointF(16.631f * heightRatio, 42.152f * heightRatio));
                charPoint1.Add(new PointF(16.372f * heightRatio, 42.263f * heightRatio));
                charPoint1.Add(new PointF(15.879f * heightRatio, 42.448f * heightRatio));
                charPoint1.Add(new PointF(15.377f * heightRatio, 42.602f * heightRatio));
                charPoint1.Add(new PointF(14.867f * heightRatio, 42.721f * heightRatio));
                charPoint1.Add(new PointF(14.353f * heightRatio, 42.804f * heightRatio));
                charPoint1.Add(new PointF(13.834f * heightRatio, 42.847f * heightRatio));
                // The inner extreme is (13.507, 42.852). The same x 13.507 recurs at the outer
                // extreme (13.507, 50.551) further down. Both curves therefore reach their deepest
                // point on the same vertical line, 7.699 units apart.
                charPoint1.Add(new PointF(13.507f * heightRatio, 42.852f * heightRatio));
                charPoint1.Add(new PointF(12.796f * heightRatio, 42.805f * heightRatio));
                charPoint1.Add(new PointF(12.28f * heightRatio, 42.722f * heightRatio));
                charPoint1.Add(new PointF(11.77f * heightRatio, 42.601f * heightRatio));
                charPoint1.Add(new PointF(11.268f * heightRatio, 42.444f * heightRatio));
                charPoint1.Add(new PointF(10.778f * heightRatio, 42.253f * heightRatio));
                charPoint1.Add(new PointF(10.221f * heightRatio, 41.99f * heightRatio));
                charPoint1.Add(new PointF(9.841f * heightRatio, 41.78f * heightRatio));
                charPoint1.Add(new PointF(9.399f * heightRatio, 41.501f * heightRatio));
                charPoint1.Add(new PointF(8.976f * heightRatio, 41.195f * heightRatio));
                charPoint1.Add(new PointF(8.573f * heightRatio, 40.864f * heightRatio));
                charPoint1.Add(new PointF(8.193f * heightRatio, 40.509f * heightRatio));
                charPoint1.Add(new PointF(7.959f * heightRatio, 40.267f * heightRatio));
                charPoint1.Add(new PointF(7.503f * heightRatio, 39.731f * heightRatio));
                charPoint1.Add(new PointF(7.192f * heightRatio, 39.312f * heightRatio));
                charPoint1.Add(new PointF(6.904f * heightRatio, 38.878f * heightRatio));
                charPoint1.Add(new PointF(6.637f * heightRatio, 38.43f * heightRatio));
                // This is the last inner point. The next entry, (0, 41.362), is the hook tip, and
                // the cut between them is about 7.23 units long (dx 6.39, dy 3.39).
                charPoint1.Add(new PointF(6.39f * heightRatio, 37.972f * heightRatio));
                // x 0 occurs only at this tip, so xMin is 0 and the D Width equals the right stem
                // edge, 28.81.
                charPoint1.Add(new PointF(0f * heightRatio, 41.362f * heightRatio));
                charPoint1.Add(new PointF(0.303f * heightRatio, 41.999f * heightRatio));
                charPoint1.Add(new PointF(0.626f * heightRatio, 42.629f * heightRatio));
                charPoint1.Add(new PointF(0.972f * heightRatio, 43.247f * heightRatio));
                charPoint1.Add(new PointF(1.341f * heightRatio, 43.849f * heightRatio));
                charPoint1.Add(new PointF(1.738f * heightRatio, 44.433f * heightRatio));
                charPoint1.Add(new PointF(2.304f * heightRatio, 45.165f * heightRatio));
                charPoint1.Add(new PointF(2.619f * heightRatio, 45.528f * heightRatio));
                charPoint1.Add(new PointF(3.105f * heightRatio, 46.035f * heightRatio));
                charPoint1.Add(new PointF(3.617f * heightRatio, 46.518f * heightRatio));
                charPoint1.Add(new PointF(4.152f * heightRatio, 46.978f * heightRatio));
                charPoint1.Add(new PointF(4.708f * heightRatio, 47.417f * heightRatio));
                charPoint1.Add(new PointF(5.28f * heightRatio, 47.837f * heightRatio));
                charPoint1.Add(new PointF(5.858f * heightRatio, 48.235f * heightRatio));
                charPoint1.Add(new PointF(6.464f * heightRatio, 48.626f * heightRatio));
                charPoint1.Add(new PointF(7.073f * heightRatio, 48.99f * heightRatio));
                charPoint1.Add(new PointF(7.696f * heightRatio, 49.325f * heightRatio));
                charPoint1.Add(new PointF(8.332f * heightRatio, 49.625f * heightRatio));
                charPoint1.Add(new PointF(9.198f * heightRatio, 49.958f * heightRatio));
                charPoint1.Add(new PointF(9.65f * heightRatio, 50.096f * heightRatio));
                charPoint1.Add(new PointF(10.331f * heightRatio, 50.261f * heightRatio));
                charPoint1.Add(new PointF(11.024f * heightRatio, 50.384f * heightRatio));
                charPoint1.Add(new PointF(11.727f * heightRatio, 50.47f * heightRatio));
                charPoint1.Add(new PointF(12.435f * heightRatio, 50.523f * heightRatio));
                charPoint1.Add(new PointF(13.148f * heightRatio, 50.548f * heightRatio));
                // The outer extreme and largest y in D, giving a Height of 50.551 times
                // heightRatio.
                charPoint1.Add(new PointF(13.507f * heightRatio, 50.551f * heightRatio));
                charPoint1.Add(new PointF(14.574f * heightRatio, 50.527f * heightRatio));
                charPoint1.Add(new PointF(15.283f * heightRatio, 50.478f * heightRatio));
                charPoint1.Add(new PointF(15.986f * heightRatio, 50.399f * heightRatio));
                charPoint1.Add(new PointF(16.681f * heightRatio, 50.285f * heightRatio));
                charPoint1.Add(new PointF(17.366f * heightRatio, 50.133f * heightRatio));
                charPoint1.Add(new PointF(17.977f * heightRatio, 49.958f * heightRatio));
                charPoint1.Add(new PointF(18.697f * heightRatio, 49.7f * heightRatio));
                charPoint1.Add(new PointF(19.341f * heightRatio, 49.421f * heightRatio));
                charPoint1.Add(new PointF(19.972f * heightRatio, 49.106f * heightRatio));
                charPoint1.Add(new PointF(20.59f * heightRatio, 48.759f * heightRatio));
                charPoint1.Add(new PointF(21.195f * heightRatio, 48.386f * heightRatio));
                charPoint1.Add(new PointF(21.748f * heightRatio, 48.019f * heightRatio));
                charPoint1.Add(new PointF(22.369f * heightRatio, 47.578f * heightRatio));
                charPoint1.Add(new PointF(22.934f * heightRatio, 47.146f * heightRatio));
                charPoint1.Add(new PointF(23.481f * heightRatio, 46.694f * heightRatio));
                charPoint1.Add(new PointF(24.007f * heightRatio, 46.221f * heightRatio));
                charPoint1.Add(new PointF(24.507f * heightRatio, 45.726f * heightRatio));
                charPoint1.Add(new PointF(24.981f * heightRatio, 45.207f * heightRatio));
                charPoint1.Add(new PointF(25.41f * heightRatio, 44.68f * heightRatio));
                charPoint1.Add(new PointF(25.832f * heightRatio, 44.095f * heightRatio));
                charPoint1.Add(new PointF(26.209f * heightRatio, 43.504f * heightRatio));
                charPoint1.Add(new PointF(26.557f * heightRatio, 42.892f * heightRatio));
                charPoint1.Add(new PointF(26.877f * heightRatio, 42.262f * heightRatio));
                charPoint1.Add(new PointF(27.172f * heightRatio, 41.617f * heightRatio));
                charPoint1.Add(new PointF(27.443f * heightRatio, 40.959f * heightRatio));
                charPoint1.Add(new PointF(27.693f * heightRatio, 40.292f * heightRatio));
                charPoint1.Add(new PointF(27.888f * heightRatio, 39.725f * heightRatio));
                charPoint1.Add(new PointF(28.136f * heightRatio, 38.936f * heightRatio));
                charPoint1.Add(new PointF(28.326f * heightRatio, 38.251f * heightRatio));
                charPoint1.Add(new PointF(28.49f * heightRatio, 37.562f * heightRatio));
                charPoint1.Add(new PointF(28.624f * heightRatio, 36.869f * heightRatio));
                charPoint1.Add(new PointF(28.725f * heightRatio, 36.172f * heightRatio));
                charPoint1.Add(new PointF(28.788f * heightRatio, 35.472f * heightRatio));
                // The outer curve joins the right stem edge at (28.81, 34.769). The edge runs to y
                // 0, and x 28.81 is xMax.
                charPoint1.Add(new PointF(28.81f * heightRatio, 34.769f * heightRatio));
                charPoint1.Add(new PointF(28.81f * heightRatio, 0f * heightRatio));
                // The stem end runs across y 0 from x 28.81 back to x 21.25, giving a D stem 7.56
                // units wide. The list ends here; the closing segment to the start runs along the
                // left stem edge from y 0 to 34.827.
                charPoint1.Add(new PointF(21.25f * heightRatio, 0f * heightRatio));
            }
            /// ###############################################################################################################
            /// ################            "E" SERIES                                                               ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.E)
            {
                // "E" SERIES - POINTS
                charPoint1.Add(new PointF(26.91f * heightRatio, 32.236f * heightRatio));
                // The layout matches D: the list starts on the left stem edge at (26.91, 32.236)
                // and traces the inner curve. Then come the hook end, the outer curve, the right
                // stem edge and the stem end, with the left edge supplied by the closing segment
                // from (26.91, 0). The E stem is 35.195 - 26.91 = 8.285 wide.
                charPoint1.Add(new PointF(26.894f * heightRatio, 32.716f * heightRatio));
                charPoint1.Add(new PointF(26.849f * heightRatio, 33.194f * heightRatio));
                charPoint1.Add(new PointF(26.775f * heightRatio, 33.67f * heightRatio));
                charPoint1.Add(new PointF(26.675f * heightRatio, 34.143f * heightRatio));
                charPoint1.Add(new PointF(26.549f * heightRatio, 34.611f * heightRatio));
                charPoint1.Add(new PointF(26.399f * heightRatio, 35.074f * heightRatio));
                charPoint1.Add(new PointF(26.226f * heightRatio, 35.531f * heightRatio));
                charPoint1.Add(new PointF(26.033f * heightRatio, 35.98f * heightRatio));
                charPoint1.Add(new PointF(25.82f * heightRatio, 36.42f * heightRatio));
                charPoint1.Add(new PointF(25.539f * heightRatio, 36.939f * heightRatio));
                charPoint1.Add(new PointF(25.342f * heightRatio, 37.27f * heightRatio));
                charPoint1.Add(new PointF(25.078f * heightRatio, 37.678f * heightRatio));
                charPoint1.Add(new PointF(24.799f * heightRatio, 38.073f * heightRatio));
                charPoint1.Add(new PointF(24.503f * heightRatio, 38.455f * heightRatio));
                charPoint1.Add(new PointF(24.192f * heightRatio, 38.821f * heightRatio));
                charPoint1.Add(new PointF(23.864f * heightRatio, 39.172f * heightRatio));
                charPoint1.Add(new PointF(23.52f * heightRatio, 39.506f * heightRatio));
                charPoint1.Add(new PointF(23.162f * heightRatio, 39.821f * heightRatio));
                charPoint1.Add(new PointF(22.785f * heightRatio, 40.12f * heightRatio));
                charPoint1.Add(new PointF(22.395f * heightRatio, 40.399f * heightRatio));
                charPoint1.Add(new PointF(21.991f * heightRatio, 40.659f * heightRatio));
                charPoint1.Add(new PointF(21.574f * heightRatio, 40.9f * heightRatio));
                charPoint1.Add(new PointF(21.145f * heightRatio, 41.123f * heightRatio));
                charPoint1.Add(new PointF(20.706f * heightRatio, 41.326f * heightRatio));
                charPoint1.Add(new PointF(20.179f * heightRatio, 41.54f * heightRatio));
                charPoint1.Add(new PointF(19.799f * heightRatio, 41.676f * heightRatio));
                charPoint1.Add(new PointF(19.334f * heightRatio, 41.821f * heightRatio));
                charPoint1.Add(new PointF(18.864f * heightRatio, 41.942f * heightRatio));
                charPoint1.Add(new PointF(18.389f * heightRatio, 42.039f * heightRatio));
                charPoint1.Add(new PointF(17.911f * heightRatio, 42.109f * heightRatio));
                charPoint1.Add(new PointF(17.432f * heightRatio, 42.15f * heightRatio));
                // The inner extreme is (16.953, 42.159). The outer extreme further down is 50.744
                // at x 17.565, so the stroke is about 8.585 thick at the bottom of the hook.
                charPoint1.Add(new PointF(16.953f * heightRatio, 42.159f * heightRatio));
                charPoint1.Add(new PointF(16.64f * heightRatio, 42.147f * heightRatio));
                charPoint1.Add(new PointF(16.001f * heightRatio, 42.078f * heightRatio));
                charPoint1.Add(new PointF(15.529f * heightRatio, 41.991f * heightRatio));
                charPoint1.Add(new PointF(15.061f * heightRatio, 41.88f * heightRatio));
                charPoint1.Add(new PointF(14.596f * heightRatio, 41.748f * heightRatio));
                charPoint1.Add(new PointF(14.111f * heightRatio, 41.591f * heightRatio));
                charPoint1.Add(new PointF(13.678f * heightRatio, 41.436f * heightRatio));
                charPoint1.Add(new PointF(13.229f * heightRatio, 41.258f * heightRatio));
                charPoint1.Add(new PointF(12.79f * heightRatio, 41.061f * heightRatio));
                charPoint1.Add(new PointF(12.365f * heightRatio, 40.84f * heightRatio));
                charPoint1.Add(new PointF(11.937f * heightRatio, 40.58f * heightRatio));
                charPoint1.Add(new PointF(11.568f * heightRatio, 40.316f * heightRatio));
                charPoint1.Add(new PointF(11.197f * heightRatio, 40.014f * heightRatio));
                charPoint1.Add(new PointF(10.84f * heightRatio, 39.69f * heightRatio));
                charPoint1.Add(new PointF(10.496f * heightRatio, 39.351f * heightRatio));
                charPoint1.Add(new PointF(10.218f * heightRatio, 39.063f * heightRatio));
                charPoint1.Add(new PointF(9.833f * heightRatio, 38.645f * heightRatio));
                charPoint1.Add(new PointF(9.516f * heightRatio, 38.28f * heightRatio));
                charPoint1.Add(new PointF(9.212f * heightRatio, 37.905f * heightRatio));
                charPoint1.Add(new PointF(8.925f * heightRatio, 37.519f * heightRatio));
                charPoint1.Add(new PointF(8.659f * heightRatio, 37.122f * heightRatio));
                charPoint1.Add(new PointF(8.347f * heightRatio, 36.585f * heightRatio));
                charPoint1.Add(new PointF(8.197f * heightRatio, 36.285f * heightRatio));
                charPoint1.Add(new PointF(8.003f * heightRatio, 35.846f * heightRatio));
                charPoint1.Add(new PointF(7.828f * heightRatio, 35.398f * heightRatio));
                charPoint1.Add(new PointF(7.666f * heightRatio, 34.945f * heightRatio));
                // This is the last inner point. The jump to the tip (0, 37.314) is a cut about
                // 8.03 units long (dx 7.514, dy 2.825).
                charPoint1.Add(new PointF(7.514f * heightRatio, 34.489f * heightRatio));
                charPoint1.Add(new PointF(0f * heightRatio, 37.314f * heightRatio));
                charPoint1.Add(new PointF(0.233f * heightRatio, 38.06f * heightRatio));
                charPoint1.Add(new PointF(0.5f * heightRatio, 38.794f * heightRatio));
                charPoint1.Add(new PointF(0.798f * heightRatio, 39.517f * heightRatio));
                charPoint1.Add(new PointF(1.127f * heightRatio, 40.228f * heightRatio));
                charPoint1.Add(new PointF(1.616f * heightRatio, 41.166f * heightRatio));
                charPoint1.Add(new PointF(1.868f * heightRatio, 41.607f * heightRatio));
                charPoint1.Add(new PointF(2.277f * heightRatio, 42.273f * heightRatio));
                charPoint1.Add(new PointF(2.71f * heightRatio, 42.924f * heightRatio));
                charPoint1.Add(new PointF(3.168f * heightRatio, 43.558f * heightRatio));
                charPoint1.Add(new PointF(3.648f * heightRatio, 44.175f * heightRatio));
                charPoint1.Add(new PointF(4.34f * heightRatio, 44.988f * heightRatio));
                charPoint1.Add(new PointF(4.677f * heightRatio, 45.355f * heightRatio));
                charPoint1.Add(new PointF(5.224f * heightRatio, 45.916f * heightRatio));
                charPoint1.Add(new PointF(5.793f * heightRatio, 46.452f * heightRatio));
                charPoint1.Add(new PointF(6.386f * heightRatio, 46.961f * heightRatio));
                charPoint1.Add(new PointF(7.196f * heightRatio, 47.58f * heightRatio));
                charPoint1.Add(new PointF(7.643f * heightRatio, 47.886f * heightRatio));
                charPoint1.Add(new PointF(8.307f * heightRatio, 48.298f * heightRatio));
                charPoint1.Add(new PointF(8.991f * heightRatio, 48.676f * heightRatio));
                charPoint1.Add(new PointF(9.693f * heightRatio, 49.023f * heightRatio));
                charPoint1.Add(new PointF(10.411f * heightRatio, 49.338f * heightRatio));
                charPoint1.Add(new PointF(11.326f * heightRatio, 49.689f * heightRatio));
                charPoint1.Add(new PointF(11.887f * heightRatio, 49.879f * heightRatio));
                charPoint1.Add(new PointF(12.64f * heightRatio, 50.105f * heightRatio));
                charPoint1.Add(new PointF(13.402f * heightRatio, 50.3f * heightRatio));
                charPoint1.Add(new PointF(14.171f * heightRatio, 50.461f * heightRatio));
                charPoint1.Add(new PointF(14.945f * heightRatio, 50.589f * heightRatio));
                charPoint1.Add(new PointF(15.724f * heightRatio, 50.68f * heightRatio));
                charPoint1.Add(new PointF(16.505f * heightRatio, 50.733f * heightRatio));
                // The outer extreme and largest y in E, so the E Height is 50.744 times
                // heightRatio.
                charPoint1.Add(new PointF(17.565f * heightRatio, 50.744f * heightRatio));
                charPoint1.Add(new PointF(18.071f * heightRatio, 50.723f * heightRatio));
                charPoint1.Add(new PointF(18.852f * heightRatio, 50.657f * heightRatio));
                charPoint1.Add(new PointF(19.63f * heightRatio, 50.551f * heightRatio));
                charPoint1.Add(new PointF(20.401f * heightRatio, 50.407f * heightRatio));
                charPoint1.Add(new PointF(21.163f * heightRatio, 50.224f * heightRatio));
                charPoint1.Add(new PointF(21.916f * heightRatio, 50.004f * heightRatio));
                charPoint1.Add(new PointF(22.574f * heightRatio, 49.777f * heightRatio));
                charPoint1.Add(new PointF(23.381f * heightRatio, 49.454f * heightRatio));
                charPoint1.Add(new PointF(24.091f * heightRatio, 49.128f * heightRatio));
                charPoint1.Add(new PointF(24.787f * heightRatio, 48.77f * heightRatio));
                charPoint1.Add(new PointF(25.467f * heightRatio, 48.381f * heightRatio));
                charPoint1.Add(new PointF(26.132f * heightRatio, 47.965f * heightRatio));
                charPoint1.Add(new PointF(26.781f * heightRatio, 47.524f * heightRatio));
                charPoint1.Add(new PointF(27.415f * heightRatio, 47.058f * heightRatio));
                charPoint1.Add(new PointF(27.978f * heightRatio, 46.614f * heightRatio));
                charPoint1.Add(new PointF(28.632f * heightRatio, 46.062f * heightRatio));
                charPoint1.Add(new PointF(29.213f * heightRatio, 45.533f * heightRatio));
                charPoint1.Add(new PointF(29.772f * heightRatio, 44.983f * heightRatio));
                charPoint1.Add(new PointF(30.305f * heightRatio, 44.411f * heightRatio));
                charPoint1.Add(new PointF(30.81f * heightRatio, 43.817f * heightRatio));
                charPoint1.Add(new PointF(31.229f * heightRatio, 43.275f * heightRatio));
                charPoint1.Add(new PointF(31.724f * heightRatio, 42.562f * heightRatio));
                charPoint1.Add(new PointF(32.135f * heightRatio, 41.903f * heightRatio));
                charPoint1.Add(new PointF(32.52f * heightRatio, 41.226f * heightRatio));
                charPoint1.Add(new PointF(32.883f * heightRatio, 40.532f * heightRatio));
                charPoint1.Add(new PointF(33.228f * heightRatio, 39.826f * heightRatio));
                charPoint1.Add(new PointF(33.602f * heightRatio, 39.013f * heightRatio));
                charPoint1.Add(new PointF(33.878f * heightRatio, 38.381f * heightRatio));
                charPoint1.Add(new PointF(34.18f * heightRatio, 37.646f * heightRatio));
                charPoint1.Add(new PointF(34.457f * heightRatio, 36.903f * heightRatio));
                charPoint1.Add(new PointF(34.702f * heightRatio, 36.153f * heightRatio));
                charPoint1.Add(new PointF(34.905f * heightRatio, 35.395f * heightRatio));
                charPoint1.Add(new PointF(35.061f * heightRatio, 34.63f * heightRatio));
                charPoint1.Add(new PointF(35.16f * heightRatio, 33.859f * heightRatio));
                charPoint1.Add(new PointF(35.195f * heightRatio, 33.081f * heightRatio));
                // The right stem edge at x 35.195 is xMax, so the E Width is 35.195. The final
                // point (26.91, 0) closes the stem end, and the closing segment forms the left
                // edge.
                charPoint1.Add(new PointF(35.195f * heightRatio, 0f * heightRatio));
                charPoint1.Add(new PointF(26.91f * heightRatio, 0f * heightRatio));

            }
            /// ###############################################################################################################
            /// ################            "F" SERIES                                                               ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.F)
            {
                // "F" SERIES - POINTS
                charPoint1.Add(new PointF(39.761f * heightRatio, 30.592f * heightRatio));
                // F is traced in the opposite direction to D and E. It starts on the right stem
                // edge at (39.761, 30.592) and runs the outer curve first, then the inner curve
                // and the left stem edge. The final point (39.761, 0) returns to the start along
                // the right edge through the closing segment. Direction of travel does not change
                // the filled outline; only which points are neighbours matters.
                charPoint1.Add(new PointF(39.742f * heightRatio, 31.424f * heightRatio));
                charPoint1.Add(new PointF(39.686f * heightRatio, 32.255f * heightRatio));
                charPoint1.Add(new PointF(39.592f * heightRatio, 33.085f * heightRatio));
                charPoint1.Add(new PointF(39.463f * heightRatio, 33.911f * heightRatio));
                charPoint1.Add(new PointF(39.298f * heightRatio, 34.733f * heightRatio));
                charPoint1.Add(new PointF(39.098f * heightRatio, 35.547f * heightRatio));
                charPoint1.Add(new PointF(38.865f * heightRatio, 36.353f * heightRatio));
                charPoint1.Add(new PointF(38.598f * heightRatio, 37.148f * heightRatio));
                charPoint1.Add(new PointF(38.299f * heightRatio, 37.931f * heightRatio));
                charPoint1.Add(new PointF(38.038f * heightRatio, 38.544f * heightRatio));
                charPoint1.Add(new PointF(37.606f * heightRatio, 39.452f * heightRatio));
                charPoint1.Add(new PointF(37.214f * heightRatio, 40.188f * heightRatio));
                charPoint1.Add(new PointF(36.792f * heightRatio, 40.907f * heightRatio));
                charPoint1.Add(new PointF(36.342f * heightRatio, 41.608f * heightRatio));
                charPoint1.Add(new PointF(35.863f * heightRatio, 42.289f * heightRatio));
                charPoint1.Add(new PointF(35.358f * heightRatio, 42.95f * heightRatio));
                charPoint1.Add(new PointF(34.943f * heightRatio, 43.454f * heightRatio));
                charPoint1.Add(new PointF(34.269f * heightRatio, 44.207f * heightRatio));
                charPoint1.Add(new PointF(33.688f * heightRatio, 44.803f * heightRatio));
                charPoint1.Add(new PointF(33.083f * heightRatio, 45.376f * heightRatio));
                charPoint1.Add(new PointF(32.457f * heightRatio, 45.925f * heightRatio));
                charPoint1.Add(new PointF(31.81f * heightRatio, 46.45f * heightRatio));
                charPoint1.Add(new PointF(31.143f * heightRatio, 46.95f * heightRatio));
                charPoint1.Add(new PointF(30.727f * heightRatio, 47.243f * heightRatio));
                charPoint1.Add(new PointF(29.755f * heightRatio, 47.874f * heightRatio));
                charPoint1.Add(new PointF(29.036f * heightRatio, 48.296f * heightRatio));
                charPoint1.Add(new PointF(28.301f * heightRatio, 48.689f * heightRatio));
                charPoint1.Add(new PointF(27.551f * heightRatio, 49.052f * heightRatio));
                charPoint1.Add(new PointF(26.786f * heightRatio, 49.385f * heightRatio));
                charPoint1.Add(new PointF(26.009f * heightRatio, 49.685f * heightRatio));
                charPoint1.Add(new PointF(25.177f * heightRatio, 49.964f * heightRatio));
                charPoint1.Add(new PointF(24.417f * heightRatio, 50.183f * heightRatio));
                charPoint1.Add(new PointF(23.606f * heightRatio, 50.378f * heightRatio));
                charPoint1.Add(new PointF(22.787f * heightRatio, 50.536f * heightRatio));
                charPoint1.Add(new PointF(21.962f * heightRatio, 50.654f * heightRatio));
                charPoint1.Add(new PointF(21.133f * heightRatio, 50.73f * heightRatio));
                // The outer extreme, (20.267, 50.765), is the largest y in F, so the F Height is
                // 50.765 times heightRatio.
                charPoint1.Add(new PointF(20.267f * heightRatio, 50.765f * heightRatio));
                charPoint1.Add(new PointF(19.472f * heightRatio, 50.755f * heightRatio));
                charPoint1.Add(new PointF(18.642f * heightRatio, 50.705f * heightRatio));
                charPoint1.Add(new PointF(17.815f * heightRatio, 50.617f * heightRatio));
                charPoint1.Add(new PointF(16.991f * heightRatio, 50.495f * heightRatio));
                charPoint1.Add(new PointF(16.171f * heightRatio, 50.343f * heightRatio));
                charPoint1.Add(new PointF(15.411f * heightRatio, 50.178f * heightRatio));
                charPoint1.Add(new PointF(14.547f * heightRatio, 49.962f * heightRatio));
                charPoint1.Add(new PointF(13.746f * heightRatio, 49.735f * heightRatio));
                charPoint1.Add(new PointF(12.954f * heightRatio, 49.48f * heightRatio));
                charPoint1.Add(new PointF(12.172f * heightRatio, 49.197f * heightRatio));
                charPoint1.Add(new PointF(11.402f * heightRatio, 48.884f * heightRatio));
                charPoint1.Add(new PointF(10.501f * heightRatio, 48.47f * heightRatio));
                charPoint1.Add(new PointF(9.902f * heightRatio, 48.162f * heightRatio));
                charPoint1.Add(new PointF(9.176f * heightRatio, 47.751f * heightRatio));
                charPoint1.Add(new PointF(8.468f * heightRatio, 47.308f * heightRatio));
                charPoint1.Add(new PointF(7.781f * heightRatio, 46.833f * heightRatio));
                charPoint1.Add(new PointF(7.118f * heightRatio, 46.327f * heightRatio));
                charPoint1.Add(new PointF(6.48f * heightRatio, 45.791f * heightRatio));
                charPoint1.Add(new PointF(5.805f * heightRatio, 45.161f * heightRatio));
                charPoint1.Add(new PointF(5.289f * heightRatio, 44.63f * heightRatio));
                charPoint1.Add(new PointF(4.736f * heightRatio, 44.008f * heightRatio));
                charPoint1.Add(new PointF(4.212f * heightRatio, 43.362f * heightRatio));
                charPoint1.Add(new PointF(3.714f * heightRatio, 42.696f * heightRatio));
                charPoint1.Add(new PointF(3.35f * heightRatio, 42.173f * heightRatio));
                charPoint1.Add(new PointF(2.793f * heightRatio, 41.309f * heightRatio));
                charPoint1.Add(new PointF(2.37f * heightRatio, 40.592f * heightRatio));
                charPoint1.Add(new PointF(1.974f * heightRatio, 39.86f * heightRatio));
                charPoint1.Add(new PointF(1.605f * heightRatio, 39.115f * heightRatio));
                charPoint1.Add(new PointF(1.264f * heightRatio, 38.356f * heightRatio));
                charPoint1.Add(new PointF(1.055f * heightRatio, 37.85f * heightRatio));
                charPoint1.Add(new PointF(0.671f * heightRatio, 36.803f * heightRatio));
                charPoint1.Add(new PointF(0.418f * heightRatio, 36.01f * heightRatio));
                charPoint1.Add(new PointF(0.195f * heightRatio, 35.21f * heightRatio));
                // Hook tip at x 0, which sets xMin. The next point, (8.834, 32.401), makes a cut
                // about 9.06 units long (dx 8.834, dy 2.001), and the inner curve starts there.
                charPoint1.Add(new PointF(0f * heightRatio, 34.402f * heightRatio));
                charPoint1.Add(new PointF(8.834f * heightRatio, 32.401f * heightRatio));
                charPoint1.Add(new PointF(8.985f * heightRatio, 32.997f * heightRatio));
                charPoint1.Add(new PointF(9.159f * heightRatio, 33.588f * heightRatio));
                charPoint1.Add(new PointF(9.356f * heightRatio, 34.171f * heightRatio));
                charPoint1.Add(new PointF(9.701f * heightRatio, 35.022f * heightRatio));
                charPoint1.Add(new PointF(9.834f * heightRatio, 35.31f * heightRatio));
                charPoint1.Add(new PointF(10.117f * heightRatio, 35.863f * heightRatio));
                charPoint1.Add(new PointF(10.43f * heightRatio, 36.4f * heightRatio));
                charPoint1.Add(new PointF(10.772f * heightRatio, 36.919f * heightRatio));
                charPoint1.Add(new PointF(11.144f * heightRatio, 37.414f * heightRatio));
                charPoint1.Add(new PointF(11.546f * heightRatio, 37.884f * heightRatio));
                charPoint1.Add(new PointF(12.156f * heightRatio, 38.491f * heightRatio));
                charPoint1.Add(new PointF(12.437f * heightRatio, 38.733f * heightRatio));
                charPoint1.Add(new PointF(12.924f * heightRatio, 39.108f * heightRatio));
                charPoint1.Add(new PointF(13.436f * heightRatio, 39.451f * heightRatio));
                charPoint1.Add(new PointF(13.968f * heightRatio, 39.766f * heightRatio));
                charPoint1.Add(new PointF(14.518f * heightRatio, 40.053f * heightRatio));
                charPoint1.Add(new PointF(14.824f * heightRatio, 40.198f * heightRatio));
                charPoint1.Add(new PointF(15.656f * heightRatio, 40.549f * heightRatio));
                charPoint1.Add(new PointF(16.241f * heightRatio, 40.758f * heightRatio));
                charPoint1.Add(new PointF(16.834f * heightRatio, 40.937f * heightRatio));
                charPoint1.Add(new PointF(17.435f * heightRatio, 41.084f * heightRatio));
                charPoint1.Add(new PointF(18.042f * heightRatio, 41.199f * heightRatio));
                charPoint1.Add(new PointF(18.654f * heightRatio, 41.278f * heightRatio));
                charPoint1.Add(new PointF(19.253f * heightRatio, 41.319f * heightRatio));
                // The inner extreme is (19.886, 41.323), 9.442 less than the outer 50.765. That is
                // slightly thicker than the 9.282 stem.
                charPoint1.Add(new PointF(19.886f * heightRatio, 41.323f * heightRatio));
                charPoint1.Add(new PointF(20.503f * heightRatio, 41.288f * heightRatio));
                charPoint1.Add(new PointF(21.117f * heightRatio, 41.217f * heightRatio));
                charPoint1.Add(new PointF(21.728f * heightRatio, 41.11f * heightRatio));
                charPoint1.Add(new PointF(22.333f * heightRatio, 40.968f * heightRatio));
                charPoint1.Add(new PointF(22.93f * heightRatio, 40.794f * heightRatio));
                charPoint1.Add(new PointF(23.517f * heightRatio, 40.587f * heightRatio));
                charPoint1.Add(new PointF(23.949f * heightRatio, 40.412f * heightRatio));
                charPoint1.Add(new PointF(24.653f * heightRatio, 40.082f * heightRatio));
                charPoint1.Add(new PointF(25.198f * heightRatio, 39.786f * heightRatio));
                charPoint1.Add(new PointF(25.725f * heightRatio, 39.459f * heightRatio));
                charPoint1.Add(new PointF(26.231f * heightRatio, 39.104f * heightRatio));
                charPoint1.Add(new PointF(26.714f * heightRatio, 38.72f * heightRatio));
                charPoint1.Add(new PointF(27.365f * heightRatio, 38.117f * heightRatio));
                charPoint1.Add(new PointF(27.603f * heightRatio, 37.867f * heightRatio));
                charPoint1.Add(new PointF(28.005f * heightRatio, 37.399f * heightRatio));
                charPoint1.Add(new PointF(28.378f * heightRatio, 36.906f * heightRatio));
                charPoint1.Add(new PointF(28.721f * heightRatio, 36.392f * heightRatio));
                charPoint1.Add(new PointF(29.034f * heightRatio, 35.857f * heightRatio));
                charPoint1.Add(new PointF(29.316f * heightRatio, 35.306f * heightRatio));
                charPoint1.Add(new PointF(29.446f * heightRatio, 35.022f * heightRatio));
                charPoint1.Add(new PointF(29.785f * heightRatio, 34.158f * heightRatio));
                charPoint1.Add(new PointF(29.973f * heightRatio, 33.567f * heightRatio));
                charPoint1.Add(new PointF(30.13f * heightRatio, 32.967f * heightRatio));
                charPoint1.Add(new PointF(30.257f * heightRatio, 32.36f * heightRatio));
                charPoint1.Add(new PointF(30.355f * heightRatio, 31.747f * heightRatio));
                charPoint1.Add(new PointF(30.424f * heightRatio, 31.132f * heightRatio));
                charPoint1.Add(new PointF(30.466f * heightRatio, 30.515f * heightRatio));
                // The inner curve joins the left stem edge at x 30.479, and the edge runs to y 0.
                charPoint1.Add(new PointF(30.479f * heightRatio, 29.899f * heightRatio));
                charPoint1.Add(new PointF(30.479f * heightRatio, 0f * heightRatio));
                // The stem end runs to x 39.761, giving a stem 9.282 units wide. Because 39.761 is
                // xMax, the F Width is 39.761, the widest of all the series.
                charPoint1.Add(new PointF(39.761f * heightRatio, 0f * heightRatio));
            }
            /// ###############################################################################################################
            /// ################            "EMod" CAPITAL LETTERS                                                   ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.EMod)
            {

                // "Emod" CAPITAL LETTERS - POINTS
                charPoint1.Add(new PointF(27.145f * heightRatio, 30.928f * heightRatio));
                // EMod follows B's order. It starts on the left stem edge (27.145, 30.928), runs
                // to y 0, crosses to the right edge at x 36.614, and follows that edge to y
                // 31.799, where the outer curve starts. The stem is 9.469 units wide, and the two
                // edges stop at different y.
                charPoint1.Add(new PointF(27.145f * heightRatio, 0f * heightRatio));
                charPoint1.Add(new PointF(36.614f * heightRatio, 0f * heightRatio));
                charPoint1.Add(new PointF(36.614f * heightRatio, 31.799f * heightRatio));
                charPoint1.Add(new PointF(36.598f * heightRatio, 32.549f * heightRatio));
                charPoint1.Add(new PointF(36.549f * heightRatio, 33.3f * heightRatio));
                charPoint1.Add(new PointF(36.467f * heightRatio, 34.049f * heightRatio));
                charPoint1.Add(new PointF(36.353f * heightRatio, 34.794f * heightRatio));
                charPoint1.Add(new PointF(36.207f * heightRatio, 35.534f * heightRatio));
                charPoint1.Add(new PointF(36.028f * heightRatio, 36.265f * heightRatio));
                charPoint1.Add(new PointF(35.715f * heightRatio, 37.295f * heightRatio));
                charPoint1.Add(new PointF(35.573f * heightRatio, 37.696f * heightRatio));
                charPoint1.Add(new PointF(35.299f * heightRatio, 38.393f * heightRatio));
                charPoint1.Add(new PointF(34.998f * heightRatio, 39.079f * heightRatio));
                charPoint1.Add(new PointF(34.672f * heightRatio, 39.755f * heightRatio));
                charPoint1.Add(new PointF(34.327f * heightRatio, 40.422f * heightRatio));
                charPoint1.Add(new PointF(33.92f * heightRatio, 41.159f * heightRatio));
                charPoint1.Add(new PointF(33.586f * heightRatio, 41.733f * heightRatio));
                charPoint1.Add(new PointF(33.192f * heightRatio, 42.375f * heightRatio));
                charPoint1.Add(new PointF(32.78f * heightRatio, 43.003f * heightRatio));
                charPoint1.Add(new PointF(32.345f * heightRatio, 43.615f * heightRatio));
                charPoint1.Add(new PointF(31.885f * heightRatio, 44.206f * heightRatio));
                charPoint1.Add(new PointF(31.416f * heightRatio, 44.751f * heightRatio));
                charPoint1.Add(new PointF(30.879f * heightRatio, 45.311f * heightRatio));
                charPoint1.Add(new PointF(30.334f * heightRatio, 45.823f * heightRatio));
                charPoint1.Add(new PointF(29.763f * heightRatio, 46.31f * heightRatio));
                charPoint1.Add(new PointF(29.171f * heightRatio, 46.773f * heightRatio));
                charPoint1.Add(new PointF(28.559f * heightRatio, 47.214f * heightRatio));
                charPoint1.Add(new PointF(27.931f * heightRatio, 47.634f * heightRatio));
                charPoint1.Add(new PointF(27.498f * heightRatio, 47.907f * heightRatio));
                charPoint1.Add(new PointF(26.636f * heightRatio, 48.414f * heightRatio));
                charPoint1.Add(new PointF(25.972f * heightRatio, 48.772f * heightRatio));
                charPoint1.Add(new PointF(25.297f * heightRatio, 49.105f * heightRatio));
                charPoint1.Add(new PointF(24.611f * heightRatio, 49.411f * heightRatio));
                charPoint1.Add(new PointF(23.914f * heightRatio, 49.686f * heightRatio));
                charPoint1.Add(new PointF(22.873f * heightRatio, 50.029f * heightRatio));
                charPoint1.Add(new PointF(22.49f * heightRatio, 50.134f * heightRatio));
                charPoint1.Add(new PointF(21.764f * heightRatio, 50.306f * heightRatio));
                charPoint1.Add(new PointF(21.029f * heightRatio, 50.444f * heightRatio));
                charPoint1.Add(new PointF(20.287f * heightRatio, 50.554f * heightRatio));
                charPoint1.Add(new PointF(19.539f * heightRatio, 50.636f * heightRatio));
                charPoint1.Add(new PointF(18.786f * heightRatio, 50.694f * heightRatio));
                charPoint1.Add(new PointF(17.866f * heightRatio, 50.737f * heightRatio));
                // The outer curve reaches its largest y nearby: 50.749 at x 17.272 just above.
                // That is the EMod yMax, so the Height is 50.749 times heightRatio.
                charPoint1.Add(new PointF(17.272f * heightRatio, 50.749f * heightRatio));
                charPoint1.Add(new PointF(16.514f * heightRatio, 50.745f * heightRatio));
                charPoint1.Add(new PointF(15.758f * heightRatio, 50.713f * heightRatio));
                charPoint1.Add(new PointF(15.008f * heightRatio, 50.649f * heightRatio));
                charPoint1.Add(new PointF(14.266f * heightRatio, 50.545f * heightRatio));
                charPoint1.Add(new PointF(13.534f * heightRatio, 50.397f * heightRatio));
                charPoint1.Add(new PointF(12.969f * heightRatio, 50.247f * heightRatio));
                charPoint1.Add(new PointF(12.112f * heightRatio, 49.952f * heightRatio));
                charPoint1.Add(new PointF(11.42f * heightRatio, 49.664f * heightRatio));
                charPoint1.Add(new PointF(10.738f * heightRatio, 49.346f * heightRatio));
                charPoint1.Add(new PointF(10.139f * heightRatio, 49.05f * heightRatio));
                charPoint1.Add(new PointF(9.393f * heightRatio, 48.665f * heightRatio));
                charPoint1.Add(new PointF(8.73f * heightRatio, 48.308f * heightRatio));
                charPoint1.Add(new PointF(8.077f * heightRatio, 47.936f * heightRatio));
                charPoint1.Add(new PointF(7.437f * heightRatio, 47.546f * heightRatio));
                charPoint1.Add(new PointF(6.81f * heightRatio, 47.136f * heightRatio));
                charPoint1.Add(new PointF(6.201f * heightRatio, 46.702f * heightRatio));
                charPoint1.Add(new PointF(5.785f * heightRatio, 46.383f * heightRatio));
                charPoint1.Add(new PointF(5.04f * heightRatio, 45.753f * heightRatio));
                charPoint1.Add(new PointF(4.493f * heightRatio, 45.238f * heightRatio));
                charPoint1.Add(new PointF(3.968f * heightRatio, 44.697f * heightRatio));
                charPoint1.Add(new PointF(3.468f * heightRatio, 44.133f * heightRatio));
                charPoint1.Add(new PointF(2.993f * heightRatio, 43.547f * heightRatio));
                charPoint1.Add(new PointF(2.544f * heightRatio, 42.94f * heightRatio));
                charPoint1.Add(new PointF(2.123f * heightRatio, 42.314f * heightRatio));
                charPoint1.Add(new PointF(1.813f * heightRatio, 41.812f * heightRatio));
                charPoint1.Add(new PointF(1.366f * heightRatio, 41.011f * heightRatio));
                charPoint1.Add(new PointF(1.032f * heightRatio, 40.336f * heightRatio));
                charPoint1.Add(new PointF(0.728f * heightRatio, 39.649f * heightRatio));
                charPoint1.Add(new PointF(0.454f * heightRatio, 38.949f * heightRatio));
                charPoint1.Add(new PointF(0.211f * heightRatio, 38.239f * heightRatio));
                // Hook tip at x 0, which sets xMin. The next point, (8.742, 33.982), makes a cut
                // about 9.43 units long (dx 8.742, dy 3.538), and the inner curve starts there.
                charPoint1.Add(new PointF(0f * heightRatio, 37.52f * heightRatio));
                charPoint1.Add(new PointF(8.742f * heightRatio, 33.982f * heightRatio));
                charPoint1.Add(new PointF(9.029f * heightRatio, 34.57f * heightRatio));
                charPoint1.Add(new PointF(9.335f * heightRatio, 35.148f * heightRatio));
                charPoint1.Add(new PointF(9.663f * heightRatio, 35.714f * heightRatio));
                charPoint1.Add(new PointF(10.084f * heightRatio, 36.37f * heightRatio));
                charPoint1.Add(new PointF(10.393f * heightRatio, 36.805f * heightRatio));
                charPoint1.Add(new PointF(10.798f * heightRatio, 37.325f * heightRatio));
                charPoint1.Add(new PointF(11.232f * heightRatio, 37.822f * heightRatio));
                charPoint1.Add(new PointF(11.693f * heightRatio, 38.291f * heightRatio));
                charPoint1.Add(new PointF(12.184f * heightRatio, 38.728f * heightRatio));
                charPoint1.Add(new PointF(12.969f * heightRatio, 39.309f * heightRatio));
                charPoint1.Add(new PointF(13.255f * heightRatio, 39.488f * heightRatio));
                charPoint1.Add(new PointF(13.834f * heightRatio, 39.804f * heightRatio));
                charPoint1.Add(new PointF(14.438f * heightRatio, 40.075f * heightRatio));
                charPoint1.Add(new PointF(15.061f * heightRatio, 40.3f * heightRatio));
                charPoint1.Add(new PointF(15.701f * heightRatio, 40.479f * heightRatio));
                charPoint1.Add(new PointF(16.352f * heightRatio, 40.61f * heightRatio));
                charPoint1.Add(new PointF(17.011f * heightRatio, 40.692f * heightRatio));
                // The inner extreme is (17.649, 40.724). That is 10.025 less than the outer
                // 50.749, the thickest hook stroke among the seven series other than Lower.
                charPoint1.Add(new PointF(17.649f * heightRatio, 40.724f * heightRatio));
                charPoint1.Add(new PointF(18.334f * heightRatio, 40.706f * heightRatio));
                charPoint1.Add(new PointF(18.991f * heightRatio, 40.638f * heightRatio));
                charPoint1.Add(new PointF(19.642f * heightRatio, 40.523f * heightRatio));
                charPoint1.Add(new PointF(20.283f * heightRatio, 40.362f * heightRatio));
                charPoint1.Add(new PointF(20.913f * heightRatio, 40.157f * heightRatio));
                charPoint1.Add(new PointF(21.527f * heightRatio, 39.91f * heightRatio));
                charPoint1.Add(new PointF(22.123f * heightRatio, 39.621f * heightRatio));
                charPoint1.Add(new PointF(22.492f * heightRatio, 39.417f * heightRatio));
                charPoint1.Add(new PointF(23.251f * heightRatio, 38.928f * heightRatio));
                charPoint1.Add(new PointF(23.776f * heightRatio, 38.526f * heightRatio));
                charPoint1.Add(new PointF(24.271f * heightRatio, 38.089f * heightRatio));
                charPoint1.Add(new PointF(24.733f * heightRatio, 37.619f * heightRatio));
                charPoint1.Add(new PointF(25.159f * heightRatio, 37.117f * heightRatio));
                charPoint1.Add(new PointF(25.648f * heightRatio, 36.424f * heightRatio));
                charPoint1.Add(new PointF(25.888f * heightRatio, 36.021f * heightRatio));
                charPoint1.Add(new PointF(26.188f * heightRatio, 35.433f * heightRatio));
                charPoint1.Add(new PointF(26.446f * heightRatio, 34.823f * heightRatio));
                charPoint1.Add(new PointF(26.663f * heightRatio, 34.195f * heightRatio));
                charPoint1.Add(new PointF(26.838f * heightRatio, 33.553f * heightRatio));
                charPoint1.Add(new PointF(26.973f * heightRatio, 32.901f * heightRatio));
                charPoint1.Add(new PointF(27.069f * heightRatio, 32.244f * heightRatio));
                // The last EMod point, (27.126, 31.585), closes onto the start (27.145, 30.928) on
                // the left stem edge through the closing segment.
                charPoint1.Add(new PointF(27.126f * heightRatio, 31.585f * heightRatio));

            }
            /// ###############################################################################################################
            /// ################            LOWER CASE                                                               ##########
            /// ###############################################################################################################
            if (SeriesCode == CharacterSeries.Lower)
            {

                // LOWER CASE - POINTS
                charPoint1.Add(new PointF(10.783f * heightRatio, 49.958f * heightRatio));
                // The Lower list starts on the left stem edge at (10.783, 49.958) and traces the
                // inner hook curve first. Its y values go as high as 75.665, so the Lower Height
                // is 75.665 times heightRatio. That is about 1.5 times the other series at the
                // same CharacterHeight.
                charPoint1.Add(new PointF(10.776f * heightRatio, 50.612f * heightRatio));
                charPoint1.Add(new PointF(10.753f * heightRatio, 51.27f * heightRatio));
                charPoint1.Add(new PointF(10.712f * heightRatio, 51.93f * heightRatio));
                charPoint1.Add(new PointF(10.651f * heightRatio, 52.59f * heightRatio));
                charPoint1.Add(new PointF(10.568f * heightRatio, 53.248f * heightRatio));
                charPoint1.Add(new PointF(10.461f * heightRatio, 53.902f * heightRatio));
                charPoint1.Add(new PointF(10.328f * heightRatio, 54.548f * heightRatio));
                charPoint1.Add(new PointF(10.166f * heightRatio, 55.186f * heightRatio));
                charPoint1.Add(new PointF(9.973f * heightRatio, 55.812f * heightRatio));
                charPoint1.Add(new PointF(9.748f * heightRatio, 56.424f * heightRatio));
                charPoint1.Add(new PointF(9.488f * heightRatio, 57.02f * heightRatio));
                charPoint1.Add(new PointF(9.206f * heightRatio, 57.572f * heightRatio));
                charPoint1.Add(new PointF(8.856f * heightRatio, 58.155f * heightRatio));
                charPoint1.Add(new PointF(8.484f * heightRatio, 58.691f * heightRatio));
                charPoint1.Add(new PointF(8.077f * heightRatio, 59.203f * heightRatio));
                charPoint1.Add(new PointF(7.639f * heightRatio, 59.691f * heightRatio));
                charPoint1.Add(new PointF(7.171f * heightRatio, 60.153f * heightRatio));
                charPoint1.Add(new PointF(6.675f * heightRatio, 60.588f * heightRatio));
                charPoint1.Add(new PointF(6.154f * heightRatio, 60.994f * heightRatio));
                charPoint1.Add(new PointF(5.884f * heightRatio, 61.187f * heightRatio));
                charPoint1.Add(new PointF(5.045f * heightRatio, 61.713f * heightRatio));
                charPoint1.Add(new PointF(4.461f * heightRatio, 62.013f * heightRatio));
                charPoint1.Add(new PointF(3.858f * heightRatio, 62.262f * heightRatio));
                charPoint1.Add(new PointF(3.003f * heightRatio, 62.51f * heightRatio));
                charPoint1.Add(new PointF(2.606f * heightRatio, 62.582f * heightRatio));
                charPoint1.Add(new PointF(1.96f * heightRatio, 62.651f * heightRatio));
                charPoint1.Add(new PointF(1.308f * heightRatio, 62.68f * heightRatio));
                // The inner curve flattens as it reaches x 0: y barely changes over the last
                // points (62.685, 62.682).
                charPoint1.Add(new PointF(0.653f * heightRatio, 62.685f * heightRatio));
                charPoint1.Add(new PointF(0f * heightRatio, 62.682f * heightRatio));
                // The hook end here is a vertical edge at x 0, from y 62.682 to 75.665, so it is
                // 12.983 long. This point is the largest y in the Lower outline and sets yMax.
                charPoint1.Add(new PointF(0f * heightRatio, 75.665f * heightRatio));
                // The outer curve starts here and runs from the hook end back to the right stem
                // edge, with x increasing throughout.
                charPoint1.Add(new PointF(0.957f * heightRatio, 75.658f * heightRatio));
                charPoint1.Add(new PointF(1.915f * heightRatio, 75.632f * heightRatio));
                charPoint1.Add(new PointF(2.872f * heightRatio, 75.583f * heightRatio));
                charPoint1.Add(new PointF(3.826f * heightRatio, 75.503f * heightRatio));
                charPoint1.Add(new PointF(4.775f * heightRatio, 75.387f * heightRatio));
                charPoint1.Add(new PointF(5.883f * heightRatio, 75.196f * heightRatio));
                charPoint1.Add(new PointF(6.65f * heightRatio, 75.024f * heightRatio));
                charPoint1.Add(new PointF(7.573f * heightRatio, 74.773f * heightRatio));
                charPoint1.Add(new PointF(8.484f * heightRatio, 74.477f * heightRatio));
                charPoint1.Add(new PointF(9.381f * heightRatio, 74.139f * heightRatio));
                charPoint1.Add(new PointF(10.264f * heightRatio, 73.762f * heightRatio));
                charPoint1.Add(new PointF(10.931f * heightRatio, 73.448f * heightRatio));
                charPoint1.Add(new PointF(11.978f * heightRatio, 72.9f * heightRatio));
                charPoint1.Add(new PointF(12.806f * heightRatio, 72.416f * heightRatio));
                charPoint1.Add(new PointF(13.612f * heightRatio, 71.896f * heightRatio));
                charPoint1.Add(new PointF(14.394f * heightRatio, 71.342f * heightRatio));
                charPoint1.Add(new PointF(15.149f * heightRatio, 70.751f * heightRatio));
                charPoint1.Add(new PointF(15.876f * heightRatio, 70.126f * heightRatio));
                charPoint1.Add(new PointF(16.242f * heightRatio, 69.786f * heightRatio));
                charPoint1.Add(new PointF(17.235f * heightRatio, 68.768f * heightRatio));
                charPoint1.Add(new PointF(17.865f * heightRatio, 68.039f * heightRatio));
                charPoint1.Add(new PointF(18.458f * heightRatio, 67.281f * heightRatio));
                charPoint1.Add(new PointF(19.013f * heightRatio, 66.494f * heightRatio));
                charPoint1.Add(new PointF(19.528f * heightRatio, 65.681f * heightRatio));
                charPoint1.Add(new PointF(20.001f * heightRatio, 64.845f * heightRatio));
                charPoint1.Add(new PointF(20.431f * heightRatio, 63.987f * heightRatio));
                charPoint1.Add(new PointF(20.629f * heightRatio, 63.551f * heightRatio));
                charPoint1.Add(new PointF(21.157f * heightRatio, 62.217f * heightRatio));
                charPoint1.Add(new PointF(21.456f * heightRatio, 61.309f * heightRatio));
                charPoint1.Add(new PointF(21.719f * heightRatio, 60.388f * heightRatio));
                charPoint1.Add(new PointF(21.949f * heightRatio, 59.458f * heightRatio));
                charPoint1.Add(new PointF(22.148f * heightRatio, 58.519f * heightRatio));
                charPoint1.Add(new PointF(22.322f * heightRatio, 57.575f * heightRatio));
                charPoint1.Add(new PointF(22.444f * heightRatio, 56.821f * heightRatio));
                charPoint1.Add(new PointF(22.604f * heightRatio, 55.678f * heightRatio));
                charPoint1.Add(new PointF(22.716f * heightRatio, 54.727f * heightRatio));
                charPoint1.Add(new PointF(22.808f * heightRatio, 53.775f * heightRatio));
                charPoint1.Add(new PointF(22.879f * heightRatio, 52.822f * heightRatio));
                charPoint1.Add(new PointF(22.931f * heightRatio, 51.868f * heightRatio));
                charPoint1.Add(new PointF(22.962f * heightRatio, 50.913f * heightRatio));
                // The outer curve meets the right stem edge at (22.972, 49.958), the same y where
                // the left edge stopped. x 22.972 is xMax, so the Lower Width is 22.972.
                charPoint1.Add(new PointF(22.972f * heightRatio, 49.958f * heightRatio));
                charPoint1.Add(new PointF(22.972f * heightRatio, 0f * heightRatio));
                // The stem end runs from x 22.972 to 10.783, giving a stem 12.189 units wide. The
                // closing segment back to the start forms the left edge up to y 49.958.
                charPoint1.Add(new PointF(10.783f * heightRatio, 0f * heightRatio));
                // The second contour starts here. All of its y values are negative, from -3.953 to
                // -17.238, while the main outline never goes below y 0, so the two polygons never
                // overlap. Its x range, 10.16 to 23.445, and its y range both span 13.285, giving
                // a round shape centred near (16.803, -10.595). It lies over the stem, which spans
                // x 10.783 to 22.972.
                charPoint2.Add(new PointF(23.445f * heightRatio, -10.595f * heightRatio));
                charPoint2.Add(new PointF(23.398f * heightRatio, -11.364f * heightRatio));
                charPoint2.Add(new PointF(23.258f * heightRatio, -12.13f * heightRatio));
                charPoint2.Add(new PointF(23.029f * heightRatio, -12.88f * heightRatio));
                charPoint2.Add(new PointF(22.715f * heightRatio, -13.603f * heightRatio));
                charPoint2.Add(new PointF(22.32f * heightRatio, -14.285f * heightRatio));
                charPoint2.Add(new PointF(21.705f * heightRatio, -15.077f * heightRatio));
                charPoint2.Add(new PointF(21.299f * heightRatio, -15.484f * heightRatio));
                charPoint2.Add(new PointF(20.687f * heightRatio, -15.981f * heightRatio));
                charPoint2.Add(new PointF(20.019f * heightRatio, -16.403f * heightRatio));
                charPoint2.Add(new PointF(19.307f * heightRatio, -16.744f * heightRatio));
                charPoint2.Add(new PointF(18.561f * heightRatio, -17f * heightRatio));
                charPoint2.Add(new PointF(17.79f * heightRatio, -17.165f * heightRatio));
                // This is the point furthest from y 0, (16.803, -17.238). It sits on the same x as
                // the nearest point (16.803, -3.953) further down, so the shape's vertical extent
                // is centred on x 16.803.
                charPoint2.Add(new PointF(16.803f * heightRatio, -17.238f * heightRatio));
                charPoint2.Add(new PointF(16.219f * heightRatio, -17.207f * heightRatio));
                charPoint2.Add(new PointF(15.44f * heightRatio, -17.081f * heightRatio));
                charPoint2.Add(new PointF(14.678f * heightRatio, -16.863f * heightRatio));
                charPoint2.Add(new PointF(13.944f * heightRatio, -16.56f * heightRatio));
                charPoint2.Add(new PointF(13.249f * heightRatio, -16.176f * heightRatio));
                charPoint2.Add(new PointF(12.603f * heightRatio, -15.718f * heightRatio));
                charPoint2.Add(new PointF(12.017f * heightRatio, -15.19f * heightRatio));
                charPoint2.Add(new PointF(11.601f * heightRatio, -14.726f * heightRatio));
                charPoint2.Add(new PointF(11.062f * heightRatio, -13.95f * heightRatio));
                charPoint2.Add(new PointF(10.706f * heightRatio, -13.255f * heightRatio));
                charPoint2.Add(new PointF(10.436f * heightRatio, -12.522f * heightRatio));
                charPoint2.Add(new PointF(10.255f * heightRatio, -11.762f * heightRatio));
                // The leftmost point, (10.16, -10.595), has the same y as the starting point
                // (23.445, -10.595), which is the rightmost. The contour is traced from its right
                // extreme through its far side to the left, then back through its near side.
                charPoint2.Add(new PointF(10.16f * heightRatio, -10.595f * heightRatio));
                charPoint2.Add(new PointF(10.177f * heightRatio, -10.202f * heightRatio));
                charPoint2.Add(new PointF(10.282f * heightRatio, -9.422f * heightRatio));
                charPoint2.Add(new PointF(10.478f * heightRatio, -8.655f * heightRatio));
                charPoint2.Add(new PointF(10.76f * heightRatio, -7.914f * heightRatio));
                charPoint2.Add(new PointF(11.122f * heightRatio, -7.209f * heightRatio));
                charPoint2.Add(new PointF(11.561f * heightRatio, -6.549f * heightRatio));
                charPoint2.Add(new PointF(12.07f * heightRatio, -5.947f * heightRatio));
                charPoint2.Add(new PointF(12.597f * heightRatio, -5.453f * heightRatio));
                charPoint2.Add(new PointF(13.281f * heightRatio, -4.957f * heightRatio));
                charPoint2.Add(new PointF(13.966f * heightRatio, -4.581f * heightRatio));
                charPoint2.Add(new PointF(14.691f * heightRatio, -4.29f * heightRatio));
                charPoint2.Add(new PointF(15.446f * heightRatio, -4.087f * heightRatio));
                charPoint2.Add(new PointF(16.22f * heightRatio, -3.975f * heightRatio));
                // This is the nearest point to y 0, leaving a gap of 3.953 units between the round
                // contour and the stem end. At heightRatio 2 the gap is 7.906.
                charPoint2.Add(new PointF(16.803f * heightRatio, -3.953f * heightRatio));
                charPoint2.Add(new PointF(17.786f * heightRatio, -4.035f * heightRatio));
                charPoint2.Add(new PointF(18.556f * heightRatio, -4.203f * heightRatio));
                charPoint2.Add(new PointF(19.303f * heightRatio, -4.46f * heightRatio));
                charPoint2.Add(new PointF(20.017f * heightRatio, -4.799f * heightRatio));
                charPoint2.Add(new PointF(20.686f * heightRatio, -5.218f * heightRatio));
                charPoint2.Add(new PointF(21.301f * heightRatio, -5.711f * heightRatio));
                charPoint2.Add(new PointF(21.767f * heightRatio, -6.181f * heightRatio));
                charPoint2.Add(new PointF(22.323f * heightRatio, -6.905f * heightRatio));
                charPoint2.Add(new PointF(22.718f * heightRatio, -7.587f * heightRatio));
                charPoint2.Add(new PointF(23.031f * heightRatio, -8.309f * heightRatio));
                charPoint2.Add(new PointF(23.259f * heightRatio, -9.06f * heightRatio));
                // The last point, (23.398, -9.826), closes onto the start (23.445, -10.595)
                // through AddPolygon's closing segment.
                charPoint2.Add(new PointF(23.398f * heightRatio, -9.826f * heightRatio));
            }

            // Bounds for the character
            float xMin = charPoint1.Select(points => points.X).Min();
            // The bounds use only charPoint1, so the Lower series' second contour at negative y
            // never affects Width or Height. Each of these lines enumerates the list separately.
            // Min and Max on an empty float sequence throw InvalidOperationException, which
            // happens when SeriesCode matches none of the blocks; the xMin line just above is the
            // first to throw.
            float xMax = charPoint1.Select(points => points.X).Max();
            // For every series the smallest y is 0, at the flat stem end, and the smallest x is 0,
            // at the hook end. So with a positive heightRatio the minima are 0 and Width and
            // Height reduce to the scaled maxima. For example, B with heightRatio 1.5 gives Width
            // 20.603 × 1.5 = 30.9045 and Height 50.8 × 1.5 = 76.2.
            float yMin = charPoint1.Select(points => points.Y).Min();
            // With a negative heightRatio every coordinate changes sign, so minima and maxima
            // trade places. The subtractions below still come out non-negative because each
            // subtracts the minimum from the maximum.
            float yMax = charPoint1.Select(points => points.Y).Max();

            // Total dimensions
            myCharacter.CharacterPoints.Add(charPoint1);
            // Width is an extent measured from xMin, not a position. It says how wide the shape
            // is, not where it starts.
            myCharacter.Width = xMax - xMin;
            // For the Lower series Height covers only the stem and hook, 75.665 before scaling. It
            // leaves out the 17.238 units the second contour reaches on the negative side of y 0.
            myCharacter.Height = yMax - yMin;

            // Generate Char Paths
            GraphicsPath myPath = new GraphicsPath();
            // AddPolygon takes the points as an array and adds a closed figure, drawing a segment
            // from the last point back to the first. In several series that segment is a real edge
            // of the outline, such as a whole stem side or a hook end. The lists therefore must
            // not be reordered or trimmed at either end.
            myPath.AddPolygon(charPoint1.ToArray());
            // The path is stored on the Character rather than disposed here, so it lives as long
            // as whatever holds the Character. CharacterPoints and CharacterPaths received
            // charPoint1 in the same step, so their entries line up.
            myCharacter.CharacterPaths.Add(myPath);

            // This is the same test that chose the Lower block, so charPoint2 is attached exactly
            // when it was filled. For other series the empty list is simply dropped.
            if (SeriesCode == CharacterSeries.Lower)
            {
                // Added second, so in both collections the main outline comes before the round
                // contour.
                myCharacter.CharacterPoints.Add(charPoint2);

                // Generate Char Paths
                myPath = new GraphicsPath();
                // A new GraphicsPath is made instead of adding a second figure to the first path,
                // so the two contours stay separate entries. Reassigning myPath leaves the first
                // path untouched, because CharacterPaths already holds it.
                myPath.AddPolygon(charPoint2.ToArray());
                // After this, for the Lower series, CharacterPoints and CharacterPaths have each
                // received two entries from this method, in the same order.
                myCharacter.CharacterPaths.Add(myPath);

            }

            // Return the character
            return myCharacter;
        }
    }
}
