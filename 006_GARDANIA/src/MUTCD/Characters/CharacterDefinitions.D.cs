/*
 * Builds a scalable outline for one glyph by picking a hard-coded set of coordinates according to
 * SeriesCode and multiplying every coordinate by the ratio of the requested height to
 * DefaultHeight. Each series branch fills two polygons: an outer outline and a smaller closed
 * shape that sits inside it. Only the outer polygon's bounding box sets the returned Width and
 * Height. Both polygons are stored twice, in the same order: as point lists in CharacterPoints and
 * as closed GraphicsPath figures in CharacterPaths, with the outer shape at index 0 and the inner
 * shape at index 1. The method only reads SeriesCode and DefaultHeight and returns a new Character
 * on every call.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Produces the glyph for the current SeriesCode at the requested height. It first computes
        /// one uniform scale factor. Exactly one branch of the if/else-if chain then appends scaled
        /// vertices to two local lists. The bounds are read from the outer list, and the two lists
        /// are finally wrapped as polygon paths. Zero as the height collapses every vertex onto the
        /// origin, so Width and Height come out as 0. A negative height mirrors every vertex
        /// through the origin, but Width and Height stay non-negative because each is a maximum
        /// minus a minimum. If no branch matches, both lists stay empty, and the LINQ Min call
        /// below throws InvalidOperationException.
        /// </summary>
        public Character D(float CharacterHeight)
        {
            // One factor scales both X and Y, so the glyph keeps its proportions at any size.
            // Example: if CharacterHeight is twice DefaultHeight, heightRatio is 2 and the first A
            // vertex (8.11, 0) becomes (16.22, 0). This is float division, so it never throws; a
            // zero DefaultHeight gives infinite or NaN coordinates rather than an exception.
            float heightRatio = CharacterHeight / DefaultHeight;
            // Starts empty and receives nothing until every branch has finished. Both lists are
            // then appended in a fixed order, so consumers can rely on outer-then-inner indexing
            // in CharacterPoints and CharacterPaths.
            Character tmpCharacter = new Character();

            // Vertices of the outer outline, in drawing order. AddPolygon joins consecutive points
            // and then closes the last point back to the first, so each branch lists the boundary
            // once without repeating the start point. This list alone determines Width and Height.
            System.Collections.Generic.List<PointF> characterPoints = new System.Collections.Generic.List<PointF>();
            // Vertices of the second polygon. In every branch it stays within the outer polygon's
            // bounding box, so leaving it out of the bounds calculation does not change the size.
            // It becomes entry 1 in both collections.
            System.Collections.Generic.List<PointF> path2CharacterPoints = new System.Collections.Generic.List<PointF>();
            // The branches are mutually exclusive and tested in order, so only the first matching
            // series adds points. Each branch fills both lists. A series with no branch here
            // leaves both lists empty, and the bounds step then fails.
            if (SeriesCode == CharacterSeries.A)
            {
                // The A outline starts at the bottom end of the straight run at y = 0. It walks
                // left to the origin, up the straight left side to y = 50, right to x = 7.728, and
                // then down the bowed right side. It ends at (9.211, 0.117), and the automatic
                // closing segment joins that point back to this one.
                characterPoints.Add(new PointF(8.11f * heightRatio, 0 * heightRatio));
                // The origin corner. For any finite ratio it stays at (0, 0), so scaling grows the
                // glyph away from this corner rather than around a centre.
                characterPoints.Add(new PointF(0 * heightRatio, 0 * heightRatio));
                // This vertical side at x = 0 makes minX exactly 0 for this series, so Width ends
                // up equal to the largest scaled X value.
                characterPoints.Add(new PointF(0 * heightRatio, 50 * heightRatio));
                // The straight top run ends here at 7.728 rather than at the 8.11 used along y =
                // 0. The two straight runs are therefore not mirror images, and the curve that
                // follows takes up the difference.
                characterPoints.Add(new PointF(7.728f * heightRatio, 50 * heightRatio));
                // From here the right side is a chain of short straight segments, roughly 1.1
                // units apart in Y along most of its length. The curve is approximated by many
                // straight pieces, so smoothness at large sizes depends on the number of points,
                // not on any curve fitting.
                characterPoints.Add(new PointF(8.844f * heightRatio, 49.926f * heightRatio));
                characterPoints.Add(new PointF(9.952f * heightRatio, 49.704f * heightRatio));
                characterPoints.Add(new PointF(11.02f * heightRatio, 49.335f * heightRatio));
                characterPoints.Add(new PointF(12.019f * heightRatio, 48.818f * heightRatio));
                characterPoints.Add(new PointF(12.920f * heightRatio, 48.156f * heightRatio));
                characterPoints.Add(new PointF(13.716f * heightRatio, 47.368f * heightRatio));
                characterPoints.Add(new PointF(14.407f * heightRatio, 46.479f * heightRatio));
                characterPoints.Add(new PointF(14.995f * heightRatio, 45.517f * heightRatio));
                characterPoints.Add(new PointF(15.480f * heightRatio, 44.506f * heightRatio));
                characterPoints.Add(new PointF(15.869f * heightRatio, 43.464f * heightRatio));
                characterPoints.Add(new PointF(16.176f * heightRatio, 42.398f * heightRatio));
                characterPoints.Add(new PointF(16.415f * heightRatio, 41.311f * heightRatio));
                characterPoints.Add(new PointF(16.600f * heightRatio, 40.209f * heightRatio));
                characterPoints.Add(new PointF(16.743f * heightRatio, 39.097f * heightRatio));
                characterPoints.Add(new PointF(16.860f * heightRatio, 37.981f * heightRatio));
                characterPoints.Add(new PointF(16.962f * heightRatio, 36.865f * heightRatio));
                characterPoints.Add(new PointF(17.055f * heightRatio, 35.751f * heightRatio));
                characterPoints.Add(new PointF(17.139f * heightRatio, 34.639f * heightRatio));
                characterPoints.Add(new PointF(17.214f * heightRatio, 33.528f * heightRatio));
                characterPoints.Add(new PointF(17.279f * heightRatio, 32.418f * heightRatio));
                characterPoints.Add(new PointF(17.336f * heightRatio, 31.309f * heightRatio));
                characterPoints.Add(new PointF(17.384f * heightRatio, 30.201f * heightRatio));
                characterPoints.Add(new PointF(17.423f * heightRatio, 29.094f * heightRatio));
                characterPoints.Add(new PointF(17.454f * heightRatio, 27.988f * heightRatio));
                characterPoints.Add(new PointF(17.477f * heightRatio, 26.882f * heightRatio));
                characterPoints.Add(new PointF(17.492f * heightRatio, 25.776f * heightRatio));
                // The widest point of the A outline, x = 17.499 near the vertical middle. It
                // becomes maxX, so A's Width is 17.499 × heightRatio; at ratio 2 that is 34.998.
                characterPoints.Add(new PointF(17.499f * heightRatio, 24.670f * heightRatio));
                characterPoints.Add(new PointF(17.498f * heightRatio, 23.564f * heightRatio));
                characterPoints.Add(new PointF(17.488f * heightRatio, 22.458f * heightRatio));
                characterPoints.Add(new PointF(17.469f * heightRatio, 21.352f * heightRatio));
                characterPoints.Add(new PointF(17.440f * heightRatio, 20.246f * heightRatio));
                characterPoints.Add(new PointF(17.400f * heightRatio, 19.139f * heightRatio));
                characterPoints.Add(new PointF(17.350f * heightRatio, 18.031f * heightRatio));
                characterPoints.Add(new PointF(17.287f * heightRatio, 16.923f * heightRatio));
                characterPoints.Add(new PointF(17.212f * heightRatio, 15.815f * heightRatio));
                characterPoints.Add(new PointF(17.124f * heightRatio, 14.706f * heightRatio));
                characterPoints.Add(new PointF(17.022f * heightRatio, 13.596f * heightRatio));
                characterPoints.Add(new PointF(16.906f * heightRatio, 12.485f * heightRatio));
                characterPoints.Add(new PointF(16.775f * heightRatio, 11.373f * heightRatio));
                characterPoints.Add(new PointF(16.628f * heightRatio, 10.260f * heightRatio));
                characterPoints.Add(new PointF(16.463f * heightRatio, 9.147f * heightRatio));
                characterPoints.Add(new PointF(16.264f * heightRatio, 8.042f * heightRatio));
                characterPoints.Add(new PointF(16.005f * heightRatio, 6.957f * heightRatio));
                characterPoints.Add(new PointF(15.662f * heightRatio, 5.906f * heightRatio));
                characterPoints.Add(new PointF(15.208f * heightRatio, 4.900f * heightRatio));
                characterPoints.Add(new PointF(14.631f * heightRatio, 3.952f * heightRatio));
                characterPoints.Add(new PointF(13.942f * heightRatio, 3.071f * heightRatio));
                characterPoints.Add(new PointF(13.151f * heightRatio, 2.268f * heightRatio));
                characterPoints.Add(new PointF(12.269f * heightRatio, 1.552f * heightRatio));
                characterPoints.Add(new PointF(11.308f * heightRatio, 0.933f * heightRatio));
                characterPoints.Add(new PointF(10.283f * heightRatio, 0.442f * heightRatio));
                // The last listed vertex sits just above the bottom edge. The closing segment from
                // here to (8.11, 0) finishes the outline, so no duplicate start point is needed.
                characterPoints.Add(new PointF(9.211f * heightRatio, 0.117f * heightRatio));

                // The inner A shape repeats the outer traversal pattern at a smaller size. It goes
                // left along its bottom run, up its straight left side and then down its curved
                // right side. Its left side at x = 4.299 leaves a straight left stroke of about
                // 4.3 units between the two polygons. The top inset is 4.608 units, and the bottom
                // inset is 50 − 45.205 = 4.795 units.
                path2CharacterPoints.Add(new PointF(7.850f * heightRatio, 4.608f * heightRatio));
                path2CharacterPoints.Add(new PointF(4.299f * heightRatio, 4.608f * heightRatio));
                // The inner left side runs from y = 4.608 to y = 45.205. The enclosed opening is
                // therefore about 40.6 units tall, out of the outline's 50.
                path2CharacterPoints.Add(new PointF(4.299f * heightRatio, 45.205f * heightRatio));
                path2CharacterPoints.Add(new PointF(7.850f * heightRatio, 45.205f * heightRatio));
                path2CharacterPoints.Add(new PointF(8.608f * heightRatio, 45.113f * heightRatio));
                path2CharacterPoints.Add(new PointF(9.344f * heightRatio, 44.854f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.026f * heightRatio, 44.456f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.621f * heightRatio, 43.946f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.098f * heightRatio, 43.350f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.461f * heightRatio, 42.689f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.730f * heightRatio, 41.976f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.926f * heightRatio, 41.229f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.071f * heightRatio, 40.463f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.186f * heightRatio, 39.692f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.284f * heightRatio, 38.925f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.367f * heightRatio, 38.163f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.437f * heightRatio, 37.404f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.496f * heightRatio, 36.648f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.545f * heightRatio, 35.894f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.586f * heightRatio, 35.143f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.620f * heightRatio, 34.392f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.650f * heightRatio, 33.641f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.676f * heightRatio, 32.891f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.701f * heightRatio, 32.139f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.727f * heightRatio, 31.387f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.752f * heightRatio, 30.632f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.778f * heightRatio, 29.876f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.802f * heightRatio, 29.120f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.826f * heightRatio, 28.362f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.847f * heightRatio, 27.603f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.866f * heightRatio, 26.845f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.882f * heightRatio, 26.086f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.894f * heightRatio, 25.326f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.902f * heightRatio, 24.568f * heightRatio));
                // The widest point of the inner A shape, x = 12.905 near y = 23.8. The outer edge
                // nearby is at about 17.498, so the curved right stroke there is roughly 4.59
                // units thick, close to the 4.299 left stroke.
                path2CharacterPoints.Add(new PointF(12.905f * heightRatio, 23.809f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.903f * heightRatio, 23.051f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.895f * heightRatio, 22.293f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.880f * heightRatio, 21.536f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.858f * heightRatio, 20.780f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.828f * heightRatio, 20.024f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.791f * heightRatio, 19.269f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.747f * heightRatio, 18.514f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.698f * heightRatio, 17.760f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.645f * heightRatio, 17.005f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.590f * heightRatio, 16.250f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.535f * heightRatio, 15.494f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.480f * heightRatio, 14.737f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.427f * heightRatio, 13.979f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.377f * heightRatio, 13.219f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.327f * heightRatio, 12.458f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.268f * heightRatio, 11.698f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.193f * heightRatio, 10.941f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.093f * heightRatio, 10.188f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.961f * heightRatio, 9.442f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.788f * heightRatio, 8.704f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.566f * heightRatio, 7.976f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.286f * heightRatio, 7.259f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.939f * heightRatio, 6.570f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.506f * heightRatio, 5.937f * heightRatio));
                path2CharacterPoints.Add(new PointF(9.974f * heightRatio, 5.395f * heightRatio));
                path2CharacterPoints.Add(new PointF(9.332f * heightRatio, 4.975f * heightRatio));
                // The final inner vertex. Closing back to (7.850, 4.608) draws the short bottom
                // run of the inner shape.
                path2CharacterPoints.Add(new PointF(8.607f * heightRatio, 4.704f * heightRatio));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // The B outline starts at the top end of its curve and walks the curve downward
                // first. Only after that does it visit the straight corners (9.375, 0), (0, 0) and
                // (0, 50). Because AddPolygon closes the figure, the top straight edge comes from
                // the closing segment back to this point, not from an explicit pair of vertices.
                characterPoints.Add(new PointF(9.375f * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(10.194f * heightRatio, 49.770f * heightRatio));
                characterPoints.Add(new PointF(11.008f * heightRatio, 49.525f * heightRatio));
                characterPoints.Add(new PointF(11.815f * heightRatio, 49.253f * heightRatio));
                characterPoints.Add(new PointF(12.784f * heightRatio, 48.864f * heightRatio));
                characterPoints.Add(new PointF(13.388f * heightRatio, 48.573f * heightRatio));
                characterPoints.Add(new PointF(14.140f * heightRatio, 48.146f * heightRatio));
                characterPoints.Add(new PointF(14.852f * heightRatio, 47.660f * heightRatio));
                characterPoints.Add(new PointF(15.511f * heightRatio, 47.113f * heightRatio));
                characterPoints.Add(new PointF(16.193f * heightRatio, 46.402f * heightRatio));
                characterPoints.Add(new PointF(16.621f * heightRatio, 45.837f * heightRatio));
                characterPoints.Add(new PointF(17.065f * heightRatio, 45.115f * heightRatio));
                characterPoints.Add(new PointF(17.447f * heightRatio, 44.351f * heightRatio));
                characterPoints.Add(new PointF(17.776f * heightRatio, 43.555f * heightRatio));
                characterPoints.Add(new PointF(18.062f * heightRatio, 42.737f * heightRatio));
                characterPoints.Add(new PointF(18.276f * heightRatio, 42.045f * heightRatio));
                characterPoints.Add(new PointF(18.546f * heightRatio, 41.076f * heightRatio));
                characterPoints.Add(new PointF(18.752f * heightRatio, 40.243f * heightRatio));
                characterPoints.Add(new PointF(18.937f * heightRatio, 39.407f * heightRatio));
                characterPoints.Add(new PointF(19.100f * heightRatio, 38.570f * heightRatio));
                characterPoints.Add(new PointF(19.244f * heightRatio, 37.730f * heightRatio));
                characterPoints.Add(new PointF(19.369f * heightRatio, 36.890f * heightRatio));
                characterPoints.Add(new PointF(19.477f * heightRatio, 36.047f * heightRatio));
                characterPoints.Add(new PointF(19.568f * heightRatio, 35.204f * heightRatio));
                characterPoints.Add(new PointF(19.643f * heightRatio, 34.359f * heightRatio));
                characterPoints.Add(new PointF(19.697f * heightRatio, 33.617f * heightRatio));
                characterPoints.Add(new PointF(19.751f * heightRatio, 32.664f * heightRatio));
                characterPoints.Add(new PointF(19.786f * heightRatio, 31.816f * heightRatio));
                characterPoints.Add(new PointF(19.810f * heightRatio, 30.966f * heightRatio));
                characterPoints.Add(new PointF(19.825f * heightRatio, 30.115f * heightRatio));
                // Two vertices share the maximum x of 19.832. They sit at y = 29.264 and y =
                // 20.736, which add up to 50. B's Width is therefore 19.832 × heightRatio.
                characterPoints.Add(new PointF(19.832f * heightRatio, 29.264f * heightRatio));
                characterPoints.Add(new PointF(19.832f * heightRatio, 28.412f * heightRatio));
                characterPoints.Add(new PointF(19.826f * heightRatio, 27.559f * heightRatio));
                characterPoints.Add(new PointF(19.817f * heightRatio, 26.706f * heightRatio));
                characterPoints.Add(new PointF(19.805f * heightRatio, 25.853f * heightRatio));
                // The B curve is mirror-symmetric about y = 25. Every vertex above this midpoint
                // has a partner below it with the same x and a y value that adds up to 50; for
                // example, 49.770 pairs with 0.230 at x = 10.194. At the midpoint itself, x dips
                // slightly to 19.792, just inside the 19.832 maximum.
                characterPoints.Add(new PointF(19.792f * heightRatio, 25 * heightRatio));
                characterPoints.Add(new PointF(19.805f * heightRatio, 24.147f * heightRatio));
                characterPoints.Add(new PointF(19.817f * heightRatio, 23.294f * heightRatio));
                characterPoints.Add(new PointF(19.826f * heightRatio, 22.441f * heightRatio));
                characterPoints.Add(new PointF(19.832f * heightRatio, 21.588f * heightRatio));
                characterPoints.Add(new PointF(19.832f * heightRatio, 20.736f * heightRatio));
                characterPoints.Add(new PointF(19.825f * heightRatio, 19.885f * heightRatio));
                characterPoints.Add(new PointF(19.810f * heightRatio, 19.034f * heightRatio));
                characterPoints.Add(new PointF(19.786f * heightRatio, 18.184f * heightRatio));
                characterPoints.Add(new PointF(19.751f * heightRatio, 17.336f * heightRatio));
                characterPoints.Add(new PointF(19.697f * heightRatio, 16.383f * heightRatio));
                characterPoints.Add(new PointF(19.643f * heightRatio, 15.641f * heightRatio));
                characterPoints.Add(new PointF(19.568f * heightRatio, 14.796f * heightRatio));
                characterPoints.Add(new PointF(19.477f * heightRatio, 13.953f * heightRatio));
                characterPoints.Add(new PointF(19.369f * heightRatio, 13.110f * heightRatio));
                characterPoints.Add(new PointF(19.244f * heightRatio, 12.270f * heightRatio));
                characterPoints.Add(new PointF(19.100f * heightRatio, 11.430f * heightRatio));
                characterPoints.Add(new PointF(18.937f * heightRatio, 10.593f * heightRatio));
                characterPoints.Add(new PointF(18.752f * heightRatio, 9.757f * heightRatio));
                characterPoints.Add(new PointF(18.546f * heightRatio, 8.924f * heightRatio));
                characterPoints.Add(new PointF(18.276f * heightRatio, 7.955f * heightRatio));
                characterPoints.Add(new PointF(18.062f * heightRatio, 7.263f * heightRatio));
                characterPoints.Add(new PointF(17.776f * heightRatio, 6.445f * heightRatio));
                characterPoints.Add(new PointF(17.447f * heightRatio, 5.649f * heightRatio));
                characterPoints.Add(new PointF(17.065f * heightRatio, 4.885f * heightRatio));
                characterPoints.Add(new PointF(16.621f * heightRatio, 4.163f * heightRatio));
                characterPoints.Add(new PointF(16.193f * heightRatio, 3.598f * heightRatio));
                characterPoints.Add(new PointF(15.511f * heightRatio, 2.887f * heightRatio));
                characterPoints.Add(new PointF(14.852f * heightRatio, 2.340f * heightRatio));
                characterPoints.Add(new PointF(14.140f * heightRatio, 1.854f * heightRatio));
                characterPoints.Add(new PointF(13.388f * heightRatio, 1.427f * heightRatio));
                characterPoints.Add(new PointF(12.784f * heightRatio, 1.136f * heightRatio));
                characterPoints.Add(new PointF(11.815f * heightRatio, 0.747f * heightRatio));
                characterPoints.Add(new PointF(11.008f * heightRatio, 0.475f * heightRatio));
                characterPoints.Add(new PointF(10.194f * heightRatio, 0.230f * heightRatio));
                // The bottom end of the curve. The next two vertices form the straight bottom and
                // left sides of the outline.
                characterPoints.Add(new PointF(9.375f * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 0 * heightRatio));
                // The last vertex of the outline. The implicit closing segment back to (9.375, 50)
                // supplies B's straight top edge.
                characterPoints.Add(new PointF(0 * heightRatio, 50 * heightRatio));

                // The inner B shape follows the same order as the outer one: curve first, then
                // straight sides. It mirrors about y = 25 as well, since 43.845 at the top pairs
                // with 6.155 at the bottom. The straight left side at x = 5.966 makes B's left
                // stroke about 5.97 units, thicker than A's 4.299.
                path2CharacterPoints.Add(new PointF(9.375f * heightRatio, 43.845f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.056f * heightRatio, 43.595f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.700f * heightRatio, 43.299f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.174f * heightRatio, 42.992f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.751f * heightRatio, 42.410f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.145f * heightRatio, 41.817f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.471f * heightRatio, 41.163f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.689f * heightRatio, 40.625f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.972f * heightRatio, 39.793f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.164f * heightRatio, 39.101f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.322f * heightRatio, 38.406f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.450f * heightRatio, 37.708f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.552f * heightRatio, 37.008f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.630f * heightRatio, 36.305f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.689f * heightRatio, 35.601f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.732f * heightRatio, 34.895f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.764f * heightRatio, 34.189f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.787f * heightRatio, 33.481f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.805f * heightRatio, 32.773f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.826f * heightRatio, 31.913f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.841f * heightRatio, 31.358f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.863f * heightRatio, 30.651f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.888f * heightRatio, 29.944f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.915f * heightRatio, 29.237f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.945f * heightRatio, 28.53f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.976f * heightRatio, 27.824f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.008f * heightRatio, 27.118f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.041f * heightRatio, 26.412f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.075f * heightRatio, 25.706f * heightRatio));
                // The inner midpoint and widest point, at x = 14.110. The outer edge at the same
                // height is at 19.792, so the right stroke at mid-height is 19.792 − 14.110 =
                // 5.682 units.
                path2CharacterPoints.Add(new PointF(14.110f * heightRatio, 25 * heightRatio));
                path2CharacterPoints.Add(new PointF(14.075f * heightRatio, 24.294f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.041f * heightRatio, 23.588f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.008f * heightRatio, 22.882f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.976f * heightRatio, 22.176f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.945f * heightRatio, 21.470f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.915f * heightRatio, 20.763f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.888f * heightRatio, 20.056f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.863f * heightRatio, 19.349f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.841f * heightRatio, 18.642f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.826f * heightRatio, 18.087f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.805f * heightRatio, 17.227f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.787f * heightRatio, 16.519f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.764f * heightRatio, 15.811f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.732f * heightRatio, 15.105f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.689f * heightRatio, 14.399f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.630f * heightRatio, 13.695f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.552f * heightRatio, 12.992f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.450f * heightRatio, 12.292f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.322f * heightRatio, 11.594f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.164f * heightRatio, 10.899f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.972f * heightRatio, 10.207f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.689f * heightRatio, 9.375f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.471f * heightRatio, 8.837f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.145f * heightRatio, 8.183f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.751f * heightRatio, 7.590f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.174f * heightRatio, 7.008f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.700f * heightRatio, 6.701f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.056f * heightRatio, 6.405f * heightRatio));
                path2CharacterPoints.Add(new PointF(9.375f * heightRatio, 6.155f * heightRatio));
                // The inner curve ends at y = 6.155. The shape then turns sharply to the straight
                // left side at x = 5.966, which runs up to y = 43.655.
                path2CharacterPoints.Add(new PointF(5.966f * heightRatio, 6.155f * heightRatio));
                path2CharacterPoints.Add(new PointF(5.966f * heightRatio, 43.655f * heightRatio));
                // The shape ends at (9.899, 43.655), slightly right of and below the start point
                // (9.375, 43.845). The closing segment therefore slants a little instead of lying
                // flat, and the inner top is not a strict mirror of the inner bottom.
                path2CharacterPoints.Add(new PointF(9.899f * heightRatio, 43.655f * heightRatio));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // The C outline uses A's traversal order: a straight bottom run to x = 10.836, the
                // origin, the straight left side and a straight top run to 10.836, then the curve
                // down the right side. Both straight runs end at the same x, unlike A.
                characterPoints.Add(new PointF(10.836f * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(10.836f * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(12.370f * heightRatio, 49.875f * heightRatio));
                characterPoints.Add(new PointF(13.885f * heightRatio, 49.515f * heightRatio));
                characterPoints.Add(new PointF(15.360f * heightRatio, 48.945f * heightRatio));
                characterPoints.Add(new PointF(16.769f * heightRatio, 48.188f * heightRatio));
                characterPoints.Add(new PointF(18.090f * heightRatio, 47.268f * heightRatio));
                characterPoints.Add(new PointF(19.300f * heightRatio, 46.210f * heightRatio));
                characterPoints.Add(new PointF(20.479f * heightRatio, 44.908f * heightRatio));
                characterPoints.Add(new PointF(21.295f * heightRatio, 43.774f * heightRatio));
                characterPoints.Add(new PointF(22.069f * heightRatio, 42.433f * heightRatio));
                characterPoints.Add(new PointF(22.711f * heightRatio, 41.029f * heightRatio));
                characterPoints.Add(new PointF(23.237f * heightRatio, 39.574f * heightRatio));
                characterPoints.Add(new PointF(23.664f * heightRatio, 38.082f * heightRatio));
                characterPoints.Add(new PointF(24.006f * heightRatio, 36.565f * heightRatio));
                characterPoints.Add(new PointF(24.257f * heightRatio, 35.171f * heightRatio));
                characterPoints.Add(new PointF(24.497f * heightRatio, 33.506f * heightRatio));
                characterPoints.Add(new PointF(24.666f * heightRatio, 31.975f * heightRatio));
                characterPoints.Add(new PointF(24.790f * heightRatio, 30.445f * heightRatio));
                characterPoints.Add(new PointF(24.876f * heightRatio, 28.914f * heightRatio));
                characterPoints.Add(new PointF(24.928f * heightRatio, 27.383f * heightRatio));
                // The maximum x of the C outline is 24.953, near y = 25.3. C's Width is therefore
                // 24.953 × heightRatio, about 1.43 times A's 17.499 at the same height.
                characterPoints.Add(new PointF(24.953f * heightRatio, 25.335f * heightRatio));
                characterPoints.Add(new PointF(24.950f * heightRatio, 24.319f * heightRatio));
                characterPoints.Add(new PointF(24.923f * heightRatio, 22.787f * heightRatio));
                characterPoints.Add(new PointF(24.865f * heightRatio, 21.254f * heightRatio));
                characterPoints.Add(new PointF(24.772f * heightRatio, 19.722f * heightRatio));
                characterPoints.Add(new PointF(24.638f * heightRatio, 18.191f * heightRatio));
                characterPoints.Add(new PointF(24.459f * heightRatio, 16.662f * heightRatio));
                characterPoints.Add(new PointF(24.257f * heightRatio, 15.301f * heightRatio));
                characterPoints.Add(new PointF(23.942f * heightRatio, 13.612f * heightRatio));
                characterPoints.Add(new PointF(23.585f * heightRatio, 12.104f * heightRatio));
                characterPoints.Add(new PointF(23.144f * heightRatio, 10.620f * heightRatio));
                characterPoints.Add(new PointF(22.605f * heightRatio, 9.172f * heightRatio));
                characterPoints.Add(new PointF(21.955f * heightRatio, 7.771f * heightRatio));
                characterPoints.Add(new PointF(21.180f * heightRatio, 6.426f * heightRatio));
                characterPoints.Add(new PointF(20.281f * heightRatio, 5.166f * heightRatio));
                characterPoints.Add(new PointF(19.206f * heightRatio, 3.952f * heightRatio));
                characterPoints.Add(new PointF(18.015f * heightRatio, 2.862f * heightRatio));
                characterPoints.Add(new PointF(16.715f * heightRatio, 1.907f * heightRatio));
                characterPoints.Add(new PointF(15.325f * heightRatio, 1.115f * heightRatio));
                characterPoints.Add(new PointF(13.868f * heightRatio, 0.514f * heightRatio));
                characterPoints.Add(new PointF(12.365f * heightRatio, 0.133f * heightRatio));

                // The inner C shape starts at the top end of its curve. The curve comes first, and
                // the straight sides come last. The top inset is 50 − 43.041 = 6.959 units, and
                // the bottom inset is 7.157 units.
                path2CharacterPoints.Add(new PointF(10.836f * heightRatio, 43.041f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.867f * heightRatio, 42.925f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.872f * heightRatio, 42.600f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.816f * heightRatio, 42.099f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.912f * heightRatio, 41.232f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.400f * heightRatio, 40.705f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.007f * heightRatio, 39.867f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.505f * heightRatio, 38.957f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.909f * heightRatio, 37.991f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.234f * heightRatio, 36.984f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.495f * heightRatio, 35.951f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.696f * heightRatio, 34.973f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.884f * heightRatio, 33.868f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.029f * heightRatio, 32.830f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.146f * heightRatio, 31.796f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.236f * heightRatio, 30.765f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.303f * heightRatio, 29.735f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.350f * heightRatio, 28.707f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.379f * heightRatio, 27.679f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.393f * heightRatio, 26.652f * heightRatio));
                // The widest point of the inner C shape, x = 18.395. The outer edge nearby is
                // about 24.95, so the right stroke there is roughly 6.56 units.
                path2CharacterPoints.Add(new PointF(18.395f * heightRatio, 25.624f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.392f * heightRatio, 25.037f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.371f * heightRatio, 23.565f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.345f * heightRatio, 22.535f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.306f * heightRatio, 21.503f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.254f * heightRatio, 20.471f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.185f * heightRatio, 19.439f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.098f * heightRatio, 18.406f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.992f * heightRatio, 17.374f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.864f * heightRatio, 16.343f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.696f * heightRatio, 15.201f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.535f * heightRatio, 14.283f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.309f * heightRatio, 13.266f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.013f * heightRatio, 12.271f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.622f * heightRatio, 11.310f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.006f * heightRatio, 10.233f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.466f * heightRatio, 9.537f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.693f * heightRatio, 8.765f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.819f * heightRatio, 8.109f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.868f * heightRatio, 7.602f * heightRatio));
                path2CharacterPoints.Add(new PointF(11.865f * heightRatio, 7.274f * heightRatio));
                path2CharacterPoints.Add(new PointF(10.836f * heightRatio, 7.157f * heightRatio));
                // The straight left side of the inner C shape at x = 6.263 sets the left stroke.
                // It runs up to 43.041, the same y as the start point.
                path2CharacterPoints.Add(new PointF(6.263f * heightRatio, 7.157f * heightRatio));
                // Because this vertex shares y = 43.041 with the first vertex, the closing segment
                // is a horizontal top edge of the inner shape.
                path2CharacterPoints.Add(new PointF(6.263f * heightRatio, 43.041f * heightRatio));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // The D-series outline has the same structure as A and C. Its straight runs at y =
                // 0 and y = 50 both end at x = 13.809, after which the curve takes over.
                characterPoints.Add(new PointF(13.809f * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(13.809f * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(14.760f * heightRatio, 49.962f * heightRatio));
                characterPoints.Add(new PointF(15.707f * heightRatio, 49.853f * heightRatio));
                characterPoints.Add(new PointF(16.648f * heightRatio, 49.675f * heightRatio));
                characterPoints.Add(new PointF(17.578f * heightRatio, 49.432f * heightRatio));
                characterPoints.Add(new PointF(18.494f * heightRatio, 49.130f * heightRatio));
                characterPoints.Add(new PointF(19.392f * heightRatio, 48.772f * heightRatio));
                characterPoints.Add(new PointF(20.269f * heightRatio, 48.363f * heightRatio));
                characterPoints.Add(new PointF(20.891f * heightRatio, 48.035f * heightRatio));
                characterPoints.Add(new PointF(21.943f * heightRatio, 47.404f * heightRatio));
                characterPoints.Add(new PointF(22.734f * heightRatio, 46.858f * heightRatio));
                characterPoints.Add(new PointF(23.491f * heightRatio, 46.271f * heightRatio));
                characterPoints.Add(new PointF(24.209f * heightRatio, 45.642f * heightRatio));
                characterPoints.Add(new PointF(24.886f * heightRatio, 44.973f * heightRatio));
                characterPoints.Add(new PointF(25.640f * heightRatio, 44.119f * heightRatio));
                characterPoints.Add(new PointF(26.106f * heightRatio, 43.518f * heightRatio));
                characterPoints.Add(new PointF(26.647f * heightRatio, 42.737f * heightRatio));
                characterPoints.Add(new PointF(27.147f * heightRatio, 41.926f * heightRatio));
                characterPoints.Add(new PointF(27.608f * heightRatio, 41.090f * heightRatio));
                characterPoints.Add(new PointF(28.035f * heightRatio, 40.233f * heightRatio));
                characterPoints.Add(new PointF(28.430f * heightRatio, 39.359f * heightRatio));
                characterPoints.Add(new PointF(28.806f * heightRatio, 38.453f * heightRatio));
                characterPoints.Add(new PointF(29.141f * heightRatio, 37.581f * heightRatio));
                characterPoints.Add(new PointF(29.459f * heightRatio, 36.680f * heightRatio));
                characterPoints.Add(new PointF(29.753f * heightRatio, 35.774f * heightRatio));
                characterPoints.Add(new PointF(30.022f * heightRatio, 34.861f * heightRatio));
                characterPoints.Add(new PointF(30.267f * heightRatio, 33.942f * heightRatio));
                characterPoints.Add(new PointF(30.486f * heightRatio, 33.017f * heightRatio));
                characterPoints.Add(new PointF(30.722f * heightRatio, 31.871f * heightRatio));
                characterPoints.Add(new PointF(30.850f * heightRatio, 31.152f * heightRatio));
                characterPoints.Add(new PointF(30.995f * heightRatio, 30.212f * heightRatio));
                characterPoints.Add(new PointF(31.116f * heightRatio, 29.268f * heightRatio));
                characterPoints.Add(new PointF(31.215f * heightRatio, 28.321f * heightRatio));
                characterPoints.Add(new PointF(31.291f * heightRatio, 27.372f * heightRatio));
                characterPoints.Add(new PointF(31.347f * heightRatio, 26.420f * heightRatio));
                characterPoints.Add(new PointF(31.389f * heightRatio, 25.206f * heightRatio));
                // The widest point of the D-series outline, x = 31.398 near y = 24.5. It becomes
                // maxX, so Width is 31.398 × heightRatio. Widths grow steadily through A, B, C and
                // D: 17.499, 19.832, 24.953, 31.398.
                characterPoints.Add(new PointF(31.398f * heightRatio, 24.514f * heightRatio));
                characterPoints.Add(new PointF(31.393f * heightRatio, 23.560f * heightRatio));
                characterPoints.Add(new PointF(31.364f * heightRatio, 22.608f * heightRatio));
                characterPoints.Add(new PointF(31.307f * heightRatio, 21.658f * heightRatio));
                characterPoints.Add(new PointF(31.221f * heightRatio, 20.711f * heightRatio));
                characterPoints.Add(new PointF(31.139f * heightRatio, 20.040f * heightRatio));
                characterPoints.Add(new PointF(30.948f * heightRatio, 18.832f * heightRatio));
                characterPoints.Add(new PointF(30.765f * heightRatio, 17.899f * heightRatio));
                characterPoints.Add(new PointF(30.559f * heightRatio, 16.970f * heightRatio));
                characterPoints.Add(new PointF(30.334f * heightRatio, 16.044f * heightRatio));
                characterPoints.Add(new PointF(30.139f * heightRatio, 15.291f * heightRatio));
                characterPoints.Add(new PointF(29.841f * heightRatio, 14.199f * heightRatio));
                characterPoints.Add(new PointF(29.571f * heightRatio, 13.283f * heightRatio));
                characterPoints.Add(new PointF(29.278f * heightRatio, 12.376f * heightRatio));
                characterPoints.Add(new PointF(28.955f * heightRatio, 11.481f * heightRatio));
                characterPoints.Add(new PointF(28.596f * heightRatio, 10.600f * heightRatio));
                characterPoints.Add(new PointF(28.056f * heightRatio, 9.459f * heightRatio));
                characterPoints.Add(new PointF(27.750f * heightRatio, 8.893f * heightRatio));
                characterPoints.Add(new PointF(27.255f * heightRatio, 8.074f * heightRatio));
                characterPoints.Add(new PointF(26.716f * heightRatio, 7.281f * heightRatio));
                characterPoints.Add(new PointF(26.133f * heightRatio, 6.518f * heightRatio));
                characterPoints.Add(new PointF(25.511f * heightRatio, 5.787f * heightRatio));
                characterPoints.Add(new PointF(24.849f * heightRatio, 5.092f * heightRatio));
                characterPoints.Add(new PointF(24.153f * heightRatio, 4.435f * heightRatio));
                characterPoints.Add(new PointF(23.390f * heightRatio, 3.794f * heightRatio));
                characterPoints.Add(new PointF(22.661f * heightRatio, 3.247f * heightRatio));
                characterPoints.Add(new PointF(21.871f * heightRatio, 2.718f * heightRatio));
                characterPoints.Add(new PointF(21.054f * heightRatio, 2.230f * heightRatio));
                characterPoints.Add(new PointF(20.211f * heightRatio, 1.782f * heightRatio));
                characterPoints.Add(new PointF(18.975f * heightRatio, 1.211f * heightRatio));
                characterPoints.Add(new PointF(18.459f * heightRatio, 1 * heightRatio));
                characterPoints.Add(new PointF(17.554f * heightRatio, 0.670f * heightRatio));
                characterPoints.Add(new PointF(16.634f * heightRatio, 0.394f * heightRatio));
                characterPoints.Add(new PointF(15.701f * heightRatio, 0.182f * heightRatio));
                characterPoints.Add(new PointF(14.758f * heightRatio, 0.047f * heightRatio));

                // The inner shape starts at the bottom, with straight runs first as in A, C and E.
                // The left side at x = 7.363 gives a left stroke of about 7.36 units. The bottom
                // inset is 7.838 units, and the top inset is 50 − 42.280 = 7.72 units.
                path2CharacterPoints.Add(new PointF(13.726f * heightRatio, 7.838f * heightRatio));
                path2CharacterPoints.Add(new PointF(7.363f * heightRatio, 7.838f * heightRatio));
                path2CharacterPoints.Add(new PointF(7.363f * heightRatio, 42.280f * heightRatio));
                // The top straight run of the inner shape ends at 13.674, slightly short of the
                // 13.726 used along the bottom. The curve absorbs this small difference.
                path2CharacterPoints.Add(new PointF(13.674f * heightRatio, 42.280f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.346f * heightRatio, 42.229f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.007f * heightRatio, 42.091f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.658f * heightRatio, 41.885f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.521f * heightRatio, 41.540f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.931f * heightRatio, 41.356f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.547f * heightRatio, 41.055f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.137f * heightRatio, 40.720f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.693f * heightRatio, 40.343f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.975f * heightRatio, 40.119f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.670f * heightRatio, 39.436f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.093f * heightRatio, 38.911f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.479f * heightRatio, 38.349f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.831f * heightRatio, 37.758f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.153f * heightRatio, 37.146f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.558f * heightRatio, 36.287f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.731f * heightRatio, 35.889f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.991f * heightRatio, 35.255f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.235f * heightRatio, 34.619f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.462f * heightRatio, 33.979f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.672f * heightRatio, 33.336f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.867f * heightRatio, 32.690f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.047f * heightRatio, 32.041f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.212f * heightRatio, 31.388f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.363f * heightRatio, 30.731f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.474f * heightRatio, 30.205f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.625f * heightRatio, 29.406f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.736f * heightRatio, 28.739f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.831f * heightRatio, 28.068f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.912f * heightRatio, 27.395f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.976f * heightRatio, 26.720f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.023f * heightRatio, 26.044f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.057f * heightRatio, 25.206f * heightRatio));
                // The widest point of the inner shape, x = 24.064. The outer edge nearby is
                // 31.398, so the right stroke is about 31.398 − 24.064 = 7.334 units, close to the
                // left stroke.
                path2CharacterPoints.Add(new PointF(24.064f * heightRatio, 24.688f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.057f * heightRatio, 24.010f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.032f * heightRatio, 23.333f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.990f * heightRatio, 22.657f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.930f * heightRatio, 21.982f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.854f * heightRatio, 21.311f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.807f * heightRatio, 20.957f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.653f * heightRatio, 19.977f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.529f * heightRatio, 19.314f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.390f * heightRatio, 18.654f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.235f * heightRatio, 17.994f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.066f * heightRatio, 17.336f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.891f * heightRatio, 16.708f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.683f * heightRatio, 16.019f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.467f * heightRatio, 15.365f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.230f * heightRatio, 14.718f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.970f * heightRatio, 14.082f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.684f * heightRatio, 13.460f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.369f * heightRatio, 12.858f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.021f * heightRatio, 12.279f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.639f * heightRatio, 11.725f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.224f * heightRatio, 11.209f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.759f * heightRatio, 10.713f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.263f * heightRatio, 10.257f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.733f * heightRatio, 9.833f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.174f * heightRatio, 9.441f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.589f * heightRatio, 9.080f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.225f * heightRatio, 8.876f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.358f * heightRatio, 8.452f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.718f * heightRatio, 8.201f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.064f * heightRatio, 8.007f * heightRatio));
                // The last inner vertex. Its closing segment runs to (13.726, 7.838) along the
                // inner bottom.
                path2CharacterPoints.Add(new PointF(14.399f * heightRatio, 7.883f * heightRatio));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // The E outline starts with a bottom run to x = 16.223, but its top run at y = 50
                // stops at 16.002. The curve begins from slightly different x values at its two
                // ends.
                characterPoints.Add(new PointF(16.223f * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(16.002f * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(16.952f * heightRatio, 49.961f * heightRatio));
                characterPoints.Add(new PointF(17.898f * heightRatio, 49.853f * heightRatio));
                characterPoints.Add(new PointF(18.838f * heightRatio, 49.686f * heightRatio));
                characterPoints.Add(new PointF(19.771f * heightRatio, 49.474f * heightRatio));
                characterPoints.Add(new PointF(20.342f * heightRatio, 49.325f * heightRatio));
                characterPoints.Add(new PointF(21.609f * heightRatio, 48.951f * heightRatio));
                characterPoints.Add(new PointF(22.512f * heightRatio, 48.646f * heightRatio));
                characterPoints.Add(new PointF(23.402f * heightRatio, 48.310f * heightRatio));
                characterPoints.Add(new PointF(24.280f * heightRatio, 47.943f * heightRatio));
                characterPoints.Add(new PointF(24.875f * heightRatio, 47.671f * heightRatio));
                characterPoints.Add(new PointF(25.991f * heightRatio, 47.107f * heightRatio));
                characterPoints.Add(new PointF(26.821f * heightRatio, 46.637f * heightRatio));
                characterPoints.Add(new PointF(27.631f * heightRatio, 46.133f * heightRatio));
                characterPoints.Add(new PointF(28.420f * heightRatio, 45.596f * heightRatio));
                characterPoints.Add(new PointF(29.184f * heightRatio, 45.024f * heightRatio));
                characterPoints.Add(new PointF(29.617f * heightRatio, 44.676f * heightRatio));
                characterPoints.Add(new PointF(30.631f * heightRatio, 43.780f * heightRatio));
                characterPoints.Add(new PointF(31.310f * heightRatio, 43.109f * heightRatio));
                characterPoints.Add(new PointF(31.958f * heightRatio, 42.408f * heightRatio));
                characterPoints.Add(new PointF(32.573f * heightRatio, 41.678f * heightRatio));
                characterPoints.Add(new PointF(33.153f * heightRatio, 40.919f * heightRatio));
                characterPoints.Add(new PointF(33.610f * heightRatio, 40.266f * heightRatio));
                characterPoints.Add(new PointF(34.205f * heightRatio, 39.325f * heightRatio));
                characterPoints.Add(new PointF(34.674f * heightRatio, 38.493f * heightRatio));
                characterPoints.Add(new PointF(35.107f * heightRatio, 37.641f * heightRatio));
                characterPoints.Add(new PointF(35.502f * heightRatio, 36.770f * heightRatio));
                characterPoints.Add(new PointF(35.859f * heightRatio, 35.884f * heightRatio));
                characterPoints.Add(new PointF(36.179f * heightRatio, 34.983f * heightRatio));
                characterPoints.Add(new PointF(36.522f * heightRatio, 33.860f * heightRatio));
                characterPoints.Add(new PointF(36.708f * heightRatio, 33.151f * heightRatio));
                characterPoints.Add(new PointF(36.918f * heightRatio, 32.222f * heightRatio));
                characterPoints.Add(new PointF(37.095f * heightRatio, 31.286f * heightRatio));
                characterPoints.Add(new PointF(37.241f * heightRatio, 30.344f * heightRatio));
                characterPoints.Add(new PointF(37.359f * heightRatio, 29.398f * heightRatio));
                characterPoints.Add(new PointF(37.451f * heightRatio, 28.447f * heightRatio));
                characterPoints.Add(new PointF(37.519f * heightRatio, 27.494f * heightRatio));
                characterPoints.Add(new PointF(37.566f * heightRatio, 26.540f * heightRatio));
                characterPoints.Add(new PointF(37.594f * heightRatio, 25.584f * heightRatio));
                // The widest point of the E outline, x = 37.604 near y = 24.96. E's Width is
                // 37.604 × heightRatio, more than double A's at the same height.
                characterPoints.Add(new PointF(37.604f * heightRatio, 24.958f * heightRatio));
                characterPoints.Add(new PointF(37.601f * heightRatio, 23.675f * heightRatio));
                characterPoints.Add(new PointF(37.575f * heightRatio, 22.722f * heightRatio));
                characterPoints.Add(new PointF(37.525f * heightRatio, 21.772f * heightRatio));
                characterPoints.Add(new PointF(37.445f * heightRatio, 20.825f * heightRatio));
                characterPoints.Add(new PointF(37.354f * heightRatio, 20.050f * heightRatio));
                characterPoints.Add(new PointF(37.181f * heightRatio, 18.940f * heightRatio));
                characterPoints.Add(new PointF(36.993f * heightRatio, 18.006f * heightRatio));
                characterPoints.Add(new PointF(36.769f * heightRatio, 17.078f * heightRatio));
                characterPoints.Add(new PointF(36.509f * heightRatio, 16.159f * heightRatio));
                characterPoints.Add(new PointF(36.212f * heightRatio, 15.251f * heightRatio));
                characterPoints.Add(new PointF(35.880f * heightRatio, 14.354f * heightRatio));
                characterPoints.Add(new PointF(35.441f * heightRatio, 13.311f * heightRatio));
                characterPoints.Add(new PointF(35.108f * heightRatio, 12.603f * heightRatio));
                characterPoints.Add(new PointF(34.670f * heightRatio, 11.752f * heightRatio));
                characterPoints.Add(new PointF(34.198f * heightRatio, 10.919f * heightRatio));
                characterPoints.Add(new PointF(33.692f * heightRatio, 10.107f * heightRatio));
                characterPoints.Add(new PointF(33.154f * heightRatio, 9.315f * heightRatio));
                characterPoints.Add(new PointF(32.584f * heightRatio, 8.547f * heightRatio));
                characterPoints.Add(new PointF(31.983f * heightRatio, 7.804f * heightRatio));
                characterPoints.Add(new PointF(31.352f * heightRatio, 7.087f * heightRatio));
                characterPoints.Add(new PointF(30.782f * heightRatio, 6.489f * heightRatio));
                characterPoints.Add(new PointF(30.002f * heightRatio, 5.738f * heightRatio));
                characterPoints.Add(new PointF(29.285f * heightRatio, 5.108f * heightRatio));
                characterPoints.Add(new PointF(28.543f * heightRatio, 4.509f * heightRatio));
                characterPoints.Add(new PointF(27.778f * heightRatio, 3.940f * heightRatio));
                characterPoints.Add(new PointF(26.990f * heightRatio, 3.402f * heightRatio));
                characterPoints.Add(new PointF(26.206f * heightRatio, 2.912f * heightRatio));
                characterPoints.Add(new PointF(25.353f * heightRatio, 2.424f * heightRatio));
                characterPoints.Add(new PointF(24.506f * heightRatio, 1.986f * heightRatio));
                characterPoints.Add(new PointF(23.642f * heightRatio, 1.586f * heightRatio));
                characterPoints.Add(new PointF(22.759f * heightRatio, 1.226f * heightRatio));
                characterPoints.Add(new PointF(21.880f * heightRatio, 0.915f * heightRatio));
                characterPoints.Add(new PointF(20.943f * heightRatio, 0.636f * heightRatio));
                characterPoints.Add(new PointF(20.013f * heightRatio, 0.411f * heightRatio));
                characterPoints.Add(new PointF(19.073f * heightRatio, 0.233f * heightRatio));
                characterPoints.Add(new PointF(18.126f * heightRatio, 0.104f * heightRatio));
                // The last E vertex, just above the bottom edge. The closing segment back to
                // (16.223, 0) completes the outline.
                characterPoints.Add(new PointF(17.175f * heightRatio, 0.026f * heightRatio));

                // The inner E shape follows the bottom-first order. Its left side at x = 7.820
                // gives a stroke of about 7.82 units. The bottom inset is 8.486 units, and the top
                // inset is 50 − 41.265 = 8.735 units.
                path2CharacterPoints.Add(new PointF(16.026f * heightRatio, 8.486f * heightRatio));
                path2CharacterPoints.Add(new PointF(7.820f * heightRatio, 8.486f * heightRatio));
                path2CharacterPoints.Add(new PointF(7.820f * heightRatio, 41.265f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.004f * heightRatio, 41.265f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.888f * heightRatio, 41.224f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.767f * heightRatio, 41.105f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.637f * heightRatio, 40.916f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.494f * heightRatio, 40.663f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.233f * heightRatio, 40.393f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.151f * heightRatio, 39.992f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.945f * heightRatio, 39.581f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.711f * heightRatio, 39.123f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.447f * heightRatio, 38.618f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.148f * heightRatio, 38.069f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.813f * heightRatio, 37.476f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.442f * heightRatio, 36.835f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.017f * heightRatio, 36.165f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.554f * heightRatio, 35.452f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.045f * heightRatio, 34.707f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.490f * heightRatio, 33.933f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.889f * heightRatio, 33.133f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.239f * heightRatio, 32.312f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.639f * heightRatio, 31.162f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.793f * heightRatio, 30.622f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.997f * heightRatio, 29.759f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.156f * heightRatio, 28.888f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.275f * heightRatio, 28.008f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.355f * heightRatio, 27.124f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.401f * heightRatio, 26.235f * heightRatio));
                // The widest point of the inner E shape, x = 29.412. Subtracting it from the outer
                // 37.604 gives a right stroke of about 8.19 units.
                path2CharacterPoints.Add(new PointF(29.412f * heightRatio, 24.922f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.402f * heightRatio, 24.454f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.361f * heightRatio, 23.564f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.290f * heightRatio, 22.677f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.187f * heightRatio, 21.794f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.052f * heightRatio, 20.917f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.880f * heightRatio, 20.046f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.672f * heightRatio, 19.184f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.423f * heightRatio, 18.331f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.175f * heightRatio, 17.599f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.801f * heightRatio, 16.659f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.424f * heightRatio, 15.848f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.002f * heightRatio, 15.060f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.534f * heightRatio, 14.302f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.019f * heightRatio, 13.578f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.184f * heightRatio, 12.597f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.844f * heightRatio, 12.254f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.185f * heightRatio, 11.662f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.485f * heightRatio, 11.118f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.747f * heightRatio, 10.620f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.977f * heightRatio, 10.168f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.955f * heightRatio, 9.658f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.357f * heightRatio, 9.401f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.515f * heightRatio, 9.090f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.658f * heightRatio, 8.836f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.788f * heightRatio, 8.646f * heightRatio));
                // The closing segment from here to (16.026, 8.486) forms the inner bottom edge.
                path2CharacterPoints.Add(new PointF(16.910f * heightRatio, 8.527f * heightRatio));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // The F outline has bottom and top straight runs ending at 21.345 and 21.247. They
                // are the longest straight runs of any series, leaving less room for the curve.
                characterPoints.Add(new PointF(21.345f * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(21.247f * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(22.399f * heightRatio, 49.957f * heightRatio));
                characterPoints.Add(new PointF(23.546f * heightRatio, 49.832f * heightRatio));
                characterPoints.Add(new PointF(24.686f * heightRatio, 49.631f * heightRatio));
                characterPoints.Add(new PointF(25.815f * heightRatio, 49.360f * heightRatio));
                characterPoints.Add(new PointF(26.928f * heightRatio, 49.025f * heightRatio));
                characterPoints.Add(new PointF(28.265f * heightRatio, 48.538f * heightRatio));
                characterPoints.Add(new PointF(29.093f * heightRatio, 48.190f * heightRatio));
                characterPoints.Add(new PointF(30.140f * heightRatio, 47.698f * heightRatio));
                characterPoints.Add(new PointF(31.162f * heightRatio, 47.161f * heightRatio));
                characterPoints.Add(new PointF(32.159f * heightRatio, 46.581f * heightRatio));
                characterPoints.Add(new PointF(33.131f * heightRatio, 45.959f * heightRatio));
                characterPoints.Add(new PointF(34.077f * heightRatio, 45.298f * heightRatio));
                characterPoints.Add(new PointF(34.698f * heightRatio, 44.834f * heightRatio));
                characterPoints.Add(new PointF(35.892f * heightRatio, 43.868f * heightRatio));
                characterPoints.Add(new PointF(36.754f * heightRatio, 43.100f * heightRatio));
                characterPoints.Add(new PointF(37.583f * heightRatio, 42.295f * heightRatio));
                characterPoints.Add(new PointF(38.372f * heightRatio, 41.454f * heightRatio));
                characterPoints.Add(new PointF(39.376f * heightRatio, 40.253f * heightRatio));
                characterPoints.Add(new PointF(39.823f * heightRatio, 39.659f * heightRatio));
                characterPoints.Add(new PointF(40.477f * heightRatio, 38.708f * heightRatio));
                characterPoints.Add(new PointF(41.084f * heightRatio, 37.723f * heightRatio));
                characterPoints.Add(new PointF(41.642f * heightRatio, 36.709f * heightRatio));
                characterPoints.Add(new PointF(42.150f * heightRatio, 35.669f * heightRatio));
                characterPoints.Add(new PointF(42.608f * heightRatio, 34.605f * heightRatio));
                characterPoints.Add(new PointF(43.080f * heightRatio, 33.333f * heightRatio));
                characterPoints.Add(new PointF(43.370f * heightRatio, 32.421f * heightRatio));
                characterPoints.Add(new PointF(43.674f * heightRatio, 31.306f * heightRatio));
                characterPoints.Add(new PointF(43.927f * heightRatio, 30.178f * heightRatio));
                characterPoints.Add(new PointF(44.129f * heightRatio, 29.040f * heightRatio));
                characterPoints.Add(new PointF(44.281f * heightRatio, 27.894f * heightRatio));
                characterPoints.Add(new PointF(44.383f * heightRatio, 26.741f * heightRatio));
                characterPoints.Add(new PointF(44.436f * heightRatio, 25.585f * heightRatio));
                // The widest point of the whole F outline, x = 44.444 near y = 24.95. F's Width is
                // 44.444 × heightRatio, the largest in this method; at ratio 2 that is 88.888.
                characterPoints.Add(new PointF(44.444f * heightRatio, 24.951f * heightRatio));
                characterPoints.Add(new PointF(44.394f * heightRatio, 23.268f * heightRatio));
                characterPoints.Add(new PointF(44.298f * heightRatio, 22.113f * heightRatio));
                characterPoints.Add(new PointF(44.150f * heightRatio, 20.965f * heightRatio));
                characterPoints.Add(new PointF(43.949f * heightRatio, 19.827f * heightRatio));
                characterPoints.Add(new PointF(43.693f * heightRatio, 18.701f * heightRatio));
                characterPoints.Add(new PointF(43.274f * heightRatio, 17.251f * heightRatio));
                characterPoints.Add(new PointF(43.015f * heightRatio, 16.500f * heightRatio));
                characterPoints.Add(new PointF(42.592f * heightRatio, 15.429f * heightRatio));
                characterPoints.Add(new PointF(42.118f * heightRatio, 14.378f * heightRatio));
                characterPoints.Add(new PointF(41.596f * heightRatio, 13.348f * heightRatio));
                characterPoints.Add(new PointF(41.029f * heightRatio, 12.340f * heightRatio));
                characterPoints.Add(new PointF(40.421f * heightRatio, 11.352f * heightRatio));
                characterPoints.Add(new PointF(39.668f * heightRatio, 10.234f * heightRatio));
                characterPoints.Add(new PointF(39.095f * heightRatio, 9.445f * heightRatio));
                characterPoints.Add(new PointF(38.381f * heightRatio, 8.530f * heightRatio));
                characterPoints.Add(new PointF(37.630f * heightRatio, 7.645f * heightRatio));
                characterPoints.Add(new PointF(36.843f * heightRatio, 6.797f * heightRatio));
                characterPoints.Add(new PointF(36.019f * heightRatio, 5.989f * heightRatio));
                characterPoints.Add(new PointF(35.155f * heightRatio, 5.227f * heightRatio));
                characterPoints.Add(new PointF(34.210f * heightRatio, 4.483f * heightRatio));
                characterPoints.Add(new PointF(33.310f * heightRatio, 3.857f * heightRatio));
                characterPoints.Add(new PointF(32.331f * heightRatio, 3.252f * heightRatio));
                characterPoints.Add(new PointF(31.319f * heightRatio, 2.698f * heightRatio));
                characterPoints.Add(new PointF(30.278f * heightRatio, 2.193f * heightRatio));
                characterPoints.Add(new PointF(29.213f * heightRatio, 1.735f * heightRatio));
                characterPoints.Add(new PointF(27.972f * heightRatio, 1.267f * heightRatio));
                characterPoints.Add(new PointF(27.024f * heightRatio, 0.952f * heightRatio));
                characterPoints.Add(new PointF(25.907f * heightRatio, 0.631f * heightRatio));
                characterPoints.Add(new PointF(24.778f * heightRatio, 0.367f * heightRatio));
                characterPoints.Add(new PointF(23.640f * heightRatio, 0.168f * heightRatio));
                characterPoints.Add(new PointF(22.495f * heightRatio, 0.043f * heightRatio));

                // The inner F shape uses the bottom-first order. Its left side at x = 9.162 makes
                // the left stroke 9.162 units. The bottom inset is 9.357 units, and the top inset
                // is 50 − 40.838 = 9.162 units, matching the left stroke exactly.
                path2CharacterPoints.Add(new PointF(21.930f * heightRatio, 9.357f * heightRatio));
                path2CharacterPoints.Add(new PointF(9.162f * heightRatio, 9.357f * heightRatio));
                path2CharacterPoints.Add(new PointF(9.162f * heightRatio, 40.838f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.832f * heightRatio, 40.838f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.674f * heightRatio, 40.774f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.502f * heightRatio, 40.596f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.316f * heightRatio, 40.331f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.116f * heightRatio, 40.003f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.633f * heightRatio, 39.766f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.674f * heightRatio, 39.246f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.427f * heightRatio, 38.830f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.158f * heightRatio, 38.385f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.863f * heightRatio, 37.910f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.538f * heightRatio, 37.400f * heightRatio));
                path2CharacterPoints.Add(new PointF(30.180f * heightRatio, 36.854f * heightRatio));
                path2CharacterPoints.Add(new PointF(30.701f * heightRatio, 36.355f * heightRatio));
                path2CharacterPoints.Add(new PointF(31.352f * heightRatio, 35.643f * heightRatio));
                path2CharacterPoints.Add(new PointF(31.880f * heightRatio, 34.980f * heightRatio));
                path2CharacterPoints.Add(new PointF(32.370f * heightRatio, 34.284f * heightRatio));
                path2CharacterPoints.Add(new PointF(32.823f * heightRatio, 33.559f * heightRatio));
                path2CharacterPoints.Add(new PointF(33.239f * heightRatio, 32.809f * heightRatio));
                path2CharacterPoints.Add(new PointF(33.621f * heightRatio, 32.039f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.113f * heightRatio, 30.897f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.283f * heightRatio, 30.450f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.564f * heightRatio, 29.639f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.807f * heightRatio, 28.819f * heightRatio));
                path2CharacterPoints.Add(new PointF(35.011f * heightRatio, 27.990f * heightRatio));
                path2CharacterPoints.Add(new PointF(35.173f * heightRatio, 27.155f * heightRatio));
                path2CharacterPoints.Add(new PointF(35.290f * heightRatio, 26.314f * heightRatio));
                path2CharacterPoints.Add(new PointF(35.361f * heightRatio, 25.469f * heightRatio));
                // The widest point of the inner F shape, x = 35.380. The right stroke is 44.444 −
                // 35.380 = 9.064 units, in line with the 9.162 left stroke.
                path2CharacterPoints.Add(new PointF(35.380f * heightRatio, 24.951f * heightRatio));
                path2CharacterPoints.Add(new PointF(35.353f * heightRatio, 23.770f * heightRatio));
                path2CharacterPoints.Add(new PointF(35.274f * heightRatio, 22.921f * heightRatio));
                path2CharacterPoints.Add(new PointF(35.147f * heightRatio, 22.076f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.972f * heightRatio, 21.238f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.752f * heightRatio, 20.410f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.486f * heightRatio, 19.594f * heightRatio));
                path2CharacterPoints.Add(new PointF(34.015f * heightRatio, 18.421f * heightRatio));
                path2CharacterPoints.Add(new PointF(33.825f * heightRatio, 18.012f * heightRatio));
                path2CharacterPoints.Add(new PointF(33.432f * heightRatio, 17.250f * heightRatio));
                path2CharacterPoints.Add(new PointF(32.999f * heightRatio, 16.512f * heightRatio));
                path2CharacterPoints.Add(new PointF(32.527f * heightRatio, 15.799f * heightRatio));
                path2CharacterPoints.Add(new PointF(32.019f * heightRatio, 15.114f * heightRatio));
                path2CharacterPoints.Add(new PointF(31.475f * heightRatio, 14.460f * heightRatio));
                path2CharacterPoints.Add(new PointF(30.604f * heightRatio, 13.548f * heightRatio));
                path2CharacterPoints.Add(new PointF(30.286f * heightRatio, 13.250f * heightRatio));
                path2CharacterPoints.Add(new PointF(29.645f * heightRatio, 12.699f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.974f * heightRatio, 12.181f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.276f * heightRatio, 11.697f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.551f * heightRatio, 11.245f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.608f * heightRatio, 10.721f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.032f * heightRatio, 10.434f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.241f * heightRatio, 10.083f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.433f * heightRatio, 9.786f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.609f * heightRatio, 9.557f * heightRatio));
                // The last inner vertex. Closing back to (21.930, 9.357) draws the inner bottom
                // edge.
                path2CharacterPoints.Add(new PointF(22.774f * heightRatio, 9.409f * heightRatio));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // The EMod outline starts with a bottom run to 18.333, which sits between the D
                // and E values. The top run stops at 18.257, and the curve follows the same order
                // as the other bottom-first outlines.
                characterPoints.Add(new PointF(18.333f * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 0 * heightRatio));
                characterPoints.Add(new PointF(0 * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(18.257f * heightRatio, 50 * heightRatio));
                characterPoints.Add(new PointF(19.061f * heightRatio, 49.934f * heightRatio));
                characterPoints.Add(new PointF(19.850f * heightRatio, 49.754f * heightRatio));
                characterPoints.Add(new PointF(20.625f * heightRatio, 49.490f * heightRatio));
                characterPoints.Add(new PointF(21.386f * heightRatio, 49.169f * heightRatio));
                characterPoints.Add(new PointF(22.045f * heightRatio, 48.864f * heightRatio));
                characterPoints.Add(new PointF(22.872f * heightRatio, 48.467f * heightRatio));
                characterPoints.Add(new PointF(23.597f * heightRatio, 48.105f * heightRatio));
                characterPoints.Add(new PointF(24.311f * heightRatio, 47.730f * heightRatio));
                characterPoints.Add(new PointF(25.000f * heightRatio, 47.348f * heightRatio));
                characterPoints.Add(new PointF(25.713f * heightRatio, 46.926f * heightRatio));
                characterPoints.Add(new PointF(26.398f * heightRatio, 46.490f * heightRatio));
                characterPoints.Add(new PointF(27.068f * heightRatio, 46.031f * heightRatio));
                characterPoints.Add(new PointF(27.721f * heightRatio, 45.547f * heightRatio));
                characterPoints.Add(new PointF(28.485f * heightRatio, 44.924f * heightRatio));
                characterPoints.Add(new PointF(28.962f * heightRatio, 44.5f * heightRatio));
                characterPoints.Add(new PointF(29.547f * heightRatio, 43.937f * heightRatio));
                characterPoints.Add(new PointF(30.109f * heightRatio, 43.351f * heightRatio));
                characterPoints.Add(new PointF(30.648f * heightRatio, 42.744f * heightRatio));
                characterPoints.Add(new PointF(31.165f * heightRatio, 42.117f * heightRatio));
                characterPoints.Add(new PointF(31.742f * heightRatio, 41.364f * heightRatio));
                characterPoints.Add(new PointF(32.136f * heightRatio, 40.813f * heightRatio));
                characterPoints.Add(new PointF(32.589f * heightRatio, 40.139f * heightRatio));
                characterPoints.Add(new PointF(33.020f * heightRatio, 39.450f * heightRatio));
                characterPoints.Add(new PointF(33.426f * heightRatio, 38.748f * heightRatio));
                characterPoints.Add(new PointF(33.809f * heightRatio, 38.032f * heightRatio));
                characterPoints.Add(new PointF(34.318f * heightRatio, 36.970f * heightRatio));
                characterPoints.Add(new PointF(34.496f * heightRatio, 36.561f * heightRatio));
                characterPoints.Add(new PointF(34.799f * heightRatio, 35.808f * heightRatio));
                characterPoints.Add(new PointF(35.076f * heightRatio, 35.043f * heightRatio));
                characterPoints.Add(new PointF(35.327f * heightRatio, 34.270f * heightRatio));
                characterPoints.Add(new PointF(35.552f * heightRatio, 33.488f * heightRatio));
                characterPoints.Add(new PointF(35.752f * heightRatio, 32.699f * heightRatio));
                characterPoints.Add(new PointF(35.926f * heightRatio, 31.904f * heightRatio));
                characterPoints.Add(new PointF(36.076f * heightRatio, 31.104f * heightRatio));
                characterPoints.Add(new PointF(36.212f * heightRatio, 30.227f * heightRatio));
                characterPoints.Add(new PointF(36.303f * heightRatio, 29.496f * heightRatio));
                characterPoints.Add(new PointF(36.382f * heightRatio, 28.689f * heightRatio));
                characterPoints.Add(new PointF(36.441f * heightRatio, 27.880f * heightRatio));
                characterPoints.Add(new PointF(36.482f * heightRatio, 27.070f * heightRatio));
                characterPoints.Add(new PointF(36.506f * heightRatio, 26.259f * heightRatio));
                // Two consecutive vertices share x = 36.515, at y = 25.448 and y = 24.924. They
                // form a short vertical piece at the widest part, and they make EMod's Width
                // 36.515 × heightRatio.
                characterPoints.Add(new PointF(36.515f * heightRatio, 25.448f * heightRatio));
                characterPoints.Add(new PointF(36.515f * heightRatio, 24.924f * heightRatio));
                characterPoints.Add(new PointF(36.497f * heightRatio, 23.825f * heightRatio));
                characterPoints.Add(new PointF(36.469f * heightRatio, 23.015f * heightRatio));
                characterPoints.Add(new PointF(36.425f * heightRatio, 22.205f * heightRatio));
                characterPoints.Add(new PointF(36.363f * heightRatio, 21.396f * heightRatio));
                characterPoints.Add(new PointF(36.283f * heightRatio, 20.590f * heightRatio));
                characterPoints.Add(new PointF(36.212f * heightRatio, 20.000f * heightRatio));
                characterPoints.Add(new PointF(36.060f * heightRatio, 18.982f * heightRatio));
                characterPoints.Add(new PointF(35.915f * heightRatio, 18.184f * heightRatio));
                characterPoints.Add(new PointF(35.746f * heightRatio, 17.390f * heightRatio));
                characterPoints.Add(new PointF(35.553f * heightRatio, 16.601f * heightRatio));
                characterPoints.Add(new PointF(35.335f * heightRatio, 15.819f * heightRatio));
                characterPoints.Add(new PointF(35.075f * heightRatio, 15.000f * heightRatio));
                characterPoints.Add(new PointF(34.820f * heightRatio, 14.280f * heightRatio));
                characterPoints.Add(new PointF(34.523f * heightRatio, 13.524f * heightRatio));
                characterPoints.Add(new PointF(34.200f * heightRatio, 12.778f * heightRatio));
                characterPoints.Add(new PointF(33.850f * heightRatio, 12.044f * heightRatio));
                characterPoints.Add(new PointF(33.475f * heightRatio, 11.323f * heightRatio));
                characterPoints.Add(new PointF(33.074f * heightRatio, 10.615f * heightRatio));
                characterPoints.Add(new PointF(32.648f * heightRatio, 9.921f * heightRatio));
                characterPoints.Add(new PointF(32.197f * heightRatio, 9.242f * heightRatio));
                characterPoints.Add(new PointF(31.721f * heightRatio, 8.581f * heightRatio));
                characterPoints.Add(new PointF(31.220f * heightRatio, 7.936f * heightRatio));
                characterPoints.Add(new PointF(30.697f * heightRatio, 7.310f * heightRatio));
                characterPoints.Add(new PointF(30.152f * heightRatio, 6.703f * heightRatio));
                characterPoints.Add(new PointF(29.586f * heightRatio, 6.118f * heightRatio));
                characterPoints.Add(new PointF(28.999f * heightRatio, 5.556f * heightRatio));
                characterPoints.Add(new PointF(28.394f * heightRatio, 5.017f * heightRatio));
                characterPoints.Add(new PointF(27.727f * heightRatio, 4.470f * heightRatio));
                characterPoints.Add(new PointF(27.129f * heightRatio, 4.016f * heightRatio));
                characterPoints.Add(new PointF(26.472f * heightRatio, 3.551f * heightRatio));
                characterPoints.Add(new PointF(25.800f * heightRatio, 3.106f * heightRatio));
                characterPoints.Add(new PointF(25.112f * heightRatio, 2.678f * heightRatio));
                characterPoints.Add(new PointF(24.410f * heightRatio, 2.263f * heightRatio));
                characterPoints.Add(new PointF(23.485f * heightRatio, 1.742f * heightRatio));
                characterPoints.Add(new PointF(22.967f * heightRatio, 1.462f * heightRatio));
                characterPoints.Add(new PointF(22.226f * heightRatio, 1.082f * heightRatio));
                characterPoints.Add(new PointF(21.473f * heightRatio, 0.735f * heightRatio));
                characterPoints.Add(new PointF(20.707f * heightRatio, 0.438f * heightRatio));
                characterPoints.Add(new PointF(19.929f * heightRatio, 0.205f * heightRatio));
                characterPoints.Add(new PointF(19.137f * heightRatio, 0.054f * heightRatio));

                // The inner EMod shape starts at the top end of its curve, like B and C, and saves
                // the straight sides for last. The top inset is 50 − 39.621 = 10.379 units. The
                // bottom inset is 10.152 units, the thickest horizontal strokes of any series
                // here.
                path2CharacterPoints.Add(new PointF(17.722f * heightRatio, 39.621f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.361f * heightRatio, 39.548f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.981f * heightRatio, 39.358f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.587f * heightRatio, 39.091f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.359f * heightRatio, 38.697f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.769f * heightRatio, 38.489f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.344f * heightRatio, 38.187f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.742f * heightRatio, 37.955f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.417f * heightRatio, 37.478f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.910f * heightRatio, 37.058f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.376f * heightRatio, 36.600f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.816f * heightRatio, 36.112f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.233f * heightRatio, 35.599f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.621f * heightRatio, 35.076f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.000f * heightRatio, 34.522f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.352f * heightRatio, 33.965f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.680f * heightRatio, 33.396f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.984f * heightRatio, 32.816f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.263f * heightRatio, 32.226f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.516f * heightRatio, 31.627f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.740f * heightRatio, 31.018f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.935f * heightRatio, 30.401f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.045f * heightRatio, 30 * heightRatio));
                path2CharacterPoints.Add(new PointF(27.236f * heightRatio, 29.144f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.344f * heightRatio, 28.506f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.428f * heightRatio, 27.862f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.490f * heightRatio, 27.214f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.533f * heightRatio, 26.563f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.560f * heightRatio, 25.909f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.573f * heightRatio, 25.253f * heightRatio));
                // The widest point of the inner EMod shape, x = 27.576. The right stroke is
                // therefore about 36.515 − 27.576 = 8.94 units.
                path2CharacterPoints.Add(new PointF(27.576f * heightRatio, 24.773f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.568f * heightRatio, 23.939f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.549f * heightRatio, 23.283f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.514f * heightRatio, 22.629f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.462f * heightRatio, 21.978f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.390f * heightRatio, 21.331f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.295f * heightRatio, 20.687f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.174f * heightRatio, 20.050f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.025f * heightRatio, 19.419f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.818f * heightRatio, 18.712f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.631f * heightRatio, 18.179f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.384f * heightRatio, 17.574f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.106f * heightRatio, 16.981f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.799f * heightRatio, 16.402f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.464f * heightRatio, 15.841f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.104f * heightRatio, 15.299f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.773f * heightRatio, 14.848f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.310f * heightRatio, 14.280f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.879f * heightRatio, 13.802f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.426f * heightRatio, 13.342f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.952f * heightRatio, 12.896f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.457f * heightRatio, 12.462f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.045f * heightRatio, 12.121f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.404f * heightRatio, 11.623f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.848f * heightRatio, 11.233f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.273f * heightRatio, 10.882f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.681f * heightRatio, 10.584f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.071f * heightRatio, 10.353f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.445f * heightRatio, 10.204f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.803f * heightRatio, 10.152f * heightRatio));
                // The straight left side of the inner shape at x = 9.167 gives a left stroke of
                // 9.167 units, almost the same as F's 9.162. It rises to y = 39.621.
                path2CharacterPoints.Add(new PointF(9.167f * heightRatio, 10.152f * heightRatio));
                // This vertex matches the first vertex's y of 39.621, so the closing segment forms
                // a horizontal top edge of the inner shape.
                path2CharacterPoints.Add(new PointF(9.167f * heightRatio, 39.621f * heightRatio));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // The Lower outline is a single polygon that joins a round bowl and a tall stem.
                // It starts on the line x = 28.367, goes left around the top of the bowl to x = 0
                // and back along the bottom to (28.367, 3.367). It then follows the stem to y =
                // −11.469, crosses to (40.755, −16.196), runs down to y = 50 and returns to
                // (28.367, 50). The closing segment ends the outline back at this point.
                characterPoints.Add(new PointF(28.367f * heightRatio, 47.395f * heightRatio));
                characterPoints.Add(new PointF(27.651f * heightRatio, 47.938f * heightRatio));
                characterPoints.Add(new PointF(26.890f * heightRatio, 48.418f * heightRatio));
                characterPoints.Add(new PointF(26.093f * heightRatio, 48.842f * heightRatio));
                characterPoints.Add(new PointF(25.267f * heightRatio, 49.218f * heightRatio));
                characterPoints.Add(new PointF(24.018f * heightRatio, 49.693f * heightRatio));
                characterPoints.Add(new PointF(23.557f * heightRatio, 49.846f * heightRatio));
                characterPoints.Add(new PointF(22.684f * heightRatio, 50.105f * heightRatio));
                characterPoints.Add(new PointF(21.804f * heightRatio, 50.322f * heightRatio));
                characterPoints.Add(new PointF(20.916f * heightRatio, 50.491f * heightRatio));
                characterPoints.Add(new PointF(20.023f * heightRatio, 50.607f * heightRatio));
                characterPoints.Add(new PointF(19.127f * heightRatio, 50.663f * heightRatio));
                // The largest y in the Lower outline, 50.668. It goes slightly past the y = 50
                // used by the other series and becomes maxY for this branch.
                characterPoints.Add(new PointF(18.657f * heightRatio, 50.668f * heightRatio));
                characterPoints.Add(new PointF(17.329f * heightRatio, 50.581f * heightRatio));
                characterPoints.Add(new PointF(16.436f * heightRatio, 50.445f * heightRatio));
                characterPoints.Add(new PointF(15.554f * heightRatio, 50.251f * heightRatio));
                characterPoints.Add(new PointF(15.037f * heightRatio, 50.111f * heightRatio));
                characterPoints.Add(new PointF(13.836f * heightRatio, 49.705f * heightRatio));
                characterPoints.Add(new PointF(13.003f * heightRatio, 49.360f * heightRatio));
                characterPoints.Add(new PointF(12.189f * heightRatio, 48.975f * heightRatio));
                characterPoints.Add(new PointF(11.696f * heightRatio, 48.718f * heightRatio));
                characterPoints.Add(new PointF(10.614f * heightRatio, 48.095f * heightRatio));
                characterPoints.Add(new PointF(9.857f * heightRatio, 47.604f * heightRatio));
                characterPoints.Add(new PointF(9.121f * heightRatio, 47.082f * heightRatio));
                characterPoints.Add(new PointF(8.407f * heightRatio, 46.528f * heightRatio));
                characterPoints.Add(new PointF(7.719f * heightRatio, 45.943f * heightRatio));
                characterPoints.Add(new PointF(6.753f * heightRatio, 45.028f * heightRatio));
                characterPoints.Add(new PointF(6.420f * heightRatio, 44.685f * heightRatio));
                characterPoints.Add(new PointF(5.813f * heightRatio, 44.013f * heightRatio));
                characterPoints.Add(new PointF(5.235f * heightRatio, 43.316f * heightRatio));
                characterPoints.Add(new PointF(4.687f * heightRatio, 42.595f * heightRatio));
                characterPoints.Add(new PointF(4.169f * heightRatio, 41.851f * heightRatio));
                characterPoints.Add(new PointF(3.683f * heightRatio, 41.086f * heightRatio));
                characterPoints.Add(new PointF(3.230f * heightRatio, 40.302f * heightRatio));
                characterPoints.Add(new PointF(2.809f * heightRatio, 39.500f * heightRatio));
                characterPoints.Add(new PointF(2.423f * heightRatio, 38.682f * heightRatio));
                characterPoints.Add(new PointF(2.158f * heightRatio, 38.067f * heightRatio));
                characterPoints.Add(new PointF(1.753f * heightRatio, 37.006f * heightRatio));
                characterPoints.Add(new PointF(1.469f * heightRatio, 36.151f * heightRatio));
                characterPoints.Add(new PointF(1.215f * heightRatio, 35.285f * heightRatio));
                characterPoints.Add(new PointF(0.991f * heightRatio, 34.411f * heightRatio));
                characterPoints.Add(new PointF(0.794f * heightRatio, 33.530f * heightRatio));
                characterPoints.Add(new PointF(0.623f * heightRatio, 32.643f * heightRatio));
                characterPoints.Add(new PointF(0.475f * heightRatio, 31.751f * heightRatio));
                characterPoints.Add(new PointF(0.350f * heightRatio, 30.857f * heightRatio));
                characterPoints.Add(new PointF(0.278f * heightRatio, 30.269f * heightRatio));
                characterPoints.Add(new PointF(0.158f * heightRatio, 29.064f * heightRatio));
                characterPoints.Add(new PointF(0.090f * heightRatio, 28.166f * heightRatio));
                characterPoints.Add(new PointF(0.041f * heightRatio, 27.268f * heightRatio));
                characterPoints.Add(new PointF(0.011f * heightRatio, 26.368f * heightRatio));
                // The leftmost bowl vertex is exactly at x = 0, so minX is 0 here too. Width is
                // 40.755 × heightRatio, set by the stem's right side.
                characterPoints.Add(new PointF(0 * heightRatio, 25.048f * heightRatio));
                characterPoints.Add(new PointF(0.006f * heightRatio, 24.568f * heightRatio));
                characterPoints.Add(new PointF(0.033f * heightRatio, 23.667f * heightRatio));
                characterPoints.Add(new PointF(0.079f * heightRatio, 22.768f * heightRatio));
                characterPoints.Add(new PointF(0.147f * heightRatio, 21.870f * heightRatio));
                characterPoints.Add(new PointF(0.238f * heightRatio, 20.974f * heightRatio));
                characterPoints.Add(new PointF(0.348f * heightRatio, 20.105f * heightRatio));
                characterPoints.Add(new PointF(0.489f * heightRatio, 19.194f * heightRatio));
                characterPoints.Add(new PointF(0.651f * heightRatio, 18.311f * heightRatio));
                characterPoints.Add(new PointF(0.836f * heightRatio, 17.433f * heightRatio));
                characterPoints.Add(new PointF(1.045f * heightRatio, 16.558f * heightRatio));
                characterPoints.Add(new PointF(1.276f * heightRatio, 15.688f * heightRatio));
                characterPoints.Add(new PointF(1.529f * heightRatio, 14.823f * heightRatio));
                characterPoints.Add(new PointF(1.805f * heightRatio, 13.962f * heightRatio));
                characterPoints.Add(new PointF(2.101f * heightRatio, 13.106f * heightRatio));
                characterPoints.Add(new PointF(2.506f * heightRatio, 12.030f * heightRatio));
                characterPoints.Add(new PointF(2.757f * heightRatio, 11.407f * heightRatio));
                characterPoints.Add(new PointF(3.117f * heightRatio, 10.567f * heightRatio));
                characterPoints.Add(new PointF(3.502f * heightRatio, 9.737f * heightRatio));
                characterPoints.Add(new PointF(3.912f * heightRatio, 8.921f * heightRatio));
                characterPoints.Add(new PointF(4.350f * heightRatio, 8.122f * heightRatio));
                characterPoints.Add(new PointF(4.818f * heightRatio, 7.344f * heightRatio));
                characterPoints.Add(new PointF(5.318f * heightRatio, 6.590f * heightRatio));
                characterPoints.Add(new PointF(5.852f * heightRatio, 5.864f * heightRatio));
                characterPoints.Add(new PointF(6.421f * heightRatio, 5.168f * heightRatio));
                characterPoints.Add(new PointF(7.029f * heightRatio, 4.507f * heightRatio));
                characterPoints.Add(new PointF(7.449f * heightRatio, 4.093f * heightRatio));
                characterPoints.Add(new PointF(8.364f * heightRatio, 3.299f * heightRatio));
                characterPoints.Add(new PointF(9.088f * heightRatio, 2.757f * heightRatio));
                characterPoints.Add(new PointF(9.844f * heightRatio, 2.257f * heightRatio));
                characterPoints.Add(new PointF(10.629f * heightRatio, 1.802f * heightRatio));
                characterPoints.Add(new PointF(11.440f * heightRatio, 1.391f * heightRatio));
                characterPoints.Add(new PointF(12.272f * heightRatio, 1.028f * heightRatio));
                characterPoints.Add(new PointF(12.810f * heightRatio, 0.821f * heightRatio));
                characterPoints.Add(new PointF(13.986f * heightRatio, 0.443f * heightRatio));
                characterPoints.Add(new PointF(14.862f * heightRatio, 0.222f * heightRatio));
                characterPoints.Add(new PointF(15.748f * heightRatio, 0.046f * heightRatio));
                characterPoints.Add(new PointF(16.642f * heightRatio, -0.085f * heightRatio));
                characterPoints.Add(new PointF(17.541f * heightRatio, -0.173f * heightRatio));
                // The bowl dips to y = −0.223, just below zero. The stem reaches much lower, so
                // this point does not become minY.
                characterPoints.Add(new PointF(18.657f * heightRatio, -0.223f * heightRatio));
                characterPoints.Add(new PointF(19.346f * heightRatio, -0.222f * heightRatio));
                characterPoints.Add(new PointF(20.246f * heightRatio, -0.180f * heightRatio));
                characterPoints.Add(new PointF(21.581f * heightRatio, -0.014f * heightRatio));
                characterPoints.Add(new PointF(22.028f * heightRatio, 0.073f * heightRatio));
                characterPoints.Add(new PointF(22.903f * heightRatio, 0.292f * heightRatio));
                characterPoints.Add(new PointF(23.764f * heightRatio, 0.571f * heightRatio));
                characterPoints.Add(new PointF(24.605f * heightRatio, 0.907f * heightRatio));
                characterPoints.Add(new PointF(25.424f * heightRatio, 1.296f * heightRatio));
                characterPoints.Add(new PointF(26.315f * heightRatio, 1.796f * heightRatio));
                characterPoints.Add(new PointF(26.977f * heightRatio, 2.225f * heightRatio));
                characterPoints.Add(new PointF(27.698f * heightRatio, 2.766f * heightRatio));
                // Here the bowl outline reaches x = 28.367 near its low-y end. From this point the
                // outline leaves the bowl and follows the straight stem edge.
                characterPoints.Add(new PointF(28.367f * heightRatio, 3.367f * heightRatio));
                // The stem's inner edge reaches y = −11.469. The next vertex lies at −16.196, so
                // the stem's end is slanted: it changes by 4.727 units over the 12.388-unit width
                // of the stem.
                characterPoints.Add(new PointF(28.367f * heightRatio, -11.469f * heightRatio));
                // The smallest y of the outline, −16.196. It makes Lower's Height 50.668 −
                // (−16.196) = 66.864 × heightRatio, compared with 50 × heightRatio for every other
                // series.
                characterPoints.Add(new PointF(40.755f * heightRatio, -16.196f * heightRatio));
                // The stem's outer side runs straight from −16.196 to 50 at x = 40.755. This is
                // the only vertical edge on the right of any outline in this method.
                characterPoints.Add(new PointF(40.755f * heightRatio, 50 * heightRatio));
                // Closing from here back to (28.367, 47.395) finishes the outline along the same x
                // = 28.367 line. The bowl and stem therefore form a single figure without a
                // separate join.
                characterPoints.Add(new PointF(28.367f * heightRatio, 50 * heightRatio));

                // The inner Lower shape starts with a straight vertical side on x = 28.367, from y
                // = 33.959 to 15.789. Between the bowl's two meeting points this line lies inside
                // the outer polygon rather than on its edge, so the inner shape's right side lines
                // up with the stem's inner edge.
                path2CharacterPoints.Add(new PointF(28.367f * heightRatio, 33.959f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.367f * heightRatio, 15.789f * heightRatio));
                path2CharacterPoints.Add(new PointF(28.026f * heightRatio, 15.308f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.659f * heightRatio, 14.843f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.265f * heightRatio, 14.400f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.844f * heightRatio, 13.986f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.246f * heightRatio, 13.492f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.914f * heightRatio, 13.261f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.407f * heightRatio, 12.957f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.877f * heightRatio, 12.692f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.330f * heightRatio, 12.465f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.768f * heightRatio, 12.275f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.391f * heightRatio, 12.169f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.620f * heightRatio, 12.003f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.037f * heightRatio, 11.925f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.442f * heightRatio, 11.890f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.852f * heightRatio, 11.901f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.256f * heightRatio, 11.957f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.664f * heightRatio, 12.059f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.082f * heightRatio, 12.206f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.515f * heightRatio, 12.398f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.968f * heightRatio, 12.635f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.446f * heightRatio, 12.916f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.195f * heightRatio, 13.074f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.496f * heightRatio, 13.610f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.068f * heightRatio, 14.015f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.671f * heightRatio, 14.453f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.302f * heightRatio, 14.921f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.960f * heightRatio, 15.412f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.643f * heightRatio, 15.924f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.352f * heightRatio, 16.451f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.993f * heightRatio, 17.181f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.836f * heightRatio, 17.535f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.609f * heightRatio, 18.085f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.402f * heightRatio, 18.640f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.214f * heightRatio, 19.199f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.043f * heightRatio, 19.763f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.890f * heightRatio, 20.331f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.752f * heightRatio, 20.902f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.629f * heightRatio, 21.476f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.520f * heightRatio, 22.054f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.461f * heightRatio, 22.403f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.343f * heightRatio, 23.217f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.275f * heightRatio, 23.802f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.224f * heightRatio, 24.389f * heightRatio));
                // The leftmost point of the inner shape is near x = 12.18 at mid-height. The outer
                // bowl reaches x = 0 at about the same y, so the bowl's left stroke is roughly
                // 12.18 units.
                path2CharacterPoints.Add(new PointF(12.183f * heightRatio, 25.187f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.176f * heightRatio, 25.565f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.181f * heightRatio, 26.154f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.206f * heightRatio, 26.743f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.251f * heightRatio, 27.331f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.315f * heightRatio, 27.918f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.399f * heightRatio, 28.502f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.503f * heightRatio, 29.084f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.626f * heightRatio, 29.663f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.740f * heightRatio, 30.130f * heightRatio));
                path2CharacterPoints.Add(new PointF(12.930f * heightRatio, 30.808f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.113f * heightRatio, 31.373f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.316f * heightRatio, 31.930f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.540f * heightRatio, 32.479f * heightRatio));
                path2CharacterPoints.Add(new PointF(13.786f * heightRatio, 33.018f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.055f * heightRatio, 33.545f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.346f * heightRatio, 34.060f * heightRatio));
                path2CharacterPoints.Add(new PointF(14.660f * heightRatio, 34.561f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.177f * heightRatio, 35.282f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.362f * heightRatio, 35.515f * heightRatio));
                path2CharacterPoints.Add(new PointF(15.750f * heightRatio, 35.964f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.164f * heightRatio, 36.387f * heightRatio));
                path2CharacterPoints.Add(new PointF(16.605f * heightRatio, 36.781f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.075f * heightRatio, 37.139f * heightRatio));
                path2CharacterPoints.Add(new PointF(17.544f * heightRatio, 37.440f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.100f * heightRatio, 37.731f * heightRatio));
                path2CharacterPoints.Add(new PointF(18.651f * heightRatio, 37.956f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.221f * heightRatio, 38.133f * heightRatio));
                path2CharacterPoints.Add(new PointF(19.804f * heightRatio, 38.258f * heightRatio));
                path2CharacterPoints.Add(new PointF(20.395f * heightRatio, 38.329f * heightRatio));
                // The inner shape's extreme y is 38.345, against the outer bowl's 50.668. The bowl
                // stroke is therefore about 12.3 units there, close to the left stroke.
                path2CharacterPoints.Add(new PointF(20.885f * heightRatio, 38.345f * heightRatio));
                path2CharacterPoints.Add(new PointF(21.579f * heightRatio, 38.302f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.164f * heightRatio, 38.209f * heightRatio));
                path2CharacterPoints.Add(new PointF(22.740f * heightRatio, 38.068f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.306f * heightRatio, 37.883f * heightRatio));
                path2CharacterPoints.Add(new PointF(23.857f * heightRatio, 37.660f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.305f * heightRatio, 37.448f * heightRatio));
                path2CharacterPoints.Add(new PointF(24.908f * heightRatio, 37.116f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.406f * heightRatio, 36.802f * heightRatio));
                path2CharacterPoints.Add(new PointF(25.887f * heightRatio, 36.462f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.352f * heightRatio, 36.100f * heightRatio));
                path2CharacterPoints.Add(new PointF(26.919f * heightRatio, 35.614f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.240f * heightRatio, 35.316f * heightRatio));
                path2CharacterPoints.Add(new PointF(27.654f * heightRatio, 34.894f * heightRatio));
                // The last inner vertex is just short of the stem line. Closing back to (28.367,
                // 33.959) draws a short diagonal into the straight right side.
                path2CharacterPoints.Add(new PointF(28.034f * heightRatio, 34.443f * heightRatio));
            }

            // The outer outline is appended first, so CharacterPoints[0] is always the polygon
            // that the bounds describe.
            tmpCharacter.CharacterPoints.Add(characterPoints);

            // The bounds are read from the local outer list, already scaled, so Width and Height
            // come out in the requested size without further multiplication.
            var minX = characterPoints.Select(points => points.X).Min();
            var maxX = characterPoints.Select(points => points.X).Max();
            // For every series except Lower, these evaluate to 0 and 50 × heightRatio, because the
            // straight runs sit exactly on y = 0 and y = 50. For Lower they evaluate to −16.196
            // and 50.668 times the ratio.
            var minY = characterPoints.Select(points => points.Y).Min();
            var maxY = characterPoints.Select(points => points.Y).Max();

            // Every outline has minX = 0, so Width equals the scaled maximum x. Example for A at
            // ratio 2: 34.998 − 0 = 34.998.
            tmpCharacter.Width = maxX - minX;
            // For every branch except Lower, this is 50 × heightRatio. For Lower it is 66.864 ×
            // heightRatio, so the same CharacterHeight gives that glyph a taller Height.
            tmpCharacter.Height = maxY - minY;

            // The inner polygon is appended second, making it index 1. Adding it after the bounds
            // step does not matter, because the bounds read the local list; the fixed order
            // between the two Add calls is what matters.
            tmpCharacter.CharacterPoints.Add(path2CharacterPoints);

            // A new path holds the outer outline as its own figure.
            GraphicsPath path1 = new GraphicsPath();
            // AddPolygon treats the array as one closed figure and adds the segment from the last
            // vertex back to the first. The branches rely on this closing segment for their final
            // edge.
            path1.AddPolygon(characterPoints.ToArray());
            // The path is stored at index 0 of CharacterPaths, the same index as its points in
            // CharacterPoints, so the two collections line up one-to-one.
            tmpCharacter.CharacterPaths.Add(path1);
            // The inner polygon goes into a separate GraphicsPath, not into path1. Filling path1
            // alone would cover the inner area too; nothing in this method subtracts the inner
            // shape, so how it appears depends on the code that draws CharacterPaths.
            GraphicsPath path2 = new GraphicsPath();
            // In A, for example, both polygons are traversed in the same rotational direction:
            // left along their y = 0 side first, then along their left side. Direction alone does
            // not cut a hole.
            path2.AddPolygon(path2CharacterPoints.ToArray());
            // The inner path is stored at index 1, matching its point list.
            tmpCharacter.CharacterPaths.Add(path2);
            // Neither GraphicsPath is disposed here, and GraphicsPath implements IDisposable. Both
            // live on inside the returned Character, so their lifetime belongs to whoever holds
            // it.
            return tmpCharacter;
        }
    }
}
