/*
 * Builds the outline of one glyph for the lettering series held in SeriesCode, scaled to a
 * requested height, and returns it as a new Character. The method divides the requested height by
 * DefaultHeight to get a scale factor. It then picks the coordinate table for the matching series
 * and multiplies every coordinate by that factor. The scaled points are stored on the Character,
 * their bounding extent becomes its Width and Height, and an array copy of them becomes a closed
 * GraphicsPath in CharacterPaths. SeriesCode and DefaultHeight are only read, and no shared state
 * changes, so each call returns a fresh, independent Character.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {

#region Methods

/// <summary>
/// Produces a single closed outline for the current series. A CharacterHeight of zero makes every
/// coordinate zero, so the outline collapses to the origin with Width and Height of zero.
/// </summary>
public Character F(float CharacterHeight)
{
// Scale factor for every table coordinate. Series A to F and EMod span Y 0 to 50 in their tables.
// If CharacterHeight equals DefaultHeight, y is 1 and Series D comes out 28.675 wide. At twice
// DefaultHeight, y is 2 and the same outline is 57.35 wide.
float y = CharacterHeight / DefaultHeight;

Character response = new Character();
// One outline only. This same list instance is stored on the Character below, and it is also the
// source of the bounds and the polygon.
List<PointF> points = new List<PointF>();

// Set all the individual point locations
// Each shape will begin at the top and move clockwise around the boundary
if (SeriesCode == CharacterSeries.A)
{
    // In table units, Series A has a stem 4.438 wide, a top arm 4.617 deep reaching X 15.562, and
    // a middle arm between Y 21.689 and 26.428 reaching X 10.881.
    points.Add(new PointF(15.562f * y, 0.0f * y));
    points.Add(new PointF( 0.000f * y,  0.000f * y));
    points.Add(new PointF( 0.000f * y, 50.000f * y));
    points.Add(new PointF( 4.438f * y, 50.000f * y));
    points.Add(new PointF( 4.438f * y, 26.428f * y));
    points.Add(new PointF( 10.881f * y, 26.428f * y));
    points.Add(new PointF( 10.881f * y,  21.689f * y));
    points.Add(new PointF( 4.438f * y, 21.689f * y));
    points.Add(new PointF( 4.438f * y,  4.617f * y));
    points.Add(new PointF( 15.562f * y,  4.617f * y));
    points.Add(new PointF( 15.562f * y,  0.000f * y));
}
else if (SeriesCode == CharacterSeries.B)
{
    // Series B follows the same vertex order with a 5.966 stem, a top arm 6.345 deep reaching X
    // 17.424, and a middle arm reaching X 12.500.
    points.Add(new PointF( 17.424f * y,  0.000f * y));
    points.Add(new PointF(  0.000f * y,  0.000f * y));
    points.Add(new PointF(  0.000f * y, 50.000f * y));
    points.Add(new PointF(  5.966f * y, 50.000f * y));
    points.Add(new PointF(  5.966f * y,  25.947f * y));
    points.Add(new PointF( 12.500f * y,  25.947f * y));
    points.Add(new PointF( 12.500f * y,  19.602f * y));
    points.Add(new PointF(  5.966f * y,  19.602f * y));
    points.Add(new PointF(  5.966f * y,   6.345f * y));
    points.Add(new PointF( 17.424f * y,   6.345f * y));
    points.Add(new PointF( 17.424f * y,   0.000f * y));
}
else if (SeriesCode == CharacterSeries.C)
{
    // Series C uses a 6.480 stem, a top arm 7.001 deep reaching X 23.031, and a middle arm between
    // Y 18.641 and 25.555 reaching X 15.762.
    points.Add(new PointF( 23.031f * y, 0.000f * y));
    points.Add(new PointF(  0.000f * y, 0.000f * y));
    points.Add(new PointF(  0.000f * y, 50.000f * y));
    points.Add(new PointF(  6.480f * y,  50.000f * y));
    points.Add(new PointF(  6.480f * y,  25.555f * y));
    points.Add(new PointF( 15.762f * y,  25.555f * y));
    points.Add(new PointF( 15.762f * y,  18.641f * y));
    points.Add(new PointF(  6.480f * y,  18.641f * y));
    points.Add(new PointF(  6.480f * y,   7.001f * y));
    points.Add(new PointF( 23.031f * y,   7.001f * y));
}
 
else if (SeriesCode == CharacterSeries.D)
{
    points.Add(new PointF( 28.675f * y, 0.000f * y));
    points.Add(new PointF(  0.000f * y, 0.000f * y));
    points.Add(new PointF(  0.000f * y, 50.000f * y));
    points.Add(new PointF(  7.350f * y, 50.000f * y));
    points.Add(new PointF(  7.350f * y, 28.054f * y));
    points.Add(new PointF( 20.704f * y, 28.054f * y));
    points.Add(new PointF( 20.704f * y, 20.290f * y));
    points.Add(new PointF(  7.350f * y, 20.290f * y));
    points.Add(new PointF(  7.350f * y,  7.660f * y));
    points.Add(new PointF( 28.675f * y,  7.660f * y));
    points.Add(new PointF( 28.675f * y, 0.000f * y));
}
else if (SeriesCode == CharacterSeries.E)
{
    // Series E and F and EMod keep the same eleven-vertex order; only the stem width, arm depths
    // and arm reaches change.
    points.Add(new PointF( 34.694f * y, 0.000f * y));
    points.Add(new PointF(  0.000f * y, 0.000f * y));
    points.Add(new PointF(  0.000f * y, 50.000f * y));
    points.Add(new PointF(  8.441f * y, 50.000f * y));
    points.Add(new PointF(  8.441f * y, 28.015f * y));
    points.Add(new PointF( 22.913f * y, 28.015f * y));
    points.Add(new PointF( 22.913f * y, 19.295f * y));
    points.Add(new PointF(  8.441f * y, 19.295f * y));
    points.Add(new PointF(  8.441f * y,  8.534f * y));
    points.Add(new PointF( 34.694f * y,  8.534f * y));
    points.Add(new PointF( 34.694f * y,  0.000f * y));
}
else if (SeriesCode == CharacterSeries.F)
{
    points.Add(new PointF( 38.801f * y,  0.000f * y));
    points.Add(new PointF(  0.000f * y,  0.000f * y));
    points.Add(new PointF(  0.000f * y, 50.000f * y));
    points.Add(new PointF(  9.135f * y, 50.000f * y));
    points.Add(new PointF(  9.135f * y, 27.898f * y));
    points.Add(new PointF( 26.621f * y, 27.898f * y));
    points.Add(new PointF( 26.621f * y, 18.566f * y));
    points.Add(new PointF(  9.135f * y, 18.566f * y));
    points.Add(new PointF(  9.135f * y,  9.037f * y));
    points.Add(new PointF( 38.801f * y,  9.037f * y));
    points.Add(new PointF( 38.801f * y,  0.000f * y));
}
else if (SeriesCode == CharacterSeries.EMod)
{
    points.Add(new PointF( 33.222f * y,  0.000f * y));
    points.Add(new PointF(  0.000f * y,  0.000f * y));
    points.Add(new PointF(  0.000f * y, 50.000f * y));
    points.Add(new PointF(  8.988f * y, 50.000f * y));
    points.Add(new PointF(  8.988f * y, 28.362f * y));
    points.Add(new PointF( 23.635f * y, 28.362f * y));
    points.Add(new PointF( 23.635f * y, 18.642f * y));
    points.Add(new PointF(  8.988f * y, 18.642f * y));
    points.Add(new PointF(  8.988f * y,  9.854f * y));
    points.Add(new PointF( 33.222f * y,  9.854f * y));
    points.Add(new PointF( 33.222f * y,  0.000f * y));
}
else if (SeriesCode == CharacterSeries.Lower)
{
    // Lower is the only branch with negative Y values. The run of closely spaced points from here
    // to (6.116, -8.829) approximates a curve that reaches Y -16.949, outside the 0 to 50 band the
    // other series use.
    points.Add(new PointF( 18.348f * y, -3.197f * y));
    points.Add(new PointF( 18.367f * y, -3.556f * y));
    points.Add(new PointF( 18.424f * y, -3.915f * y));
    points.Add(new PointF( 18.520f * y, -4.265f * y));
    points.Add(new PointF( 18.656f * y, -4.599f * y));
    points.Add(new PointF( 18.806f * y, -4.868f * y));
    points.Add(new PointF( 19.049f * y, -5.187f * y));
    points.Add(new PointF( 19.300f * y, -5.438f * y));
    points.Add(new PointF( 19.581f * y, -5.662f * y));
    points.Add(new PointF( 19.884f * y, -5.861f * y));
    points.Add(new PointF( 20.206f * y, -6.039f * y));
    points.Add(new PointF( 20.539f * y, -6.196f * y));
    points.Add(new PointF( 20.739f * y, -6.281f * y));
    points.Add(new PointF( 21.223f * y, -6.460f * y));
    points.Add(new PointF( 21.568f * y, -6.566f * y));
    points.Add(new PointF( 21.916f * y, -6.655f * y));
    points.Add(new PointF( 22.267f * y, -6.726f * y));
    points.Add(new PointF( 22.619f * y, -6.778f * y));
    points.Add(new PointF( 22.973f * y, -6.811f * y));
    points.Add(new PointF( 23.328f * y, -6.825f * y));
    points.Add(new PointF( 23.607f * y, -6.821f * y));
    points.Add(new PointF( 24.040f * y, -6.790f * y));
    points.Add(new PointF( 24.396f * y, -6.743f * y));
    points.Add(new PointF( 24.750f * y, -6.677f * y));
    points.Add(new PointF( 25.101f * y, -6.591f * y));
    points.Add(new PointF( 25.447f * y, -6.488f * y));
    points.Add(new PointF( 25.787f * y, -6.367f * y));
    points.Add(new PointF( 26.120f * y, -6.230f * y));
    points.Add(new PointF( 26.444f * y, -6.076f * y));
    points.Add(new PointF( 26.758f * y, -5.907f * y));
    points.Add(new PointF( 26.758f * y,-15.587f * y));
    points.Add(new PointF( 26.216f * y,-15.830f * y));
    points.Add(new PointF( 25.660f * y,-16.039f * y));
    points.Add(new PointF( 25.092f * y,-16.220f * y));
    points.Add(new PointF( 24.458f * y,-16.391f * y));
    points.Add(new PointF( 23.935f * y,-16.514f * y));
    points.Add(new PointF( 23.350f * y,-16.632f * y));
    points.Add(new PointF( 22.761f * y,-16.732f * y));
    points.Add(new PointF( 22.169f * y,-16.813f * y));
    points.Add(new PointF( 21.575f * y,-16.875f * y));
    points.Add(new PointF( 20.981f * y,-16.919f * y));
    points.Add(new PointF( 20.385f * y,-16.943f * y));
    points.Add(new PointF( 19.790f * y,-16.949f * y));
    points.Add(new PointF( 18.987f * y,-16.928f * y));
    points.Add(new PointF( 18.603f * y,-16.905f * y));
    points.Add(new PointF( 18.013f * y,-16.855f * y));
    points.Add(new PointF( 17.424f * y,-16.788f * y));
    points.Add(new PointF( 16.837f * y,-16.705f * y));
    points.Add(new PointF( 16.251f * y,-16.606f * y));
    points.Add(new PointF( 15.667f * y,-16.494f * y));
    points.Add(new PointF( 15.083f * y,-16.368f * y));
    points.Add(new PointF( 14.501f * y,-16.230f * y));
    points.Add(new PointF( 13.678f * y,-16.016f * y));
    points.Add(new PointF( 13.340f * y,-15.922f * y));
    points.Add(new PointF( 12.763f * y,-15.751f * y));
    points.Add(new PointF( 12.191f * y,-15.564f * y));
    points.Add(new PointF( 11.629f * y,-15.357f * y));
    points.Add(new PointF( 11.080f * y,-15.126f * y));
    points.Add(new PointF( 10.546f * y,-14.868f * y));
    points.Add(new PointF( 10.032f * y,-14.578f * y));
    points.Add(new PointF(  9.762f * y,-14.407f * y));
    points.Add(new PointF(  9.072f * y,-13.892f * y));
    points.Add(new PointF(  8.630f * y,-13.496f * y));
    points.Add(new PointF(  8.213f * y,-13.070f * y));
    points.Add(new PointF(  7.822f * y,-12.614f * y));
    points.Add(new PointF(  7.457f * y,-12.132f * y));
    points.Add(new PointF(  7.119f * y,-11.627f * y));
    points.Add(new PointF(  6.920f * y,-11.296f * y));
    points.Add(new PointF(  6.535f * y,-10.556f * y));
    points.Add(new PointF(  6.315f * y, -9.994f * y));
    points.Add(new PointF(  6.169f * y, -9.418f * y));
    points.Add(new PointF(  6.116f * y, -8.829f * y));
    points.Add(new PointF(  6.116f * y,  0.000f * y));
    // From here the outline is straight segments. A bar between Y 0 and 12.232 spans X 0 to
    // 26.758, which is wider than the stem running from X 6.116 to 18.348 down to Y 50.
    points.Add(new PointF(  0.000f * y,  0.000f * y));
    points.Add(new PointF(  0.000f * y, 12.232f * y));
    points.Add(new PointF(  6.116f * y, 12.232f * y));
    points.Add(new PointF(  6.116f * y, 50.000f * y));
    points.Add(new PointF( 18.348f * y, 50.000f * y));
    points.Add(new PointF( 18.348f * y, 12.232f * y));
    points.Add(new PointF( 26.758f * y, 12.232f * y));
    points.Add(new PointF( 26.758f * y,  0.000f * y));
    // This point shares X 18.348 with the first Lower point, so the edge that closes the polygon
    // back to the curve's start is vertical.
    points.Add(new PointF( 18.348f * y,  0.000f * y));
}

// Add the path to the character  
   response.CharacterPoints.Add(points);

// Calculate the width and height to use in plotting
   var minX = points.Select(point => point.X).Min();
   // Bounds are taken from the already scaled points. Min and Max throw InvalidOperationException
   // on an empty sequence, and the list is empty when SeriesCode matches none of the branches
   // above.
   var maxX = points.Select(point => point.X).Max();
   var minY = points.Select(point => point.Y).Min();
   var maxY = points.Select(point => point.Y).Max();

   // Width and Height are extents, not positions. At y = 1, Series A gives 15.562 by 50. Lower
   // gives Width 26.758 - 0 = 26.758 and Height 50 - (-16.949) = 66.949, because its minimum Y is
   // negative.
   response.Width = maxX - minX;
   response.Height = maxY - minY;  
 
   // GraphicsPath is disposable; this one is handed to the Character rather than disposed here.
   GraphicsPath path = new GraphicsPath();  
   // AddPolygon treats the array as one closed figure and joins the last point back to the first.
   // Where a table repeats its starting point at the end, that repeat only adds a zero-length
   // edge.
   path.AddPolygon(points.ToArray());

   // The path was built from an array copy, so later edits to the point list stored in
   // CharacterPoints do not change this path.
   response.CharacterPaths.Add(path);

   // The caller gets both forms of the same outline: raw scaled points for its own plotting, and a
   // ready GraphicsPath for drawing or filling.
   return response;

}

#endregion

    }

}
