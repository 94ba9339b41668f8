/*
 * Builds the outline of a P-shaped glyph for whichever letter series the instance is set to,
 * scaled to a requested height. One branch per series fills two point lists: an outer ring for the
 * whole shape and an inner ring for the hole in the bowl. Every coordinate is multiplied by a
 * single scale factor. The method then measures the outer ring to set the glyph's width and
 * height. It stores both rings twice on the returned Character, as point lists in CharacterPoints
 * and as GDI+ polygons in CharacterPaths, outer first and inner second in each. It only reads the
 * instance's SeriesCode and DefaultHeight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

/*-----
Documentation
type: public class
namespace: GARDANIA.MUTCD.Characters
summary:
    Defines the characters in the MUTCD font.
------*/

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /*-----
        Documentation
        type: public method
        namespace: GARDANIA.MUTCD.Characters
        summary:
            Generates the character definition for the P character in the MUTCD font.
        arguments:
        - name: CharacterHeight
          class: System.Single
          summary: The height of the character to be generated, used for scaling.
        returns:
          class: GARDANIA.MUTCD.Characters.Character
          summary: Returns the character definition for the P character.
        ------*/
        public Character P(float CharacterHeight)
        {
            // Ratio applied uniformly to every x and y literal below, so the glyph keeps its
            // proportions at any size. If CharacterHeight is twice DefaultHeight, Scale is 2 and
            // the series A stem corner (4.284, 50) lands at (8.568, 100). A CharacterHeight of 0
            // collapses every point onto the origin and gives zero width and height. A negative
            // one mirrors the shape through the origin, while Width and Height stay non-negative
            // because they are max minus min. A DefaultHeight of 0 makes this float division yield
            // infinity or NaN instead of throwing.
            float Scale = CharacterHeight / this.DefaultHeight;
            // The Character handed back to the caller. CharacterPoints and CharacterPaths are
            // appended to below without being created here, so this relies on the Character
            // constructor providing both lists already instantiated.
            Character output = new Character();

            // Outer boundary of the glyph, with stem and bowl traced as one closed polygon.
            // Consecutive entries are joined by straight segments, so the bowl's curve is
            // approximated by many short chords. The last point is not a repeat of the first; the
            // closing edge back to the first point is left to AddPolygon.
            List<PointF> ExteriorRing = new List<PointF>();
            // Boundary of the counter, the enclosed hole inside the bowl. It is built and stored
            // as its own polygon, and nothing in this method subtracts it from the outer ring.
            // Whatever draws or fills CharacterPaths decides how the hole is applied.
            List<PointF> InteriorRing = new List<PointF>();
            // Only the first branch whose series matches runs, checked in the order A, B, C, D, E,
            // F, EMod, Lower. If SeriesCode equals none of them, both lists stay empty and the Min
            // call on the outer ring's x values throws InvalidOperationException, so no Character
            // is returned for an unlisted series.
            if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.A)
            {
                // The series A outer ring starts on the top edge of the bowl and runs left to the
                // top-left corner. It then goes down the stem's left side, across the foot and
                // back up the stem's right side before tracing the bowl. With System.Drawing's y
                // axis pointing down, y 0 is the top edge and y 50 is the bottom of the stem in
                // unscaled units.
                ExteriorRing.Add(new PointF(7.394F * Scale, 0F * Scale));
                // Top-left corner of the glyph. Its x of 0 is the minimum x for this series, so
                // XMin below is 0 and Width equals XMax.
                ExteriorRing.Add(new PointF(0F * Scale, 0F * Scale));
                // Bottom-left corner. Its y of 50 is the largest y in series A, which gives an
                // unscaled Height of 50 because the smallest y is 0.
                ExteriorRing.Add(new PointF(0 * Scale, 50F * Scale));
                // The stem foot spans x 0 to 4.284, the stem thickness for series A. The counter's
                // left edge reuses x 4.284, so the hole sits flush against the stem.
                ExteriorRing.Add(new PointF(4.284F * Scale, 50F * Scale));
                // The stem's right side rises to y 28.039, where the underside of the bowl meets
                // the stem. From here the points run rightward along the underside before curving.
                ExteriorRing.Add(new PointF(4.284F * Scale, 28.039F * Scale));
                ExteriorRing.Add(new PointF(6.772F * Scale, 28.039F * Scale));
                // From here the points climb the bowl's outer curve. y falls steadily toward 0 the
                // whole way, while x grows to its maximum and then shrinks back, giving a rounded
                // right side made of straight chords.
                ExteriorRing.Add(new PointF(7.486F * Scale, 28.007F * Scale));
                ExteriorRing.Add(new PointF(8.198F * Scale, 27.915F * Scale));
                ExteriorRing.Add(new PointF(8.902F * Scale, 27.763F * Scale));
                ExteriorRing.Add(new PointF(9.592F * Scale, 27.555F * Scale));
                ExteriorRing.Add(new PointF(10.296F * Scale, 27.279F * Scale));
                ExteriorRing.Add(new PointF(10.911F * Scale, 26.980F * Scale));
                ExteriorRing.Add(new PointF(11.532F * Scale, 26.618F * Scale));
                ExteriorRing.Add(new PointF(12.125F * Scale, 26.211F * Scale));
                ExteriorRing.Add(new PointF(12.687F * Scale, 25.763F * Scale));
                ExteriorRing.Add(new PointF(13.216F * Scale, 25.276F * Scale));
                ExteriorRing.Add(new PointF(13.613F * Scale, 24.862F * Scale));
                ExteriorRing.Add(new PointF(14.167F * Scale, 24.201F * Scale));
                ExteriorRing.Add(new PointF(14.588F * Scale, 23.620F * Scale));
                ExteriorRing.Add(new PointF(14.974F * Scale, 23.013F * Scale));
                ExteriorRing.Add(new PointF(15.324F * Scale, 22.384F * Scale));
                ExteriorRing.Add(new PointF(15.640F * Scale, 21.735F * Scale));
                ExteriorRing.Add(new PointF(15.921F * Scale, 21.071F * Scale));
                ExteriorRing.Add(new PointF(16.168F * Scale, 20.394F * Scale));
                ExteriorRing.Add(new PointF(16.308F * Scale, 19.959F * Scale));
                ExteriorRing.Add(new PointF(16.564F * Scale, 19.014F * Scale));
                ExteriorRing.Add(new PointF(16.715F * Scale, 18.314F * Scale));
                ExteriorRing.Add(new PointF(16.837F * Scale, 17.609F * Scale));
                ExteriorRing.Add(new PointF(16.934F * Scale, 16.900F * Scale));
                ExteriorRing.Add(new PointF(17.005F * Scale, 16.189F * Scale));
                ExteriorRing.Add(new PointF(17.068F * Scale, 15.193F * Scale));
                ExteriorRing.Add(new PointF(17.083F * Scale, 14.762F * Scale));
                // Rightmost point of series A, at x 17.092. With XMin 0 the unscaled Width is
                // 17.092, and at Scale 2 the stored Width would be 34.184.
                ExteriorRing.Add(new PointF(17.092F * Scale, 14.048F * Scale));
                ExteriorRing.Add(new PointF(17.079F * Scale, 13.335F * Scale));
                ExteriorRing.Add(new PointF(17.045F * Scale, 12.622F * Scale));
                ExteriorRing.Add(new PointF(16.989F * Scale, 11.910F * Scale));
                ExteriorRing.Add(new PointF(16.909F * Scale, 11.198F * Scale));
                ExteriorRing.Add(new PointF(16.806F * Scale, 10.487F * Scale));
                ExteriorRing.Add(new PointF(16.723F * Scale, 10.014F * Scale));
                ExteriorRing.Add(new PointF(16.523F * Scale, 9.071F * Scale));
                ExteriorRing.Add(new PointF(16.341F * Scale, 8.370F * Scale));
                ExteriorRing.Add(new PointF(16.127F * Scale, 7.680F * Scale));
                ExteriorRing.Add(new PointF(15.881F * Scale, 7.004F * Scale));
                ExteriorRing.Add(new PointF(15.599F * Scale, 6.346F * Scale));
                ExteriorRing.Add(new PointF(15.279F * Scale, 5.710F * Scale));
                ExteriorRing.Add(new PointF(14.926F * Scale, 5.110F * Scale));
                ExteriorRing.Add(new PointF(14.518F * Scale, 4.519F * Scale));
                ExteriorRing.Add(new PointF(14.076F * Scale, 3.965F * Scale));
                ExteriorRing.Add(new PointF(13.598F * Scale, 3.439F * Scale));
                ExteriorRing.Add(new PointF(13.087F * Scale, 2.937F * Scale));
                ExteriorRing.Add(new PointF(12.545F * Scale, 2.458F * Scale));
                ExteriorRing.Add(new PointF(11.975F * Scale, 2.000F * Scale));
                ExteriorRing.Add(new PointF(11.609F * Scale, 1.727F * Scale));
                ExteriorRing.Add(new PointF(10.763F * Scale, 1.150F * Scale));
                ExteriorRing.Add(new PointF(10.125F * Scale, 0.777F * Scale));
                ExteriorRing.Add(new PointF(9.468F * Scale, 0.461F * Scale));
                ExteriorRing.Add(new PointF(8.793F * Scale, 0.215F * Scale));
                // Last point of the bowl, just below the top edge. AddPolygon closes the figure
                // with a segment back to the first point (7.394, 0), which finishes the bowl's top
                // edge.
                ExteriorRing.Add(new PointF(8.101F * Scale, 0.056F * Scale));

                // The series A counter starts on its lower edge at y 23.481. It follows the inner
                // curve of the bowl upward, tracking the outer curve at a smaller size. Every
                // point lies inside the outer ring's x range of 0 to 17.092 and y range of 0 to
                // 50, which is why measuring only the outer ring still gives the full glyph
                // bounds.
                InteriorRing.Add(new PointF(6.150F * Scale, 23.481F * Scale));
                InteriorRing.Add(new PointF(6.763F * Scale, 23.458F * Scale));
                InteriorRing.Add(new PointF(7.376F * Scale, 23.385F * Scale));
                InteriorRing.Add(new PointF(7.981F * Scale, 23.259F * Scale));
                InteriorRing.Add(new PointF(8.567F * Scale, 23.072F * Scale));
                InteriorRing.Add(new PointF(9.052F * Scale, 22.859F * Scale));
                InteriorRing.Add(new PointF(9.651F * Scale, 22.503F * Scale));
                InteriorRing.Add(new PointF(10.138F * Scale, 22.125F * Scale));
                InteriorRing.Add(new PointF(10.586F * Scale, 21.696F * Scale));
                InteriorRing.Add(new PointF(10.992F * Scale, 21.222F * Scale));
                InteriorRing.Add(new PointF(11.354F * Scale, 20.713F * Scale));
                InteriorRing.Add(new PointF(11.747F * Scale, 20.028F * Scale));
                InteriorRing.Add(new PointF(11.937F * Scale, 19.621F * Scale));
                InteriorRing.Add(new PointF(12.159F * Scale, 19.050F * Scale));
                InteriorRing.Add(new PointF(12.339F * Scale, 18.466F * Scale));
                InteriorRing.Add(new PointF(12.482F * Scale, 17.871F * Scale));
                InteriorRing.Add(new PointF(12.593F * Scale, 17.267F * Scale));
                InteriorRing.Add(new PointF(12.675F * Scale, 16.657F * Scale));
                InteriorRing.Add(new PointF(12.734F * Scale, 16.042F * Scale));
                InteriorRing.Add(new PointF(12.784F * Scale, 15.193F * Scale));
                InteriorRing.Add(new PointF(12.798F * Scale, 14.809F * Scale));
                // Rightmost point of the counter, at x 12.807. Its distance to the outer extreme
                // of 17.092 is 4.285, within a thousandth of the 4.284 stem thickness, so the
                // bowl's stroke at its widest point matches the stem.
                InteriorRing.Add(new PointF(12.807F * Scale, 14.194F * Scale));
                InteriorRing.Add(new PointF(12.799F * Scale, 13.580F * Scale));
                InteriorRing.Add(new PointF(12.770F * Scale, 12.969F * Scale));
                InteriorRing.Add(new PointF(12.718F * Scale, 12.361F * Scale));
                InteriorRing.Add(new PointF(12.640F * Scale, 11.755F * Scale));
                InteriorRing.Add(new PointF(12.533F * Scale, 11.154F * Scale));
                InteriorRing.Add(new PointF(12.394F * Scale, 10.556F * Scale));
                InteriorRing.Add(new PointF(12.300F * Scale, 10.221F * Scale));
                InteriorRing.Add(new PointF(12.011F * Scale, 9.378F * Scale));
                InteriorRing.Add(new PointF(11.765F * Scale, 8.804F * Scale));
                InteriorRing.Add(new PointF(11.481F * Scale, 8.248F * Scale));
                InteriorRing.Add(new PointF(11.160F * Scale, 7.714F * Scale));
                InteriorRing.Add(new PointF(10.800F * Scale, 7.206F * Scale));
                InteriorRing.Add(new PointF(10.402F * Scale, 6.731F * Scale));
                InteriorRing.Add(new PointF(9.965F * Scale, 6.292F * Scale));
                InteriorRing.Add(new PointF(9.260F * Scale, 5.732F * Scale));
                InteriorRing.Add(new PointF(8.971F * Scale, 5.547F * Scale));
                InteriorRing.Add(new PointF(8.419F * Scale, 5.254F * Scale));
                InteriorRing.Add(new PointF(7.840F * Scale, 5.029F * Scale));
                InteriorRing.Add(new PointF(7.242F * Scale, 4.885F * Scale));
                InteriorRing.Add(new PointF(6.634F * Scale, 4.834F * Scale));
                // Top-left corner of the counter. The inner ring runs straight left to x 4.284 at
                // y 4.834 and then down the stem's inner side, giving the hole square corners
                // where it meets the stem. The top stroke of the bowl is 4.834 thick.
                InteriorRing.Add(new PointF(4.284F * Scale, 4.834F * Scale));
                // Bottom-left corner of the counter, at the same y 23.481 as the first point, so
                // the closing edge is horizontal. The bowl's lower stroke, between y 23.481 and
                // the outer ring's 28.039, is 4.558 thick.
                InteriorRing.Add(new PointF(4.284F * Scale, 23.481F * Scale));
            }
            else if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.B)
            {
                // The series B outer ring begins on the bowl's underside where it leaves the stem,
                // not on the top edge as in A. It runs right and up around the bowl first, and its
                // stem part comes last. The first point's x of 9.371 reappears on the top edge, so
                // the bowl's flat top and flat underside end at the same x.
                ExteriorRing.Add(new PointF(9.371F * Scale, 28.171F * Scale));
                ExteriorRing.Add(new PointF(9.916F * Scale, 28.145F * Scale));
                ExteriorRing.Add(new PointF(10.458F * Scale, 28.071F * Scale));
                ExteriorRing.Add(new PointF(10.995F * Scale, 27.958F * Scale));
                ExteriorRing.Add(new PointF(11.370F * Scale, 27.859F * Scale));
                ExteriorRing.Add(new PointF(12.046F * Scale, 27.647F * Scale));
                ExteriorRing.Add(new PointF(12.557F * Scale, 27.455F * Scale));
                ExteriorRing.Add(new PointF(13.058F * Scale, 27.238F * Scale));
                ExteriorRing.Add(new PointF(13.486F * Scale, 27.029F * Scale));
                ExteriorRing.Add(new PointF(14.025F * Scale, 26.728F * Scale));
                ExteriorRing.Add(new PointF(14.488F * Scale, 26.436F * Scale));
                ExteriorRing.Add(new PointF(14.935F * Scale, 26.119F * Scale));
                ExteriorRing.Add(new PointF(15.365F * Scale, 25.779F * Scale));
                ExteriorRing.Add(new PointF(15.776F * Scale, 25.416F * Scale));
                ExteriorRing.Add(new PointF(16.000F * Scale, 25.200F * Scale));
                ExteriorRing.Add(new PointF(16.534F * Scale, 24.624F * Scale));
                ExteriorRing.Add(new PointF(16.880F * Scale, 24.199F * Scale));
                ExteriorRing.Add(new PointF(17.203F * Scale, 23.755F * Scale));
                ExteriorRing.Add(new PointF(17.503F * Scale, 23.296F * Scale));
                ExteriorRing.Add(new PointF(17.780F * Scale, 22.823F * Scale));
                ExteriorRing.Add(new PointF(18.057F * Scale, 22.286F * Scale));
                ExteriorRing.Add(new PointF(18.260F * Scale, 21.841F * Scale));
                ExteriorRing.Add(new PointF(18.466F * Scale, 21.335F * Scale));
                ExteriorRing.Add(new PointF(18.650F * Scale, 20.821F * Scale));
                ExteriorRing.Add(new PointF(18.816F * Scale, 20.300F * Scale));
                ExteriorRing.Add(new PointF(18.965F * Scale, 19.773F * Scale));
                ExteriorRing.Add(new PointF(19.099F * Scale, 19.242F * Scale));
                ExteriorRing.Add(new PointF(19.200F * Scale, 18.800F * Scale));
                ExteriorRing.Add(new PointF(19.330F * Scale, 18.169F * Scale));
                ExteriorRing.Add(new PointF(19.427F * Scale, 17.630F * Scale));
                ExteriorRing.Add(new PointF(19.512F * Scale, 17.089F * Scale));
                ExteriorRing.Add(new PointF(19.583F * Scale, 16.546F * Scale));
                ExteriorRing.Add(new PointF(19.640F * Scale, 16.002F * Scale));
                ExteriorRing.Add(new PointF(19.682F * Scale, 15.457F * Scale));
                ExteriorRing.Add(new PointF(19.707F * Scale, 14.912F * Scale));
                // Rightmost point of series B, at x 19.717, giving an unscaled Width of 19.717.
                // The neighbouring 19.714 is smaller, so this single point sets XMax.
                ExteriorRing.Add(new PointF(19.717F * Scale, 14.367F * Scale));
                ExteriorRing.Add(new PointF(19.714F * Scale, 14.057F * Scale));
                ExteriorRing.Add(new PointF(19.684F * Scale, 13.276F * Scale));
                ExteriorRing.Add(new PointF(19.644F * Scale, 12.732F * Scale));
                ExteriorRing.Add(new PointF(19.593F * Scale, 12.188F * Scale));
                ExteriorRing.Add(new PointF(19.533F * Scale, 11.645F * Scale));
                ExteriorRing.Add(new PointF(19.486F * Scale, 11.257F * Scale));
                ExteriorRing.Add(new PointF(19.393F * Scale, 10.562F * Scale));
                ExteriorRing.Add(new PointF(19.311F * Scale, 10.023F * Scale));
                ExteriorRing.Add(new PointF(19.219F * Scale, 9.485F * Scale));
                ExteriorRing.Add(new PointF(19.115F * Scale, 8.950F * Scale));
                ExteriorRing.Add(new PointF(18.995F * Scale, 8.417F * Scale));
                ExteriorRing.Add(new PointF(18.858F * Scale, 7.887F * Scale));
                ExteriorRing.Add(new PointF(18.686F * Scale, 7.314F * Scale));
                ExteriorRing.Add(new PointF(18.521F * Scale, 6.837F * Scale));
                ExteriorRing.Add(new PointF(18.319F * Scale, 6.320F * Scale));
                ExteriorRing.Add(new PointF(18.094F * Scale, 5.811F * Scale));
                ExteriorRing.Add(new PointF(17.846F * Scale, 5.314F * Scale));
                ExteriorRing.Add(new PointF(17.574F * Scale, 4.830F * Scale));
                ExteriorRing.Add(new PointF(17.278F * Scale, 4.364F * Scale));
                ExteriorRing.Add(new PointF(16.957F * Scale, 3.917F * Scale));
                ExteriorRing.Add(new PointF(16.612F * Scale, 3.492F * Scale));
                ExteriorRing.Add(new PointF(16.243F * Scale, 3.092F * Scale));
                ExteriorRing.Add(new PointF(16.000F * Scale, 2.857F * Scale));
                ExteriorRing.Add(new PointF(15.428F * Scale, 2.376F * Scale));
                ExteriorRing.Add(new PointF(14.988F * Scale, 2.058F * Scale));
                ExteriorRing.Add(new PointF(14.528F * Scale, 1.764F * Scale));
                ExteriorRing.Add(new PointF(14.051F * Scale, 1.490F * Scale));
                ExteriorRing.Add(new PointF(13.561F * Scale, 1.236F * Scale));
                ExteriorRing.Add(new PointF(13.061F * Scale, 0.999F * Scale));
                ExteriorRing.Add(new PointF(12.743F * Scale, 0.857F * Scale));
                ExteriorRing.Add(new PointF(12.036F * Scale, 0.567F * Scale));
                ExteriorRing.Add(new PointF(11.514F * Scale, 0.382F * Scale));
                ExteriorRing.Add(new PointF(10.986F * Scale, 0.225F * Scale));
                ExteriorRing.Add(new PointF(10.453F * Scale, 0.105F * Scale));
                ExteriorRing.Add(new PointF(9.915F * Scale, 0.027F * Scale));
                // Top of the bowl at (9.371, 0), directly above the ring's first point. The next
                // entry jumps left along y 0 to the top-left corner, forming the flat top edge.
                ExteriorRing.Add(new PointF(9.371F * Scale, 0.000F * Scale));
                ExteriorRing.Add(new PointF(0 * Scale, 0F * Scale));
                // Bottom-left corner at y 50. Since the smallest y elsewhere is 0, series B has an
                // unscaled Height of 50, like series A.
                ExteriorRing.Add(new PointF(0 * Scale, 50F * Scale));
                // Stem thickness for series B is 5.886, wider than A's 4.284. The counter's left
                // edge reuses 5.886.
                ExteriorRing.Add(new PointF(5.886F * Scale, 50F * Scale));
                // The stem's right side stops at y 28.171, the same y as the first point.
                // AddPolygon's closing segment therefore runs horizontally along the bowl's
                // underside from x 5.886 to 9.371.
                ExteriorRing.Add(new PointF(5.886F * Scale, 28.171F * Scale));

                // The series B counter starts on its lower edge and follows the inner curve
                // upward. It then returns along the top edge at y 6.171 and down the stem side.
                // The bowl's lower stroke is 28.171 - 21.943 = 6.228 thick, and its upper stroke
                // is 6.171 thick.
                InteriorRing.Add(new PointF(9.371F * Scale, 21.943F * Scale));
                InteriorRing.Add(new PointF(9.673F * Scale, 21.914F * Scale));
                InteriorRing.Add(new PointF(9.970F * Scale, 21.840F * Scale));
                InteriorRing.Add(new PointF(10.189F * Scale, 21.768F * Scale));
                InteriorRing.Add(new PointF(10.551F * Scale, 21.632F * Scale));
                InteriorRing.Add(new PointF(10.831F * Scale, 21.510F * Scale));
                InteriorRing.Add(new PointF(11.100F * Scale, 21.370F * Scale));
                InteriorRing.Add(new PointF(11.302F * Scale, 21.245F * Scale));
                InteriorRing.Add(new PointF(11.596F * Scale, 21.024F * Scale));
                InteriorRing.Add(new PointF(11.821F * Scale, 20.819F * Scale));
                InteriorRing.Add(new PointF(12.030F * Scale, 20.595F * Scale));
                InteriorRing.Add(new PointF(12.224F * Scale, 20.356F * Scale));
                InteriorRing.Add(new PointF(12.404F * Scale, 20.103F * Scale));
                InteriorRing.Add(new PointF(12.570F * Scale, 19.839F * Scale));
                InteriorRing.Add(new PointF(12.793F * Scale, 19.431F * Scale));
                InteriorRing.Add(new PointF(12.862F * Scale, 19.290F * Scale));
                InteriorRing.Add(new PointF(12.988F * Scale, 19.009F * Scale));
                InteriorRing.Add(new PointF(13.102F * Scale, 18.724F * Scale));
                InteriorRing.Add(new PointF(13.204F * Scale, 18.436F * Scale));
                InteriorRing.Add(new PointF(13.296F * Scale, 18.144F * Scale));
                InteriorRing.Add(new PointF(13.377F * Scale, 17.850F * Scale));
                InteriorRing.Add(new PointF(13.448F * Scale, 17.553F * Scale));
                InteriorRing.Add(new PointF(13.510F * Scale, 17.255F * Scale));
                InteriorRing.Add(new PointF(13.563F * Scale, 16.955F * Scale));
                InteriorRing.Add(new PointF(13.613F * Scale, 16.624F * Scale));
                InteriorRing.Add(new PointF(13.647F * Scale, 16.351F * Scale));
                InteriorRing.Add(new PointF(13.678F * Scale, 16.048F * Scale));
                InteriorRing.Add(new PointF(13.703F * Scale, 15.744F * Scale));
                InteriorRing.Add(new PointF(13.721F * Scale, 15.439F * Scale));
                InteriorRing.Add(new PointF(13.734F * Scale, 15.135F * Scale));
                InteriorRing.Add(new PointF(13.741F * Scale, 14.830F * Scale));
                // Rightmost point of the B counter, at x 13.743, which leaves a stroke of 19.717 -
                // 13.743 = 5.974 on the bowl's right side.
                InteriorRing.Add(new PointF(13.743F * Scale, 14.525F * Scale));
                InteriorRing.Add(new PointF(13.740F * Scale, 14.220F * Scale));
                InteriorRing.Add(new PointF(13.737F * Scale, 14.057F * Scale));
                InteriorRing.Add(new PointF(13.723F * Scale, 13.612F * Scale));
                InteriorRing.Add(new PointF(13.709F * Scale, 13.308F * Scale));
                InteriorRing.Add(new PointF(13.693F * Scale, 13.004F * Scale));
                InteriorRing.Add(new PointF(13.676F * Scale, 12.699F * Scale));
                InteriorRing.Add(new PointF(13.663F * Scale, 12.474F * Scale));
                InteriorRing.Add(new PointF(13.639F * Scale, 12.090F * Scale));
                InteriorRing.Add(new PointF(13.618F * Scale, 11.785F * Scale));
                InteriorRing.Add(new PointF(13.592F * Scale, 11.481F * Scale));
                InteriorRing.Add(new PointF(13.561F * Scale, 11.178F * Scale));
                InteriorRing.Add(new PointF(13.521F * Scale, 10.875F * Scale));
                InteriorRing.Add(new PointF(13.472F * Scale, 10.575F * Scale));
                InteriorRing.Add(new PointF(13.410F * Scale, 10.277F * Scale));
                InteriorRing.Add(new PointF(13.364F * Scale, 10.088F * Scale));
                InteriorRing.Add(new PointF(13.246F * Scale, 9.688F * Scale));
                InteriorRing.Add(new PointF(13.142F * Scale, 9.399F * Scale));
                InteriorRing.Add(new PointF(13.023F * Scale, 9.116F * Scale));
                InteriorRing.Add(new PointF(12.891F * Scale, 8.840F * Scale));
                InteriorRing.Add(new PointF(12.744F * Scale, 8.571F * Scale));
                InteriorRing.Add(new PointF(12.583F * Scale, 8.310F * Scale));
                InteriorRing.Add(new PointF(12.420F * Scale, 8.076F * Scale));
                InteriorRing.Add(new PointF(12.220F * Scale, 7.820F * Scale));
                InteriorRing.Add(new PointF(12.019F * Scale, 7.592F * Scale));
                InteriorRing.Add(new PointF(11.804F * Scale, 7.375F * Scale));
                InteriorRing.Add(new PointF(11.577F * Scale, 7.171F * Scale));
                InteriorRing.Add(new PointF(11.337F * Scale, 6.979F * Scale));
                InteriorRing.Add(new PointF(11.085F * Scale, 6.800F * Scale));
                InteriorRing.Add(new PointF(10.904F * Scale, 6.684F * Scale));
                InteriorRing.Add(new PointF(10.548F * Scale, 6.485F * Scale));
                InteriorRing.Add(new PointF(10.264F * Scale, 6.357F * Scale));
                InteriorRing.Add(new PointF(9.972F * Scale, 6.258F * Scale));
                InteriorRing.Add(new PointF(9.674F * Scale, 6.194F * Scale));
                // Top of the counter at y 6.171. Like the first point, its x of 9.371 lines up
                // with the outer ring's straight runs.
                InteriorRing.Add(new PointF(9.371F * Scale, 6.171F * Scale));
                // The counter's upper-left and lower-left corners sit on x 5.886, the stem's right
                // side. The ring closes from (5.886, 21.943) straight across to its first point.
                InteriorRing.Add(new PointF(5.886F * Scale, 6.171F * Scale));
                InteriorRing.Add(new PointF(5.886F * Scale, 21.943F * Scale));
            }
            else if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.C)
            {
                
                // Series C follows the same point order as B. It runs from the bowl's underside
                // right and up around the curve, left along y 0, down the left edge, across the
                // foot and up the stem's right side.
                ExteriorRing.Add(new PointF(14.919F * Scale, 28.134F * Scale));
                ExteriorRing.Add(new PointF(15.654F * Scale, 28.087F * Scale));
                ExteriorRing.Add(new PointF(16.380F * Scale, 27.955F * Scale));
                ExteriorRing.Add(new PointF(17.097F * Scale, 27.755F * Scale));
                ExteriorRing.Add(new PointF(17.801F * Scale, 27.502F * Scale));
                ExteriorRing.Add(new PointF(18.205F * Scale, 27.335F * Scale));
                ExteriorRing.Add(new PointF(19.166F * Scale, 26.886F * Scale));
                ExteriorRing.Add(new PointF(19.819F * Scale, 26.531F * Scale));
                ExteriorRing.Add(new PointF(20.448F * Scale, 26.140F * Scale));
                ExteriorRing.Add(new PointF(21.049F * Scale, 25.712F * Scale));
                ExteriorRing.Add(new PointF(21.757F * Scale, 25.117F * Scale));
                ExteriorRing.Add(new PointF(22.149F * Scale, 24.734F * Scale));
                ExteriorRing.Add(new PointF(22.643F * Scale, 24.184F * Scale));
                ExteriorRing.Add(new PointF(23.100F * Scale, 23.600F * Scale));
                ExteriorRing.Add(new PointF(23.520F * Scale, 22.985F * Scale));
                ExteriorRing.Add(new PointF(23.903F * Scale, 22.343F * Scale));
                ExteriorRing.Add(new PointF(24.249F * Scale, 21.680F * Scale));
                ExteriorRing.Add(new PointF(24.688F * Scale, 20.679F * Scale));
                ExteriorRing.Add(new PointF(24.829F * Scale, 20.305F * Scale));
                ExteriorRing.Add(new PointF(25.065F * Scale, 19.601F * Scale));
                ExteriorRing.Add(new PointF(25.266F * Scale, 18.888F * Scale));
                ExteriorRing.Add(new PointF(25.435F * Scale, 18.168F * Scale));
                ExteriorRing.Add(new PointF(25.574F * Scale, 17.440F * Scale));
                ExteriorRing.Add(new PointF(25.684F * Scale, 16.708F * Scale));
                ExteriorRing.Add(new PointF(25.767F * Scale, 15.972F * Scale));
                ExteriorRing.Add(new PointF(25.842F * Scale, 14.910F * Scale));
                ExteriorRing.Add(new PointF(25.859F * Scale, 14.492F * Scale));
                // Rightmost point of series C, at x 25.870, so the unscaled Width is 25.870.
                ExteriorRing.Add(new PointF(25.870F * Scale, 13.751F * Scale));
                ExteriorRing.Add(new PointF(25.855F * Scale, 13.010F * Scale));
                ExteriorRing.Add(new PointF(25.812F * Scale, 12.272F * Scale));
                ExteriorRing.Add(new PointF(25.740F * Scale, 11.536F * Scale));
                ExteriorRing.Add(new PointF(25.636F * Scale, 10.804F * Scale));
                ExteriorRing.Add(new PointF(25.487F * Scale, 10.029F * Scale));
                ExteriorRing.Add(new PointF(25.324F * Scale, 9.357F * Scale));
                ExteriorRing.Add(new PointF(25.114F * Scale, 8.645F * Scale));
                ExteriorRing.Add(new PointF(24.869F * Scale, 7.943F * Scale));
                ExteriorRing.Add(new PointF(24.589F * Scale, 7.255F * Scale));
                ExteriorRing.Add(new PointF(24.274F * Scale, 6.583F * Scale));
                ExteriorRing.Add(new PointF(23.925F * Scale, 5.928F * Scale));
                ExteriorRing.Add(new PointF(23.445F * Scale, 5.148F * Scale));
                ExteriorRing.Add(new PointF(23.123F * Scale, 4.684F * Scale));
                ExteriorRing.Add(new PointF(22.671F * Scale, 4.098F * Scale));
                ExteriorRing.Add(new PointF(22.186F * Scale, 3.540F * Scale));
                ExteriorRing.Add(new PointF(21.668F * Scale, 3.010F * Scale));
                ExteriorRing.Add(new PointF(21.118F * Scale, 2.511F * Scale));
                ExteriorRing.Add(new PointF(20.535F * Scale, 2.046F * Scale));
                ExteriorRing.Add(new PointF(20.159F * Scale, 1.775F * Scale));
                ExteriorRing.Add(new PointF(19.275F * Scale, 1.222F * Scale));
                ExteriorRing.Add(new PointF(18.604F * Scale, 0.873F * Scale));
                ExteriorRing.Add(new PointF(17.911F * Scale, 0.575F * Scale));
                ExteriorRing.Add(new PointF(17.201F * Scale, 0.332F * Scale));
                ExteriorRing.Add(new PointF(16.477F * Scale, 0.152F * Scale));
                ExteriorRing.Add(new PointF(15.745F * Scale, 0.039F * Scale));
                // Top of the bowl at (15.008, 0). It does not share an x with the first point's
                // 14.919, so the flat top edge and the flat underside of the bowl end at slightly
                // different x values.
                ExteriorRing.Add(new PointF(15.008F * Scale, 0.000F * Scale));
                ExteriorRing.Add(new PointF(0 * Scale, 0F * Scale));
                ExteriorRing.Add(new PointF(0 * Scale, 50F * Scale));
                // Stem thickness for series C is 6.838. The counter's left edge uses the same x.
                ExteriorRing.Add(new PointF(6.838F * Scale, 50F * Scale));
                // The stem's right side ends at y 28.134, matching the first point's y, so the
                // closing edge is horizontal.
                ExteriorRing.Add(new PointF(6.838F * Scale, 28.134F * Scale));

                // The series C counter starts at its top-right straight end, (13.942, 7.011), and
                // goes left first, a different starting vertex from A and B. It runs left along
                // the top edge, down the stem side, along the bottom to x 13.942, then up the
                // inner curve. The direction of travel around the hole is the same as in A and B.
                InteriorRing.Add(new PointF(13.942F * Scale, 7.011F * Scale));
                InteriorRing.Add(new PointF(6.838F * Scale, 7.011F * Scale));
                InteriorRing.Add(new PointF(6.838F * Scale, 21.123F * Scale));
                // Lower-right end of the straight part at (13.942, 21.123). From here the curve
                // bulges right to x 19.117. The lower stroke is 28.134 - 21.123 = 7.011 thick,
                // equal to the top stroke at y 7.011.
                InteriorRing.Add(new PointF(13.942F * Scale, 21.123F * Scale));
                InteriorRing.Add(new PointF(14.422F * Scale, 21.100F * Scale));
                InteriorRing.Add(new PointF(14.900F * Scale, 21.033F * Scale));
                InteriorRing.Add(new PointF(15.372F * Scale, 20.922F * Scale));
                InteriorRing.Add(new PointF(15.832F * Scale, 20.766F * Scale));
                InteriorRing.Add(new PointF(16.275F * Scale, 20.567F * Scale));
                InteriorRing.Add(new PointF(16.695F * Scale, 20.324F * Scale));
                InteriorRing.Add(new PointF(17.087F * Scale, 20.039F * Scale));
                InteriorRing.Add(new PointF(17.448F * Scale, 19.716F * Scale));
                InteriorRing.Add(new PointF(17.776F * Scale, 19.359F * Scale));
                InteriorRing.Add(new PointF(18.069F * Scale, 18.974F * Scale));
                InteriorRing.Add(new PointF(18.324F * Scale, 18.565F * Scale));
                InteriorRing.Add(new PointF(18.471F * Scale, 18.283F * Scale));
                InteriorRing.Add(new PointF(18.714F * Scale, 17.694F * Scale));
                InteriorRing.Add(new PointF(18.852F * Scale, 17.239F * Scale));
                InteriorRing.Add(new PointF(18.957F * Scale, 16.773F * Scale));
                InteriorRing.Add(new PointF(19.033F * Scale, 16.298F * Scale));
                InteriorRing.Add(new PointF(19.082F * Scale, 15.816F * Scale));
                InteriorRing.Add(new PointF(19.109F * Scale, 15.330F * Scale));
                // Rightmost counter point, at x 19.117, leaving 25.870 - 19.117 = 6.753 of stroke
                // on the bowl's right side.
                InteriorRing.Add(new PointF(19.117F * Scale, 14.841F * Scale));
                InteriorRing.Add(new PointF(19.109F * Scale, 14.353F * Scale));
                InteriorRing.Add(new PointF(19.093F * Scale, 13.934F * Scale));
                InteriorRing.Add(new PointF(19.061F * Scale, 13.382F * Scale));
                InteriorRing.Add(new PointF(19.020F * Scale, 12.902F * Scale));
                InteriorRing.Add(new PointF(18.964F * Scale, 12.426F * Scale));
                InteriorRing.Add(new PointF(18.892F * Scale, 11.954F * Scale));
                InteriorRing.Add(new PointF(18.800F * Scale, 11.487F * Scale));
                InteriorRing.Add(new PointF(18.686F * Scale, 11.023F * Scale));
                InteriorRing.Add(new PointF(18.547F * Scale, 10.565F * Scale));
                InteriorRing.Add(new PointF(18.383F * Scale, 10.118F * Scale));
                InteriorRing.Add(new PointF(18.183F * Scale, 9.663F * Scale));
                InteriorRing.Add(new PointF(17.955F * Scale, 9.229F * Scale));
                InteriorRing.Add(new PointF(17.693F * Scale, 8.816F * Scale));
                InteriorRing.Add(new PointF(17.397F * Scale, 8.432F * Scale));
                InteriorRing.Add(new PointF(17.065F * Scale, 8.085F * Scale));
                InteriorRing.Add(new PointF(16.607F * Scale, 7.721F * Scale));
                InteriorRing.Add(new PointF(16.289F * Scale, 7.534F * Scale));
                InteriorRing.Add(new PointF(15.850F * Scale, 7.337F * Scale));
                InteriorRing.Add(new PointF(15.387F * Scale, 7.190F * Scale));
                InteriorRing.Add(new PointF(14.909F * Scale, 7.088F * Scale));
                // Last point of the curve, just right of x 13.942. The closing segment back to
                // (13.942, 7.011) completes the counter's top edge.
                InteriorRing.Add(new PointF(14.424F * Scale, 7.030F * Scale));
                
            }
            else if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.D)
            {
                // Series D returns to A's order. It starts on the top edge of the bowl, goes left
                // to the corner, down the left edge, across the foot and up the stem. It then runs
                // right along the bowl's underside and around the curve back to the top.
                ExteriorRing.Add(new PointF(18.46F * Scale, 0F * Scale));
                ExteriorRing.Add(new PointF(0 * Scale, 0F * Scale));
                ExteriorRing.Add(new PointF(0 * Scale, 50F * Scale));
                ExteriorRing.Add(new PointF(7.402F * Scale, 50F * Scale));
                // Stem thickness for series D is 7.402, and the stem's right side rises to y
                // 28.212. The underside then runs straight to x 18.705 before the curve starts, a
                // longer flat run than A's, which is 4.284 to 6.772.
                ExteriorRing.Add(new PointF(7.402F * Scale, 28.212F * Scale));
                ExteriorRing.Add(new PointF(18.705F * Scale, 28.212F * Scale));
                ExteriorRing.Add(new PointF(19.344F * Scale, 28.187F * Scale));
                ExteriorRing.Add(new PointF(19.982F * Scale, 28.114F * Scale));
                ExteriorRing.Add(new PointF(20.615F * Scale, 27.997F * Scale));
                ExteriorRing.Add(new PointF(21.242F * Scale, 27.840F * Scale));
                ExteriorRing.Add(new PointF(21.860F * Scale, 27.645F * Scale));
                ExteriorRing.Add(new PointF(22.467F * Scale, 27.416F * Scale));
                ExteriorRing.Add(new PointF(23.261F * Scale, 27.062F * Scale));
                ExteriorRing.Add(new PointF(23.640F * Scale, 26.871F * Scale));
                ExteriorRing.Add(new PointF(24.203F * Scale, 26.560F * Scale));
                ExteriorRing.Add(new PointF(24.750F * Scale, 26.225F * Scale));
                ExteriorRing.Add(new PointF(25.281F * Scale, 25.866F * Scale));
                ExteriorRing.Add(new PointF(25.796F * Scale, 25.485F * Scale));
                ExteriorRing.Add(new PointF(26.445F * Scale, 24.955F * Scale));
                ExteriorRing.Add(new PointF(26.777F * Scale, 24.660F * Scale));
                ExteriorRing.Add(new PointF(27.242F * Scale, 24.217F * Scale));
                ExteriorRing.Add(new PointF(27.687F * Scale, 23.754F * Scale));
                ExteriorRing.Add(new PointF(28.110F * Scale, 23.271F * Scale));
                ExteriorRing.Add(new PointF(28.510F * Scale, 22.770F * Scale));
                ExteriorRing.Add(new PointF(28.943F * Scale, 22.163F * Scale));
                ExteriorRing.Add(new PointF(29.233F * Scale, 21.710F * Scale));
                ExteriorRing.Add(new PointF(29.553F * Scale, 21.153F * Scale));
                ExteriorRing.Add(new PointF(29.846F * Scale, 20.582F * Scale));
                ExteriorRing.Add(new PointF(30.111F * Scale, 19.996F * Scale));
                ExteriorRing.Add(new PointF(30.350F * Scale, 19.399F * Scale));
                ExteriorRing.Add(new PointF(30.562F * Scale, 18.791F * Scale));
                ExteriorRing.Add(new PointF(30.756F * Scale, 18.146F * Scale));
                ExteriorRing.Add(new PointF(30.907F * Scale, 17.552F * Scale));
                ExteriorRing.Add(new PointF(31.039F * Scale, 16.924F * Scale));
                ExteriorRing.Add(new PointF(31.145F * Scale, 16.290F * Scale));
                ExteriorRing.Add(new PointF(31.223F * Scale, 15.653F * Scale));
                ExteriorRing.Add(new PointF(31.273F * Scale, 15.013F * Scale));
                // Rightmost extent of series D. Two consecutive points share x 31.295, so the
                // bowl's right side has a short vertical segment between y 14.372 and 13.982, and
                // the unscaled Width is 31.295.
                ExteriorRing.Add(new PointF(31.295F * Scale, 14.372F * Scale));
                ExteriorRing.Add(new PointF(31.295F * Scale, 13.982F * Scale));
                ExteriorRing.Add(new PointF(31.254F * Scale, 13.089F * Scale));
                ExteriorRing.Add(new PointF(31.191F * Scale, 12.450F * Scale));
                ExteriorRing.Add(new PointF(31.099F * Scale, 11.815F * Scale));
                ExteriorRing.Add(new PointF(30.979F * Scale, 11.184F * Scale));
                ExteriorRing.Add(new PointF(30.831F * Scale, 10.559F * Scale));
                ExteriorRing.Add(new PointF(30.707F * Scale, 10.112F * Scale));
                ExteriorRing.Add(new PointF(30.452F * Scale, 9.334F * Scale));
                ExteriorRing.Add(new PointF(30.222F * Scale, 8.735F * Scale));
                ExteriorRing.Add(new PointF(29.966F * Scale, 8.147F * Scale));
                ExteriorRing.Add(new PointF(29.684F * Scale, 7.570F * Scale));
                ExteriorRing.Add(new PointF(29.377F * Scale, 7.005F * Scale));
                ExteriorRing.Add(new PointF(29.046F * Scale, 6.453F * Scale));
                ExteriorRing.Add(new PointF(28.845F * Scale, 6.143F * Scale));
                ExteriorRing.Add(new PointF(28.313F * Scale, 5.392F * Scale));
                ExteriorRing.Add(new PointF(27.913F * Scale, 4.887F * Scale));
                ExteriorRing.Add(new PointF(27.490F * Scale, 4.400F * Scale));
                ExteriorRing.Add(new PointF(27.046F * Scale, 3.935F * Scale));
                ExteriorRing.Add(new PointF(26.581F * Scale, 3.493F * Scale));
                ExteriorRing.Add(new PointF(26.095F * Scale, 3.076F * Scale));
                ExteriorRing.Add(new PointF(25.759F * Scale, 2.812F * Scale));
                ExteriorRing.Add(new PointF(25.064F * Scale, 2.324F * Scale));
                ExteriorRing.Add(new PointF(24.521F * Scale, 1.987F * Scale));
                ExteriorRing.Add(new PointF(23.962F * Scale, 1.673F * Scale));
                ExteriorRing.Add(new PointF(23.114F * Scale, 1.245F * Scale));
                ExteriorRing.Add(new PointF(22.804F * Scale, 1.100F * Scale));
                ExteriorRing.Add(new PointF(22.207F * Scale, 0.842F * Scale));
                ExteriorRing.Add(new PointF(21.600F * Scale, 0.608F * Scale));
                ExteriorRing.Add(new PointF(20.985F * Scale, 0.404F * Scale));
                ExteriorRing.Add(new PointF(20.362F * Scale, 0.236F * Scale));
                ExteriorRing.Add(new PointF(19.733F * Scale, 0.108F * Scale));
                // Final point, just right of x 18.46 near the top. Closing back to (18.46, 0)
                // finishes the flat top edge.
                ExteriorRing.Add(new PointF(19.098F * Scale, 0.028F * Scale));

                // The series D counter is ordered like C's. It runs from its top-right straight
                // end at x 18.460 left along y 7.821, down the stem side at x 7.402, right along y
                // 20.321, then around the inner curve back up. The top stroke is 7.821 thick and
                // the bottom stroke is 28.212 - 20.321 = 7.891 thick.
                InteriorRing.Add(new PointF(18.460F * Scale, 7.821F * Scale));
                InteriorRing.Add(new PointF(7.402F * Scale, 7.821F * Scale));
                InteriorRing.Add(new PointF(7.402F * Scale, 20.321F * Scale));
                InteriorRing.Add(new PointF(18.460F * Scale, 20.321F * Scale));
                InteriorRing.Add(new PointF(18.900F * Scale, 20.293F * Scale));
                InteriorRing.Add(new PointF(19.336F * Scale, 20.214F * Scale));
                InteriorRing.Add(new PointF(19.764F * Scale, 20.090F * Scale));
                InteriorRing.Add(new PointF(20.184F * Scale, 19.927F * Scale));
                InteriorRing.Add(new PointF(20.593F * Scale, 19.732F * Scale));
                InteriorRing.Add(new PointF(20.811F * Scale, 19.615F * Scale));
                InteriorRing.Add(new PointF(21.374F * Scale, 19.270F * Scale));
                InteriorRing.Add(new PointF(21.740F * Scale, 19.006F * Scale));
                InteriorRing.Add(new PointF(22.085F * Scale, 18.721F * Scale));
                InteriorRing.Add(new PointF(22.407F * Scale, 18.413F * Scale));
                InteriorRing.Add(new PointF(22.701F * Scale, 18.083F * Scale));
                InteriorRing.Add(new PointF(23.016F * Scale, 17.656F * Scale));
                InteriorRing.Add(new PointF(23.197F * Scale, 17.357F * Scale));
                InteriorRing.Add(new PointF(23.395F * Scale, 16.963F * Scale));
                InteriorRing.Add(new PointF(23.561F * Scale, 16.551F * Scale));
                InteriorRing.Add(new PointF(23.696F * Scale, 16.126F * Scale));
                InteriorRing.Add(new PointF(23.801F * Scale, 15.688F * Scale));
                InteriorRing.Add(new PointF(23.877F * Scale, 15.241F * Scale));
                InteriorRing.Add(new PointF(23.925F * Scale, 14.788F * Scale));
                // Rightmost counter point, at x 23.947, leaving 31.295 - 23.947 = 7.348 for the
                // bowl's right stroke.
                InteriorRing.Add(new PointF(23.947F * Scale, 14.331F * Scale));
                InteriorRing.Add(new PointF(23.946F * Scale, 14.031F * Scale));
                InteriorRing.Add(new PointF(23.912F * Scale, 13.418F * Scale));
                InteriorRing.Add(new PointF(23.856F * Scale, 12.967F * Scale));
                InteriorRing.Add(new PointF(23.773F * Scale, 12.522F * Scale));
                InteriorRing.Add(new PointF(23.662F * Scale, 12.087F * Scale));
                InteriorRing.Add(new PointF(23.522F * Scale, 11.663F * Scale));
                InteriorRing.Add(new PointF(23.353F * Scale, 11.253F * Scale));
                InteriorRing.Add(new PointF(23.153F * Scale, 10.860F * Scale));
                InteriorRing.Add(new PointF(22.967F * Scale, 10.552F * Scale));
                InteriorRing.Add(new PointF(22.660F * Scale, 10.132F * Scale));
                InteriorRing.Add(new PointF(22.370F * Scale, 9.800F * Scale));
                InteriorRing.Add(new PointF(22.054F * Scale, 9.488F * Scale));
                InteriorRing.Add(new PointF(21.714F * Scale, 9.196F * Scale));
                InteriorRing.Add(new PointF(21.354F * Scale, 8.924F * Scale));
                InteriorRing.Add(new PointF(21.007F * Scale, 8.691F * Scale));
                InteriorRing.Add(new PointF(20.584F * Scale, 8.440F * Scale));
                InteriorRing.Add(new PointF(20.179F * Scale, 8.236F * Scale));
                InteriorRing.Add(new PointF(19.761F * Scale, 8.065F * Scale));
                InteriorRing.Add(new PointF(19.335F * Scale, 7.934F * Scale));
                InteriorRing.Add(new PointF(18.900F * Scale, 7.851F * Scale));
            }
            else if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.E)
            {
                // Series E uses D's point order. Its outer ring is wider and its bowl reaches
                // further down, to y 30.532 instead of D's 28.212.
                ExteriorRing.Add(new PointF(23.064F * Scale, 0F * Scale));
                ExteriorRing.Add(new PointF(0 * Scale, 0F * Scale));
                ExteriorRing.Add(new PointF(0 * Scale, 50F * Scale));
                ExteriorRing.Add(new PointF(7.976F * Scale, 50F * Scale));
                // Stem thickness for series E is 7.976. The bowl's underside sits at y 30.532,
                // leaving 50 - 30.532 = 19.468 of stem below the bowl.
                ExteriorRing.Add(new PointF(7.976F * Scale, 30.532F * Scale));
                ExteriorRing.Add(new PointF(23.025F * Scale, 30.532F * Scale));
                ExteriorRing.Add(new PointF(23.731F * Scale, 30.505F * Scale));
                ExteriorRing.Add(new PointF(24.434F * Scale, 30.429F * Scale));
                ExteriorRing.Add(new PointF(25.133F * Scale, 30.308F * Scale));
                ExteriorRing.Add(new PointF(25.826F * Scale, 30.146F * Scale));
                ExteriorRing.Add(new PointF(26.510F * Scale, 29.949F * Scale));
                ExteriorRing.Add(new PointF(26.899F * Scale, 29.821F * Scale));
                ExteriorRing.Add(new PointF(27.846F * Scale, 29.464F * Scale));
                ExteriorRing.Add(new PointF(28.495F * Scale, 29.180F * Scale));
                ExteriorRing.Add(new PointF(29.131F * Scale, 28.868F * Scale));
                ExteriorRing.Add(new PointF(29.752F * Scale, 28.530F * Scale));
                ExteriorRing.Add(new PointF(30.358F * Scale, 28.165F * Scale));
                ExteriorRing.Add(new PointF(30.927F * Scale, 27.788F * Scale));
                ExteriorRing.Add(new PointF(31.521F * Scale, 27.356F * Scale));
                ExteriorRing.Add(new PointF(32.075F * Scale, 26.913F * Scale));
                ExteriorRing.Add(new PointF(32.606F * Scale, 26.444F * Scale));
                ExteriorRing.Add(new PointF(33.113F * Scale, 25.949F * Scale));
                ExteriorRing.Add(new PointF(33.804F * Scale, 25.180F * Scale));
                ExteriorRing.Add(new PointF(34.043F * Scale, 24.882F * Scale));
                ExteriorRing.Add(new PointF(34.463F * Scale, 24.311F * Scale));
                ExteriorRing.Add(new PointF(34.852F * Scale, 23.717F * Scale));
                ExteriorRing.Add(new PointF(35.211F * Scale, 23.104F * Scale));
                ExteriorRing.Add(new PointF(35.539F * Scale, 22.473F * Scale));
                ExteriorRing.Add(new PointF(35.837F * Scale, 21.826F * Scale));
                ExteriorRing.Add(new PointF(36.105F * Scale, 21.166F * Scale));
                ExteriorRing.Add(new PointF(36.343F * Scale, 20.494F * Scale));
                ExteriorRing.Add(new PointF(36.451F * Scale, 20.155F * Scale));
                ExteriorRing.Add(new PointF(36.728F * Scale, 19.127F * Scale));
                ExteriorRing.Add(new PointF(36.877F * Scale, 18.434F * Scale));
                ExteriorRing.Add(new PointF(36.995F * Scale, 17.735F * Scale));
                ExteriorRing.Add(new PointF(37.084F * Scale, 17.033F * Scale));
                ExteriorRing.Add(new PointF(37.144F * Scale, 16.327F * Scale));
                ExteriorRing.Add(new PointF(37.175F * Scale, 15.619F * Scale));
                // Rightmost point of series E, at x 37.179, so the unscaled Width is 37.179 and
                // the Height is 50.
                ExteriorRing.Add(new PointF(37.179F * Scale, 15.168F * Scale));
                ExteriorRing.Add(new PointF(37.150F * Scale, 14.200F * Scale));
                ExteriorRing.Add(new PointF(37.093F * Scale, 13.492F * Scale));
                ExteriorRing.Add(new PointF(37.006F * Scale, 12.788F * Scale));
                ExteriorRing.Add(new PointF(36.889F * Scale, 12.088F * Scale));
                ExteriorRing.Add(new PointF(36.741F * Scale, 11.395F * Scale));
                ExteriorRing.Add(new PointF(36.562F * Scale, 10.710F * Scale));
                ExteriorRing.Add(new PointF(36.412F * Scale, 10.220F * Scale));
                ExteriorRing.Add(new PointF(36.108F * Scale, 9.371F * Scale));
                ExteriorRing.Add(new PointF(35.835F * Scale, 8.719F * Scale));
                ExteriorRing.Add(new PointF(35.531F * Scale, 8.079F * Scale));
                ExteriorRing.Add(new PointF(35.199F * Scale, 7.454F * Scale));
                ExteriorRing.Add(new PointF(34.840F * Scale, 6.844F * Scale));
                ExteriorRing.Add(new PointF(34.451F * Scale, 6.246F * Scale));
                ExteriorRing.Add(new PointF(34.037F * Scale, 5.667F * Scale));
                ExteriorRing.Add(new PointF(33.597F * Scale, 5.108F * Scale));
                ExteriorRing.Add(new PointF(33.131F * Scale, 4.571F * Scale));
                ExteriorRing.Add(new PointF(32.640F * Scale, 4.059F * Scale));
                ExteriorRing.Add(new PointF(32.124F * Scale, 3.574F * Scale));
                ExteriorRing.Add(new PointF(31.541F * Scale, 3.085F * Scale));
                ExteriorRing.Add(new PointF(31.019F * Scale, 2.695F * Scale));
                ExteriorRing.Add(new PointF(30.431F * Scale, 2.301F * Scale));
                ExteriorRing.Add(new PointF(29.824F * Scale, 1.939F * Scale));
                ExteriorRing.Add(new PointF(29.198F * Scale, 1.605F * Scale));
                ExteriorRing.Add(new PointF(28.557F * Scale, 1.300F * Scale));
                ExteriorRing.Add(new PointF(27.782F * Scale, 0.975F * Scale));
                ExteriorRing.Add(new PointF(27.233F * Scale, 0.772F * Scale));
                ExteriorRing.Add(new PointF(26.554F * Scale, 0.550F * Scale));
                ExteriorRing.Add(new PointF(25.867F * Scale, 0.361F * Scale));
                ExteriorRing.Add(new PointF(25.173F * Scale, 0.208F * Scale));
                ExteriorRing.Add(new PointF(24.473F * Scale, 0.095F * Scale));
                ExteriorRing.Add(new PointF(23.769F * Scale, 0.024F * Scale));

                // The series E counter starts on its lower edge, like A and B, and runs right and
                // up the inner curve. It then goes left along the top at y 8.662 and down the stem
                // side at x 7.976. The lower stroke is 30.532 - 21.955 = 8.577 thick and the upper
                // stroke is 8.662 thick.
                InteriorRing.Add(new PointF(23.025F * Scale, 21.955F * Scale));
                InteriorRing.Add(new PointF(23.503F * Scale, 21.927F * Scale));
                InteriorRing.Add(new PointF(23.974F * Scale, 21.844F * Scale));
                InteriorRing.Add(new PointF(24.438F * Scale, 21.714F * Scale));
                InteriorRing.Add(new PointF(24.892F * Scale, 21.539F * Scale));
                InteriorRing.Add(new PointF(25.335F * Scale, 21.327F * Scale));
                InteriorRing.Add(new PointF(25.766F * Scale, 21.082F * Scale));
                InteriorRing.Add(new PointF(26.184F * Scale, 20.809F * Scale));
                InteriorRing.Add(new PointF(26.554F * Scale, 20.538F * Scale));
                InteriorRing.Add(new PointF(26.970F * Scale, 20.200F * Scale));
                InteriorRing.Add(new PointF(27.333F * Scale, 19.868F * Scale));
                InteriorRing.Add(new PointF(27.670F * Scale, 19.516F * Scale));
                InteriorRing.Add(new PointF(27.976F * Scale, 19.145F * Scale));
                InteriorRing.Add(new PointF(28.247F * Scale, 18.752F * Scale));
                InteriorRing.Add(new PointF(28.510F * Scale, 18.275F * Scale));
                InteriorRing.Add(new PointF(28.668F * Scale, 17.904F * Scale));
                InteriorRing.Add(new PointF(28.815F * Scale, 17.450F * Scale));
                InteriorRing.Add(new PointF(28.924F * Scale, 16.981F * Scale));
                InteriorRing.Add(new PointF(28.998F * Scale, 16.500F * Scale));
                InteriorRing.Add(new PointF(29.040F * Scale, 16.012F * Scale));
                // Rightmost counter point, at x 29.054, leaving 37.179 - 29.054 = 8.125 for the
                // right side of the bowl.
                InteriorRing.Add(new PointF(29.054F * Scale, 15.521F * Scale));
                InteriorRing.Add(new PointF(29.047F * Scale, 15.130F * Scale));
                InteriorRing.Add(new PointF(29.010F * Scale, 14.541F * Scale));
                InteriorRing.Add(new PointF(28.950F * Scale, 14.059F * Scale));
                InteriorRing.Add(new PointF(28.863F * Scale, 13.584F * Scale));
                InteriorRing.Add(new PointF(28.745F * Scale, 13.119F * Scale));
                InteriorRing.Add(new PointF(28.594F * Scale, 12.665F * Scale));
                InteriorRing.Add(new PointF(28.472F * Scale, 12.368F * Scale));
                InteriorRing.Add(new PointF(28.182F * Scale, 11.799F * Scale));
                InteriorRing.Add(new PointF(27.922F * Scale, 11.391F * Scale));
                InteriorRing.Add(new PointF(27.630F * Scale, 11.003F * Scale));
                InteriorRing.Add(new PointF(27.308F * Scale, 10.637F * Scale));
                InteriorRing.Add(new PointF(26.958F * Scale, 10.295F * Scale));
                InteriorRing.Add(new PointF(26.583F * Scale, 9.978F * Scale));
                InteriorRing.Add(new PointF(26.056F * Scale, 9.606F * Scale));
                InteriorRing.Add(new PointF(25.766F * Scale, 9.432F * Scale));
                InteriorRing.Add(new PointF(25.330F * Scale, 9.208F * Scale));
                InteriorRing.Add(new PointF(24.878F * Scale, 9.018F * Scale));
                InteriorRing.Add(new PointF(24.416F * Scale, 8.866F * Scale));
                InteriorRing.Add(new PointF(23.944F * Scale, 8.754F * Scale));
                InteriorRing.Add(new PointF(23.467F * Scale, 8.686F * Scale));
                InteriorRing.Add(new PointF(22.987F * Scale, 8.662F * Scale));
                InteriorRing.Add(new PointF(7.976F * Scale, 8.662F * Scale));
                InteriorRing.Add(new PointF(7.976F * Scale, 21.955F * Scale));

            }
            else if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.F)
            {
                // Series F follows B's order, starting on the bowl's underside, which lies at
                // about y 31.08. Unlike A to E, its straight runs are not held to one exact x or
                // y: values along each edge differ by a few thousandths, and the top edge dips
                // slightly below y 0.
                ExteriorRing.Add(new PointF(28.970F * Scale, 31.076F * Scale));
                ExteriorRing.Add(new PointF(29.729F * Scale, 31.066F * Scale));
                ExteriorRing.Add(new PointF(30.490F * Scale, 31.036F * Scale));
                ExteriorRing.Add(new PointF(31.249F * Scale, 30.979F * Scale));
                ExteriorRing.Add(new PointF(32.005F * Scale, 30.891F * Scale));
                ExteriorRing.Add(new PointF(32.754F * Scale, 30.768F * Scale));
                ExteriorRing.Add(new PointF(33.736F * Scale, 30.538F * Scale));
                ExteriorRing.Add(new PointF(34.221F * Scale, 30.393F * Scale));
                ExteriorRing.Add(new PointF(34.934F * Scale, 30.137F * Scale));
                ExteriorRing.Add(new PointF(35.633F * Scale, 29.839F * Scale));
                ExteriorRing.Add(new PointF(36.316F * Scale, 29.501F * Scale));
                ExteriorRing.Add(new PointF(36.981F * Scale, 29.127F * Scale));
                ExteriorRing.Add(new PointF(37.629F * Scale, 28.719F * Scale));
                ExteriorRing.Add(new PointF(38.257F * Scale, 28.281F * Scale));
                ExteriorRing.Add(new PointF(38.638F * Scale, 27.994F * Scale));
                ExteriorRing.Add(new PointF(39.451F * Scale, 27.324F * Scale));
                ExteriorRing.Add(new PointF(40.013F * Scale, 26.808F * Scale));
                ExteriorRing.Add(new PointF(40.550F * Scale, 26.267F * Scale));
                ExteriorRing.Add(new PointF(41.060F * Scale, 25.703F * Scale));
                ExteriorRing.Add(new PointF(41.540F * Scale, 25.115F * Scale));
                ExteriorRing.Add(new PointF(41.989F * Scale, 24.505F * Scale));
                ExteriorRing.Add(new PointF(42.269F * Scale, 24.088F * Scale));
                ExteriorRing.Add(new PointF(42.787F * Scale, 23.217F * Scale));
                ExteriorRing.Add(new PointF(43.136F * Scale, 22.543F * Scale));
                ExteriorRing.Add(new PointF(43.452F * Scale, 21.852F * Scale));
                ExteriorRing.Add(new PointF(43.736F * Scale, 21.146F * Scale));
                ExteriorRing.Add(new PointF(43.989F * Scale, 20.427F * Scale));
                ExteriorRing.Add(new PointF(44.264F * Scale, 19.501F * Scale));
                ExteriorRing.Add(new PointF(44.402F * Scale, 18.957F * Scale));
                ExteriorRing.Add(new PointF(44.560F * Scale, 18.211F * Scale));
                ExteriorRing.Add(new PointF(44.683F * Scale, 17.459F * Scale));
                ExteriorRing.Add(new PointF(44.768F * Scale, 16.704F * Scale));
                // Rightmost point of series F, at x 44.812, so the unscaled Width is 44.812. The
                // next entry, 44.807, is only slightly smaller.
                ExteriorRing.Add(new PointF(44.812F * Scale, 15.947F * Scale));
                ExteriorRing.Add(new PointF(44.807F * Scale, 15.097F * Scale));
                ExteriorRing.Add(new PointF(44.762F * Scale, 14.435F * Scale));
                ExteriorRing.Add(new PointF(44.669F * Scale, 13.684F * Scale));
                ExteriorRing.Add(new PointF(44.536F * Scale, 12.937F * Scale));
                ExteriorRing.Add(new PointF(44.365F * Scale, 12.195F * Scale));
                ExteriorRing.Add(new PointF(44.161F * Scale, 11.460F * Scale));
                ExteriorRing.Add(new PointF(43.928F * Scale, 10.732F * Scale));
                ExteriorRing.Add(new PointF(43.670F * Scale, 10.013F * Scale));
                ExteriorRing.Add(new PointF(43.388F * Scale, 9.305F * Scale));
                ExteriorRing.Add(new PointF(43.082F * Scale, 8.608F * Scale));
                ExteriorRing.Add(new PointF(42.748F * Scale, 7.928F * Scale));
                ExteriorRing.Add(new PointF(42.383F * Scale, 7.265F * Scale));
                ExteriorRing.Add(new PointF(42.034F * Scale, 6.699F * Scale));
                ExteriorRing.Add(new PointF(41.548F * Scale, 6.003F * Scale));
                ExteriorRing.Add(new PointF(41.077F * Scale, 5.408F * Scale));
                ExteriorRing.Add(new PointF(40.575F * Scale, 4.837F * Scale));
                ExteriorRing.Add(new PointF(40.043F * Scale, 4.292F * Scale));
                ExteriorRing.Add(new PointF(39.483F * Scale, 3.773F * Scale));
                ExteriorRing.Add(new PointF(38.627F * Scale, 3.069F * Scale));
                ExteriorRing.Add(new PointF(38.291F * Scale, 2.818F * Scale));
                ExteriorRing.Add(new PointF(37.662F * Scale, 2.383F * Scale));
                ExteriorRing.Add(new PointF(37.013F * Scale, 1.981F * Scale));
                ExteriorRing.Add(new PointF(36.346F * Scale, 1.612F * Scale));
                ExteriorRing.Add(new PointF(35.662F * Scale, 1.278F * Scale));
                ExteriorRing.Add(new PointF(34.962F * Scale, 0.982F * Scale));
                ExteriorRing.Add(new PointF(33.905F * Scale, 0.620F * Scale));
                ExteriorRing.Add(new PointF(33.520F * Scale, 0.512F * Scale));
                ExteriorRing.Add(new PointF(32.781F * Scale, 0.339F * Scale));
                ExteriorRing.Add(new PointF(32.033F * Scale, 0.204F * Scale));
                ExteriorRing.Add(new PointF(31.278F * Scale, 0.104F * Scale));
                ExteriorRing.Add(new PointF(30.520F * Scale, 0.037F * Scale));
                // Two points have negative y, the lowest at -0.013. YMin therefore becomes -0.013
                // and the unscaled Height is 50.000 - (-0.013) = 50.013, not 50. Series F thus
                // reports a slightly taller box than A to E at the same Scale.
                ExteriorRing.Add(new PointF(29.760F * Scale, -0.001F * Scale));
                ExteriorRing.Add(new PointF(29.001F * Scale, -0.013F * Scale));
                // Top-left corner at (0, 0), which keeps XMin at 0. The left edge then runs to
                // (0.022, 50.000), so it is not exactly vertical.
                ExteriorRing.Add(new PointF(0 * Scale, 0.000F * Scale));
                ExteriorRing.Add(new PointF(0.022F * Scale, 50.000F * Scale));
                // The stem foot ends at x 9.063, and the stem's right side rises to (9.055,
                // 31.084). The x values used for the stem edge here and in the counter range from
                // 9.045 to 9.063, a spread of 0.018.
                ExteriorRing.Add(new PointF(9.063F * Scale, 49.996F * Scale));
                ExteriorRing.Add(new PointF(9.055F * Scale, 31.084F * Scale));
            
                // The series F counter uses C's order. It runs left along the top edge from
                // (28.960, 9.212), down the stem side, right along the bottom at about y 21.76,
                // then up the inner curve. The closing segment from (29.451, 9.225) back to the
                // start completes the top edge.
                InteriorRing.Add(new PointF(28.960F * Scale, 9.212F * Scale));
                InteriorRing.Add(new PointF(9.045F * Scale, 9.221F * Scale));
                InteriorRing.Add(new PointF(9.050F * Scale, 21.767F * Scale));
                InteriorRing.Add(new PointF(29.056F * Scale, 21.758F * Scale));
                InteriorRing.Add(new PointF(29.546F * Scale, 21.740F * Scale));
                InteriorRing.Add(new PointF(30.034F * Scale, 21.686F * Scale));
                InteriorRing.Add(new PointF(30.519F * Scale, 21.598F * Scale));
                InteriorRing.Add(new PointF(30.998F * Scale, 21.475F * Scale));
                InteriorRing.Add(new PointF(31.469F * Scale, 21.320F * Scale));
                InteriorRing.Add(new PointF(31.929F * Scale, 21.131F * Scale));
                InteriorRing.Add(new PointF(32.370F * Scale, 20.914F * Scale));
                InteriorRing.Add(new PointF(32.807F * Scale, 20.660F * Scale));
                InteriorRing.Add(new PointF(33.218F * Scale, 20.378F * Scale));
                InteriorRing.Add(new PointF(33.605F * Scale, 20.067F * Scale));
                InteriorRing.Add(new PointF(33.964F * Scale, 19.727F * Scale));
                InteriorRing.Add(new PointF(34.290F * Scale, 19.359F * Scale));
                InteriorRing.Add(new PointF(34.639F * Scale, 18.870F * Scale));
                InteriorRing.Add(new PointF(34.827F * Scale, 18.543F * Scale));
                InteriorRing.Add(new PointF(35.034F * Scale, 18.099F * Scale));
                InteriorRing.Add(new PointF(35.201F * Scale, 17.636F * Scale));
                InteriorRing.Add(new PointF(35.331F * Scale, 17.157F * Scale));
                InteriorRing.Add(new PointF(35.424F * Scale, 16.667F * Scale));
                InteriorRing.Add(new PointF(35.482F * Scale, 16.169F * Scale));
                // Rightmost counter point, at x 35.507, leaving 44.812 - 35.507 = 9.305 for the
                // bowl's right stroke.
                InteriorRing.Add(new PointF(35.507F * Scale, 15.667F * Scale));
                InteriorRing.Add(new PointF(35.500F * Scale, 15.147F * Scale));
                InteriorRing.Add(new PointF(35.464F * Scale, 14.667F * Scale));
                InteriorRing.Add(new PointF(35.395F * Scale, 14.175F * Scale));
                InteriorRing.Add(new PointF(35.293F * Scale, 13.692F * Scale));
                InteriorRing.Add(new PointF(35.156F * Scale, 13.221F * Scale));
                InteriorRing.Add(new PointF(34.981F * Scale, 12.763F * Scale));
                InteriorRing.Add(new PointF(34.772F * Scale, 12.332F * Scale));
                InteriorRing.Add(new PointF(34.513F * Scale, 11.901F * Scale));
                InteriorRing.Add(new PointF(34.221F * Scale, 11.501F * Scale));
                InteriorRing.Add(new PointF(33.895F * Scale, 11.127F * Scale));
                InteriorRing.Add(new PointF(33.538F * Scale, 10.781F * Scale));
                InteriorRing.Add(new PointF(33.152F * Scale, 10.466F * Scale));
                InteriorRing.Add(new PointF(32.742F * Scale, 10.185F * Scale));
                InteriorRing.Add(new PointF(32.456F * Scale, 10.018F * Scale));
                InteriorRing.Add(new PointF(31.861F * Scale, 9.736F * Scale));
                InteriorRing.Add(new PointF(31.396F * Scale, 9.568F * Scale));
                InteriorRing.Add(new PointF(30.919F * Scale, 9.435F * Scale));
                InteriorRing.Add(new PointF(30.434F * Scale, 9.334F * Scale));
                InteriorRing.Add(new PointF(29.943F * Scale, 9.265F * Scale));
                InteriorRing.Add(new PointF(29.451F * Scale, 9.225F * Scale));
            }
            else if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.EMod)
            {
                // Series EMod traces the outer ring in the opposite direction from A to F. From
                // the top edge it goes right and down the outside of the bowl, left along the
                // underside, down the stem's right side, left across the foot and up the left
                // edge. Code that assumes one winding direction for every series does not hold
                // here. The first point's y of -0.009 makes YMin -0.009 and the unscaled Height
                // 50.009.
                ExteriorRing.Add(new PointF(23.683F * Scale, -0.009F * Scale));
                ExteriorRing.Add(new PointF(24.435F * Scale, -0.001F * Scale));
                ExteriorRing.Add(new PointF(25.190F * Scale, 0.026F * Scale));
                ExteriorRing.Add(new PointF(25.945F * Scale, 0.077F * Scale));
                ExteriorRing.Add(new PointF(26.696F * Scale, 0.157F * Scale));
                ExteriorRing.Add(new PointF(27.441F * Scale, 0.269F * Scale));
                ExteriorRing.Add(new PointF(28.177F * Scale, 0.420F * Scale));
                ExteriorRing.Add(new PointF(29.126F * Scale, 0.685F * Scale));
                ExteriorRing.Add(new PointF(29.609F * Scale, 0.854F * Scale));
                ExteriorRing.Add(new PointF(30.301F * Scale, 1.142F * Scale));
                ExteriorRing.Add(new PointF(30.975F * Scale, 1.471F * Scale));
                ExteriorRing.Add(new PointF(31.633F * Scale, 1.841F * Scale));
                ExteriorRing.Add(new PointF(32.272F * Scale, 2.246F * Scale));
                ExteriorRing.Add(new PointF(32.892F * Scale, 2.683F * Scale));
                ExteriorRing.Add(new PointF(33.768F * Scale, 3.376F * Scale));
                ExteriorRing.Add(new PointF(34.073F * Scale, 3.639F * Scale));
                ExteriorRing.Add(new PointF(34.632F * Scale, 4.153F * Scale));
                ExteriorRing.Add(new PointF(35.165F * Scale, 4.691F * Scale));
                ExteriorRing.Add(new PointF(35.669F * Scale, 5.252F * Scale));
                ExteriorRing.Add(new PointF(36.140F * Scale, 5.838F * Scale));
                ExteriorRing.Add(new PointF(36.574F * Scale, 6.449F * Scale));
                ExteriorRing.Add(new PointF(36.977F * Scale, 7.099F * Scale));
                ExteriorRing.Add(new PointF(37.321F * Scale, 7.744F * Scale));
                ExteriorRing.Add(new PointF(37.634F * Scale, 8.424F * Scale));
                ExteriorRing.Add(new PointF(37.914F * Scale, 9.122F * Scale));
                ExteriorRing.Add(new PointF(38.166F * Scale, 9.833F * Scale));
                ExteriorRing.Add(new PointF(38.354F * Scale, 10.421F * Scale));
                ExteriorRing.Add(new PointF(38.601F * Scale, 11.279F * Scale));
                ExteriorRing.Add(new PointF(38.786F * Scale, 12.010F * Scale));
                ExteriorRing.Add(new PointF(38.943F * Scale, 12.745F * Scale));
                ExteriorRing.Add(new PointF(39.069F * Scale, 13.485F * Scale));
                ExteriorRing.Add(new PointF(39.162F * Scale, 14.229F * Scale));
                ExteriorRing.Add(new PointF(39.215F * Scale, 14.947F * Scale));
                // Rightmost point of series EMod, at x 39.230, so the unscaled Width is 39.230,
                // narrower than series F's 44.812.
                ExteriorRing.Add(new PointF(39.230F * Scale, 15.728F * Scale));
                ExteriorRing.Add(new PointF(39.203F * Scale, 16.480F * Scale));
                ExteriorRing.Add(new PointF(39.137F * Scale, 17.230F * Scale));
                ExteriorRing.Add(new PointF(39.033F * Scale, 17.978F * Scale));
                ExteriorRing.Add(new PointF(38.892F * Scale, 18.721F * Scale));
                ExteriorRing.Add(new PointF(38.715F * Scale, 19.457F * Scale));
                ExteriorRing.Add(new PointF(38.503F * Scale, 20.183F * Scale));
                ExteriorRing.Add(new PointF(38.357F * Scale, 20.620F * Scale));
                ExteriorRing.Add(new PointF(37.979F * Scale, 21.600F * Scale));
                ExteriorRing.Add(new PointF(37.669F * Scale, 22.288F * Scale));
                ExteriorRing.Add(new PointF(37.329F * Scale, 22.961F * Scale));
                ExteriorRing.Add(new PointF(36.958F * Scale, 23.617F * Scale));
                ExteriorRing.Add(new PointF(36.559F * Scale, 24.256F * Scale));
                ExteriorRing.Add(new PointF(36.132F * Scale, 24.877F * Scale));
                ExteriorRing.Add(new PointF(35.679F * Scale, 25.478F * Scale));
                ExteriorRing.Add(new PointF(35.437F * Scale, 25.777F * Scale));
                ExteriorRing.Add(new PointF(34.694F * Scale, 26.616F * Scale));
                ExteriorRing.Add(new PointF(34.163F * Scale, 27.148F * Scale));
                ExteriorRing.Add(new PointF(33.606F * Scale, 27.651F * Scale));
                ExteriorRing.Add(new PointF(33.089F * Scale, 28.070F * Scale));
                ExteriorRing.Add(new PointF(32.410F * Scale, 28.558F * Scale));
                ExteriorRing.Add(new PointF(31.774F * Scale, 28.960F * Scale));
                ExteriorRing.Add(new PointF(31.116F * Scale, 29.327F * Scale));
                ExteriorRing.Add(new PointF(30.440F * Scale, 29.660F * Scale));
                ExteriorRing.Add(new PointF(29.746F * Scale, 29.959F * Scale));
                ExteriorRing.Add(new PointF(29.038F * Scale, 30.224F * Scale));
                ExteriorRing.Add(new PointF(28.621F * Scale, 30.363F * Scale));
                ExteriorRing.Add(new PointF(27.590F * Scale, 30.653F * Scale));
                ExteriorRing.Add(new PointF(26.854F * Scale, 30.817F * Scale));
                ExteriorRing.Add(new PointF(26.112F * Scale, 30.945F * Scale));
                ExteriorRing.Add(new PointF(25.365F * Scale, 31.037F * Scale));
                ExteriorRing.Add(new PointF(24.616F * Scale, 31.093F * Scale));
                ExteriorRing.Add(new PointF(23.866F * Scale, 31.112F * Scale));
                // The bowl's underside, at about y 31.11, runs left to the stem's right side at x
                // 9.762. The stem is 9.76 to 9.77 thick, and the foot's right end sits at y 49.996
                // rather than 50.
                ExteriorRing.Add(new PointF(9.762F * Scale, 31.117F * Scale));
                ExteriorRing.Add(new PointF(9.769F * Scale, 49.996F * Scale));
                ExteriorRing.Add(new PointF(0.018F * Scale, 50.000F * Scale));
                // Top-left corner (0, 0), the last listed point. The closing segment to (23.683,
                // -0.009) forms the top edge, and the previous point, (0.018, 50.000), supplies
                // YMax.
                ExteriorRing.Add(new PointF(0 * Scale, 0.000F * Scale));

                // The EMod counter also runs opposite to F's. It goes rightward from the top edge,
                // down the inner curve, left along the bottom at about y 21.05, then up the stem
                // side at about x 9.76. The top stroke is about 9.85 thick, from the outer ring's
                // -0.009 to this first y of 9.846.
                InteriorRing.Add(new PointF(23.623F * Scale, 9.846F * Scale));
                InteriorRing.Add(new PointF(24.015F * Scale, 9.854F * Scale));
                InteriorRing.Add(new PointF(24.408F * Scale, 9.880F * Scale));
                InteriorRing.Add(new PointF(24.801F * Scale, 9.924F * Scale));
                InteriorRing.Add(new PointF(25.192F * Scale, 9.988F * Scale));
                InteriorRing.Add(new PointF(25.578F * Scale, 10.074F * Scale));
                InteriorRing.Add(new PointF(25.957F * Scale, 10.182F * Scale));
                InteriorRing.Add(new PointF(26.327F * Scale, 10.314F * Scale));
                InteriorRing.Add(new PointF(26.687F * Scale, 10.472F * Scale));
                InteriorRing.Add(new PointF(26.872F * Scale, 10.566F * Scale));
                InteriorRing.Add(new PointF(27.365F * Scale, 10.867F * Scale));
                InteriorRing.Add(new PointF(27.679F * Scale, 11.102F * Scale));
                InteriorRing.Add(new PointF(27.976F * Scale, 11.361F * Scale));
                InteriorRing.Add(new PointF(28.252F * Scale, 11.642F * Scale));
                InteriorRing.Add(new PointF(28.507F * Scale, 11.943F * Scale));
                InteriorRing.Add(new PointF(28.677F * Scale, 12.173F * Scale));
                InteriorRing.Add(new PointF(28.945F * Scale, 12.599F * Scale));
                InteriorRing.Add(new PointF(29.127F * Scale, 12.950F * Scale));
                InteriorRing.Add(new PointF(29.283F * Scale, 13.313F * Scale));
                InteriorRing.Add(new PointF(29.413F * Scale, 13.688F * Scale));
                InteriorRing.Add(new PointF(29.516F * Scale, 14.070F * Scale));
                InteriorRing.Add(new PointF(29.593F * Scale, 14.459F * Scale));
                InteriorRing.Add(new PointF(29.643F * Scale, 14.852F * Scale));
                // Rightmost counter point, at x 29.665, leaving 39.230 - 29.665 = 9.565 for the
                // bowl's right stroke.
                InteriorRing.Add(new PointF(29.665F * Scale, 15.274F * Scale));
                InteriorRing.Add(new PointF(29.659F * Scale, 15.642F * Scale));
                InteriorRing.Add(new PointF(29.625F * Scale, 16.035F * Scale));
                InteriorRing.Add(new PointF(29.565F * Scale, 16.424F * Scale));
                InteriorRing.Add(new PointF(29.478F * Scale, 16.809F * Scale));
                InteriorRing.Add(new PointF(29.365F * Scale, 17.187F * Scale));
                InteriorRing.Add(new PointF(29.226F * Scale, 17.557F * Scale));
                InteriorRing.Add(new PointF(29.063F * Scale, 17.917F * Scale));
                InteriorRing.Add(new PointF(28.877F * Scale, 18.263F * Scale));
                InteriorRing.Add(new PointF(28.664F * Scale, 18.600F * Scale));
                InteriorRing.Add(new PointF(28.430F * Scale, 18.920F * Scale));
                InteriorRing.Add(new PointF(28.174F * Scale, 19.220F * Scale));
                InteriorRing.Add(new PointF(27.897F * Scale, 19.500F * Scale));
                InteriorRing.Add(new PointF(27.601F * Scale, 19.755F * Scale));
                InteriorRing.Add(new PointF(27.242F * Scale, 20.012F * Scale));
                InteriorRing.Add(new PointF(26.951F * Scale, 20.184F * Scale));
                InteriorRing.Add(new PointF(26.602F * Scale, 20.358F * Scale));
                InteriorRing.Add(new PointF(26.240F * Scale, 20.508F * Scale));
                InteriorRing.Add(new PointF(25.869F * Scale, 20.638F * Scale));
                InteriorRing.Add(new PointF(25.506F * Scale, 20.748F * Scale));
                InteriorRing.Add(new PointF(25.112F * Scale, 20.851F * Scale));
                InteriorRing.Add(new PointF(24.728F * Scale, 20.933F * Scale));
                InteriorRing.Add(new PointF(24.342F * Scale, 20.996F * Scale));
                InteriorRing.Add(new PointF(23.954F * Scale, 21.036F * Scale));
                InteriorRing.Add(new PointF(23.565F * Scale, 21.050F * Scale));
                // Bottom-left of the counter at (9.759, 21.055). The bowl's lower stroke spans
                // from here to the underside at y 31.117, about 10.06.
                InteriorRing.Add(new PointF(9.759F * Scale, 21.055F * Scale));
                InteriorRing.Add(new PointF(9.754F * Scale, 9.851F * Scale));
            }
            else if (this.SeriesCode == GARDANIA.MUTCD.Characters.CharacterSeries.Lower)
            {
                // Series Lower describes a different shape from the other series. Its stem extends
                // well past y 50 and ends in a slant, and its rounder bowl bulges above y 0 and
                // below y 50. The ring starts where the bowl's outer curve leaves the stem at x
                // 11.994. Like EMod, it runs right along the top first and then down the right
                // side.
                ExteriorRing.Add(new PointF(11.994F * Scale, 2.883F * Scale));
                ExteriorRing.Add(new PointF(12.841F * Scale, 2.301F * Scale));
                ExteriorRing.Add(new PointF(13.698F * Scale, 1.738F * Scale));
                ExteriorRing.Add(new PointF(14.576F * Scale, 1.210F * Scale));
                ExteriorRing.Add(new PointF(15.229F * Scale, 0.863F * Scale));
                ExteriorRing.Add(new PointF(16.431F * Scale, 0.333F * Scale));
                ExteriorRing.Add(new PointF(17.407F * Scale, -0.003F * Scale));
                ExteriorRing.Add(new PointF(18.408F * Scale, -0.269F * Scale));
                ExteriorRing.Add(new PointF(19.426F * Scale, -0.462F * Scale));
                ExteriorRing.Add(new PointF(20.457F * Scale, -0.583F * Scale));
                // Topmost point of the ring, at y -0.626, which becomes YMin. With YMax 69.564 at
                // the stem's end, the unscaled Height is 69.564 - (-0.626) = 70.19, taller than
                // any other series here.
                ExteriorRing.Add(new PointF(21.928F * Scale, -0.626F * Scale));
                ExteriorRing.Add(new PointF(22.530F * Scale, -0.600F * Scale));
                ExteriorRing.Add(new PointF(23.561F * Scale, -0.496F * Scale));
                ExteriorRing.Add(new PointF(24.582F * Scale, -0.321F * Scale));
                ExteriorRing.Add(new PointF(25.587F * Scale, -0.077F * Scale));
                ExteriorRing.Add(new PointF(26.573F * Scale, 0.234F * Scale));
                ExteriorRing.Add(new PointF(27.536F * Scale, 0.609F * Scale));
                ExteriorRing.Add(new PointF(28.733F * Scale, 1.182F * Scale));
                ExteriorRing.Add(new PointF(29.370F * Scale, 1.539F * Scale));
                ExteriorRing.Add(new PointF(30.237F * Scale, 2.089F * Scale));
                ExteriorRing.Add(new PointF(31.070F * Scale, 2.689F * Scale));
                ExteriorRing.Add(new PointF(31.870F * Scale, 3.335F * Scale));
                ExteriorRing.Add(new PointF(32.638F * Scale, 4.024F * Scale));
                ExteriorRing.Add(new PointF(33.374F * Scale, 4.750F * Scale));
                ExteriorRing.Add(new PointF(34.079F * Scale, 5.510F * Scale));
                ExteriorRing.Add(new PointF(34.474F * Scale, 5.967F * Scale));
                ExteriorRing.Add(new PointF(35.394F * Scale, 7.117F * Scale));
                ExteriorRing.Add(new PointF(36.000F * Scale, 7.959F * Scale));
                ExteriorRing.Add(new PointF(36.568F * Scale, 8.825F * Scale));
                ExteriorRing.Add(new PointF(37.093F * Scale, 9.714F * Scale));
                ExteriorRing.Add(new PointF(37.573F * Scale, 10.624F * Scale));
                ExteriorRing.Add(new PointF(38.005F * Scale, 11.555F * Scale));
                ExteriorRing.Add(new PointF(38.384F * Scale, 12.506F * Scale));
                ExteriorRing.Add(new PointF(38.621F * Scale, 13.197F * Scale));
                ExteriorRing.Add(new PointF(38.977F * Scale, 14.459F * Scale));
                ExteriorRing.Add(new PointF(39.200F * Scale, 15.458F * Scale));
                ExteriorRing.Add(new PointF(39.385F * Scale, 16.466F * Scale));
                ExteriorRing.Add(new PointF(39.543F * Scale, 17.482F * Scale));
                ExteriorRing.Add(new PointF(39.682F * Scale, 18.503F * Scale));
                ExteriorRing.Add(new PointF(39.811F * Scale, 19.525F * Scale));
                ExteriorRing.Add(new PointF(39.897F * Scale, 20.215F * Scale));
                ExteriorRing.Add(new PointF(40.069F * Scale, 21.563F * Scale));
                ExteriorRing.Add(new PointF(40.194F * Scale, 22.580F * Scale));
                ExteriorRing.Add(new PointF(40.305F * Scale, 23.598F * Scale));
                ExteriorRing.Add(new PointF(40.429F * Scale, 25.106F * Scale));
                ExteriorRing.Add(new PointF(40.457F * Scale, 25.643F * Scale));
                // Rightmost point of series Lower, at x 40.485, giving an unscaled Width of
                // 40.485.
                ExteriorRing.Add(new PointF(40.485F * Scale, 26.672F * Scale));
                ExteriorRing.Add(new PointF(40.478F * Scale, 27.704F * Scale));
                ExteriorRing.Add(new PointF(40.437F * Scale, 28.735F * Scale));
                ExteriorRing.Add(new PointF(40.361F * Scale, 29.765F * Scale));
                ExteriorRing.Add(new PointF(40.248F * Scale, 30.791F * Scale));
                ExteriorRing.Add(new PointF(40.097F * Scale, 31.812F * Scale));
                ExteriorRing.Add(new PointF(39.910F * Scale, 32.824F * Scale));
                ExteriorRing.Add(new PointF(39.683F * Scale, 33.826F * Scale));
                ExteriorRing.Add(new PointF(39.365F * Scale, 34.994F * Scale));
                ExteriorRing.Add(new PointF(39.112F * Scale, 35.793F * Scale));
                ExteriorRing.Add(new PointF(38.768F * Scale, 36.755F * Scale));
                ExteriorRing.Add(new PointF(38.387F * Scale, 37.703F * Scale));
                ExteriorRing.Add(new PointF(37.970F * Scale, 38.639F * Scale));
                ExteriorRing.Add(new PointF(37.520F * Scale, 39.562F * Scale));
                ExteriorRing.Add(new PointF(37.037F * Scale, 40.472F * Scale));
                ExteriorRing.Add(new PointF(36.523F * Scale, 41.371F * Scale));
                ExteriorRing.Add(new PointF(36.069F * Scale, 42.118F * Scale));
                ExteriorRing.Add(new PointF(35.409F * Scale, 43.132F * Scale));
                ExteriorRing.Add(new PointF(34.804F * Scale, 43.982F * Scale));
                ExteriorRing.Add(new PointF(34.161F * Scale, 44.796F * Scale));
                ExteriorRing.Add(new PointF(33.474F * Scale, 45.563F * Scale));
                ExteriorRing.Add(new PointF(32.740F * Scale, 46.272F * Scale));
                ExteriorRing.Add(new PointF(31.816F * Scale, 47.009F * Scale));
                ExteriorRing.Add(new PointF(31.108F * Scale, 47.471F * Scale));
                ExteriorRing.Add(new PointF(30.214F * Scale, 47.960F * Scale));
                ExteriorRing.Add(new PointF(29.281F * Scale, 48.391F * Scale));
                ExteriorRing.Add(new PointF(28.321F * Scale, 48.779F * Scale));
                ExteriorRing.Add(new PointF(27.350F * Scale, 49.136F * Scale));
                ExteriorRing.Add(new PointF(26.356F * Scale, 49.478F * Scale));
                ExteriorRing.Add(new PointF(25.364F * Scale, 49.786F * Scale));
                ExteriorRing.Add(new PointF(24.365F * Scale, 50.049F * Scale));
                ExteriorRing.Add(new PointF(23.360F * Scale, 50.251F * Scale));
                ExteriorRing.Add(new PointF(22.349F * Scale, 50.376F * Scale));
                // Near the largest y on the bowl, about 50.4. The bowl here reaches past y 50, the
                // foot level used by the other series.
                ExteriorRing.Add(new PointF(21.502F * Scale, 50.412F * Scale));
                ExteriorRing.Add(new PointF(20.311F * Scale, 50.344F * Scale));
                ExteriorRing.Add(new PointF(19.293F * Scale, 50.183F * Scale));
                ExteriorRing.Add(new PointF(18.286F * Scale, 49.934F * Scale));
                ExteriorRing.Add(new PointF(17.298F * Scale, 49.606F * Scale));
                ExteriorRing.Add(new PointF(16.336F * Scale, 49.206F * Scale));
                ExteriorRing.Add(new PointF(15.548F * Scale, 48.817F * Scale));
                ExteriorRing.Add(new PointF(14.521F * Scale, 48.224F * Scale));
                ExteriorRing.Add(new PointF(13.662F * Scale, 47.665F * Scale));
                ExteriorRing.Add(new PointF(12.823F * Scale, 47.078F * Scale));
                // The curve rejoins the stem's right side at (11.994, 46.478). The next point
                // continues straight down that side to y 64.985, forming the part of the stem that
                // extends past the bowl.
                ExteriorRing.Add(new PointF(11.994F * Scale, 46.478F * Scale));
                ExteriorRing.Add(new PointF(11.994F * Scale, 64.985F * Scale));
                // The stem end is slanted, running from (11.994, 64.985) to (0, 69.564), so the
                // left edge is longer than the right. Its y of 69.564 becomes YMax.
                ExteriorRing.Add(new PointF(0.000F * Scale, 69.564F * Scale));
                ExteriorRing.Add(new PointF(0.000F * Scale, 0.000F * Scale));
                // Top-right of the stem at (11.994, 0). The closing segment drops to the first
                // point, (11.994, 2.883), so the stem's right side stays vertical at x 11.994,
                // which is the stem thickness.
                ExteriorRing.Add(new PointF(11.994F * Scale, 0.000F * Scale));

                // The series Lower counter starts on the stem's right side at y 16.493 and runs
                // straight down to y 33.235. It then goes around the bottom, up the right and back
                // along the top, the reverse of this branch's outer ring direction. Unlike the
                // other counters, it has a straight edge only on the stem side; the rest is
                // curved.
                InteriorRing.Add(new PointF(11.994F * Scale, 16.493F * Scale));
                InteriorRing.Add(new PointF(11.994F * Scale, 33.235F * Scale));
                InteriorRing.Add(new PointF(12.388F * Scale, 33.873F * Scale));
                InteriorRing.Add(new PointF(12.831F * Scale, 34.487F * Scale));
                InteriorRing.Add(new PointF(13.318F * Scale, 35.068F * Scale));
                InteriorRing.Add(new PointF(13.849F * Scale, 35.612F * Scale));
                InteriorRing.Add(new PointF(14.419F * Scale, 36.110F * Scale));
                InteriorRing.Add(new PointF(15.027F * Scale, 36.558F * Scale));
                InteriorRing.Add(new PointF(15.528F * Scale, 36.869F * Scale));
                InteriorRing.Add(new PointF(16.347F * Scale, 37.277F * Scale));
                InteriorRing.Add(new PointF(17.050F * Scale, 37.541F * Scale));
                InteriorRing.Add(new PointF(17.775F * Scale, 37.741F * Scale));
                InteriorRing.Add(new PointF(18.519F * Scale, 37.876F * Scale));
                InteriorRing.Add(new PointF(19.089F * Scale, 37.933F * Scale));
                InteriorRing.Add(new PointF(20.038F * Scale, 37.943F * Scale));
                InteriorRing.Add(new PointF(20.796F * Scale, 37.871F * Scale));
                InteriorRing.Add(new PointF(21.539F * Scale, 37.723F * Scale));
                InteriorRing.Add(new PointF(22.256F * Scale, 37.495F * Scale));
                InteriorRing.Add(new PointF(22.907F * Scale, 37.199F * Scale));
                InteriorRing.Add(new PointF(23.569F * Scale, 36.789F * Scale));
                InteriorRing.Add(new PointF(24.155F * Scale, 36.320F * Scale));
                InteriorRing.Add(new PointF(24.695F * Scale, 35.791F * Scale));
                InteriorRing.Add(new PointF(25.189F * Scale, 35.216F * Scale));
                InteriorRing.Add(new PointF(25.440F * Scale, 34.886F * Scale));
                InteriorRing.Add(new PointF(26.045F * Scale, 33.971F * Scale));
                InteriorRing.Add(new PointF(26.409F * Scale, 33.314F * Scale));
                InteriorRing.Add(new PointF(26.734F * Scale, 32.637F * Scale));
                InteriorRing.Add(new PointF(27.021F * Scale, 31.944F * Scale));
                InteriorRing.Add(new PointF(27.272F * Scale, 31.238F * Scale));
                InteriorRing.Add(new PointF(27.457F * Scale, 30.635F * Scale));
                InteriorRing.Add(new PointF(27.674F * Scale, 29.796F * Scale));
                InteriorRing.Add(new PointF(27.828F * Scale, 29.065F * Scale));
                InteriorRing.Add(new PointF(27.953F * Scale, 28.327F * Scale));
                InteriorRing.Add(new PointF(28.051F * Scale, 27.585F * Scale));
                InteriorRing.Add(new PointF(28.123F * Scale, 26.838F * Scale));
                InteriorRing.Add(new PointF(28.171F * Scale, 26.089F * Scale));
                InteriorRing.Add(new PointF(28.196F * Scale, 25.336F * Scale));
                // Rightmost counter point, at about x 28.201, leaving 40.485 - 28.201 = 12.284 for
                // the bowl's right stroke, close to the 11.994 stem thickness.
                InteriorRing.Add(new PointF(28.201F * Scale, 24.893F * Scale));
                InteriorRing.Add(new PointF(28.183F * Scale, 23.828F * Scale));
                InteriorRing.Add(new PointF(28.144F * Scale, 23.075F * Scale));
                InteriorRing.Add(new PointF(28.080F * Scale, 22.324F * Scale));
                InteriorRing.Add(new PointF(27.990F * Scale, 21.577F * Scale));
                InteriorRing.Add(new PointF(27.871F * Scale, 20.835F * Scale));
                InteriorRing.Add(new PointF(27.723F * Scale, 20.099F * Scale));
                InteriorRing.Add(new PointF(27.542F * Scale, 19.370F * Scale));
                InteriorRing.Add(new PointF(27.328F * Scale, 18.651F * Scale));
                InteriorRing.Add(new PointF(27.079F * Scale, 17.942F * Scale));
                InteriorRing.Add(new PointF(26.925F * Scale, 17.556F * Scale));
                InteriorRing.Add(new PointF(26.466F * Scale, 16.564F * Scale));
                InteriorRing.Add(new PointF(26.099F * Scale, 15.903F * Scale));
                InteriorRing.Add(new PointF(25.689F * Scale, 15.268F * Scale));
                InteriorRing.Add(new PointF(25.234F * Scale, 14.666F * Scale));
                InteriorRing.Add(new PointF(24.733F * Scale, 14.102F * Scale));
                InteriorRing.Add(new PointF(24.183F * Scale, 13.583F * Scale));
                InteriorRing.Add(new PointF(23.842F * Scale, 13.303F * Scale));
                InteriorRing.Add(new PointF(22.937F * Scale, 12.698F * Scale));
                InteriorRing.Add(new PointF(22.251F * Scale, 12.345F * Scale));
                InteriorRing.Add(new PointF(21.536F * Scale, 12.062F * Scale));
                InteriorRing.Add(new PointF(20.799F * Scale, 11.855F * Scale));
                InteriorRing.Add(new PointF(20.050F * Scale, 11.730F * Scale));
                // Topmost point of the counter, at y 11.708. The vertical gap to the outer ring's
                // top at -0.626 is 12.334.
                InteriorRing.Add(new PointF(18.951F * Scale, 11.708F * Scale));
                InteriorRing.Add(new PointF(18.551F * Scale, 11.752F * Scale));
                InteriorRing.Add(new PointF(17.816F * Scale, 11.904F * Scale));
                InteriorRing.Add(new PointF(17.098F * Scale, 12.139F * Scale));
                InteriorRing.Add(new PointF(16.403F * Scale, 12.448F * Scale));
                InteriorRing.Add(new PointF(15.734F * Scale, 12.820F * Scale));
                InteriorRing.Add(new PointF(15.097F * Scale, 13.247F * Scale));
                InteriorRing.Add(new PointF(14.485F * Scale, 13.728F * Scale));
                InteriorRing.Add(new PointF(13.937F * Scale, 14.224F * Scale));
                InteriorRing.Add(new PointF(13.412F * Scale, 14.760F * Scale));
                InteriorRing.Add(new PointF(12.918F * Scale, 15.320F * Scale));
                // Last counter point. The closing segment runs left and down to (11.994, 16.493)
                // on the stem side.
                InteriorRing.Add(new PointF(12.447F * Scale, 15.899F * Scale));

            }
            // The outer ring goes in first, so it sits at index 0 of CharacterPoints and the
            // counter at index 1. CharacterPaths below uses the same order, keeping the two lists
            // index-aligned. The lists hold the points already multiplied by Scale.
            output.CharacterPoints.Add(ExteriorRing);
            // Bounds of the scaled outer ring. Only the outer ring is measured, because in every
            // series the counter's points lie within its x and y ranges.
            float XMin;
            float YMin;
            float XMax;
            float YMax;
            // LINQ Min and Max each scan the whole list, four passes in total. On an empty ring
            // this first Min throws before any Max is reached. XMin is 0 in every series, since
            // each outer ring has a point with x 0 and none with a negative x.
            XMin = ExteriorRing.Select(points => points.X).Min();
            XMax = ExteriorRing.Select(points => points.X).Max();
            YMin = ExteriorRing.Select(points => points.Y).Min();
            YMax = ExteriorRing.Select(points => points.Y).Max();
            // Width is the span of the scaled outer ring and is already in output units, because
            // Scale was applied when the points were built. For series D at Scale 1 it is 31.295 -
            // 0.
            output.Width = XMax - XMin;
            // Height includes any point above y 0 or below the foot, so it is 50 only when the
            // ring's y range is exactly 0 to 50. Series A to E give 50 times Scale, while F gives
            // 50.013, EMod 50.009 and Lower 70.19 times Scale.
            output.Height = YMax - YMin;
            // The counter is stored second, after the size has been measured, and its points play
            // no part in Width or Height.
            output.CharacterPoints.Add(InteriorRing);

            // GDI+ path for the outer ring. The method creates these disposable objects and hands
            // them to the returned Character without disposing them, so their lifetime rests with
            // whoever holds that Character.
            System.Drawing.Drawing2D.GraphicsPath exteriorpath = new System.Drawing.Drawing2D.GraphicsPath();

            // AddPolygon adds the points as one closed figure, so the segment from the last listed
            // point back to the first is part of the shape without being listed. ToArray is needed
            // because AddPolygon takes an array.
            exteriorpath.AddPolygon(ExteriorRing.ToArray());
            // Stored at index 0 of CharacterPaths, matching the outer ring's index in
            // CharacterPoints.
            output.CharacterPaths.Add(exteriorpath);

            // The variable is reused for a fresh GraphicsPath. The list keeps its reference to the
            // first path, so reassigning the variable leaves the outer path intact, and the
            // counter becomes a separate path rather than a second figure in the first.
            exteriorpath = new System.Drawing.Drawing2D.GraphicsPath();
            // Counter polygon, closed the same way as the outer ring. This path lands at index 1,
            // alongside InteriorRing in CharacterPoints.
            exteriorpath.AddPolygon(InteriorRing.ToArray());
            output.CharacterPaths.Add(exteriorpath);

            // The returned Character carries Width, Height, two point lists and two paths.
            // SeriesCode and DefaultHeight are only read, so repeated calls with the same height
            // on the same instance build equal geometry in new objects each time.
            return output;
        }

      
    }
}
