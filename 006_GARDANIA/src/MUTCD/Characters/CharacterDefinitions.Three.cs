/*
 * Builds the outline of the digit three for the selected character series, scaled to a requested
 * height, and returns it as a Character holding both the scaled point list and a GraphicsPath made
 * from it. The Three method, one part of the partial CharacterDefinitions class, picks a
 * hard-coded vertex table by the instance's SeriesCode and multiplies every coordinate by the
 * ratio of CharacterHeight to DefaultHeight. It then measures the x and y extents with LINQ Min
 * and Max to set Width and Height, and finally turns the same points into one closed polygon. Each
 * series is a single closed contour with no holes, so one polygon describes the whole glyph, and
 * EMod and Lower share one outline. The method reads SeriesCode and DefaultHeight, which are
 * defined elsewhere in the class, and changes neither, so repeated calls with the same arguments
 * give equal results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARDANIA.MUTCD.Characters
{
	public partial class CharacterDefinitions 
    {
        /// <summary>
        /// Returns a new Character on every call and caches nothing, so two calls give two
        /// independent GraphicsPath objects. The vertex tables are in design units and are scaled
        /// by one factor on both axes, so a glyph's width grows in proportion to the requested
        /// height and its aspect ratio never changes. A negative CharacterHeight mirrors every
        /// point through the origin; Width and Height still come out positive because each is the
        /// largest value minus the smallest. A CharacterHeight of zero collapses every point onto
        /// the origin, giving zero Width and Height and a degenerate polygon.
        /// </summary>
        public Character Three(float CharacterHeight)
        {
            // w is a plain float ratio applied to both x and y. Worked example: if CharacterHeight
            // is twice DefaultHeight, w is 2 and the Series A starting point (7.436, 20.104)
            // becomes (14.872, 40.208). The result is a float, so the division is done in floating
            // point: a DefaultHeight of zero gives infinity or NaN instead of throwing, and then
            // every 0F * w term in the tables becomes NaN rather than zero.
            float w = CharacterHeight / DefaultHeight;
            // Only CharacterPoints, CharacterPaths, Width and Height are touched on this object
            // below. The method therefore relies on the Character constructor to leave both
            // collections non-null, and any other members keep whatever values that constructor
            // gives them.
            Character character = new Character();
            // Holds the single closed contour for the chosen series. Points are added in drawing
            // order, and that order matters: each consecutive pair becomes a polygon edge and
            // AddPolygon joins the last point back to the first. Reordering or dropping a point
            // therefore changes the outline itself, not just how finely a curve is sampled.
            List<PointF> pList = new List<PointF>();
            // Exactly one branch fills pList. Every branch traces the same topology: a straight
            // cut at the left end of the middle arm, the inner edges of the two bowls that open to
            // the left, a short cut across each free stroke end, and the outer edges, which meet
            // at an inward notch on the right between the bowls. If SeriesCode matches none of the
            // branches, pList stays empty and the measuring step below fails.
            if (SeriesCode == CharacterSeries.A)
            {
                // Series A starts on the left cut of the middle arm. This point and the next share
                // x = 7.436 and run from y 20.104 to 24.673, so the arm is 4.569 units thick at
                // its end. From there the outline turns onto the inner edge of the large-y bowl
                // and moves right while y grows.
                pList.Add(new PointF(7.436F * w, 20.104F * w));
                pList.Add(new PointF(7.436F * w, 24.673F * w));
                // The inner edge of the large-y bowl begins here. Through its steep part,
                // neighbouring points differ by roughly 0.45 in y and only a few tenths in x. That
                // keeps each straight chord short enough that the polygon follows the curve
                // closely without using any curve primitives.
                pList.Add(new PointF(7.896F * w, 24.68F * w));
                pList.Add(new PointF(8.361F * w, 24.709F * w));
                pList.Add(new PointF(8.821F * w, 24.768F * w));
                pList.Add(new PointF(9.267F * w, 24.871F * w));
                pList.Add(new PointF(9.830F * w, 25.095F * w));
                pList.Add(new PointF(10.080F * w, 25.245F * w));
                pList.Add(new PointF(10.435F * w, 25.523F * w));
                pList.Add(new PointF(10.757F * w, 25.850F * w));
                pList.Add(new PointF(11.046F * w, 26.216F * w));
                pList.Add(new PointF(11.304F * w, 26.608F * w));
                pList.Add(new PointF(11.476F * w, 26.908F * w));
                pList.Add(new PointF(11.735F * w, 27.433F * w));
                pList.Add(new PointF(11.912F * w, 27.856F * w));
                pList.Add(new PointF(12.067F * w, 28.285F * w));
                pList.Add(new PointF(12.202F * w, 28.72F * w));
                pList.Add(new PointF(12.320F * w, 29.158F * w));
                pList.Add(new PointF(12.424F * w, 29.601F * w));
                pList.Add(new PointF(12.515F * w, 30.047F * w));
                pList.Add(new PointF(12.596F * w, 30.495F * w));
                // Spacing here is uneven: this step is about 0.63 in y, the one before is about
                // 0.45 and the next only 0.27. Only the extreme points feed Width and Height, so
                // changing an interior point like this one reshapes the curve locally but leaves
                // the measured size alone.
                pList.Add(new PointF(12.699F * w, 31.124F * w));
                pList.Add(new PointF(12.741F * w, 31.397F * w));
                pList.Add(new PointF(12.807F * w, 31.848F * w));
                pList.Add(new PointF(12.869F * w, 32.300F * w));
                pList.Add(new PointF(12.927F * w, 32.753F * w));
                pList.Add(new PointF(12.981F * w, 33.206F * w));
                pList.Add(new PointF(13.029F * w, 33.659F * w));
                pList.Add(new PointF(13.073F * w, 34.112F * w));
                pList.Add(new PointF(13.111F * w, 34.565F * w));
                pList.Add(new PointF(13.143F * w, 35.018F * w));
                pList.Add(new PointF(13.170F * w, 35.470F * w));
                pList.Add(new PointF(13.190F * w, 35.923F * w));
                pList.Add(new PointF(13.205F * w, 36.479F * w));
                // The inner edge of the large-y bowl reaches its greatest x here, 13.210 at y
                // 36.825. The outer edge of the same bowl peaks at 17.742 further on, so the
                // stroke on this side is about 4.53 units wide, close to the 4.569 thickness of
                // the middle arm.
                pList.Add(new PointF(13.210F * w, 36.825F * w));
                pList.Add(new PointF(13.209F * w, 37.276F * w));
                pList.Add(new PointF(13.201F * w, 37.727F * w));
                pList.Add(new PointF(13.185F * w, 38.177F * w));
                pList.Add(new PointF(13.160F * w, 38.628F * w));
                pList.Add(new PointF(13.127F * w, 39.080F * w));
                pList.Add(new PointF(13.084F * w, 39.532F * w));
                pList.Add(new PointF(13.031F * w, 39.986F * w));
                pList.Add(new PointF(12.969F * w, 40.442F * w));
                pList.Add(new PointF(12.896F * w, 40.899F * w));
                pList.Add(new PointF(12.826F * w, 41.286F * w));
                pList.Add(new PointF(12.715F * w, 41.819F * w));
                pList.Add(new PointF(12.603F * w, 42.276F * w));
                pList.Add(new PointF(12.471F * w, 42.726F * w));
                pList.Add(new PointF(12.315F * w, 43.162F * w));
                pList.Add(new PointF(12.130F * w, 43.582F * w));
                pList.Add(new PointF(11.914F * w, 43.978F * w));
                pList.Add(new PointF(11.661F * w, 44.348F * w));
                pList.Add(new PointF(11.433F * w, 44.617F * w));
                pList.Add(new PointF(11.033F * w, 44.989F * w));
                pList.Add(new PointF(10.663F * w, 45.258F * w));
                pList.Add(new PointF(10.267F * w, 45.493F * w));
                pList.Add(new PointF(9.980F * w, 45.636F * w));
                pList.Add(new PointF(9.419F * w, 45.860F * w));
                pList.Add(new PointF(8.977F * w, 45.980F * w));
                // Largest y on this inner edge, 46.051 at x 8.354. After it the inner edge turns
                // back toward smaller x and smaller y as it heads for the free end of the stroke.
                pList.Add(new PointF(8.354F * w, 46.051F * w));
                pList.Add(new PointF(8.075F * w, 46.041F * w));
                pList.Add(new PointF(7.623F * w, 45.972F * w));
                pList.Add(new PointF(7.180F * w, 45.842F * w));
                pList.Add(new PointF(6.753F * w, 45.656F * w));
                pList.Add(new PointF(6.286F * w, 45.376F * w));
                pList.Add(new PointF(5.982F * w, 45.141F * w));
                pList.Add(new PointF(5.648F * w, 44.823F * w));
                pList.Add(new PointF(5.353F * w, 44.471F * w));
                pList.Add(new PointF(5.101F * w, 44.089F * w));
                pList.Add(new PointF(4.936F * w, 43.774F * w));
                pList.Add(new PointF(4.736F * w, 43.257F * w));
                pList.Add(new PointF(4.617F * w, 42.816F * w));
                pList.Add(new PointF(4.534F * w, 42.366F * w));
                pList.Add(new PointF(4.472F * w, 41.834F * w));
                pList.Add(new PointF(4.447F * w, 41.456F * w));
                pList.Add(new PointF(4.431F * w, 41.001F * w));
                pList.Add(new PointF(4.427F * w, 40.547F * w));
                pList.Add(new PointF(4.428F * w, 40.093F * w));
                // Last inner-edge point before the stroke end of the large-y bowl, at y 39.639.
                // The points just before it creep only from x 4.427 to 4.430 while y falls by
                // about 0.454 each step, a nearly vertical run that lets the straight cut which
                // follows meet the edge almost at a right angle.
                pList.Add(new PointF(4.430F * w, 39.639F * w));
                // Straight cut across the stroke end: y stays at 39.639 while x jumps from 4.430
                // to 0.000, so this end is 4.43 units wide. This is one of only two places in
                // Series A where the contour runs along a constant y for a long step.
                pList.Add(new PointF(0.000F * w, 39.639F * w));
                // The outer edge of the large-y bowl starts here. The next few x values dip
                // slightly below zero, to -0.017 two points on. That dip is why Series A's
                // measured Width is 17.759 rather than 17.742, since the code measures from the
                // smallest x and not from zero.
                pList.Add(new PointF(-0.004F * w, 40.197F * w));
                pList.Add(new PointF(-0.012F * w, 40.756F * w));
                pList.Add(new PointF(-0.017F * w, 41.316F * w));
                pList.Add(new PointF(-0.012F * w, 41.875F * w));
                pList.Add(new PointF(0.010F * w, 42.432F * w));
                pList.Add(new PointF(0.056F * w, 42.986F * w));
                pList.Add(new PointF(0.169F * w, 43.731F * w));
                pList.Add(new PointF(0.246F * w, 44.079F * w));
                pList.Add(new PointF(0.398F * w, 44.616F * w));
                pList.Add(new PointF(0.586F * w, 45.143F * w));
                pList.Add(new PointF(0.808F * w, 45.658F * w));
                pList.Add(new PointF(1.061F * w, 46.160F * w));
                pList.Add(new PointF(1.477F * w, 46.852F * w));
                pList.Add(new PointF(1.654F * w, 47.111F * w));
                pList.Add(new PointF(1.990F * w, 47.558F * w));
                pList.Add(new PointF(2.351F * w, 47.982F * w));
                pList.Add(new PointF(2.739F * w, 48.383F * w));
                pList.Add(new PointF(2.995F * w, 48.623F * w));
                pList.Add(new PointF(3.588F * w, 49.107F * w));
                pList.Add(new PointF(4.047F * w, 49.427F * w));
                pList.Add(new PointF(4.527F * w, 49.716F * w));
                pList.Add(new PointF(5.024F * w, 49.973F * w));
                pList.Add(new PointF(5.611F * w, 50.225F * w));
                pList.Add(new PointF(6.064F * w, 50.383F * w));
                pList.Add(new PointF(6.602F * w, 50.534F * w));
                pList.Add(new PointF(7.149F * w, 50.649F * w));
                pList.Add(new PointF(7.703F * w, 50.727F * w));
                pList.Add(new PointF(8.354F * w, 50.773F * w));
                // Largest y in Series A, 50.775 at x 8.820. Together with the smallest y of -0.818
                // on the other bowl it gives Height = 50.775 - (-0.818) = 51.593, times w.
                pList.Add(new PointF(8.820F * w, 50.775F * w));
                pList.Add(new PointF(9.379F * w, 50.743F * w));
                pList.Add(new PointF(9.933F * w, 50.672F * w));
                pList.Add(new PointF(10.632F * w, 50.520F * w));
                pList.Add(new PointF(11.012F * w, 50.405F * w));
                pList.Add(new PointF(11.533F * w, 50.210F * w));
                pList.Add(new PointF(12.041F * w, 49.977F * w));
                pList.Add(new PointF(12.534F * w, 49.711F * w));
                pList.Add(new PointF(12.868F * w, 49.508F * w));
                pList.Add(new PointF(13.475F * w, 49.090F * w));
                pList.Add(new PointF(13.918F * w, 48.738F * w));
                pList.Add(new PointF(14.336F * w, 48.361F * w));
                pList.Add(new PointF(14.727F * w, 47.958F * w));
                pList.Add(new PointF(15.086F * w, 47.530F * w));
                pList.Add(new PointF(15.526F * w, 46.894F * w));
                pList.Add(new PointF(15.693F * w, 46.603F * w));
                pList.Add(new PointF(15.940F * w, 46.107F * w));
                pList.Add(new PointF(16.153F * w, 45.594F * w));
                pList.Add(new PointF(16.340F * w, 45.068F * w));
                pList.Add(new PointF(16.505F * w, 44.531F * w));
                pList.Add(new PointF(16.653F * w, 43.988F * w));
                pList.Add(new PointF(16.791F * w, 43.436F * w));
                pList.Add(new PointF(16.921F * w, 42.894F * w));
                pList.Add(new PointF(17.046F * w, 42.348F * w));
                pList.Add(new PointF(17.163F * w, 41.801F * w));
                pList.Add(new PointF(17.271F * w, 41.254F * w));
                pList.Add(new PointF(17.371F * w, 40.706F * w));
                pList.Add(new PointF(17.461F * w, 40.158F * w));
                pList.Add(new PointF(17.539F * w, 39.609F * w));
                pList.Add(new PointF(17.606F * w, 39.058F * w));
                pList.Add(new PointF(17.677F * w, 38.292F * w));
                pList.Add(new PointF(17.701F * w, 37.953F * w));
                pList.Add(new PointF(17.727F * w, 37.398F * w));
                pList.Add(new PointF(17.741F * w, 36.841F * w));
                // Greatest x of the whole Series A outline, 17.742 at y 36.284, which sets the
                // right side of the measured width. Its neighbours differ by only about 0.001 in
                // x, so the outer edge is almost vertical here.
                pList.Add(new PointF(17.742F * w, 36.284F * w));
                pList.Add(new PointF(17.731F * w, 35.726F * w));
                pList.Add(new PointF(17.708F * w, 35.169F * w));
                pList.Add(new PointF(17.674F * w, 34.612F * w));
                pList.Add(new PointF(17.635F * w, 34.118F * w));
                pList.Add(new PointF(17.575F * w, 33.501F * w));
                pList.Add(new PointF(17.510F * w, 32.947F * w));
                pList.Add(new PointF(17.435F * w, 32.395F * w));
                pList.Add(new PointF(17.350F * w, 31.844F * w));
                pList.Add(new PointF(17.255F * w, 31.295F * w));
                pList.Add(new PointF(17.150F * w, 30.748F * w));
                pList.Add(new PointF(17.035F * w, 30.203F * w));
                pList.Add(new PointF(16.910F * w, 29.661F * w));
                pList.Add(new PointF(16.791F * w, 29.185F * w));
                pList.Add(new PointF(16.630F * w, 28.582F * w));
                pList.Add(new PointF(16.474F * w, 28.048F * w));
                pList.Add(new PointF(16.308F * w, 27.516F * w));
                pList.Add(new PointF(16.131F * w, 26.988F * w));
                pList.Add(new PointF(15.942F * w, 26.464F * w));
                pList.Add(new PointF(15.741F * w, 25.944F * w));
                pList.Add(new PointF(15.527F * w, 25.429F * w));
                pList.Add(new PointF(15.399F * w, 25.137F * w));
                pList.Add(new PointF(15.060F * w, 24.415F * w));
                pList.Add(new PointF(14.803F * w, 23.920F * w));
                pList.Add(new PointF(14.530F * w, 23.434F * w));
                pList.Add(new PointF(14.236F * w, 22.961F * w));
                // The notch where the two outer edges meet: x falls to 13.922 here and rises again
                // on both sides, to 14.236 just before and 14.252 just after. This inward corner
                // is the only place the two bowls touch on the outside, so moving it changes the
                // depth of the waist between them.
                pList.Add(new PointF(13.922F * w, 22.501F * w));
                // From the notch the outline follows the outer edge of the small-y bowl. It first
                // swings right to its widest x of 16.718 near y 10.043 and then curves round past
                // y = 0 toward the left.
                pList.Add(new PointF(14.252F * w, 22.073F * w));
                pList.Add(new PointF(14.556F * w, 21.624F * w));
                pList.Add(new PointF(14.834F * w, 21.157F * w));
                pList.Add(new PointF(15.088F * w, 20.675F * w));
                pList.Add(new PointF(15.316F * w, 20.180F * w));
                pList.Add(new PointF(15.521F * w, 19.674F * w));
                pList.Add(new PointF(15.779F * w, 18.917F * w));
                pList.Add(new PointF(15.860F * w, 18.640F * w));
                pList.Add(new PointF(15.997F * w, 18.115F * w));
                pList.Add(new PointF(16.114F * w, 17.587F * w));
                pList.Add(new PointF(16.213F * w, 17.055F * w));
                pList.Add(new PointF(16.297F * w, 16.521F * w));
                pList.Add(new PointF(16.368F * w, 15.984F * w));
                pList.Add(new PointF(16.428F * w, 15.445F * w));
                pList.Add(new PointF(16.478F * w, 14.906F * w));
                pList.Add(new PointF(16.521F * w, 14.365F * w));
                pList.Add(new PointF(16.560F * w, 13.824F * w));
                pList.Add(new PointF(16.580F * w, 13.520F * w));
                pList.Add(new PointF(16.629F * w, 12.743F * w));
                pList.Add(new PointF(16.659F * w, 12.203F * w));
                pList.Add(new PointF(16.684F * w, 11.663F * w));
                pList.Add(new PointF(16.703F * w, 11.124F * w));
                pList.Add(new PointF(16.715F * w, 10.584F * w));
                // Widest point of the small-y bowl's outer edge, x 16.718 at y 10.043. The
                // matching inner edge peaks at 12.332, so this stroke is about 4.39 units wide, a
                // little thinner than the large-y bowl's 4.53.
                pList.Add(new PointF(16.718F * w, 10.043F * w));
                pList.Add(new PointF(16.712F * w, 9.503F * w));
                pList.Add(new PointF(16.694F * w, 8.961F * w));
                pList.Add(new PointF(16.665F * w, 8.418F * w));
                pList.Add(new PointF(16.621F * w, 7.876F * w));
                pList.Add(new PointF(16.562F * w, 7.334F * w));
                pList.Add(new PointF(16.485F * w, 6.795F * w));
                pList.Add(new PointF(16.387F * w, 6.259F * w));
                pList.Add(new PointF(16.268F * w, 5.730F * w));
                pList.Add(new PointF(16.123F * w, 5.207F * w));
                pList.Add(new PointF(15.951F * w, 4.694F * w));
                pList.Add(new PointF(15.736F * w, 4.160F * w));
                pList.Add(new PointF(15.519F * w, 3.703F * w));
                pList.Add(new PointF(15.257F * w, 3.227F * w));
                pList.Add(new PointF(14.966F * w, 2.769F * w));
                pList.Add(new PointF(14.646F * w, 2.328F * w));
                pList.Add(new PointF(14.301F * w, 1.907F * w));
                pList.Add(new PointF(13.754F * w, 1.335F * w));
                pList.Add(new PointF(13.533F * w, 1.131F * w));
                pList.Add(new PointF(13.114F * w, 0.781F * w));
                pList.Add(new PointF(12.674F * w, 0.460F * w));
                pList.Add(new PointF(12.214F * w, 0.169F * w));
                pList.Add(new PointF(11.735F * w, -0.087F * w));
                pList.Add(new PointF(11.011F * w, -0.394F * w));
                pList.Add(new PointF(10.727F * w, -0.489F * w));
                pList.Add(new PointF(10.202F * w, -0.630F * w));
                pList.Add(new PointF(9.668F * w, -0.732F * w));
                pList.Add(new PointF(9.127F * w, -0.795F * w));
                // Smallest y in Series A, -0.818 at x 8.585. The outline overshoots y = 0
                // slightly, so the measured Height starts below zero and is larger than the span
                // from 0 to 50.775.
                pList.Add(new PointF(8.585F * w, -0.818F * w));
                pList.Add(new PointF(8.311F * w, -0.816F * w));
                pList.Add(new PointF(7.504F * w, -0.752F * w));
                pList.Add(new PointF(6.969F * w, -0.668F * w));
                pList.Add(new PointF(6.439F * w, -0.554F * w));
                pList.Add(new PointF(5.991F * w, -0.436F * w));
                pList.Add(new PointF(5.397F * w, -0.250F * w));
                pList.Add(new PointF(4.890F * w, -0.059F * w));
                pList.Add(new PointF(4.177F * w, 0.281F * w));
                pList.Add(new PointF(3.925F * w, 0.425F * w));
                pList.Add(new PointF(3.473F * w, 0.721F * w));
                pList.Add(new PointF(3.043F * w, 1.052F * w));
                pList.Add(new PointF(2.636F * w, 1.413F * w));
                pList.Add(new PointF(2.253F * w, 1.802F * w));
                pList.Add(new PointF(1.856F * w, 2.262F * w));
                pList.Add(new PointF(1.560F * w, 2.653F * w));
                pList.Add(new PointF(1.254F * w, 3.110F * w));
                pList.Add(new PointF(0.979F * w, 3.584F * w));
                pList.Add(new PointF(0.736F * w, 4.075F * w));
                pList.Add(new PointF(0.530F * w, 4.580F * w));
                pList.Add(new PointF(0.363F * w, 5.096F * w));
                pList.Add(new PointF(0.211F * w, 5.762F * w));
                pList.Add(new PointF(0.154F * w, 6.156F * w));
                pList.Add(new PointF(0.108F * w, 6.695F * w));
                pList.Add(new PointF(0.088F * w, 7.237F * w));
                // Last outer-edge point, x 0.084 at y 7.778, just before the free end of the
                // small-y stroke.
                pList.Add(new PointF(0.084F * w, 7.778F * w));
                // Straight cut across the small-y stroke end along y 7.778, from x 0.084 to 4.411,
                // so this end is 4.327 units wide, slightly narrower than the 4.43 of the other
                // end.
                pList.Add(new PointF(4.411F * w, 7.778F * w));
                // The inner edge of the small-y bowl starts here. It climbs back toward smaller y
                // before swinging out to the right, so the contour now travels through this bowl
                // in the opposite sense to the outer edge just traced.
                pList.Add(new PointF(4.438F * w, 7.316F * w));
                pList.Add(new PointF(4.518F * w, 6.854F * w));
                pList.Add(new PointF(4.651F * w, 6.402F * w));
                pList.Add(new PointF(4.835F * w, 5.969F * w));
                pList.Add(new PointF(5.068F * w, 5.563F * w));
                pList.Add(new PointF(5.264F * w, 5.297F * w));
                pList.Add(new PointF(5.681F * w, 4.870F * w));
                pList.Add(new PointF(6.050F * w, 4.589F * w));
                pList.Add(new PointF(6.452F * w, 4.354F * w));
                pList.Add(new PointF(6.882F * w, 4.165F * w));
                pList.Add(new PointF(7.204F * w, 4.057F * w));
                pList.Add(new PointF(7.794F * w, 3.927F * w));
                // Smallest y on this inner edge, 3.883 at x 8.263. The outer edge bottoms out at
                // -0.818, so the stroke across this part of the bowl is about 4.7 units deep.
                pList.Add(new PointF(8.263F * w, 3.883F * w));
                pList.Add(new PointF(8.731F * w, 3.893F * w));
                pList.Add(new PointF(9.191F * w, 3.959F * w));
                pList.Add(new PointF(9.763F * w, 4.135F * w));
                pList.Add(new PointF(10.060F * w, 4.274F * w));
                pList.Add(new PointF(10.455F * w, 4.521F * w));
                pList.Add(new PointF(10.819F * w, 4.817F * w));
                pList.Add(new PointF(11.146F * w, 5.155F * w));
                pList.Add(new PointF(11.431F * w, 5.528F * w));
                pList.Add(new PointF(11.625F * w, 5.840F * w));
                pList.Add(new PointF(11.864F * w, 6.344F * w));
                pList.Add(new PointF(12.015F * w, 6.778F * w));
                pList.Add(new PointF(12.128F * w, 7.225F * w));
                pList.Add(new PointF(12.209F * w, 7.682F * w));
                pList.Add(new PointF(12.265F * w, 8.146F * w));
                pList.Add(new PointF(12.300F * w, 8.613F * w));
                pList.Add(new PointF(12.322F * w, 9.168F * w));
                pList.Add(new PointF(12.330F * w, 9.545F * w));
                // Widest inner point of the small-y bowl, x 12.332 at y 10.007. Neighbours change
                // by only a few thousandths in x, giving a near-vertical stretch of inner edge.
                pList.Add(new PointF(12.332F * w, 10.007F * w));
                pList.Add(new PointF(12.327F * w, 10.466F * w));
                pList.Add(new PointF(12.315F * w, 10.924F * w));
                pList.Add(new PointF(12.297F * w, 11.381F * w));
                pList.Add(new PointF(12.275F * w, 11.836F * w));
                pList.Add(new PointF(12.247F * w, 12.291F * w));
                pList.Add(new PointF(12.216F * w, 12.747F * w));
                pList.Add(new PointF(12.182F * w, 13.203F * w));
                pList.Add(new PointF(12.145F * w, 13.660F * w));
                pList.Add(new PointF(12.107F * w, 14.119F * w));
                pList.Add(new PointF(12.068F * w, 14.580F * w));
                pList.Add(new PointF(12.013F * w, 15.220F * w));
                pList.Add(new PointF(11.988F * w, 15.511F * w));
                pList.Add(new PointF(11.943F * w, 15.979F * w));
                pList.Add(new PointF(11.886F * w, 16.444F * w));
                pList.Add(new PointF(11.809F * w, 16.903F * w));
                pList.Add(new PointF(11.702F * w, 17.352F * w));
                pList.Add(new PointF(11.559F * w, 17.787F * w));
                pList.Add(new PointF(11.371F * w, 18.205F * w));
                pList.Add(new PointF(11.231F * w, 18.448F * w));
                pList.Add(new PointF(10.835F * w, 18.970F * w));
                pList.Add(new PointF(10.493F * w, 19.302F * w));
                pList.Add(new PointF(10.112F * w, 19.589F * w));
                pList.Add(new PointF(9.701F * w, 19.821F * w));
                pList.Add(new PointF(9.266F * w, 19.988F * w));
                pList.Add(new PointF(9.025F * w, 20.049F * w));
                pList.Add(new PointF(8.359F * w, 20.115F * w));
                // Final Series A point, (7.897, 20.112). AddPolygon closes the figure by joining
                // it back to the start at (7.436, 20.104), and that closing edge forms the small-y
                // side of the middle arm, so no point needs to be repeated in the list.
                pList.Add(new PointF(7.897F * w, 20.112F * w));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Series B begins at (9.068, 25.551) and heads left toward the middle arm's cut.
                // Unlike Series A it walks round the outline the other way, taking the small-y
                // bowl's inner edge first. With one contour that never crosses itself, the
                // direction of travel does not change the filled area.
                pList.Add(new PointF(9.068F * w, 25.551F * w));
                pList.Add(new PointF(6.714F * w, 25.551F * w));
                // Left cut of the middle arm at x 6.714, running from y 25.551 down to 19.531. The
                // arm is 6.02 units thick in Series B, wider than the 4.569 of Series A.
                pList.Add(new PointF(6.714F * w, 19.531F * w));
                // Short step along y 19.531 from x 6.714 to 8.700 before the inner edge of the
                // small-y bowl curves away. Together with the step along y 25.551 it gives the
                // middle arm a square end.
                pList.Add(new PointF(8.700F * w, 19.531F * w));
                pList.Add(new PointF(9.059F * w, 19.495F * w));
                pList.Add(new PointF(9.410F * w, 19.399F * w));
                pList.Add(new PointF(9.755F * w, 19.265F * w));
                pList.Add(new PointF(9.936F * w, 19.185F * w));
                pList.Add(new PointF(10.431F * w, 18.950F * w));
                pList.Add(new PointF(10.751F * w, 18.771F * w));
                pList.Add(new PointF(11.049F * w, 18.568F * w));
                pList.Add(new PointF(11.280F * w, 18.369F * w));
                pList.Add(new PointF(11.548F * w, 18.065F * w));
                pList.Add(new PointF(11.747F * w, 17.766F * w));
                pList.Add(new PointF(11.917F * w, 17.443F * w));
                pList.Add(new PointF(12.064F * w, 17.101F * w));
                pList.Add(new PointF(12.190F * w, 16.747F * w));
                pList.Add(new PointF(12.341F * w, 16.247F * w));
                pList.Add(new PointF(12.401F * w, 16.025F * w));
                pList.Add(new PointF(12.492F * w, 15.665F * w));
                pList.Add(new PointF(12.574F * w, 15.305F * w));
                pList.Add(new PointF(12.648F * w, 14.947F * w));
                pList.Add(new PointF(12.715F * w, 14.589F * w));
                pList.Add(new PointF(12.774F * w, 14.232F * w));
                pList.Add(new PointF(12.826F * w, 13.875F * w));
                pList.Add(new PointF(12.872F * w, 13.517F * w));
                pList.Add(new PointF(12.912F * w, 13.159F * w));
                pList.Add(new PointF(12.947F * w, 12.801F * w));
                pList.Add(new PointF(12.978F * w, 12.427F * w));
                pList.Add(new PointF(13.002F * w, 12.082F * w));
                pList.Add(new PointF(13.022F * w, 11.721F * w));
                pList.Add(new PointF(13.036F * w, 11.359F * w));
                // Widest point of the small-y bowl's inner edge in Series B, x 13.042 at y 10.996.
                // The outer edge peaks at 18.815, so this stroke is about 5.77 units wide.
                pList.Add(new PointF(13.042F * w, 10.996F * w));
                pList.Add(new PointF(13.040F * w, 10.633F * w));
                pList.Add(new PointF(13.028F * w, 10.269F * w));
                pList.Add(new PointF(13.005F * w, 9.905F * w));
                pList.Add(new PointF(12.971F * w, 9.542F * w));
                pList.Add(new PointF(12.924F * w, 9.178F * w));
                pList.Add(new PointF(12.863F * w, 8.814F * w));
                pList.Add(new PointF(12.787F * w, 8.451F * w));
                pList.Add(new PointF(12.730F * w, 8.218F * w));
                pList.Add(new PointF(12.586F * w, 7.729F * w));
                pList.Add(new PointF(12.456F * w, 7.377F * w));
                pList.Add(new PointF(12.302F * w, 7.040F * w));
                pList.Add(new PointF(12.121F * w, 6.721F * w));
                pList.Add(new PointF(11.911F * w, 6.427F * w));
                pList.Add(new PointF(11.634F * w, 6.132F * w));
                pList.Add(new PointF(11.389F * w, 5.934F * w));
                pList.Add(new PointF(11.080F * w, 5.742F * w));
                pList.Add(new PointF(10.746F * w, 5.587F * w));
                pList.Add(new PointF(10.392F * w, 5.469F * w));
                pList.Add(new PointF(10.025F * w, 5.388F * w));
                pList.Add(new PointF(9.759F * w, 5.354F * w));
                // Smallest y on this inner edge, 5.340 at x 9.275. From here the inner edge turns
                // back toward smaller x and larger y.
                pList.Add(new PointF(9.275F * w, 5.340F * w));
                pList.Add(new PointF(8.903F * w, 5.373F * w));
                pList.Add(new PointF(8.539F * w, 5.445F * w));
                pList.Add(new PointF(8.189F * w, 5.556F * w));
                pList.Add(new PointF(7.858F * w, 5.706F * w));
                pList.Add(new PointF(7.672F * w, 5.813F * w));
                pList.Add(new PointF(7.269F * w, 6.122F * w));
                pList.Add(new PointF(7.014F * w, 6.381F * w));
                pList.Add(new PointF(6.782F * w, 6.667F * w));
                pList.Add(new PointF(6.572F * w, 6.974F * w));
                pList.Add(new PointF(6.364F * w, 7.334F * w));
                pList.Add(new PointF(6.216F * w, 7.631F * w));
                pList.Add(new PointF(6.074F * w, 7.973F * w));
                pList.Add(new PointF(5.964F * w, 8.323F * w));
                pList.Add(new PointF(5.894F * w, 8.679F * w));
                // End of the inner edge at (5.869, 9.040). The next point keeps y at 9.040, so the
                // small-y stroke end of Series B is a straight cut, as in Series A.
                pList.Add(new PointF(5.869F * w, 9.040F * w));
                // Stroke-end cut along y 9.040 from x 5.869 to 0.199, 5.67 units wide. The outer
                // edge that follows starts just right of x = 0 and bottoms out at 0.196, so the
                // exact zero of Series B's smallest x comes from the other stroke end.
                pList.Add(new PointF(0.199F * w, 9.040F * w));
                pList.Add(new PointF(0.196F * w, 8.421F * w));
                pList.Add(new PointF(0.206F * w, 7.803F * w));
                pList.Add(new PointF(0.244F * w, 7.304F * w));
                pList.Add(new PointF(0.372F * w, 6.588F * w));
                pList.Add(new PointF(0.543F * w, 5.996F * w));
                pList.Add(new PointF(0.763F * w, 5.415F * w));
                pList.Add(new PointF(1.024F * w, 4.847F * w));
                pList.Add(new PointF(1.319F * w, 4.292F * w));
                pList.Add(new PointF(1.637F * w, 3.755F * w));
                pList.Add(new PointF(1.979F * w, 3.226F * w));
                pList.Add(new PointF(2.340F * w, 2.720F * w));
                pList.Add(new PointF(2.727F * w, 2.238F * w));
                pList.Add(new PointF(3.141F * w, 1.783F * w));
                pList.Add(new PointF(3.524F * w, 1.419F * w));
                pList.Add(new PointF(4.069F * w, 0.977F * w));
                pList.Add(new PointF(4.579F * w, 0.627F * w));
                pList.Add(new PointF(5.115F * w, 0.314F * w));
                pList.Add(new PointF(5.672F * w, 0.035F * w));
                pList.Add(new PointF(6.219F * w, -0.198F * w));
                pList.Add(new PointF(6.832F * w, -0.417F * w));
                pList.Add(new PointF(7.428F * w, -0.588F * w));
                pList.Add(new PointF(8.034F * w, -0.717F * w));
                pList.Add(new PointF(8.646F * w, -0.801F * w));
                // Smallest y of Series B, -0.827 at x 9.004. With the largest y of 50.780 further
                // on, Height = 50.780 + 0.827 = 51.607, times w.
                pList.Add(new PointF(9.004F * w, -0.827F * w));
                pList.Add(new PointF(9.881F * w, -0.821F * w));
                pList.Add(new PointF(10.499F * w, -0.758F * w));
                pList.Add(new PointF(11.112F * w, -0.649F * w));
                pList.Add(new PointF(11.718F * w, -0.496F * w));
                pList.Add(new PointF(12.312F * w, -0.302F * w));
                pList.Add(new PointF(13.003F * w, -0.019F * w));
                pList.Add(new PointF(13.454F * w, 0.203F * w));
                pList.Add(new PointF(13.996F * w, 0.510F * w));
                pList.Add(new PointF(14.516F * w, 0.851F * w));
                pList.Add(new PointF(15.011F * w, 1.225F * w));
                pList.Add(new PointF(15.481F * w, 1.631F * w));
                pList.Add(new PointF(15.923F * w, 2.066F * w));
                pList.Add(new PointF(16.192F * w, 2.362F * w));
                pList.Add(new PointF(16.716F * w, 3.021F * w));
                pList.Add(new PointF(17.064F * w, 3.535F * w));
                pList.Add(new PointF(17.380F * w, 4.070F * w));
                pList.Add(new PointF(17.662F * w, 4.623F * w));
                pList.Add(new PointF(17.910F * w, 5.191F * w));
                pList.Add(new PointF(18.079F * w, 5.642F * w));
                pList.Add(new PointF(18.302F * w, 6.364F * w));
                pList.Add(new PointF(18.448F * w, 6.964F * w));
                pList.Add(new PointF(18.565F * w, 7.572F * w));
                pList.Add(new PointF(18.656F * w, 8.184F * w));
                pList.Add(new PointF(18.724F * w, 8.801F * w));
                pList.Add(new PointF(18.771F * w, 9.420F * w));
                pList.Add(new PointF(18.798F * w, 9.954F * w));
                // Widest point of the small-y bowl's outer edge, x 18.815 at y 10.659.
                pList.Add(new PointF(18.815F * w, 10.659F * w));
                pList.Add(new PointF(18.814F * w, 11.277F * w));
                pList.Add(new PointF(18.799F * w, 11.895F * w));
                pList.Add(new PointF(18.769F * w, 12.512F * w));
                pList.Add(new PointF(18.725F * w, 13.128F * w));
                pList.Add(new PointF(18.667F * w, 13.743F * w));
                pList.Add(new PointF(18.595F * w, 14.356F * w));
                pList.Add(new PointF(18.509F * w, 14.969F * w));
                pList.Add(new PointF(18.410F * w, 15.580F * w));
                pList.Add(new PointF(18.298F * w, 16.189F * w));
                pList.Add(new PointF(18.214F * w, 16.603F * w));
                pList.Add(new PointF(18.033F * w, 17.404F * w));
                pList.Add(new PointF(17.880F * w, 18.007F * w));
                pList.Add(new PointF(17.711F * w, 18.606F * w));
                pList.Add(new PointF(17.526F * w, 19.199F * w));
                pList.Add(new PointF(17.324F * w, 19.786F * w));
                pList.Add(new PointF(17.103F * w, 20.365F * w));
                pList.Add(new PointF(16.862F * w, 20.934F * w));
                pList.Add(new PointF(16.601F * w, 21.494F * w));
                pList.Add(new PointF(16.318F * w, 22.042F * w));
                // The waist notch of Series B at (16.012, 22.578). x is 16.318 just before and
                // 16.399 just after, so the outline turns inward here and then heads out along the
                // large-y bowl.
                pList.Add(new PointF(16.012F * w, 22.578F * w));
                pList.Add(new PointF(16.399F * w, 23.034F * w));
                pList.Add(new PointF(16.745F * w, 23.522F * w));
                pList.Add(new PointF(17.057F * w, 24.036F * w));
                pList.Add(new PointF(17.248F * w, 24.386F * w));
                pList.Add(new PointF(17.604F * w, 25.106F * w));
                pList.Add(new PointF(17.845F * w, 25.654F * w));
                pList.Add(new PointF(18.066F * w, 26.211F * w));
                pList.Add(new PointF(18.268F * w, 26.776F * w));
                pList.Add(new PointF(18.451F * w, 27.346F * w));
                pList.Add(new PointF(18.618F * w, 27.923F * w));
                pList.Add(new PointF(18.768F * w, 28.504F * w));
                pList.Add(new PointF(18.904F * w, 29.089F * w));
                pList.Add(new PointF(18.973F * w, 29.417F * w));
                pList.Add(new PointF(19.133F * w, 30.267F * w));
                pList.Add(new PointF(19.228F * w, 30.859F * w));
                pList.Add(new PointF(19.310F * w, 31.453F * w));
                pList.Add(new PointF(19.379F * w, 32.048F * w));
                pList.Add(new PointF(19.436F * w, 32.644F * w));
                pList.Add(new PointF(19.482F * w, 33.241F * w));
                pList.Add(new PointF(19.515F * w, 33.838F * w));
                pList.Add(new PointF(19.538F * w, 34.435F * w));
                pList.Add(new PointF(19.548F * w, 34.951F * w));
                // Widest point of Series B, x 19.550 at y 35.627. Since the smallest x is exactly
                // 0.000, Width is 19.550 times w.
                pList.Add(new PointF(19.550F * w, 35.627F * w));
                pList.Add(new PointF(19.540F * w, 36.223F * w));
                pList.Add(new PointF(19.520F * w, 36.818F * w));
                pList.Add(new PointF(19.491F * w, 37.414F * w));
                pList.Add(new PointF(19.453F * w, 38.010F * w));
                pList.Add(new PointF(19.406F * w, 38.607F * w));
                pList.Add(new PointF(19.351F * w, 39.205F * w));
                pList.Add(new PointF(19.261F * w, 40.054F * w));
                pList.Add(new PointF(19.219F * w, 40.406F * w));
                pList.Add(new PointF(19.140F * w, 41.008F * w));
                pList.Add(new PointF(19.048F * w, 41.608F * w));
                pList.Add(new PointF(18.939F * w, 42.203F * w));
                pList.Add(new PointF(18.811F * w, 42.793F * w));
                pList.Add(new PointF(18.660F * w, 43.373F * w));
                pList.Add(new PointF(18.481F * w, 43.941F * w));
                pList.Add(new PointF(18.271F * w, 44.497F * w));
                pList.Add(new PointF(18.039F * w, 45.013F * w));
                pList.Add(new PointF(17.747F * w, 45.557F * w));
                pList.Add(new PointF(17.433F * w, 46.060F * w));
                pList.Add(new PointF(17.086F * w, 46.546F * w));
                pList.Add(new PointF(16.711F * w, 47.014F * w));
                pList.Add(new PointF(16.310F * w, 47.466F * w));
                pList.Add(new PointF(15.886F * w, 47.901F * w));
                pList.Add(new PointF(15.442F * w, 48.320F * w));
                pList.Add(new PointF(14.949F * w, 48.750F * w));
                pList.Add(new PointF(14.505F * w, 49.109F * w));
                pList.Add(new PointF(14.014F * w, 49.473F * w));
                pList.Add(new PointF(13.508F * w, 49.806F * w));
                pList.Add(new PointF(12.985F * w, 50.100F * w));
                pList.Add(new PointF(12.445F * w, 50.347F * w));
                pList.Add(new PointF(11.858F * w, 50.547F * w));
                pList.Add(new PointF(11.308F * w, 50.671F * w));
                pList.Add(new PointF(10.715F * w, 50.748F * w));
                // Largest y of Series B, 50.780 at x 10.114.
                pList.Add(new PointF(10.114F * w, 50.780F * w));
                pList.Add(new PointF(9.508F * w, 50.775F * w));
                pList.Add(new PointF(9.199F * w, 50.762F * w));
                pList.Add(new PointF(8.304F * w, 50.687F * w));
                pList.Add(new PointF(7.712F * w, 50.597F * w));
                pList.Add(new PointF(6.899F * w, 50.403F * w));
                pList.Add(new PointF(6.561F * w, 50.293F * w));
                pList.Add(new PointF(6.007F * w, 50.071F * w));
                pList.Add(new PointF(5.467F * w, 49.807F * w));
                pList.Add(new PointF(4.945F * w, 49.506F * w));
                pList.Add(new PointF(4.441F * w, 49.172F * w));
                pList.Add(new PointF(3.881F * w, 48.750F * w));
                pList.Add(new PointF(3.493F * w, 48.424F * w));
                pList.Add(new PointF(3.052F * w, 48.015F * w));
                pList.Add(new PointF(2.634F * w, 47.584F * w));
                pList.Add(new PointF(2.240F * w, 47.132F * w));
                pList.Add(new PointF(1.872F * w, 46.659F * w));
                pList.Add(new PointF(1.437F * w, 46.019F * w));
                pList.Add(new PointF(1.218F * w, 45.652F * w));
                pList.Add(new PointF(0.935F * w, 45.120F * w));
                pList.Add(new PointF(0.686F * w, 44.573F * w));
                pList.Add(new PointF(0.474F * w, 44.010F * w));
                pList.Add(new PointF(0.301F * w, 43.436F * w));
                pList.Add(new PointF(0.216F * w, 43.072F * w));
                pList.Add(new PointF(0.085F * w, 42.260F * w));
                pList.Add(new PointF(0.033F * w, 41.664F * w));
                pList.Add(new PointF(0.007F * w, 41.065F * w));
                // The outer edge reaches x 0.000 at y 40.466, the smallest x of Series B.
                pList.Add(new PointF(0.000F * w, 40.466F * w));
                // Stroke-end cut of the large-y bowl along y 40.466 from x 0 to 5.701, after which
                // the inner edge of that bowl begins. This end is slightly wider than the 5.67 of
                // the small-y end.
                pList.Add(new PointF(5.701F * w, 40.466F * w));
                pList.Add(new PointF(5.728F * w, 40.877F * w));
                pList.Add(new PointF(5.803F * w, 41.283F * w));
                pList.Add(new PointF(5.918F * w, 41.685F * w));
                pList.Add(new PointF(6.051F * w, 42.055F * w));
                pList.Add(new PointF(6.227F * w, 42.468F * w));
                pList.Add(new PointF(6.417F * w, 42.842F * w));
                pList.Add(new PointF(6.637F * w, 43.196F * w));
                pList.Add(new PointF(6.890F * w, 43.524F * w));
                pList.Add(new PointF(7.209F * w, 43.844F * w));
                pList.Add(new PointF(7.513F * w, 44.075F * w));
                pList.Add(new PointF(7.879F * w, 44.287F * w));
                pList.Add(new PointF(8.272F * w, 44.450F * w));
                pList.Add(new PointF(8.681F * w, 44.560F * w));
                // Largest y on the large-y bowl's inner edge, 44.615 at x 9.278. The outer edge
                // reaches 50.780, so the stroke is about 6.17 units thick across the curved end of
                // the bowl.
                pList.Add(new PointF(9.278F * w, 44.615F * w));
                pList.Add(new PointF(9.515F * w, 44.602F * w));
                pList.Add(new PointF(9.926F * w, 44.531F * w));
                pList.Add(new PointF(10.325F * w, 44.406F * w));
                pList.Add(new PointF(10.710F * w, 44.235F * w));
                pList.Add(new PointF(11.078F * w, 44.023F * w));
                pList.Add(new PointF(11.382F * w, 43.809F * w));
                pList.Add(new PointF(11.742F * w, 43.504F * w));
                pList.Add(new PointF(12.036F * w, 43.207F * w));
                pList.Add(new PointF(12.303F * w, 42.887F * w));
                pList.Add(new PointF(12.541F * w, 42.548F * w));
                pList.Add(new PointF(12.750F * w, 42.195F * w));
                pList.Add(new PointF(12.932F * w, 41.825F * w));
                pList.Add(new PointF(13.087F * w, 41.444F * w));
                pList.Add(new PointF(13.218F * w, 41.053F * w));
                pList.Add(new PointF(13.328F * w, 40.654F * w));
                pList.Add(new PointF(13.421F * w, 40.247F * w));
                pList.Add(new PointF(13.498F * w, 39.836F * w));
                pList.Add(new PointF(13.563F * w, 39.421F * w));
                pList.Add(new PointF(13.620F * w, 39.004F * w));
                pList.Add(new PointF(13.662F * w, 38.653F * w));
                pList.Add(new PointF(13.716F * w, 38.171F * w));
                pList.Add(new PointF(13.757F * w, 37.756F * w));
                pList.Add(new PointF(13.793F * w, 37.342F * w));
                pList.Add(new PointF(13.824F * w, 36.929F * w));
                pList.Add(new PointF(13.848F * w, 36.517F * w));
                pList.Add(new PointF(13.866F * w, 36.105F * w));
                pList.Add(new PointF(13.876F * w, 35.694F * w));
                // Widest inner point of the large-y bowl, x 13.877 at y 35.283, against 19.550
                // outside, a stroke about 5.67 wide.
                pList.Add(new PointF(13.877F * w, 35.283F * w));
                pList.Add(new PointF(13.873F * w, 34.970F * w));
                pList.Add(new PointF(13.854F * w, 34.462F * w));
                pList.Add(new PointF(13.830F * w, 34.051F * w));
                pList.Add(new PointF(13.798F * w, 33.640F * w));
                pList.Add(new PointF(13.759F * w, 33.230F * w));
                pList.Add(new PointF(13.715F * w, 32.819F * w));
                pList.Add(new PointF(13.664F * w, 32.407F * w));
                pList.Add(new PointF(13.609F * w, 31.996F * w));
                pList.Add(new PointF(13.550F * w, 31.584F * w));
                pList.Add(new PointF(13.488F * w, 31.172F * w));
                pList.Add(new PointF(13.452F * w, 30.936F * w));
                pList.Add(new PointF(13.355F * w, 30.347F * w));
                pList.Add(new PointF(13.280F * w, 29.936F * w));
                pList.Add(new PointF(13.194F * w, 29.528F * w));
                pList.Add(new PointF(13.093F * w, 29.125F * w));
                pList.Add(new PointF(12.975F * w, 28.729F * w));
                pList.Add(new PointF(12.835F * w, 28.340F * w));
                pList.Add(new PointF(12.670F * w, 27.960F * w));
                pList.Add(new PointF(12.505F * w, 27.639F * w));
                pList.Add(new PointF(12.253F * w, 27.235F * w));
                pList.Add(new PointF(11.998F * w, 26.899F * w));
                pList.Add(new PointF(11.714F * w, 26.589F * w));
                pList.Add(new PointF(11.401F * w, 26.311F * w));
                pList.Add(new PointF(11.061F * w, 26.071F * w));
                pList.Add(new PointF(10.856F * w, 25.956F * w));
                pList.Add(new PointF(10.303F * w, 25.731F * w));
                pList.Add(new PointF(9.897F * w, 25.629F * w));
                // Last Series B point. AddPolygon closes from (9.483, 25.570) back to the start at
                // (9.068, 25.551), completing the large-y side of the middle arm.
                pList.Add(new PointF(9.483F * w, 25.570F * w));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                //Based on Series C characters

                pList.Add(new PointF(1.557F * w, 10.297F * w));

                // Series C opens with a slanted stroke end. The first point (1.557, 10.297) and
                // this one (7.874, 11.216) differ in both x and y, so the small-y stroke is cut at
                // an angle rather than along a constant y as in Series A and B. The contour then
                // follows the inner edge of the small-y bowl.
                pList.Add(new PointF(7.874F * w, 11.216F * w));

                pList.Add(new PointF(7.978F * w, 10.732F * w));

                pList.Add(new PointF(8.118F * w, 10.251F * w));

                pList.Add(new PointF(8.293F * w, 9.778F * w));

                pList.Add(new PointF(8.503F * w, 9.317F * w));

                pList.Add(new PointF(8.746F * w, 8.873F * w));

                pList.Add(new PointF(9.023F * w, 8.449F * w));

                pList.Add(new PointF(9.333F * w, 8.051F * w));

                pList.Add(new PointF(9.675F * w, 7.681F * w));

                pList.Add(new PointF(10.180F * w, 7.243F * w));

                pList.Add(new PointF(10.455F * w, 7.048F * w));

                pList.Add(new PointF(10.889F * w, 6.791F * w));

                pList.Add(new PointF(11.344F * w, 6.579F * w));

                pList.Add(new PointF(11.817F * w, 6.413F * w));

                pList.Add(new PointF(12.300F * w, 6.297F * w));

                // Smallest y on the small-y inner edge, 6.225, held for two points at x 12.935 and
                // 13.280 to give a short flat stretch.
                pList.Add(new PointF(12.935F * w, 6.225F * w));

                pList.Add(new PointF(13.280F * w, 6.225F * w));

                pList.Add(new PointF(13.769F * w, 6.270F * w));

                pList.Add(new PointF(14.255F * w, 6.365F * w));

                pList.Add(new PointF(14.611F * w, 6.465F * w));

                pList.Add(new PointF(15.217F * w, 6.691F * w));

                pList.Add(new PointF(15.680F * w, 6.919F * w));

                pList.Add(new PointF(16.117F * w, 7.187F * w));

                pList.Add(new PointF(16.519F * w, 7.495F * w));

                pList.Add(new PointF(16.875F * w, 7.842F * w));

                pList.Add(new PointF(17.175F * w, 8.226F * w));

                pList.Add(new PointF(17.306F * w, 8.441F * w));

                pList.Add(new PointF(17.580F * w, 9.098F * w));

                pList.Add(new PointF(17.697F * w, 9.575F * w));

                pList.Add(new PointF(17.772F * w, 10.070F * w));

                // From here the literals use a lower-case f suffix. C# treats f and F alike, so
                // these values are ordinary floats exactly like the ones above.
                pList.Add(new PointF(17.819f * w, 10.575f * w));

                pList.Add(new PointF(17.845f * w, 11.016f * w));

                pList.Add(new PointF(17.869f * w, 11.591f * w));

                // Widest point of this inner edge, x 17.880 at y 12.094. The outer edge of the
                // same bowl peaks at 24.881, about 7.0 units further out.
                pList.Add(new PointF(17.880f * w, 12.094f * w));

                pList.Add(new PointF(17.877f * w, 12.594f * w));

                pList.Add(new PointF(17.859f * w, 13.089f * w));

                pList.Add(new PointF(17.823f * w, 13.580f * w));

                pList.Add(new PointF(17.765f * w, 14.066f * w));

                pList.Add(new PointF(17.683f * w, 14.546f * w));

                pList.Add(new PointF(17.573f * w, 15.021f * w));

                pList.Add(new PointF(17.486f * w, 15.327f * w));

                pList.Add(new PointF(17.263f * w, 15.950f * w));

                pList.Add(new PointF(17.060f * w, 16.400f * w));

                pList.Add(new PointF(16.827f * w, 16.838f * w));

                pList.Add(new PointF(16.562f * w, 17.260f * w));

                pList.Add(new PointF(16.268f * w, 17.665f * w));

                pList.Add(new PointF(15.943f * w, 18.049f * w));

                pList.Add(new PointF(15.588f * w, 18.410f * w));

                pList.Add(new PointF(15.210f * w, 18.741f * w));

                pList.Add(new PointF(14.792f * w, 19.050f * w));

                pList.Add(new PointF(14.355f * w, 19.313f * w));

                pList.Add(new PointF(13.897f * w, 19.518f * w));

                pList.Add(new PointF(13.422f * w, 19.651f * w));

                // End of the small-y inner edge at (12.935, 19.699). The next three points form
                // the end of the middle arm: a step left along y 19.699, a vertical cut at x
                // 10.360, and a step right along y 26.645.
                pList.Add(new PointF(12.935f * w, 19.699f * w));

                pList.Add(new PointF(10.360f * w, 19.699f * w));

                // Left cut of the middle arm at x 10.360, from y 19.699 to 26.645, so the arm is
                // 6.946 units thick in Series C.
                pList.Add(new PointF(10.360f * w, 26.645f * w));

                pList.Add(new PointF(13.088f * w, 26.645f * w));

                pList.Add(new PointF(13.619f * w, 26.658f * w));

                pList.Add(new PointF(14.156f * w, 26.700f * w));

                pList.Add(new PointF(14.691f * w, 26.776f * w));

                pList.Add(new PointF(15.216f * w, 26.891f * w));

                pList.Add(new PointF(15.724f * w, 27.052f * w));

                pList.Add(new PointF(16.207f * w, 27.263f * w));

                pList.Add(new PointF(16.641f * w, 27.519f * w));

                pList.Add(new PointF(17.067f * w, 27.855f * w));

                pList.Add(new PointF(17.438f * w, 28.231f * w));

                pList.Add(new PointF(17.769f * w, 28.649f * w));

                pList.Add(new PointF(18.061f * w, 29.100f * w));

                pList.Add(new PointF(18.315f * w, 29.574f * w));

                pList.Add(new PointF(18.465f * w, 29.904f * w));

                pList.Add(new PointF(18.708f * w, 30.557f * w));

                pList.Add(new PointF(18.852f * w, 31.060f * w));

                pList.Add(new PointF(18.967f * w, 31.569f * w));

                pList.Add(new PointF(19.055f * w, 32.084f * w));

                pList.Add(new PointF(19.119f * w, 32.605f * w));

                pList.Add(new PointF(19.164f * w, 33.131f * w));

                pList.Add(new PointF(19.192f * w, 33.663f * w));

                pList.Add(new PointF(19.207f * w, 34.198f * w));

                // Widest inner point of the large-y bowl, x 19.213 at y 35.000, against 25.874 on
                // the outer edge, a stroke about 6.66 wide.
                pList.Add(new PointF(19.213f * w, 35.000f * w));

                pList.Add(new PointF(19.212f * w, 35.282f * w));

                pList.Add(new PointF(19.204f * w, 35.828f * w));

                pList.Add(new PointF(19.186f * w, 36.374f * w));

                pList.Add(new PointF(19.155f * w, 36.917f * w));

                pList.Add(new PointF(19.106f * w, 37.456f * w));

                pList.Add(new PointF(19.036f * w, 37.988f * w));

                pList.Add(new PointF(18.940f * w, 38.510f * w));

                pList.Add(new PointF(18.816f * w, 39.021f * w));

                pList.Add(new PointF(18.660f * w, 39.518f * w));

                pList.Add(new PointF(18.468f * w, 39.998f * w));

                pList.Add(new PointF(18.236f * w, 40.460f * w));

                pList.Add(new PointF(18.091f * w, 40.704f * w));

                pList.Add(new PointF(17.641f * w, 41.318f * w));

                pList.Add(new PointF(17.283f * w, 41.708f * w));

                pList.Add(new PointF(16.891f * w, 42.068f * w));

                pList.Add(new PointF(16.469f * w, 42.396f * w));

                pList.Add(new PointF(15.893f * w, 42.761f * w));

                pList.Add(new PointF(15.551f * w, 42.940f * w));

                pList.Add(new PointF(15.064f * w, 43.152f * w));

                pList.Add(new PointF(14.563f * w, 43.324f * w));

                pList.Add(new PointF(14.050f * w, 43.456f * w));

                pList.Add(new PointF(13.530f * w, 43.548f * w));

                pList.Add(new PointF(12.948f * w, 43.602f * w));

                // Largest y on the large-y inner edge, 43.609 at x 12.476.
                pList.Add(new PointF(12.476f * w, 43.609f * w));

                pList.Add(new PointF(11.951f * w, 43.576f * w));

                pList.Add(new PointF(11.498f * w, 43.509f * w));

                pList.Add(new PointF(10.923f * w, 43.366f * w));

                pList.Add(new PointF(10.426f * w, 43.191f * w));

                pList.Add(new PointF(9.944f * w, 42.972f * w));

                pList.Add(new PointF(9.479f * w, 42.714f * w));

                pList.Add(new PointF(8.927f * w, 42.340f * w));

                pList.Add(new PointF(8.610f * w, 42.089f * w));

                pList.Add(new PointF(8.212f * w, 41.728f * w));

                pList.Add(new PointF(7.847f * w, 41.337f * w));

                pList.Add(new PointF(7.521f * w, 40.918f * w));

                pList.Add(new PointF(7.240f * w, 40.473f * w));

                pList.Add(new PointF(7.010f * w, 40.002f * w));

                pList.Add(new PointF(6.835f * w, 39.510f * w));

                pList.Add(new PointF(6.709f * w, 38.999f * w));

                pList.Add(new PointF(6.624f * w, 38.476f * w));

                pList.Add(new PointF(6.574f * w, 37.946f * w));

                pList.Add(new PointF(6.549f * w, 37.414f * w));

                // The inner edge ends at (6.543, 36.885). The next point keeps the same y, so this
                // stroke end of Series C is a straight cut 6.543 units wide, even though the other
                // stroke end is slanted.
                pList.Add(new PointF(6.543f * w, 36.885f * w));

                // Smallest x of Series C, exactly 0.000, from which Width is measured, so Width
                // equals the largest x, 25.874 times w.
                pList.Add(new PointF(0.000f * w, 36.885f * w));

                pList.Add(new PointF(0.003f * w, 37.639f * w));

                pList.Add(new PointF(0.019f * w, 38.398f * w));

                pList.Add(new PointF(0.057f * w, 39.157f * w));

                pList.Add(new PointF(0.126f * w, 39.912f * w));

                pList.Add(new PointF(0.235f * w, 40.657f * w));

                pList.Add(new PointF(0.395f * w, 41.387f * w));

                pList.Add(new PointF(0.659f * w, 42.215f * w));

                pList.Add(new PointF(0.901f * w, 42.782f * w));

                pList.Add(new PointF(1.249f * w, 43.443f * w));

                pList.Add(new PointF(1.648f * w, 44.082f * w));

                pList.Add(new PointF(2.085f * w, 44.700f * w));

                pList.Add(new PointF(2.575f * w, 45.329f * w));

                pList.Add(new PointF(3.035f * w, 45.880f * w));

                pList.Add(new PointF(3.537f * w, 46.442f * w));

                pList.Add(new PointF(4.058f * w, 46.983f * w));

                pList.Add(new PointF(4.598f * w, 47.502f * w));

                pList.Add(new PointF(5.160f * w, 47.997f * w));

                pList.Add(new PointF(5.745f * w, 48.466f * w));

                pList.Add(new PointF(6.288f * w, 48.862f * w));

                pList.Add(new PointF(6.986f * w, 49.317f * w));

                pList.Add(new PointF(7.641f * w, 49.691f * w));

                pList.Add(new PointF(8.319f * w, 50.020f * w));

                pList.Add(new PointF(9.016f * w, 50.298f * w));

                pList.Add(new PointF(9.581f * w, 50.479f * w));

                pList.Add(new PointF(10.462f * w, 50.680f * w));

                pList.Add(new PointF(11.206f * w, 50.783f * w));

                pList.Add(new PointF(11.957f * w, 50.835f * w));

                // Largest y of Series C, 50.838 at x 12.815. With the smallest y of -0.781 on the
                // other bowl, Height = 51.619, times w.
                pList.Add(new PointF(12.815f * w, 50.838f * w));

                pList.Add(new PointF(13.466f * w, 50.804f * w));

                pList.Add(new PointF(14.217f * w, 50.727f * w));

                pList.Add(new PointF(14.961f * w, 50.609f * w));

                pList.Add(new PointF(15.697f * w, 50.450f * w));

                pList.Add(new PointF(16.423f * w, 50.249f * w));

                pList.Add(new PointF(17.134f * w, 50.007f * w));

                pList.Add(new PointF(17.606f * w, 49.820f * w));

                pList.Add(new PointF(18.506f * w, 49.399f * w));

                pList.Add(new PointF(19.164f * w, 49.035f * w));

                pList.Add(new PointF(19.800f * w, 48.633f * w));

                pList.Add(new PointF(20.415f * w, 48.196f * w));

                pList.Add(new PointF(21.005f * w, 47.725f * w));

                pList.Add(new PointF(21.570f * w, 47.222f * w));

                pList.Add(new PointF(21.977f * w, 46.826f * w));

                pList.Add(new PointF(22.620f * w, 46.129f * w));

                pList.Add(new PointF(23.100f * w, 45.542f * w));

                pList.Add(new PointF(23.547f * w, 44.930f * w));

                pList.Add(new PointF(23.957f * w, 44.296f * w));

                pList.Add(new PointF(24.330f * w, 43.641f * w));

                pList.Add(new PointF(24.660f * w, 42.968f * w));

                pList.Add(new PointF(24.971f * w, 42.215f * w));

                pList.Add(new PointF(25.189f * w, 41.572f * w));

                pList.Add(new PointF(25.387f * w, 40.854f * w));

                pList.Add(new PointF(25.546f * w, 40.124f * w));

                pList.Add(new PointF(25.668f * w, 39.384f * w));

                pList.Add(new PointF(25.759f * w, 38.637f * w));

                pList.Add(new PointF(25.821f * w, 37.883f * w));

                pList.Add(new PointF(25.858f * w, 37.125f * w));

                // Widest point of the whole Series C outline, x 25.874 at y 36.364.
                pList.Add(new PointF(25.874f * w, 36.364f * w));

                pList.Add(new PointF(25.869f * w, 35.388f * w));

                pList.Add(new PointF(25.857f * w, 34.843f * w));

                pList.Add(new PointF(25.826f * w, 34.085f * w));

                pList.Add(new PointF(25.776f * w, 33.331f * w));

                pList.Add(new PointF(25.704f * w, 32.581f * w));

                pList.Add(new PointF(25.605f * w, 31.836f * w));

                pList.Add(new PointF(25.476f * w, 31.099f * w));

                pList.Add(new PointF(25.314f * w, 30.369f * w));

                pList.Add(new PointF(25.114f * w, 29.648f * w));

                pList.Add(new PointF(24.911f * w, 29.041f * w));

                pList.Add(new PointF(24.589f * w, 28.238f * w));

                pList.Add(new PointF(24.261f * w, 27.557f * w));

                pList.Add(new PointF(23.890f * w, 26.897f * w));

                pList.Add(new PointF(23.476f * w, 26.264f * w));

                pList.Add(new PointF(23.020f * w, 25.662f * w));
                pList.Add(new PointF(22.336f * w, 24.909f * w));

                pList.Add(new PointF(21.983f * w, 24.576f * w));

                pList.Add(new PointF(21.408f * w, 24.094f * w));

                pList.Add(new PointF(20.805f * w, 23.648f * w));

                // Waist notch of Series C at (20.180, 23.232), with x 20.805 just before and
                // 20.680 just after. The outline turns here from the large-y bowl onto the small-y
                // bowl.
                pList.Add(new PointF(20.180f * w, 23.232f * w));

                pList.Add(new PointF(20.680f * w, 22.672f * w));

                pList.Add(new PointF(21.132f * w, 22.073f * w));

                pList.Add(new PointF(21.547f * w, 21.443f * w));

                pList.Add(new PointF(21.934f * w, 20.792f * w));

                pList.Add(new PointF(22.276f * w, 20.178f * w));

                pList.Add(new PointF(22.662f * w, 19.459f * w));

                pList.Add(new PointF(23.008f * w, 18.783f * w));

                pList.Add(new PointF(23.337f * w, 18.101f * w));

                pList.Add(new PointF(23.644f * w, 17.412f * w));

                pList.Add(new PointF(23.925f * w, 16.714f * w));

                pList.Add(new PointF(24.178f * w, 16.007f * w));

                pList.Add(new PointF(24.396f * w, 15.289f * w));

                pList.Add(new PointF(24.552f * w, 14.669f * w));

                pList.Add(new PointF(24.715f * w, 13.820f * w));

                pList.Add(new PointF(24.812f * w, 13.071f * w));

                pList.Add(new PointF(24.868f * w, 12.316f * w));

                // Widest point of the small-y bowl's outer edge, x 24.881 at y 11.556.
                pList.Add(new PointF(24.881f * w, 11.556f * w));

                pList.Add(new PointF(24.852f * w, 10.796f * w));

                pList.Add(new PointF(24.781f * w, 10.036f * w));

                pList.Add(new PointF(24.667f * w, 9.281f * w));

                pList.Add(new PointF(24.510f * w, 8.532f * w));

                pList.Add(new PointF(24.252f * w, 7.602f * w));

                pList.Add(new PointF(24.068f * w, 7.063f * w));

                pList.Add(new PointF(23.784f * w, 6.350f * w));

                pList.Add(new PointF(23.458f * w, 5.655f * w));

                pList.Add(new PointF(23.091f * w, 4.981f * w));

                pList.Add(new PointF(22.686f * w, 4.332f * w));

                pList.Add(new PointF(22.242f * w, 3.711f * w));

                pList.Add(new PointF(21.761f * w, 3.121f * w));

                pList.Add(new PointF(21.245f * w, 2.566f * w));

                pList.Add(new PointF(20.693f * w, 2.048f * w));

                pList.Add(new PointF(20.240f * w, 1.674f * w));

                pList.Add(new PointF(19.490f * w, 1.139f * w));

                pList.Add(new PointF(18.844f * w, 0.749f * w));

                pList.Add(new PointF(18.172f * w, 0.402f * w));

                pList.Add(new PointF(17.479f * w, 0.098f * w));

                pList.Add(new PointF(16.528f * w, -0.242f * w));

                pList.Add(new PointF(16.043f * w, -0.384f * w));

                pList.Add(new PointF(15.307f * w, -0.560f * w));

                pList.Add(new PointF(14.563f * w, -0.687f * w));

                pList.Add(new PointF(13.814f * w, -0.762f * w));

                // Smallest y of Series C, -0.781 at x 13.174.
                pList.Add(new PointF(13.174f * w, -0.781f * w));

                pList.Add(new PointF(12.312f * w, -0.740f * w));

                pList.Add(new PointF(11.564f * w, -0.643f * w));

                pList.Add(new PointF(10.823f * w, -0.493f * w));

                pList.Add(new PointF(10.092f * w, -0.294f * w));

                pList.Add(new PointF(9.371f * w, -0.046f * w));

                pList.Add(new PointF(8.683f * w, 0.237f * w));

                pList.Add(new PointF(7.977f * w, 0.577f * w));

                pList.Add(new PointF(7.311f * w, 0.950f * w));

                pList.Add(new PointF(6.672f * w, 1.363f * w));

                pList.Add(new PointF(6.064f * w, 1.816f * w));

                pList.Add(new PointF(5.492f * w, 2.309f * w));

                pList.Add(new PointF(4.961f * w, 2.841f * w));

                pList.Add(new PointF(4.671f * w, 3.171f * w));

                pList.Add(new PointF(4.036f * w, 4.020f * w));

                pList.Add(new PointF(3.637f * w, 4.658f * w));

                pList.Add(new PointF(3.273f * w, 5.320f * w));

                pList.Add(new PointF(2.939f * w, 6.001f * w));

                pList.Add(new PointF(2.755f * w, 6.405f * w));

                pList.Add(new PointF(2.342f * w, 7.396f * w));

                pList.Add(new PointF(2.085f * w, 8.107f * w));

                pList.Add(new PointF(1.864f * w, 8.827f * w));

                // Last Series C point, (1.686, 9.557). AddPolygon joins it to the first point
                // (1.557, 10.297), a short edge that carries the outer edge down to the slanted
                // stroke end and closes the contour.
                pList.Add(new PointF(1.686f * w, 9.557f * w));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                //Based on Series D characters

                pList.Add(new PointF(18.118F * w, 18.844F * w));

                // Series D starts at (18.118, 18.844) and steps left along y 18.844 to the middle
                // arm's cut, then walks the large-y bowl first, in the same direction as Series A.
                pList.Add(new PointF(16.215F * w, 18.844F * w));

                // Left cut of the middle arm at x 16.215, from y 18.844 to 26.627, so the arm is
                // 7.783 units thick.
                pList.Add(new PointF(16.215F * w, 26.627F * w));

                pList.Add(new PointF(18.037F * w, 26.627F * w));

                pList.Add(new PointF(18.805F * w, 26.692F * w));

                pList.Add(new PointF(19.561F * w, 26.879F * w));

                pList.Add(new PointF(20.294F * w, 27.174F * w));

                pList.Add(new PointF(20.993F * w, 27.565F * w));

                pList.Add(new PointF(21.648F * w, 28.040F * w));

                pList.Add(new PointF(22.246F * w, 28.586F * w));

                pList.Add(new PointF(22.707F * w, 29.101F * w));

                pList.Add(new PointF(23.235F * w, 29.843F * w));

                pList.Add(new PointF(23.616F * w, 30.534F * w));

                pList.Add(new PointF(23.922F * w, 31.257F * w));

                pList.Add(new PointF(24.151F * w, 32.005F * w));

                pList.Add(new PointF(24.305F * w, 32.770F * w));

                pList.Add(new PointF(24.382F * w, 33.546F * w));

                // Widest inner point of the large-y bowl, x 24.393 at y 33.944. The outer edge
                // peaks at 31.873, giving a stroke near 7.5 wide.
                pList.Add(new PointF(24.393F * w, 33.944F * w));

                pList.Add(new PointF(24.313F * w, 35.101F * w));

                pList.Add(new PointF(24.170F * w, 35.867F * w));

                pList.Add(new PointF(23.958F * w, 36.620F * w));

                pList.Add(new PointF(23.681F * w, 37.353F * w));

                pList.Add(new PointF(23.342F * w, 38.062F * w));

                pList.Add(new PointF(22.944F * w, 38.740F * w));

                pList.Add(new PointF(22.707F * w, 39.090F * w));

                pList.Add(new PointF(21.982F * w, 39.985F * w));

                pList.Add(new PointF(21.427F * w, 40.543F * w));

                pList.Add(new PointF(20.828F * w, 41.051F * w));

                pList.Add(new PointF(20.191F * w, 41.508F * w));

                pList.Add(new PointF(19.519F * w, 41.907F * w));

                pList.Add(new PointF(18.817F * w, 42.244F * w));

                pList.Add(new PointF(18.123F * w, 42.506F * w));

                pList.Add(new PointF(17.342F * w, 42.720F * w));

                pList.Add(new PointF(16.579F * w, 42.848F * w));

                // Largest y on this inner edge, 42.895 at x 15.572.
                pList.Add(new PointF(15.572F * w, 42.895F * w));

                pList.Add(new PointF(15.031F * w, 42.862F * w));

                pList.Add(new PointF(14.257F * w, 42.743F * w));

                pList.Add(new PointF(13.494F * w, 42.547F * w));

                pList.Add(new PointF(12.747F * w, 42.277F * w));

                pList.Add(new PointF(12.024F * w, 41.940F * w));

                pList.Add(new PointF(11.333F * w, 41.539F * w));

                pList.Add(new PointF(10.681F * w, 41.079F * w));

                pList.Add(new PointF(10.074F * w, 40.567F * w));

                pList.Add(new PointF(9.475F * w, 39.955F * w));

                pList.Add(new PointF(9.024F * w, 39.400F * w));

                pList.Add(new PointF(8.586F * w, 38.758F * w));

                pList.Add(new PointF(8.199F * w, 38.084F * w));

                pList.Add(new PointF(7.861F * w, 37.384F * w));

                pList.Add(new PointF(7.567F * w, 36.664F * w));

                pList.Add(new PointF(7.311F * w, 35.930F * w));

                // The inner edge of the large-y bowl ends at (7.091, 35.189), and the stroke-end
                // cut follows.
                pList.Add(new PointF(7.091F * w, 35.189F * w));

                // Slanted cut across the large-y stroke end, from (7.091, 35.189) to (0, 36.875),
                // so y rises by 1.686 across the 7.091-wide end. This is also the smallest x of
                // Series D; the literal is written 0F rather than 0.000F, with the same value.
                pList.Add(new PointF(0F * w, 36.875F * w));

                pList.Add(new PointF(0.148F * w, 37.719F * w));

                pList.Add(new PointF(0.358F * w, 38.551F * w));

                pList.Add(new PointF(0.620F * w, 39.370F * w));

                pList.Add(new PointF(0.853F * w, 40.000F * w));

                pList.Add(new PointF(1.261F * w, 40.970F * w));

                pList.Add(new PointF(1.631F * w, 41.747F * w));

                pList.Add(new PointF(2.036F * w, 42.506F * w));

                pList.Add(new PointF(2.474F * w, 43.246F * w));

                pList.Add(new PointF(2.947F * w, 43.964F * w));

                pList.Add(new PointF(3.642F * w, 44.898F * w));

                pList.Add(new PointF(3.996F * w, 45.326F * w));

                pList.Add(new PointF(4.572F * w, 45.966F * w));

                pList.Add(new PointF(5.181F * w, 46.576F * w));

                pList.Add(new PointF(5.821F * w, 47.154F * w));

                pList.Add(new PointF(6.491F * w, 47.699F * w));

                pList.Add(new PointF(7.189F * w, 48.207F * w));

                pList.Add(new PointF(7.915F * w, 48.677F * w));

                pList.Add(new PointF(8.812F * w, 49.184F * w));

                pList.Add(new PointF(9.442F * w, 49.494F * w));

                pList.Add(new PointF(10.239f * w, 49.838f * w));

                pList.Add(new PointF(11.055f * w, 50.135f * w));

                pList.Add(new PointF(11.886f * w, 50.386f * w));

                pList.Add(new PointF(12.729f * w, 50.588f * w));

                pList.Add(new PointF(13.581f * w, 50.739f * w));

                pList.Add(new PointF(14.439f * w, 50.838f * w));

                // Largest y of Series D, 50.884, reached at x 15.300 and again at 15.819, a short
                // flat run on the outer edge.
                pList.Add(new PointF(15.300f * w, 50.884f * w));

                pList.Add(new PointF(15.819f * w, 50.884f * w));

                pList.Add(new PointF(17.018f * w, 50.808f * w));

                pList.Add(new PointF(17.870f * w, 50.690f * w));

                pList.Add(new PointF(18.716f * w, 50.522f * w));

                pList.Add(new PointF(19.552f * w, 50.305f * w));

                pList.Add(new PointF(20.377f * w, 50.043f * w));

                pList.Add(new PointF(21.189f * w, 49.738f * w));

                pList.Add(new PointF(21.986f * w, 49.392f * w));

                pList.Add(new PointF(22.690f * w, 49.048f * w));

                pList.Add(new PointF(23.527f * w, 48.588f * w));

                pList.Add(new PointF(24.265f * w, 48.132f * w));

                pList.Add(new PointF(24.976f * w, 47.640f * w));

                pList.Add(new PointF(25.658f * w, 47.113f * w));

                pList.Add(new PointF(26.307f * w, 46.550f * w));

                pList.Add(new PointF(26.919f * w, 45.951f * w));

                pList.Add(new PointF(27.384f * w, 45.442f * w));

                pList.Add(new PointF(28.021f * w, 44.648f * w));

                pList.Add(new PointF(28.511f * w, 43.948f * w));

                pList.Add(new PointF(28.965f * w, 43.220f * w));

                pList.Add(new PointF(29.384f * w, 42.468f * w));

                pList.Add(new PointF(29.771f * w, 41.695f * w));

                pList.Add(new PointF(30.130f * w, 40.905f * w));

                pList.Add(new PointF(30.581f * w, 39.796f * w));

                pList.Add(new PointF(30.770f * w, 39.288f * w));

                pList.Add(new PointF(31.052f * w, 38.466f * w));

                pList.Add(new PointF(31.302f * w, 37.637f * w));

                pList.Add(new PointF(31.515f * w, 36.801f * w));

                pList.Add(new PointF(31.684f * w, 35.960f * w));

                pList.Add(new PointF(31.803f * w, 35.113f * w));

                // Widest point of Series D, x 31.873 at y 34.082. The next point, 31.872, is only
                // 0.001 less. Width is 31.873 times w.
                pList.Add(new PointF(31.873f * w, 34.082f * w));

                pList.Add(new PointF(31.872f * w, 33.410f * w));

                pList.Add(new PointF(31.819f * w, 32.555f * w));

                pList.Add(new PointF(31.716f * w, 31.702f * w));

                pList.Add(new PointF(31.568f * w, 30.852f * w));

                pList.Add(new PointF(31.329f * w, 29.796f * w));

                pList.Add(new PointF(31.163f * w, 29.173f * w));

                pList.Add(new PointF(30.913f * w, 28.348f * w));

                pList.Add(new PointF(30.627f * w, 27.537f * w));

                pList.Add(new PointF(30.303f * w, 26.742f * w));

                pList.Add(new PointF(29.938f * w, 25.965f * w));

                pList.Add(new PointF(29.424f * w, 25.034f * w));

                pList.Add(new PointF(29.072f * w, 24.479f * w));

                pList.Add(new PointF(28.566f * w, 23.781f * w));

                pList.Add(new PointF(28.006f * w, 23.128f * w));

                // Waist notch of Series D at (27.391, 22.531): x drops from 28.006 to here and
                // then rises to 27.861. The outer edge passes here from the large-y bowl to the
                // small-y bowl.
                pList.Add(new PointF(27.391f * w, 22.531f * w));

                pList.Add(new PointF(27.861f * w, 21.831f * w));

                pList.Add(new PointF(28.307f * w, 21.115f * w));

                pList.Add(new PointF(28.714f * w, 20.378f * w));

                pList.Add(new PointF(28.995f * w, 19.788f * w));

                pList.Add(new PointF(29.361f * w, 18.827f * w));

                pList.Add(new PointF(29.592f * w, 18.015f * w));

                pList.Add(new PointF(29.765f * w, 17.186f * w));

                pList.Add(new PointF(29.883f * w, 16.345f * w));

                pList.Add(new PointF(29.949f * w, 15.498f * w));

                // Widest point of the small-y bowl's outer edge, x 29.964 at y 15.015.
                pList.Add(new PointF(29.964f * w, 15.015f * w));

                pList.Add(new PointF(29.935f * w, 13.803f * w));

                pList.Add(new PointF(29.859f * w, 12.961f * w));

                pList.Add(new PointF(29.739f * w, 12.125f * w));

                pList.Add(new PointF(29.576f * w, 11.297f * w));

                pList.Add(new PointF(29.372f * w, 10.479f * w));

                pList.Add(new PointF(29.134f * w, 9.688f * w));

                pList.Add(new PointF(28.845f * w, 8.877f * w));

                pList.Add(new PointF(28.524f * w, 8.098f * w));

                pList.Add(new PointF(28.164f * w, 7.336f * w));

                pList.Add(new PointF(27.765f * w, 6.593f * w));

                pList.Add(new PointF(27.335f * w, 5.883f * w));

                pList.Add(new PointF(26.852f * w, 5.173f * w));

                pList.Add(new PointF(26.338f * w, 4.499f * w));

                pList.Add(new PointF(25.789f * w, 3.855f * w));

                pList.Add(new PointF(25.204f * w, 3.241f * w));

                pList.Add(new PointF(24.586f * w, 2.661f * w));

                pList.Add(new PointF(23.934f * w, 2.117f * w));

                pList.Add(new PointF(23.252f * w, 1.612f * w));

                pList.Add(new PointF(22.700f * w, 1.249f * w));

                pList.Add(new PointF(21.797f * w, 0.730f * w));

                pList.Add(new PointF(21.030f * w, 0.357f * w));

                pList.Add(new PointF(20.242f * w, 0.031f * w));

                pList.Add(new PointF(19.435f * w, -0.245f * w));

                pList.Add(new PointF(18.613f * w, -0.469f * w));

                pList.Add(new PointF(17.779f * w, -0.641f * w));

                pList.Add(new PointF(16.937f * w, -0.758f * w));

                // Smallest y of Series D, -0.827 at x 15.714, so Height = 50.884 + 0.827 = 51.711,
                // times w.
                pList.Add(new PointF(15.714f * w, -0.827f * w));

                pList.Add(new PointF(15.241f * w, -0.821f * w));

                pList.Add(new PointF(14.394f * w, -0.765f * w));

                pList.Add(new PointF(13.552f * w, -0.653f * w));

                pList.Add(new PointF(12.718f * w, -0.487f * w));

                pList.Add(new PointF(11.895f * w, -0.269f * w));

                pList.Add(new PointF(11.086f * w, -0.001f * w));

                pList.Add(new PointF(10.294f * w, 0.315f * w));

                pList.Add(new PointF(9.522f * w, 0.677f * w));

                pList.Add(new PointF(8.727f * w, 1.110f * w));

                pList.Add(new PointF(8.052f * w, 1.531f * w));

                pList.Add(new PointF(7.357f * w, 2.019f * w));

                pList.Add(new PointF(6.694f * w, 2.545f * w));

                pList.Add(new PointF(6.062f * w, 3.108f * w));

                pList.Add(new PointF(5.464f * w, 3.705f * w));

                pList.Add(new PointF(4.902f * w, 4.335f * w));

                pList.Add(new PointF(4.438f * w, 4.915f * w));

                pList.Add(new PointF(3.892f * w, 5.683f * w));

                pList.Add(new PointF(3.442f * w, 6.396f * w));

                pList.Add(new PointF(3.026f * w, 7.130f * w));

                pList.Add(new PointF(2.640f * w, 7.881f * w));

                pList.Add(new PointF(2.281f * w, 8.644f * w));

                // Last outer-edge point before the small-y stroke end, at (1.946, 9.417).
                pList.Add(new PointF(1.946f * w, 9.417f * w));

                // Slanted cut across the small-y stroke end, from (1.946, 9.417) to (8.951,
                // 12.228). The literal uses an upper-case F suffix while its neighbours use f;
                // both mean the same float type in C#.
                pList.Add(new PointF(8.951F * w, 12.228F * w));

                pList.Add(new PointF(9.149f * w, 11.694f * w));

                pList.Add(new PointF(9.385f * w, 11.176f * w));

                pList.Add(new PointF(9.657f * w, 10.673f * w));

                pList.Add(new PointF(9.964f * w, 10.188f * w));

                pList.Add(new PointF(10.205f * w, 9.850f * w));

                pList.Add(new PointF(10.671f * w, 9.276f * w));

                pList.Add(new PointF(11.069f * w, 8.856f * w));

                pList.Add(new PointF(11.496f * w, 8.467f * w));

                pList.Add(new PointF(11.951f * w, 8.114f * w));

                pList.Add(new PointF(12.432f * w, 7.802f * w));

                pList.Add(new PointF(13.188f * w, 7.428f * w));

                pList.Add(new PointF(13.474f * w, 7.321f * w));

                pList.Add(new PointF(14.030f * w, 7.160f * w));

                pList.Add(new PointF(14.601f * w, 7.051f * w));

                pList.Add(new PointF(15.183f * w, 6.995f * w));

                // Smallest y on the small-y inner edge, 6.991 at x 15.770.
                pList.Add(new PointF(15.770f * w, 6.991f * w));

                pList.Add(new PointF(16.355f * w, 7.037f * w));

                pList.Add(new PointF(16.933f * w, 7.134f * w));

                pList.Add(new PointF(17.498f * w, 7.281f * w));

                pList.Add(new PointF(18.031f * w, 7.471f * w));

                pList.Add(new PointF(18.566f * w, 7.721f * w));

                pList.Add(new PointF(19.062f * w, 8.009f * w));

                pList.Add(new PointF(19.532f * w, 8.340f * w));

                pList.Add(new PointF(19.974f * w, 8.707f * w));

                pList.Add(new PointF(20.388f * w, 9.109f * w));

                pList.Add(new PointF(20.772f * w, 9.541f * w));

                pList.Add(new PointF(21.015f * w, 9.850f * w));

                pList.Add(new PointF(21.448f * w, 10.483f * w));

                pList.Add(new PointF(21.734f * w, 10.987f * w));

                pList.Add(new PointF(21.982f * w, 11.510f * w));

                pList.Add(new PointF(22.187f * w, 12.050f * w));

                pList.Add(new PointF(22.348f * w, 12.604f * w));

                pList.Add(new PointF(22.459f * w, 13.171f * w));

                // Widest inner point of the small-y bowl, x 22.528 at y 14.001. Against the outer
                // 29.964, the stroke is about 7.4 wide.
                pList.Add(new PointF(22.528f * w, 14.001f * w));

                pList.Add(new PointF(22.524f * w, 14.330f * w));

                pList.Add(new PointF(22.471f * w, 14.914f * w));

                pList.Add(new PointF(22.359f * w, 15.490f * w));

                pList.Add(new PointF(22.184f * w, 16.047f * w));

                pList.Add(new PointF(21.947f * w, 16.576f * w));

                pList.Add(new PointF(21.643f * w, 17.067f * w));

                pList.Add(new PointF(21.361f * w, 17.417f * w));

                pList.Add(new PointF(20.837f * w, 17.900f * w));

                pList.Add(new PointF(20.348f * w, 18.227f * w));

                pList.Add(new PointF(19.819f * w, 18.490f * w));

                pList.Add(new PointF(19.262f * w, 18.684f * w));

                // Last Series D point, (18.691, 18.803). AddPolygon closes it to the start
                // (18.118, 18.844), forming the small-y side of the middle arm.
                pList.Add(new PointF(18.691f * w, 18.803f * w));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                //Based on Series E characters

                pList.Add(new PointF(21.773f * w, 26.779f * w));

                // Series E begins at (21.773, 26.779), the right end of the middle arm's large-y
                // side, and goes straight into the inner edge of the large-y bowl. The middle
                // arm's cut is reached only at the end of the list.
                pList.Add(new PointF(22.531f * w, 26.816f * w));

                pList.Add(new PointF(23.288f * w, 26.927f * w));

                pList.Add(new PointF(24.033f * w, 27.110f * w));

                pList.Add(new PointF(24.755f * w, 27.367f * w));

                pList.Add(new PointF(25.633f * w, 27.805f * w));

                pList.Add(new PointF(26.083f * w, 28.096f * w));

                pList.Add(new PointF(26.676f * w, 28.565f * w));

                pList.Add(new PointF(27.218f * w, 29.095f * w));

                pList.Add(new PointF(27.925f * w, 29.976f * w));

                pList.Add(new PointF(28.151f * w, 30.317f * w));

                pList.Add(new PointF(28.536f * w, 30.996f * w));

                pList.Add(new PointF(28.857f * w, 31.708f * w));

                pList.Add(new PointF(29.104f * w, 32.445f * w));

                pList.Add(new PointF(29.268f * w, 33.196f * w));

                // Widest inner point of the large-y bowl, x 29.342 at y 33.953. The outer edge
                // peaks at 37.454, about 8.1 units further out.
                pList.Add(new PointF(29.342f * w, 33.953f * w));

                pList.Add(new PointF(29.312f * w, 34.741f * w));

                pList.Add(new PointF(29.184f * w, 35.447f * w));

                pList.Add(new PointF(28.952f * w, 36.170f * w));

                pList.Add(new PointF(28.632f * w, 36.868f * w));

                pList.Add(new PointF(28.232f * w, 37.535f * w));

                pList.Add(new PointF(27.765f * w, 38.165f * w));

                pList.Add(new PointF(27.239f * w, 38.753f * w));

                pList.Add(new PointF(26.665f * w, 39.292f * w));

                pList.Add(new PointF(26.176f * w, 39.686f * w));

                pList.Add(new PointF(25.412f * w, 40.204f * w));

                pList.Add(new PointF(24.746f * w, 40.576f * w));

                pList.Add(new PointF(24.058f * w, 40.897f * w));

                pList.Add(new PointF(23.350f * w, 41.170f * w));

                pList.Add(new PointF(22.627f * w, 41.400f * w));

                pList.Add(new PointF(21.892f * w, 41.589f * w));

                pList.Add(new PointF(21.170f * w, 41.737f * w));

                pList.Add(new PointF(20.396f * w, 41.860f * w));

                pList.Add(new PointF(19.641f * w, 41.944f * w));

                pList.Add(new PointF(18.884f * w, 41.992f * w));

                // Largest y on this inner edge, 42.002 at x 18.126.
                pList.Add(new PointF(18.126f * w, 42.002f * w));

                pList.Add(new PointF(17.370f * w, 41.972f * w));

                pList.Add(new PointF(16.285f * w, 41.858f * w));

                pList.Add(new PointF(15.868f * w, 41.790f * w));

                pList.Add(new PointF(15.127f * w, 41.634f * w));

                pList.Add(new PointF(14.395f * w, 41.438f * w));

                pList.Add(new PointF(13.674f * w, 41.202f * w));

                pList.Add(new PointF(12.966f * w, 40.927f * w));

                pList.Add(new PointF(12.273f * w, 40.615f * w));

                pList.Add(new PointF(11.640f * w, 40.290f * w));

                pList.Add(new PointF(10.941f * w, 39.883f * w));

                pList.Add(new PointF(10.305f * w, 39.467f * w));

                pList.Add(new PointF(9.689f * w, 39.021f * w));

                pList.Add(new PointF(9.094f * w, 38.546f * w));

                pList.Add(new PointF(8.521f * w, 38.046f * w));

                pList.Add(new PointF(7.970f * w, 37.521f * w));

                pList.Add(new PointF(7.441f * w, 36.975f * w));

                pList.Add(new PointF(6.935f * w, 36.409f * w));

                // The inner edge ends at (6.454, 35.826), and the stroke-end cut follows.
                pList.Add(new PointF(6.454f * w, 35.826f * w));

                // Slanted cut across the large-y stroke end from (6.454, 35.826) to (0, 41.013). y
                // rises by 5.187, far more than the 1.686 of Series D, so this end leans steeply.
                // x = 0 here is the smallest x of Series E.
                pList.Add(new PointF(0f * w, 41.013f * w));

                pList.Add(new PointF(0.596f * w, 41.789f * w));

                pList.Add(new PointF(1.219f * w, 42.543f * w));

                pList.Add(new PointF(1.869f * w, 43.275f * w));

                pList.Add(new PointF(2.547f * w, 43.982f * w));

                pList.Add(new PointF(3.253f * w, 44.662f * w));

                pList.Add(new PointF(3.619f * w, 44.994f * w));

                pList.Add(new PointF(4.749f * w, 45.937f * w));

                pList.Add(new PointF(5.536f * w, 46.528f * w));

                pList.Add(new PointF(6.349f * w, 47.086f * w));

                pList.Add(new PointF(7.184f * w, 47.609f * w));

                pList.Add(new PointF(8.041f * w, 48.096f * w));

                pList.Add(new PointF(8.919f * w, 48.545f * w));

                pList.Add(new PointF(9.815f * w, 48.954f * w));

                pList.Add(new PointF(10.728f * w, 49.321f * w));

                pList.Add(new PointF(11.821f * w, 49.698f * w));

                pList.Add(new PointF(12.601f * w, 49.927f * w));

                pList.Add(new PointF(13.557f * w, 50.163f * w));

                pList.Add(new PointF(14.522f * w, 50.354f * w));

                pList.Add(new PointF(15.495f * w, 50.500f * w));

                pList.Add(new PointF(16.472f * w, 50.602f * w));

                pList.Add(new PointF(17.451f * w, 50.659f * w));

                // Largest y of Series E, 50.663 at x 18.878.
                pList.Add(new PointF(18.878f * w, 50.663f * w));

                pList.Add(new PointF(19.405f * w, 50.641f * w));

                pList.Add(new PointF(20.376f * w, 50.566f * w));

                pList.Add(new PointF(21.344f * w, 50.449f * w));

                pList.Add(new PointF(22.308f * w, 50.292f * w));

                pList.Add(new PointF(23.268f * w, 50.097f * w));

                pList.Add(new PointF(24.224f * w, 49.864f * w));

                pList.Add(new PointF(25.176f * w, 49.596f * w));

                pList.Add(new PointF(25.814f * w, 49.397f * w));

                pList.Add(new PointF(27.068f * w, 48.958f * w));

                pList.Add(new PointF(27.999f * w, 48.586f * w));

                pList.Add(new PointF(28.910f * w, 48.174f * w));

                pList.Add(new PointF(29.795f * w, 47.719f * w));

                pList.Add(new PointF(30.648f * w, 47.219f * w));

                pList.Add(new PointF(31.461f * w, 46.671f * w));

                pList.Add(new PointF(32.228f * w, 46.070f * w));

                pList.Add(new PointF(33.233f * w, 45.115f * w));

                pList.Add(new PointF(33.596f * w, 44.704f * w));

                pList.Add(new PointF(34.191f * w, 43.937f * w));

                pList.Add(new PointF(34.731f * w, 43.124f * w));

                pList.Add(new PointF(35.220f * w, 42.270f * w));

                pList.Add(new PointF(35.663f * w, 41.384f * w));

                pList.Add(new PointF(36.065f * w, 40.473f * w));

                pList.Add(new PointF(36.309f * w, 39.867f * w));

                pList.Add(new PointF(36.759f * w, 38.604f * w));

                pList.Add(new PointF(37.037f * w, 37.653f * w));

                pList.Add(new PointF(37.254f * w, 36.695f * w));

                pList.Add(new PointF(37.397f * w, 35.732f * w));

                // Widest point of Series E, x 37.454 at y 34.741, so Width is 37.454 times w.
                pList.Add(new PointF(37.454f * w, 34.741f * w));

                pList.Add(new PointF(37.418f * w, 33.801f * w));

                pList.Add(new PointF(37.298f * w, 32.837f * w));

                pList.Add(new PointF(37.108f * w, 31.874f * w));

                pList.Add(new PointF(36.865f * w, 30.916f * w));

                pList.Add(new PointF(36.489f * w, 29.674f * w));

                pList.Add(new PointF(36.271f * w, 29.015f * w));

                pList.Add(new PointF(35.930f * w, 28.081f * w));

                pList.Add(new PointF(35.548f * w, 27.172f * w));

                pList.Add(new PointF(35.111f * w, 26.297f * w));

                pList.Add(new PointF(34.605f * w, 25.467f * w));

                pList.Add(new PointF(34.198f * w, 24.910f * w));

                pList.Add(new PointF(33.350f * w, 23.978f * w));

                pList.Add(new PointF(32.613f * w, 23.326f * w));

                pList.Add(new PointF(31.824f * w, 22.732f * w));

                // Waist notch of Series E at (31.001, 22.195), with x 31.824 before it and 31.565
                // after it.
                pList.Add(new PointF(31.001f * w, 22.195f * w));

                pList.Add(new PointF(31.565f * w, 21.606f * w));

                pList.Add(new PointF(32.100f * w, 20.988f * w));

                pList.Add(new PointF(32.598f * w, 20.341f * w));

                pList.Add(new PointF(33.052f * w, 19.662f * w));

                pList.Add(new PointF(33.454f * w, 18.951f * w));

                pList.Add(new PointF(33.805f * w, 18.211f * w));

                pList.Add(new PointF(34.106f * w, 17.446f * w));

                pList.Add(new PointF(34.358f * w, 16.661f * w));

                pList.Add(new PointF(34.563f * w, 15.860f * w));

                pList.Add(new PointF(34.720f * w, 15.047f * w));

                pList.Add(new PointF(34.833f * w, 14.226f * w));

                pList.Add(new PointF(34.901f * w, 13.402f * w));

                // Widest point of the small-y bowl's outer edge, x 34.921 at y 12.907.
                pList.Add(new PointF(34.921f * w, 12.907f * w));

                pList.Add(new PointF(34.907f * w, 11.760f * w));

                pList.Add(new PointF(34.837f * w, 10.947f * w));

                pList.Add(new PointF(34.712f * w, 10.142f * w));

                pList.Add(new PointF(34.620f * w, 9.710f * w));

                pList.Add(new PointF(34.279f * w, 8.566f * w));

                pList.Add(new PointF(33.973f * w, 7.801f * w));

                pList.Add(new PointF(33.612f * w, 7.056f * w));

                pList.Add(new PointF(33.199f * w, 6.334f * w));

                pList.Add(new PointF(32.738f * w, 5.639f * w));

                pList.Add(new PointF(32.233f * w, 4.974f * w));

                pList.Add(new PointF(31.686f * w, 4.344f * w));

                pList.Add(new PointF(31.103f * w, 3.750f * w));

                pList.Add(new PointF(30.338f * w, 3.076f * w));

                pList.Add(new PointF(29.837f * w, 2.689f * w));

                pList.Add(new PointF(29.161f * w, 2.223f * w));

                pList.Add(new PointF(28.462f * w, 1.799f * w));

                pList.Add(new PointF(27.741f * w, 1.414f * w));

                pList.Add(new PointF(27.001f * w, 1.065f * w));

                pList.Add(new PointF(26.247f * w, 0.750f * w));

                pList.Add(new PointF(25.693f * w, 0.543f * w));

                pList.Add(new PointF(24.703f * w, 0.216f * w));

                pList.Add(new PointF(23.918f * w, -0.005f * w));

                pList.Add(new PointF(23.124f * w, -0.197f * w));

                pList.Add(new PointF(22.324f * w, -0.357f * w));

                pList.Add(new PointF(21.518f * w, -0.488f * w));

                pList.Add(new PointF(21.110f * w, -0.543f * w));

                pList.Add(new PointF(19.892f * w, -0.659f * w));

                pList.Add(new PointF(19.076f * w, -0.699f * w));

                // Smallest y of Series E, -0.706 at x 18.259, so Height = 50.663 + 0.706 = 51.369,
                // times w, the shortest measured extent among the branches.
                pList.Add(new PointF(18.259f * w, -0.706f * w));

                pList.Add(new PointF(17.444f * w, -0.680f * w));

                pList.Add(new PointF(16.465f * w, -0.603f * w));

                pList.Add(new PointF(15.822f * w, -0.525f * w));

                pList.Add(new PointF(15.017f * w, -0.397f * w));

                pList.Add(new PointF(14.218f * w, -0.236f * w));

                pList.Add(new PointF(13.425f * w, -0.044f * w));

                pList.Add(new PointF(12.637f * w, 0.177f * w));

                pList.Add(new PointF(11.520f * w, 0.543f * w));

                pList.Add(new PointF(11.082f * w, 0.702f * w));

                pList.Add(new PointF(10.316f * w, 1.004f * w));

                pList.Add(new PointF(9.560f * w, 1.333f * w));

                pList.Add(new PointF(8.816f * w, 1.688f * w));

                pList.Add(new PointF(8.086f * w, 2.069f * w));

                pList.Add(new PointF(7.372f * w, 2.478f * w));

                pList.Add(new PointF(6.676f * w, 2.915f * w));

                pList.Add(new PointF(6.000f * w, 3.378f * w));

                pList.Add(new PointF(5.346f * w, 3.870f * w));

                pList.Add(new PointF(4.716f * w, 4.390f * w));

                pList.Add(new PointF(4.041f * w, 5.006f * w));

                pList.Add(new PointF(3.536f * w, 5.513f * w));

                pList.Add(new PointF(2.983f * w, 6.113f * w));

                pList.Add(new PointF(2.449f * w, 6.730f * w));

                // Last outer-edge point, at (1.930, 7.358), before the slanted small-y stroke end.
                pList.Add(new PointF(1.930f * w, 7.358f * w));

                // Slanted cut from (1.930, 7.358) to (8.022, 12.847), a rise of 5.489 in y. The
                // inner edge of the small-y bowl starts here.
                pList.Add(new PointF(8.022F * w, 12.847F * w));

                pList.Add(new PointF(8.469f * w, 12.367f * w));

                pList.Add(new PointF(8.932f * w, 11.901f * w));

                pList.Add(new PointF(9.410f * w, 11.451f * w));

                pList.Add(new PointF(9.904f * w, 11.017f * w));

                pList.Add(new PointF(10.414f * w, 10.602f * w));

                pList.Add(new PointF(10.941f * w, 10.206f * w));

                pList.Add(new PointF(11.580f * w, 9.771f * w));

                pList.Add(new PointF(12.049f * w, 9.480f * w));

                pList.Add(new PointF(12.629f * w, 9.154f * w));

                pList.Add(new PointF(13.223f * w, 8.855f * w));

                pList.Add(new PointF(13.830f * w, 8.585f * w));

                pList.Add(new PointF(14.448f * w, 8.348f * w));

                pList.Add(new PointF(15.075f * w, 8.144f * w));

                pList.Add(new PointF(15.709f * w, 7.978f * w));

                pList.Add(new PointF(16.405f * w, 7.841f * w));

                pList.Add(new PointF(16.990f * w, 7.763f * w));

                pList.Add(new PointF(17.636f * w, 7.715f * w));

                // Smallest y on the small-y inner edge, 7.702 at x 18.286.
                pList.Add(new PointF(18.286f * w, 7.702f * w));

                pList.Add(new PointF(18.940f * w, 7.720f * w));

                pList.Add(new PointF(19.599f * w, 7.768f * w));

                pList.Add(new PointF(20.263f * w, 7.840f * w));

                pList.Add(new PointF(21.110f * w, 7.961f * w));

                pList.Add(new PointF(21.609f * w, 8.047f * w));

                pList.Add(new PointF(22.285f * w, 8.184f * w));

                pList.Add(new PointF(22.949f * w, 8.352f * w));

                pList.Add(new PointF(23.593f * w, 8.562f * w));

                pList.Add(new PointF(24.206f * w, 8.820f * w));

                pList.Add(new PointF(24.779f * w, 9.134f * w));

                pList.Add(new PointF(25.301f * w, 9.515f * w));

                pList.Add(new PointF(25.693f * w, 9.891f * w));

                pList.Add(new PointF(26.154f * w, 10.498f * w));

                pList.Add(new PointF(26.470f * w, 11.088f * w));

                pList.Add(new PointF(26.704f * w, 11.721f * w));

                pList.Add(new PointF(26.850f * w, 12.381f * w));

                // Widest inner point of the small-y bowl, x 26.900 at y 12.967. The outer edge is
                // at 34.921, about 8.0 away.
                pList.Add(new PointF(26.900f * w, 12.967f * w));

                pList.Add(new PointF(26.854f * w, 13.712f * w));

                pList.Add(new PointF(26.715f * w, 14.360f * w));

                pList.Add(new PointF(26.489f * w, 14.986f * w));

                pList.Add(new PointF(26.183f * w, 15.584f * w));

                pList.Add(new PointF(25.693f * w, 16.285f * w));

                pList.Add(new PointF(25.354f * w, 16.666f * w));

                pList.Add(new PointF(24.848f * w, 17.134f * w));

                pList.Add(new PointF(24.292f * w, 17.539f * w));

                pList.Add(new PointF(23.697f * w, 17.872f * w));

                pList.Add(new PointF(23.072f * w, 18.123f * w));

                pList.Add(new PointF(22.427f * w, 18.281f * w));

                // The inner edge ends at (21.773, 18.335), the same x as the first point of this
                // branch, so the middle arm's two long sides end at equal x.
                pList.Add(new PointF(21.773f * w, 18.335f * w));

                // Step left along y 18.335 to x 18.516, the start of the middle arm's cut.
                pList.Add(new PointF(18.516f * w, 18.335f * w));

                // Left cut of the middle arm at x 18.516 from y 18.335 to 26.779, 8.444 units
                // thick. AddPolygon's closing edge then runs along y 26.779 back to the first
                // point (21.773, 26.779), so that side of the arm is never written out as its own
                // pair of points.
                pList.Add(new PointF(18.516f * w, 26.779f * w));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                //Based on Series F characters

                pList.Add(new PointF(28.474f * w, 18.193f * w));
                // Series F starts at (28.474, 18.193) and steps left along y 18.193 to the middle
                // arm's left cut at x 23.727.
                pList.Add(new PointF(23.727f * w, 18.193f * w));
                // Left cut of the middle arm from y 18.193 to 27.631, 9.438 units thick.
                pList.Add(new PointF(23.727f * w, 27.631f * w));
                // Step right along y 27.631 back to x 28.474, where the large-y inner edge begins.
                // The two x values match the first point, so the arm's end is a square block 4.747
                // units long (28.474 - 23.727).
                pList.Add(new PointF(28.474f * w, 27.631f * w));

                pList.Add(new PointF(29.168f * w, 27.658f * w));

                pList.Add(new PointF(29.861f * w, 27.742f * w));

                pList.Add(new PointF(30.546f * w, 27.884f * w));

                pList.Add(new PointF(31.215f * w, 28.088f * w));

                pList.Add(new PointF(31.862f * w, 28.355f * w));

                pList.Add(new PointF(32.205f * w, 28.530f * w));

                pList.Add(new PointF(33.057f * w, 29.086f * w));

                pList.Add(new PointF(33.595f * w, 29.543f * w));
                pList.Add(new PointF(34.086f * w, 30.051f * w));
                pList.Add(new PointF(34.525f * w, 30.605f * w));

                pList.Add(new PointF(34.906f * w, 31.199f * w));

                pList.Add(new PointF(35.331f * w, 32.074f * w));

                pList.Add(new PointF(35.478f * w, 32.479f * w));

                pList.Add(new PointF(35.659f * w, 33.153f * w));

                pList.Add(new PointF(35.763f * w, 33.841f * w));

                // Widest inner point of the large-y bowl, x 35.786 at y 34.538, against 44.837 on
                // the outer edge, a stroke of roughly 9.05.
                pList.Add(new PointF(35.786f * w, 34.538f * w));

                pList.Add(new PointF(35.753f * w, 35.019f * w));

                pList.Add(new PointF(35.576f * w, 35.930f * w));

                pList.Add(new PointF(35.342f * w, 36.596f * w));

                pList.Add(new PointF(35.026f * w, 37.217f * w));

                pList.Add(new PointF(34.673f * w, 37.723f * w));

                pList.Add(new PointF(34.156f * w, 38.261f * w));

                pList.Add(new PointF(33.618f * w, 38.676f * w));

                pList.Add(new PointF(33.026f * w, 39.033f * w));

                pList.Add(new PointF(32.393f * w, 39.340f * w));

                pList.Add(new PointF(31.730f * w, 39.609f * w));

                pList.Add(new PointF(31.049f * w, 39.848f * w));

                pList.Add(new PointF(30.167f * w, 40.129f * w));

                pList.Add(new PointF(29.681f * w, 40.278f * w));

                pList.Add(new PointF(29.007f * w, 40.480f * w));

                pList.Add(new PointF(28.338f * w, 40.672f * w));

                pList.Add(new PointF(27.672f * w, 40.852f * w));
                pList.Add(new PointF(27.007f * w, 41.019f * w));
                pList.Add(new PointF(26.341f * w, 41.171f * w));
                pList.Add(new PointF(25.671f * w, 41.307f * w));

                pList.Add(new PointF(25.179f * w, 41.393f * w));

                pList.Add(new PointF(24.311f * w, 41.519f * w));

                pList.Add(new PointF(23.622f * w, 41.594f * w));

                pList.Add(new PointF(22.929f * w, 41.644f * w));

                // Largest y on this inner edge, 41.669 at x 22.234.
                pList.Add(new PointF(22.234f * w, 41.669f * w));

                pList.Add(new PointF(21.539f * w, 41.666f * w));

                pList.Add(new PointF(20.845f * w, 41.634f * w));

                pList.Add(new PointF(20.192f * w, 41.576f * w));
                pList.Add(new PointF(19.468f * w, 41.477f * w));
                pList.Add(new PointF(18.787f * w, 41.353f * w));
                pList.Add(new PointF(18.111f * w, 41.201f * w));

                pList.Add(new PointF(17.441f * w, 41.025f * w));

                pList.Add(new PointF(16.776f * w, 40.825f * w));
                pList.Add(new PointF(16.117f * w, 40.605f * w));
                pList.Add(new PointF(15.465f * w, 40.367f * w));

                pList.Add(new PointF(15.023f * w, 40.196f * w));

                pList.Add(new PointF(14.178f * w, 39.847f * w));

                pList.Add(new PointF(13.546f * w, 39.565f * w));

                pList.Add(new PointF(12.920f * w, 39.268f * w));

                pList.Add(new PointF(12.302f * w, 38.957f * w));
                pList.Add(new PointF(11.693f * w, 38.630f * w));
                pList.Add(new PointF(11.092f * w, 38.287f * w));
                pList.Add(new PointF(10.575f * w, 37.975f * w));

                pList.Add(new PointF(9.918f * w, 37.553f * w));

                pList.Add(new PointF(9.346f * w, 37.162f * w));

                pList.Add(new PointF(8.785f * w, 36.754f * w));

                pList.Add(new PointF(8.236f * w, 36.332f * w));

                pList.Add(new PointF(7.700f * w, 35.893f * w));

                pList.Add(new PointF(7.177f * w, 35.440f * w));

                // The inner edge ends at (6.668, 34.972), and the stroke-end cut follows.
                pList.Add(new PointF(6.668f * w, 34.972f * w));

                // Slanted cut across the large-y stroke end to (0, 41.465), a rise of 6.493 in y.
                // x = 0 is the smallest x of Series F.
                pList.Add(new PointF(0f * w, 41.465f * w));

                pList.Add(new PointF(0.624f * w, 42.031f * w));

                pList.Add(new PointF(1.259f * w, 42.587f * w));

                pList.Add(new PointF(1.903f * w, 43.133f * w));

                pList.Add(new PointF(2.558f * w, 43.665f * w));

                pList.Add(new PointF(3.224f * w, 44.184f * w));

                pList.Add(new PointF(3.902f * w, 44.687f * w));

                pList.Add(new PointF(4.590f * w, 45.174f * w));

                pList.Add(new PointF(5.291f * w, 45.642f * w));

                pList.Add(new PointF(5.711f * w, 45.909f * w));

                pList.Add(new PointF(6.729f * w, 46.519f * w));

                pList.Add(new PointF(7.465f * w, 46.928f * w));

                pList.Add(new PointF(8.211f * w, 47.320f * w));

                pList.Add(new PointF(8.967f * w, 47.694f * w));

                pList.Add(new PointF(9.730f * w, 48.053f * w));

                pList.Add(new PointF(10.580f * w, 48.431f * w));

                pList.Add(new PointF(11.280f * w, 48.727f * w));

                pList.Add(new PointF(12.065f * w, 49.040f * w));

                pList.Add(new PointF(12.856f * w, 49.333f * w));

                pList.Add(new PointF(13.655f * w, 49.601f * w));

                pList.Add(new PointF(14.462f * w, 49.843f * w));

                pList.Add(new PointF(15.268f * w, 50.051f * w));

                pList.Add(new PointF(16.099f * w, 50.231f * w));

                pList.Add(new PointF(16.928f * w, 50.377f * w));

                pList.Add(new PointF(17.763f * w, 50.496f * w));

                pList.Add(new PointF(18.602f * w, 50.589f * w));

                pList.Add(new PointF(19.444f * w, 50.660f * w));

                pList.Add(new PointF(20.256f * w, 50.710f * w));

                pList.Add(new PointF(21.131f * w, 50.747f * w));

                pList.Add(new PointF(21.975f * w, 50.765f * w));

                // Largest y of Series F, 50.765, reached at x 21.975 and again at 22.818.
                pList.Add(new PointF(22.818f * w, 50.765f * w));

                pList.Add(new PointF(23.66f * w, 50.743f * w));

                pList.Add(new PointF(24.501f * w, 50.700f * w));

                pList.Add(new PointF(25.184f * w, 50.648f * w));

                pList.Add(new PointF(26.178f * w, 50.543f * w));

                pList.Add(new PointF(27.014f * w, 50.429f * w));
                pList.Add(new PointF(27.846f * w, 50.292f * w));
                pList.Add(new PointF(28.674f * w, 50.133f * w));
                pList.Add(new PointF(29.498f * w, 49.953f * w));

                pList.Add(new PointF(30.111f * w, 49.804f * w));

                pList.Add(new PointF(31.130f * w, 49.531f * w));

                pList.Add(new PointF(31.937f * w, 49.289f * w));

                pList.Add(new PointF(32.738f * w, 49.025f * w));

                pList.Add(new PointF(33.531f * w, 48.740f * w));

                pList.Add(new PointF(34.317f * w, 48.433f * w));

                pList.Add(new PointF(34.918f * w, 48.180f * w));

                pList.Add(new PointF(35.864f * w, 47.748f * w));

                pList.Add(new PointF(36.621f * w, 47.367f * w));

                pList.Add(new PointF(37.362f * w, 46.959f * w));

                pList.Add(new PointF(38.086f * w, 46.521f * w));

                pList.Add(new PointF(38.788f * w, 46.051f * w));

                pList.Add(new PointF(39.466f * w, 45.546f * w));
                pList.Add(new PointF(40.265f * w, 44.872f * w));

                pList.Add(new PointF(40.735f * w, 44.426f * w));

                pList.Add(new PointF(41.321f * w, 43.810f * w));
                pList.Add(new PointF(41.871f * w, 43.160f * w));
                pList.Add(new PointF(42.380f * w, 42.479f * w));
                pList.Add(new PointF(42.847f * w, 41.768f * w));
                pList.Add(new PointF(43.268f * w, 41.032f * w));
                pList.Add(new PointF(43.641f * w, 40.271f * w));
                pList.Add(new PointF(43.808f * w, 39.883f * w));
                pList.Add(new PointF(44.230f * w, 38.690f * w));

                pList.Add(new PointF(44.447f * w, 37.875f * w));

                pList.Add(new PointF(44.615f * w, 37.046f * w));

                pList.Add(new PointF(44.735f * w, 36.206f * w));

                pList.Add(new PointF(44.827f * w, 34.954f * w));
                // Widest point of Series F, x 44.837 at y 34.506, so Width is 44.837 times w, the
                // widest of all the branches.
                pList.Add(new PointF(44.837f * w, 34.506f * w));
                pList.Add(new PointF(44.819f * w, 33.652f * w));
                pList.Add(new PointF(44.752f * w, 32.803f * w));
                pList.Add(new PointF(44.631f * w, 31.962f * w));

                pList.Add(new PointF(44.453f * w, 31.137f * w));

                pList.Add(new PointF(44.104f * w, 30.027f * w));
                pList.Add(new PointF(43.911f * w, 29.553f * w));
                pList.Add(new PointF(43.546f * w, 28.801f * w));
                pList.Add(new PointF(43.127f * w, 28.073f * w));
                pList.Add(new PointF(42.661f * w, 27.369f * w));
                pList.Add(new PointF(42.154f * w, 26.686f * w));
                pList.Add(new PointF(41.614f * w, 26.022f * w));
                pList.Add(new PointF(40.797f * w, 25.101f * w));
                pList.Add(new PointF(40.461f * w, 24.745f * w));
                pList.Add(new PointF(39.853f * w, 24.141f * w));
                pList.Add(new PointF(39.212f * w, 23.585f * w));
                pList.Add(new PointF(38.528f * w, 23.097f * w));
                // Waist notch of Series F at (37.791, 22.698), with x 38.528 before it and 38.394
                // after it.
                pList.Add(new PointF(37.791f * w, 22.698f * w));
                pList.Add(new PointF(38.394f * w, 22.030f * w));
                pList.Add(new PointF(38.951f * w, 21.323f * w));
                pList.Add(new PointF(39.466f * w, 20.581f * w));

                pList.Add(new PointF(39.833f * w, 19.993f * w));

                pList.Add(new PointF(40.378f * w, 19.013f * w));

                pList.Add(new PointF(40.770f * w, 18.193f * w));

                pList.Add(new PointF(41.113f * w, 17.354f * w));

                pList.Add(new PointF(41.400f * w, 16.496f * w));

                pList.Add(new PointF(41.626f * w, 15.622f * w));

                pList.Add(new PointF(41.753f * w, 14.944f * w));

                pList.Add(new PointF(41.872f * w, 13.834f * w));

                // Widest point of the small-y bowl's outer edge, x 41.890 at y 12.929.
                pList.Add(new PointF(41.890f * w, 12.929f * w));

                pList.Add(new PointF(41.840f * w, 12.023f * w));

                pList.Add(new PointF(41.722f * w, 11.122f * w));

                pList.Add(new PointF(41.451f * w, 9.896f * w));

                pList.Add(new PointF(41.289f * w, 9.356f * w));

                pList.Add(new PointF(40.978f * w, 8.502f * w));

                pList.Add(new PointF(40.606f * w, 7.672f * w));

                pList.Add(new PointF(40.176f * w, 6.872f * w));

                pList.Add(new PointF(39.689f * w, 6.107f * w));

                pList.Add(new PointF(39.149f * w, 5.380f * w));

                pList.Add(new PointF(38.804f * w, 4.970f * w));
                pList.Add(new PointF(37.916f * w, 4.059f * w));
                pList.Add(new PointF(37.232f * w, 3.466f * w));
                pList.Add(new PointF(36.510f * w, 2.919f * w));
                pList.Add(new PointF(35.756f * w, 2.416f * w));

                pList.Add(new PointF(34.656f * w, 1.787f * w));

                pList.Add(new PointF(34.171f * w, 1.542f * w));

                pList.Add(new PointF(33.349f * w, 1.169f * w));
                pList.Add(new PointF(32.511f * w, 0.835f * w));
                pList.Add(new PointF(31.659f * w, 0.539f * w));
                pList.Add(new PointF(30.796f * w, 0.278f * w));

                pList.Add(new PointF(30.149f * w, 0.106f * w));

                pList.Add(new PointF(29.043f * w, -0.147f * w));

                pList.Add(new PointF(28.156f * w, -0.313f * w));

                pList.Add(new PointF(27.265f * w, -0.451f * w));
                pList.Add(new PointF(26.368f * w, -0.560f * w));
                pList.Add(new PointF(25.469f * w, -0.642f * w));
                pList.Add(new PointF(24.567f * w, -0.697f * w));
                pList.Add(new PointF(23.664f * w, -0.727f * w));
                // Smallest y of Series F, -0.732 at x 22.817, so Height = 50.765 + 0.732 = 51.497,
                // times w.
                pList.Add(new PointF(22.817f * w, -0.732f * w));

                pList.Add(new PointF(21.858f * w, -0.712f * w));

                pList.Add(new PointF(20.957f * w, -0.669f * w));
                pList.Add(new PointF(20.057f * w, -0.602f * w));
                pList.Add(new PointF(19.159f * w, -0.512f * w));
                pList.Add(new PointF(18.265f * w, -0.397f * w));
                pList.Add(new PointF(17.374f * w, -0.260f * w));
                pList.Add(new PointF(16.487f * w, -0.098f * w));

                pList.Add(new PointF(15.486f * w, 0.113f * w));

                pList.Add(new PointF(14.727f * w, 0.294f * w));

                pList.Add(new PointF(13.855f * w, 0.526f * w));

                pList.Add(new PointF(12.991f * w, 0.782f * w));
                pList.Add(new PointF(12.135f * w, 1.064f * w));

                pList.Add(new PointF(11.288f * w, 1.372f * w));

                pList.Add(new PointF(10.378f * w, 1.738f * w));

                pList.Add(new PointF(9.625f * w, 2.069f * w));

                pList.Add(new PointF(8.810f * w, 2.458f * w));

                pList.Add(new PointF(8.007f * w, 2.872f * w));

                pList.Add(new PointF(7.217f * w, 3.309f * w));

                pList.Add(new PointF(6.439f * w, 3.770f * w));

                pList.Add(new PointF(5.673f * w, 4.252f * w));

                pList.Add(new PointF(4.921f * w, 4.754f * w));

                pList.Add(new PointF(4.183f * w, 5.275f * w));

                pList.Add(new PointF(3.459f * w, 5.813f * w));

                // Last outer-edge point, at (2.749, 6.368), before the small-y stroke end.
                pList.Add(new PointF(2.749f * w, 6.368f * w));

                // Slanted cut across the small-y stroke end to (8.521, 13.938), a rise of 7.570 in
                // y, after which the inner edge begins.
                pList.Add(new PointF(8.521f * w, 13.938f * w));

                pList.Add(new PointF(9.109f * w, 13.486f * w));

                pList.Add(new PointF(9.709f * w, 13.048f * w));

                pList.Add(new PointF(10.320f * w, 12.624f * w));

                pList.Add(new PointF(10.943f * w, 12.215f * w));

                pList.Add(new PointF(11.577f * w, 11.824f * w));

                pList.Add(new PointF(12.222f * w, 11.452f * w));

                pList.Add(new PointF(12.877f * w, 11.101f * w));

                pList.Add(new PointF(13.543f * w, 10.771f * w));

                pList.Add(new PointF(14.218f * w, 10.464f * w));

                pList.Add(new PointF(14.904f * w, 10.182f * w));

                pList.Add(new PointF(15.310f * w, 10.028f * w));

                pList.Add(new PointF(16.302f * w, 9.696f * w));

                pList.Add(new PointF(17.013f * w, 9.493f * w));

                pList.Add(new PointF(17.732f * w, 9.314f * w));

                pList.Add(new PointF(18.457f * w, 9.160f * w));

                pList.Add(new PointF(19.188f * w, 9.029f * w));

                pList.Add(new PointF(19.924f * w, 8.920f * w));

                pList.Add(new PointF(20.663f * w, 8.833f * w));

                pList.Add(new PointF(21.406f * w, 8.767f * w));

                pList.Add(new PointF(22.152f * w, 8.721f * w));

                pList.Add(new PointF(22.581f * w, 8.703f * w));

                // Smallest y on the small-y inner edge, 8.687 at x 23.647.
                pList.Add(new PointF(23.647f * w, 8.687f * w));

                pList.Add(new PointF(24.394f * w, 8.702f * w));

                pList.Add(new PointF(25.140f * w, 8.743f * w));

                pList.Add(new PointF(25.882f * w, 8.813f * w));

                pList.Add(new PointF(26.619f * w, 8.913f * w));

                pList.Add(new PointF(27.350f * w, 9.048f * w));

                pList.Add(new PointF(28.074f * w, 9.219f * w));

                pList.Add(new PointF(28.790f * w, 9.430f * w));

                pList.Add(new PointF(29.496f * w, 9.683f * w));
                pList.Add(new PointF(30.273f * w, 10.022f * w));

                pList.Add(new PointF(30.868f * w, 10.331f * w));

                pList.Add(new PointF(31.505f * w, 10.740f * w));

                pList.Add(new PointF(32.067f * w, 11.226f * w));

                pList.Add(new PointF(32.498f * w, 11.763f * w));

                pList.Add(new PointF(32.842f * w, 12.472f * w));

                pList.Add(new PointF(33.019f * w, 13.205f * w));

                // Widest inner point of the small-y bowl, x 33.039 at y 14.107. The outer edge is
                // at 41.890, about 8.85 away.
                pList.Add(new PointF(33.039f * w, 14.107f * w));

                pList.Add(new PointF(32.933f * w, 14.711f * w));

                pList.Add(new PointF(32.679f * w, 15.424f * w));

                pList.Add(new PointF(32.304f * w, 16.088f * w));

                pList.Add(new PointF(31.826f * w, 16.687f * w));

                pList.Add(new PointF(31.058f * w, 17.353f * w));

                pList.Add(new PointF(30.624f * w, 17.623f * w));

                pList.Add(new PointF(29.935f * w, 17.934f * w));

                // Last Series F point. AddPolygon closes from (29.212, 18.127) to the start
                // (28.474, 18.193), forming the small-y side of the middle arm.
                pList.Add(new PointF(29.212f * w, 18.127f * w));
            }
            else if ((SeriesCode == CharacterSeries.EMod) || (SeriesCode == CharacterSeries.Lower))
            {
                //Based on Series Emod characters

                pList.Add(new PointF(23.012f * w, 17.651f * w));
                // Both EMod and Lower reach this branch, so a Lower request gets exactly the EMod
                // outline and the same Width and Height. The first point (23.012, 17.651) and this
                // one form a step along y 17.651 to the middle arm's left cut at x 19.784.
                pList.Add(new PointF(19.784f * w, 17.651f * w));
                // Left cut of the middle arm from y 17.651 to 27.763, 10.112 units thick, the
                // thickest middle arm of all the branches.
                pList.Add(new PointF(19.784f * w, 27.763f * w));
                pList.Add(new PointF(23.012f * w, 27.763f * w));
                pList.Add(new PointF(23.654f * w, 27.803f * w));
                pList.Add(new PointF(24.289f * w, 27.918f * w));
                pList.Add(new PointF(24.914f * w, 28.099f * w));
                pList.Add(new PointF(25.525f * w, 28.336f * w));
                pList.Add(new PointF(26.119f * w, 28.620f * w));
                pList.Add(new PointF(26.548f * w, 28.857f * w));
                pList.Add(new PointF(27.239f * w, 29.295f * w));
                pList.Add(new PointF(27.757f * w, 29.683f * w));
                pList.Add(new PointF(28.243f * w, 30.108f * w));
                pList.Add(new PointF(28.691f * w, 30.572f * w));
                pList.Add(new PointF(28.985f * w, 30.926f * w));
                pList.Add(new PointF(29.459f * w, 31.625f * w));
                pList.Add(new PointF(29.763f * w, 32.207f * w));
                pList.Add(new PointF(30.003f * w, 32.818f * w));
                pList.Add(new PointF(30.171f * w, 33.450f * w));
                // Widest inner point of the large-y bowl, x 30.265 at y 34.336. The outer edge is
                // at 39.847, about 9.6 away.
                pList.Add(new PointF(30.265f * w, 34.336f * w));
                pList.Add(new PointF(30.251f * w, 34.753f * w));
                pList.Add(new PointF(30.157f * w, 35.405f * w));
                pList.Add(new PointF(29.977f * w, 36.041f * w));
                pList.Add(new PointF(29.719f * w, 36.647f * w));
                pList.Add(new PointF(29.388f * w, 37.209f * w));

                pList.Add(new PointF(29.170f * w, 37.504f * w));

                pList.Add(new PointF(28.532f * w, 38.157f * w));

                pList.Add(new PointF(28.022f * w, 38.545f * w));

                pList.Add(new PointF(27.470f * w, 38.883f * w));

                pList.Add(new PointF(26.884f * w, 39.180f * w));

                pList.Add(new PointF(26.274f * w, 39.441f * w));

                pList.Add(new PointF(25.649f * w, 39.674f * w));

                pList.Add(new PointF(25.030f * w, 39.880f * w));

                pList.Add(new PointF(24.385f * w, 40.078f * w));

                pList.Add(new PointF(23.755f * w, 40.255f * w));

                pList.Add(new PointF(23.125f * w, 40.413f * w));

                pList.Add(new PointF(22.495f * w, 40.550f * w));

                pList.Add(new PointF(21.864f * w, 40.665f * w));

                pList.Add(new PointF(21.232f * w, 40.756f * w));

                pList.Add(new PointF(20.596f * w, 40.820f * w));

                pList.Add(new PointF(19.975f * w, 40.856f * w));

                // Largest y on this inner edge, 40.865 at x 19.314.
                pList.Add(new PointF(19.314f * w, 40.865f * w));

                pList.Add(new PointF(18.670f * w, 40.843f * w));

                pList.Add(new PointF(18.025f * w, 40.791f * w));

                pList.Add(new PointF(17.381f * w, 40.710f * w));

                pList.Add(new PointF(16.741f * w, 40.599f * w));

                pList.Add(new PointF(16.107f * w, 40.458f * w));

                pList.Add(new PointF(15.480f * w, 40.287f * w));

                pList.Add(new PointF(14.981f * w, 40.127f * w));

                pList.Add(new PointF(14.257f * w, 39.856f * w));

                pList.Add(new PointF(13.662f * w, 39.597f * w));

                pList.Add(new PointF(13.081f * w, 39.310f * w));

                pList.Add(new PointF(12.513f * w, 38.998f * w));

                pList.Add(new PointF(11.959f * w, 38.661f * w));

                pList.Add(new PointF(11.420f * w, 38.301f * w));

                pList.Add(new PointF(10.898f * w, 37.918f * w));

                pList.Add(new PointF(10.169f * w, 37.328f * w));

                pList.Add(new PointF(9.903f * w, 37.094f * w));
                pList.Add(new PointF(9.431f * w, 36.654f * w));
                pList.Add(new PointF(8.974f * w, 36.200f * w));
                pList.Add(new PointF(8.529f * w, 35.733f * w));
                pList.Add(new PointF(8.096f * w, 35.256f * w));
                // The inner edge ends at (7.671, 34.771), and the stroke-end cut follows.
                pList.Add(new PointF(7.671f * w, 34.771f * w));
                // Slanted cut across the large-y stroke end to (0, 40.559), a rise of 5.788 in y.
                // x = 0 is the smallest x of this outline.
                pList.Add(new PointF(0f * w, 40.559f * w));

                pList.Add(new PointF(0.518f * w, 41.230f * w));

                pList.Add(new PointF(1.060f * w, 41.883f * w));

                pList.Add(new PointF(1.622f * w, 42.517f * w));

                pList.Add(new PointF(2.205f * w, 43.135f * w));

                pList.Add(new PointF(2.807f * w, 43.736f * w));

                pList.Add(new PointF(3.425f * w, 44.322f * w));

                pList.Add(new PointF(4.326f * w, 45.125f * w));

                pList.Add(new PointF(4.708f * w, 45.451f * w));

                pList.Add(new PointF(5.371f * w, 45.994f * w));

                pList.Add(new PointF(6.048f * w, 46.517f * w));

                pList.Add(new PointF(6.740f * w, 47.019f * w));

                pList.Add(new PointF(7.448f * w, 47.496f * w));

                pList.Add(new PointF(8.171f * w, 47.944f * w));

                pList.Add(new PointF(8.911f * w, 48.359f * w));

                pList.Add(new PointF(9.667f * w, 48.740f * w));

                pList.Add(new PointF(10.295f * w, 49.021f * w));

                pList.Add(new PointF(11.231f * w, 49.383f * w));

                pList.Add(new PointF(12.036f * w, 49.648f * w));

                pList.Add(new PointF(12.852f * w, 49.882f * w));

                pList.Add(new PointF(13.678f * w, 50.090f * w));

                pList.Add(new PointF(14.511f * w, 50.275f * w));

                pList.Add(new PointF(15.229f * w, 50.420f * w));

                pList.Add(new PointF(16.188f * w, 50.595f * w));

                pList.Add(new PointF(17.029f * w, 50.728f * w));

                pList.Add(new PointF(17.871f * w, 50.836f * w));

                pList.Add(new PointF(18.716f * w, 50.915f * w));

                // Largest y of this outline, 50.966 at x 19.979.
                pList.Add(new PointF(19.979f * w, 50.966f * w));
                pList.Add(new PointF(20.409f * w, 50.963f * w));
                pList.Add(new PointF(21.257f * w, 50.926f * w));

                pList.Add(new PointF(22.103f * w, 50.851f * w));

                pList.Add(new PointF(22.947f * w, 50.740f * w));

                pList.Add(new PointF(23.787f * w, 50.596f * w));

                pList.Add(new PointF(24.912f * w, 50.355f * w));

                pList.Add(new PointF(25.448f * w, 50.222f * w));

                pList.Add(new PointF(26.266f * w, 49.994f * w));

                pList.Add(new PointF(27.076f * w, 49.741f * w));

                pList.Add(new PointF(27.878f * w, 49.462f * w));

                pList.Add(new PointF(28.671f * w, 49.158f * w));

                pList.Add(new PointF(29.722f * w, 48.709f * w));

                pList.Add(new PointF(30.230f * w, 48.473f * w));

                pList.Add(new PointF(30.994f * w, 48.093f * w));

                pList.Add(new PointF(31.744f * w, 47.685f * w));

                pList.Add(new PointF(32.478f * w, 47.248f * w));

                pList.Add(new PointF(33.191f * w, 46.781f * w));

                pList.Add(new PointF(33.882f * w, 46.282f * w));

                pList.Add(new PointF(34.547f * w, 45.751f * w));

                pList.Add(new PointF(35.384f * w, 44.992f * w));

                pList.Add(new PointF(35.789f * w, 44.582f * w));

                pList.Add(new PointF(36.361f * w, 43.945f * w));

                pList.Add(new PointF(36.896f * w, 43.276f * w));

                pList.Add(new PointF(37.391f * w, 42.577f * w));

                pList.Add(new PointF(37.846f * w, 41.852f * w));

                pList.Add(new PointF(38.256f * w, 41.102f * w));

                pList.Add(new PointF(38.619f * w, 40.330f * w));

                pList.Add(new PointF(38.854f * w, 39.754f * w));

                pList.Add(new PointF(39.198f * w, 38.731f * w));

                pList.Add(new PointF(39.414f * w, 37.909f * w));

                pList.Add(new PointF(39.584f * w, 37.075f * w));

                pList.Add(new PointF(39.710f * w, 36.232f * w));

                pList.Add(new PointF(39.795f * w, 35.382f * w));

                pList.Add(new PointF(39.827f * w, 34.881f * w));

                // Widest point, x 39.847 at y 33.671, so Width is 39.847 times w.
                pList.Add(new PointF(39.847f * w, 33.671f * w));

                pList.Add(new PointF(39.809f * w, 32.817f * w));

                pList.Add(new PointF(39.724f * w, 31.968f * w));

                pList.Add(new PointF(39.588f * w, 31.128f * w));

                pList.Add(new PointF(39.396f * w, 30.301f * w));

                pList.Add(new PointF(39.277f * w, 29.887f * w));

                pList.Add(new PointF(38.837f * w, 28.699f * w));

                pList.Add(new PointF(38.474f * w, 27.927f * w));

                pList.Add(new PointF(38.062f * w, 27.179f * w));

                pList.Add(new PointF(37.606f * w, 26.454f * w));

                pList.Add(new PointF(37.110f * w, 25.754f * w));

                pList.Add(new PointF(36.473f * w, 24.956f * w));

                pList.Add(new PointF(36.019f * w, 24.439f * w));

                pList.Add(new PointF(35.429f * w, 23.827f * w));

                pList.Add(new PointF(34.809f * w, 23.247f * w));

                // Waist notch at (34.158, 22.703), with x 34.809 before it and 34.690 after it.
                pList.Add(new PointF(34.158f * w, 22.703f * w));

                pList.Add(new PointF(34.690f * w, 22.135f * w));

                pList.Add(new PointF(35.154f * w, 21.510f * w));

                pList.Add(new PointF(35.564f * w, 20.840f * w));

                pList.Add(new PointF(36.045f * w, 19.901f * w));

                pList.Add(new PointF(36.264f * w, 19.422f * w));

                pList.Add(new PointF(36.566f * w, 18.693f * w));

                pList.Add(new PointF(36.835f * w, 17.954f * w));

                pList.Add(new PointF(37.066f * w, 17.206f * w));

                pList.Add(new PointF(37.257f * w, 16.449f * w));

                pList.Add(new PointF(37.404f * w, 15.685f * w));

                pList.Add(new PointF(37.505f * w, 14.907f * w));

                pList.Add(new PointF(37.556f * w, 14.138f * w));

                // Widest point of the small-y bowl's outer edge, x 37.559 at y 13.359.
                pList.Add(new PointF(37.559f * w, 13.359f * w));

                pList.Add(new PointF(37.516f * w, 12.578f * w));

                pList.Add(new PointF(37.428f * w, 11.799f * w));

                pList.Add(new PointF(37.296f * w, 11.023f * w));

                pList.Add(new PointF(37.123f * w, 10.253f * w));

                pList.Add(new PointF(37.016f * w, 9.852f * w));

                pList.Add(new PointF(36.657f * w, 8.740f * w));

                pList.Add(new PointF(36.365f * w, 8.005f * w));

                pList.Add(new PointF(36.031f * w, 7.290f * w));

                pList.Add(new PointF(35.655f * w, 6.599f * w));

                pList.Add(new PointF(35.237f * w, 5.938f * w));

                pList.Add(new PointF(34.775f * w, 5.310f * w));

                pList.Add(new PointF(34.396f * w, 4.859f * w));

                pList.Add(new PointF(33.721f * w, 4.171f * w));

                pList.Add(new PointF(33.133f * w, 3.660f * w));

                pList.Add(new PointF(32.512f * w, 3.185f * w));

                pList.Add(new PointF(31.863f * w, 2.742f * w));

                pList.Add(new PointF(31.191f * w, 2.330f * w));

                pList.Add(new PointF(30.500f * w, 1.945f * w));

                pList.Add(new PointF(29.644f * w, 1.511f * w));

                pList.Add(new PointF(29.086f * w, 1.249f * w));

                pList.Add(new PointF(28.368f * w, 0.935f * w));

                pList.Add(new PointF(27.643f * w, 0.643f * w));

                pList.Add(new PointF(26.911f * w, 0.376f * w));

                pList.Add(new PointF(26.171f * w, 0.133f * w));

                pList.Add(new PointF(25.425f * w, -0.085f * w));

                pList.Add(new PointF(25.015f * w, -0.192f * w));

                pList.Add(new PointF(23.909f * w, -0.441f * w));

                pList.Add(new PointF(23.141f * w, -0.579f * w));

                pList.Add(new PointF(22.368f * w, -0.691f * w));

                pList.Add(new PointF(21.591f * w, -0.774f * w));

                pList.Add(new PointF(20.810f * w, -0.831f * w));

                // Smallest y, -0.860 at x 19.960, so Height = 50.966 + 0.860 = 51.826, times w,
                // the tallest measured extent among the branches.
                pList.Add(new PointF(19.960f * w, -0.860f * w));
                pList.Add(new PointF(19.244f * w, -0.859f * w));

                pList.Add(new PointF(18.460f * w, -0.830f * w));

                pList.Add(new PointF(17.680f * w, -0.771f * w));

                pList.Add(new PointF(16.903f * w, -0.679f * w));

                pList.Add(new PointF(16.133f * w, -0.554f * w));

                pList.Add(new PointF(15.028f * w, -0.310f * w));

                pList.Add(new PointF(14.617f * w, -0.199f * w));

                pList.Add(new PointF(13.874f * w, 0.031f * w));

                pList.Add(new PointF(13.140f * w, 0.291f * w));

                pList.Add(new PointF(12.415f * w, 0.577f * w));

                pList.Add(new PointF(11.696f * w, 0.885f * w));

                pList.Add(new PointF(10.984f * w, 1.211f * w));

                pList.Add(new PointF(10.217f * w, 1.579f * w));

                pList.Add(new PointF(9.574f * w, 1.900f * w));

                pList.Add(new PointF(8.878f * w, 2.262f * w));

                pList.Add(new PointF(8.191f * w, 2.639f * w));

                pList.Add(new PointF(7.515f * w, 3.033f * w));

                pList.Add(new PointF(6.854f * w, 3.447f * w));

                pList.Add(new PointF(6.210f * w, 3.885f * w));

                pList.Add(new PointF(5.585f * w, 4.348f * w));

                pList.Add(new PointF(5.164f * w, 4.687f * w));

                pList.Add(new PointF(4.403f * w, 5.362f * w));

                pList.Add(new PointF(3.846f * w, 5.909f * w));

                pList.Add(new PointF(3.311f * w, 6.479f * w));

                pList.Add(new PointF(2.797f * w, 7.068f * w));

                // Last outer-edge point, at (2.302, 7.672), before the small-y stroke end.
                pList.Add(new PointF(2.302f * w, 7.672f * w));

                // Slanted cut across the small-y stroke end to (9.613, 14.186), a rise of 6.514 in
                // y, after which the inner edge begins.
                pList.Add(new PointF(9.613f * w, 14.186f * w));

                pList.Add(new PointF(10.029f * w, 13.749f * w));

                pList.Add(new PointF(10.451f * w, 13.319f * w));

                pList.Add(new PointF(10.883f * w, 12.896f * w));

                pList.Add(new PointF(11.325f * w, 12.485f * w));

                pList.Add(new PointF(11.780f * w, 12.089f * w));

                pList.Add(new PointF(12.250f * w, 11.711f * w));

                pList.Add(new PointF(12.961f * w, 11.200f * w));

                pList.Add(new PointF(13.244f * w, 11.019f * w));

                pList.Add(new PointF(13.769f * w, 10.710f * w));

                pList.Add(new PointF(14.311f * w, 10.427f * w));

                pList.Add(new PointF(14.868f * w, 10.171f * w));

                pList.Add(new PointF(15.439f * w, 9.941f * w));

                pList.Add(new PointF(16.020f * w, 9.739f * w));

                pList.Add(new PointF(16.610f * w, 9.564f * w));

                pList.Add(new PointF(17.206f * w, 9.418f * w));

                pList.Add(new PointF(17.808f * w, 9.301f * w));

                pList.Add(new PointF(18.412f * w, 9.214f * w));

                pList.Add(new PointF(19.017f * w, 9.156f * w));

                pList.Add(new PointF(19.621f * w, 9.129f * w));

                // Smallest y on the small-y inner edge, 9.127 at x 19.964.
                pList.Add(new PointF(19.964f * w, 9.127f * w));

                pList.Add(new PointF(20.817f * w, 9.167f * w));

                pList.Add(new PointF(21.409f * w, 9.232f * w));

                pList.Add(new PointF(21.999f * w, 9.326f * w));

                pList.Add(new PointF(22.587f * w, 9.447f * w));

                pList.Add(new PointF(23.173f * w, 9.596f * w));

                pList.Add(new PointF(23.759f * w, 9.772f * w));

                pList.Add(new PointF(24.344f * w, 9.973f * w));

                pList.Add(new PointF(24.836f * w, 10.161f * w));

                pList.Add(new PointF(25.512f * w, 10.451f * w));

                pList.Add(new PointF(26.071f * w, 10.741f * w));

                pList.Add(new PointF(26.585f * w, 11.079f * w));

                pList.Add(new PointF(27.034f * w, 11.477f * w));

                pList.Add(new PointF(27.456f * w, 12.048f * w));

                pList.Add(new PointF(27.651f * w, 12.492f * w));

                pList.Add(new PointF(27.794f * w, 13.098f * w));

                // Widest inner point of the small-y bowl, x 27.824 at y 13.728. The outer edge is
                // at 37.559, about 9.7 away.
                pList.Add(new PointF(27.824f * w, 13.728f * w));

                pList.Add(new PointF(27.740f * w, 14.350f * w));

                pList.Add(new PointF(27.578f * w, 14.849f * w));

                pList.Add(new PointF(27.235f * w, 15.446f * w));

                pList.Add(new PointF(26.838f * w, 15.901f * w));

                pList.Add(new PointF(26.373f * w, 16.303f * w));

                pList.Add(new PointF(25.630f * w, 16.799f * w));

                pList.Add(new PointF(25.320f * w, 16.975f * w));

                pList.Add(new PointF(24.764f * w, 17.248f * w));

                pList.Add(new PointF(24.193f * w, 17.461f * w));

                // Last point of this outline. AddPolygon closes from (23.609, 17.601) to the start
                // (23.012, 17.651), forming the small-y side of the middle arm.
                pList.Add(new PointF(23.609f * w, 17.601f * w));
            }

            //Set the points
            character.CharacterPoints.Add(pList);

            //Get width and height
            float maxX = pList.Select(points => points.X).Min();
            // maxX, on the line above, receives the smallest x and maxWidth the largest; each
            // Select walks pList again. If pList is empty because SeriesCode matched no branch,
            // Min on an empty float sequence throws InvalidOperationException, so the method fails
            // before building any path.
            float maxWidth = pList.Select(points => points.X).Max();
            // minY and maxHeight are the smallest and largest y. Every coordinate was multiplied
            // by w before this point, so these extents are already in output units and need no
            // further scaling.
            float minY = pList.Select(points => points.Y).Min();
            float maxHeight = pList.Select(points => points.Y).Max();
            // Width is an extent, not a right edge: the outline is not shifted, so its left side
            // stays wherever the smallest x lies. For Series A with w = 1 that is -0.017, giving
            // Width = 17.742 - (-0.017) = 17.759; in every other branch the smallest x is exactly
            // 0 and Width equals the largest x.
            character.Width = maxWidth - maxX;
            // Height likewise includes each outline's small overshoot below y = 0: Series A gives
            // 50.775 - (-0.818) = 51.593, times w. With a negative w the largest and smallest
            // values swap places, but the difference stays positive.
            character.Height = maxHeight - minY;

            //Now do the paths
            GraphicsPath gph = new GraphicsPath();

            // AddPolygon adds the points as one closed figure, joining the last point to the
            // first, which is why no branch repeats its starting point. ToArray is needed because
            // AddPolygon takes a PointF array, not a list.
            gph.AddPolygon(pList.ToArray());

            // The path is handed to the Character and not disposed here. GraphicsPath wraps a GDI+
            // object and implements IDisposable, so whoever keeps the returned Character is
            // responsible for disposing its paths.
            character.CharacterPaths.Add(gph);

            // The returned Character carries the point list and the path built from the same
            // points, so callers can use either form and get the same outline.
            return character;

        }
    }

}
