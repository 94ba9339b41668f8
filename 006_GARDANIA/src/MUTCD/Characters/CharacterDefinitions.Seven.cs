/*
 * Builds the outline of one glyph for the lettering series named by the instance's SeriesCode,
 * scaled to a requested height. The method picks one hard-coded vertex table, multiplies every
 * coordinate by the ratio of the requested height to DefaultHeight, and packs the result into a
 * new Character. That Character receives three things: the raw vertex list, a closed GraphicsPath
 * built from the same vertices, and a width and height taken from the vertices' bounding box.
 * Nothing is cached or shared between calls. Each call reads SeriesCode and DefaultHeight as they
 * stand and returns a fresh object.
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
        /// Returns a Character holding one polygon for the series in SeriesCode, with each
        /// coordinate scaled by CharacterHeight. The tables use a fixed design space. Every outline
        /// below spans y from 0 to 50.0 and x from 0 to a maximum that depends on the series. After
        /// scaling, the height is therefore always 50.0 * CharacterHeight / DefaultHeight, while
        /// the width varies by series. Only the series named in the branches below produce
        /// vertices.
        /// </summary>
        public Character Seven(float CharacterHeight)
        {
            // Scale factor applied to every design-space coordinate. This is a float division, so
            // it does not throw. When CharacterHeight equals DefaultHeight the factor is 1 and the
            // tables are used as written. When CharacterHeight is half of DefaultHeight the factor
            // is 0.5, so a design x of 17.506 lands at 8.753 and the 50.0 edge lands at 25.0. A
            // DefaultHeight of zero gives an infinite or NaN factor instead of an exception.
            float inch = CharacterHeight / this.DefaultHeight;

            // Fresh result object for each call. This method appends exactly one vertex list and
            // one path to it, so the returned Character describes the glyph as a single closed
            // outline.
            Character chars = new Character();
            // Vertex list, filled by exactly one of the series branches below in drawing order.
            // Order matters: consecutive entries become the polygon's edges, and the last entry is
            // joined back to the first when the path is built. Shuffling entries would change the
            // shape, not just its starting point.
            List<PointF> points = new List<PointF>();

            // The branches form an else-if chain, so at most one table is loaded per call. A
            // SeriesCode that matches none of them leaves points empty, which matters at the Min
            // and Max calls further down.
            if (SeriesCode == CharacterSeries.A)
            {
                // Series A outline. It starts at the larger-x corner of the stroke's y = 50.0 end
                // and runs left along that end. It then follows one edge of the stroke down to the
                // band near y = 0, goes around the full-width band, and climbs the stroke's other
                // edge back toward the start.
                points.Add(new PointF(((float)6.202) * inch, ((float)50.0) * inch));
                // At y = 50.0 the stroke's end is 6.202 - 1.752 = 4.45 design units wide, the
                // narrowest end of any series in this method.
                points.Add(new PointF(((float)1.752) * inch, ((float)50.0) * inch));
                // From here the stroke's edge descends in steps of roughly 1.3 design units in y
                // while x grows. The x step changes along the way (0.135, then 0.177, then 0.211),
                // so the edge is a curve rather than one straight diagonal. Because the path joins
                // vertices with straight lines, this dense sampling is what approximates the
                // curve.
                points.Add(new PointF(((float)1.887) * inch, ((float)48.673) * inch));
                points.Add(new PointF(((float)2.064) * inch, ((float)47.351) * inch));
                points.Add(new PointF(((float)2.275) * inch, ((float)46.034) * inch));
                points.Add(new PointF(((float)2.512) * inch, ((float)44.72) * inch));
                points.Add(new PointF(((float)2.768) * inch, ((float)43.408) * inch));
                points.Add(new PointF(((float)3.034) * inch, ((float)42.099) * inch));
                points.Add(new PointF(((float)3.217) * inch, ((float)41.209) * inch));
                // The steps are not uniform. Between y 41.209 and 39.481 the gap is about 1.73
                // rather than 1.3, and other wider or narrower gaps recur further down. Every
                // vertex is used as given, so the spacing only decides how finely each stretch of
                // the curve is approximated.
                points.Add(new PointF(((float)3.571) * inch, ((float)39.481) * inch));
                points.Add(new PointF(((float)3.837) * inch, ((float)38.173) * inch));
                points.Add(new PointF(((float)4.103) * inch, ((float)36.865) * inch));
                points.Add(new PointF(((float)4.369) * inch, ((float)35.558) * inch));
                points.Add(new PointF(((float)4.637) * inch, ((float)34.251) * inch));
                points.Add(new PointF(((float)4.908) * inch, ((float)32.946) * inch));
                points.Add(new PointF(((float)5.183) * inch, ((float)31.641) * inch));
                points.Add(new PointF(((float)5.462) * inch, ((float)30.337) * inch));
                points.Add(new PointF(((float)5.659) * inch, ((float)29.434) * inch));
                points.Add(new PointF(((float)6.039) * inch, ((float)27.731) * inch));
                points.Add(new PointF(((float)6.338) * inch, ((float)26.431) * inch));
                points.Add(new PointF(((float)6.645) * inch, ((float)25.132) * inch));
                points.Add(new PointF(((float)6.961) * inch, ((float)23.835) * inch));
                points.Add(new PointF(((float)7.285) * inch, ((float)22.541) * inch));
                points.Add(new PointF(((float)7.62) * inch, ((float)21.249) * inch));
                points.Add(new PointF(((float)7.965) * inch, ((float)19.96) * inch));
                points.Add(new PointF(((float)8.162) * inch, ((float)19.246) * inch));
                points.Add(new PointF(((float)8.689) * inch, ((float)17.392) * inch));
                points.Add(new PointF(((float)9.066) * inch, ((float)16.113) * inch));
                points.Add(new PointF(((float)9.45) * inch, ((float)14.835) * inch));
                points.Add(new PointF(((float)9.841) * inch, ((float)13.56) * inch));
                points.Add(new PointF(((float)10.236) * inch, ((float)12.285) * inch));
                points.Add(new PointF(((float)10.787) * inch, ((float)10.521) * inch));
                points.Add(new PointF(((float)11.034) * inch, ((float)9.736) * inch));
                points.Add(new PointF(((float)11.44) * inch, ((float)8.464) * inch));
                points.Add(new PointF(((float)11.864) * inch, ((float)7.198) * inch));
                points.Add(new PointF(((float)12.315) * inch, ((float)5.943) * inch));
                points.Add(new PointF(((float)12.802) * inch, ((float)4.701) * inch));
                // The stroke's descending edge ends at x 12.802 on the line y = 4.701. The outline
                // then turns to run along that line to x = 0, forming the band's inner edge on the
                // side away from the stroke.
                points.Add(new PointF(((float)0) * inch, ((float)4.701) * inch));
                // Band corner at the design origin. Together with the next point it fixes the
                // bounding box's minimum x and minimum y at zero, so the computed Width for series
                // A is simply 17.506 times inch.
                points.Add(new PointF(((float)0) * inch, ((float)0) * inch));
                // Far band corner. 17.506 is the largest x in the series A table, so this vertex
                // sets the glyph's width.
                points.Add(new PointF(((float)17.506) * inch, ((float)0) * inch));
                // On this side the band has no inner segment. The outline goes straight from the
                // band's outer corner into the stroke's other edge, so the band and stroke meet
                // without a step here.
                points.Add(new PointF(((float)17.506) * inch, ((float)4.701) * inch));
                // The stroke's second edge climbs with x shrinking from 16.95 toward 6.41. Its
                // vertices do not sit at the same y values as the first edge's vertices. Near the
                // band the two edges are about 17.506 - 12.802 = 4.704 units apart, close to the
                // 4.45 measured at the y = 50.0 end.
                points.Add(new PointF(((float)16.95) * inch, ((float)6.215) * inch));
                points.Add(new PointF(((float)16.422) * inch, ((float)7.738) * inch));
                points.Add(new PointF(((float)15.914) * inch, ((float)9.268) * inch));
                points.Add(new PointF(((float)15.459) * inch, ((float)10.677) * inch));
                points.Add(new PointF(((float)14.929) * inch, ((float)12.34) * inch));
                points.Add(new PointF(((float)14.446) * inch, ((float)13.879) * inch));
                points.Add(new PointF(((float)13.971) * inch, ((float)15.42) * inch));
                points.Add(new PointF(((float)13.504) * inch, ((float)16.964) * inch));
                points.Add(new PointF(((float)13.046) * inch, ((float)18.51) * inch));
                points.Add(new PointF(((float)12.6) * inch, ((float)20.059) * inch));
                points.Add(new PointF(((float)12.165) * inch, ((float)21.611) * inch));
                points.Add(new PointF(((float)11.854) * inch, ((float)22.751) * inch));
                points.Add(new PointF(((float)11.334) * inch, ((float)24.726) * inch));
                points.Add(new PointF(((float)10.938) * inch, ((float)26.288) * inch));
                points.Add(new PointF(((float)10.553) * inch, ((float)27.854) * inch));
                points.Add(new PointF(((float)10.178) * inch, ((float)29.422) * inch));
                points.Add(new PointF(((float)9.812) * inch, ((float)30.992) * inch));
                points.Add(new PointF(((float)9.454) * inch, ((float)32.565) * inch));
                points.Add(new PointF(((float)9.103) * inch, ((float)34.14) * inch));
                points.Add(new PointF(((float)8.851) * inch, ((float)35.292) * inch));
                points.Add(new PointF(((float)8.42) * inch, ((float)37.294) * inch));
                points.Add(new PointF(((float)8.09) * inch, ((float)38.873) * inch));
                points.Add(new PointF(((float)7.77) * inch, ((float)40.455) * inch));
                points.Add(new PointF(((float)7.463) * inch, ((float)42.039) * inch));
                points.Add(new PointF(((float)7.171) * inch, ((float)43.625) * inch));
                points.Add(new PointF(((float)6.896) * inch, ((float)45.214) * inch));
                points.Add(new PointF(((float)6.642) * inch, ((float)46.806) * inch));
                // The last series A vertex stops short of y = 50.0 at (6.41, 48.401). The closing
                // segment that AddPolygon adds runs from here back to the first vertex (6.202,
                // 50.0), so the final short piece of this edge exists only through that automatic
                // closure.
                points.Add(new PointF(((float)6.41) * inch, ((float)48.401) * inch));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // Series B starts at the larger-x corner of the stroke's y = 50.0 end and walks
                // down that edge toward the band's far corner. This goes around the outline in the
                // opposite rotational direction from series A. For a single closed figure the
                // direction does not change the filled area. The end is 10.901 - 4.876 = 6.025
                // units wide.
                points.Add(new PointF(((float)10.901) * inch, ((float)50.0) * inch));
                points.Add(new PointF(((float)10.904) * inch, ((float)48.725) * inch));
                points.Add(new PointF(((float)10.914) * inch, ((float)47.451) * inch));
                points.Add(new PointF(((float)10.934) * inch, ((float)46.176) * inch));
                points.Add(new PointF(((float)10.964) * inch, ((float)44.901) * inch));
                points.Add(new PointF(((float)11.006) * inch, ((float)43.627) * inch));
                points.Add(new PointF(((float)11.063) * inch, ((float)42.353) * inch));
                points.Add(new PointF(((float)11.136) * inch, ((float)41.081) * inch));
                points.Add(new PointF(((float)11.26) * inch, ((float)39.392) * inch));
                points.Add(new PointF(((float)11.336) * inch, ((float)38.541) * inch));
                points.Add(new PointF(((float)11.464) * inch, ((float)37.274) * inch));
                points.Add(new PointF(((float)11.609) * inch, ((float)36.008) * inch));
                points.Add(new PointF(((float)11.769) * inch, ((float)34.744) * inch));
                points.Add(new PointF(((float)11.942) * inch, ((float)33.481) * inch));
                points.Add(new PointF(((float)12.126) * inch, ((float)32.219) * inch));
                points.Add(new PointF(((float)12.29) * inch, ((float)31.156) * inch));
                points.Add(new PointF(((float)12.524) * inch, ((float)29.699) * inch));
                points.Add(new PointF(((float)12.737) * inch, ((float)28.441) * inch));
                points.Add(new PointF(((float)12.961) * inch, ((float)27.185) * inch));
                points.Add(new PointF(((float)13.2) * inch, ((float)25.932) * inch));
                points.Add(new PointF(((float)13.454) * inch, ((float)24.683) * inch));
                points.Add(new PointF(((float)13.725) * inch, ((float)23.437) * inch));
                points.Add(new PointF(((float)14.015) * inch, ((float)22.197) * inch));
                points.Add(new PointF(((float)14.325) * inch, ((float)20.961) * inch));
                points.Add(new PointF(((float)14.569) * inch, ((float)20.052) * inch));
                points.Add(new PointF(((float)15.015) * inch, ((float)18.509) * inch));
                points.Add(new PointF(((float)15.393) * inch, ((float)17.292) * inch));
                points.Add(new PointF(((float)15.792) * inch, ((float)16.081) * inch));
                points.Add(new PointF(((float)16.21) * inch, ((float)14.877) * inch));
                points.Add(new PointF(((float)16.647) * inch, ((float)13.678) * inch));
                points.Add(new PointF(((float)17.101) * inch, ((float)12.486) * inch));
                points.Add(new PointF(((float)17.363) * inch, ((float)11.817) * inch));
                points.Add(new PointF(((float)18.056) * inch, ((float)10.121) * inch));
                points.Add(new PointF(((float)18.564) * inch, ((float)8.951) * inch));
                points.Add(new PointF(((float)19.098) * inch, ((float)7.795) * inch));
                points.Add(new PointF(((float)19.663) * inch, ((float)6.653) * inch));
                // The descending edge meets the band's far side at (19.663, 6.653). That is a
                // larger y than the band's 6.123 inner height used at x = 0, so the band's two
                // short ends have different lengths.
                points.Add(new PointF(((float)19.663) * inch, ((float)0) * inch));
                // The origin corner again makes the bounding-box minimum zero on both axes, so the
                // series B width comes out as 19.663 * inch.
                points.Add(new PointF(((float)0) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)6.123) * inch));
                // Inner band corner where the stroke's second edge begins. From here x falls from
                // 13.305 to 4.876 while y climbs to 50.0. At the band the stroke is about 19.663 -
                // 13.305 = 6.358 units across, near the 6.025 measured at its y = 50.0 end.
                points.Add(new PointF(((float)13.305) * inch, ((float)6.123) * inch));
                points.Add(new PointF(((float)12.839) * inch, ((float)7.115) * inch));
                points.Add(new PointF(((float)12.411) * inch, ((float)8.125) * inch));
                points.Add(new PointF(((float)12.014) * inch, ((float)9.148) * inch));
                points.Add(new PointF(((float)11.673) * inch, ((float)10.076) * inch));
                points.Add(new PointF(((float)11.272) * inch, ((float)11.215) * inch));
                points.Add(new PointF(((float)10.919) * inch, ((float)12.254) * inch));
                points.Add(new PointF(((float)10.577) * inch, ((float)13.297) * inch));
                points.Add(new PointF(((float)10.248) * inch, ((float)14.343) * inch));
                points.Add(new PointF(((float)9.929) * inch, ((float)15.392) * inch));
                points.Add(new PointF(((float)9.622) * inch, ((float)16.445) * inch));
                points.Add(new PointF(((float)9.281) * inch, ((float)17.67) * inch));
                points.Add(new PointF(((float)9.043) * inch, ((float)18.56) * inch));
                points.Add(new PointF(((float)8.769) * inch, ((float)19.621) * inch));
                points.Add(new PointF(((float)8.505) * inch, ((float)20.686) * inch));
                points.Add(new PointF(((float)8.251) * inch, ((float)21.753) * inch));
                points.Add(new PointF(((float)8.006) * inch, ((float)22.822) * inch));
                points.Add(new PointF(((float)7.769) * inch, ((float)23.893) * inch));
                points.Add(new PointF(((float)7.539) * inch, ((float)24.966) * inch));
                points.Add(new PointF(((float)7.304) * inch, ((float)26.098) * inch));
                points.Add(new PointF(((float)7.099) * inch, ((float)27.116) * inch));
                points.Add(new PointF(((float)6.888) * inch, ((float)28.193) * inch));
                points.Add(new PointF(((float)6.686) * inch, ((float)29.272) * inch));
                points.Add(new PointF(((float)6.491) * inch, ((float)30.352) * inch));
                points.Add(new PointF(((float)6.305) * inch, ((float)31.433) * inch));
                points.Add(new PointF(((float)6.129) * inch, ((float)32.516) * inch));
                points.Add(new PointF(((float)5.962) * inch, ((float)33.6) * inch));
                points.Add(new PointF(((float)5.807) * inch, ((float)34.685) * inch));
                points.Add(new PointF(((float)5.663) * inch, ((float)35.773) * inch));
                points.Add(new PointF(((float)5.483) * inch, ((float)37.282) * inch));
                points.Add(new PointF(((float)5.412) * inch, ((float)37.952) * inch));
                points.Add(new PointF(((float)5.305) * inch, ((float)39.043) * inch));
                points.Add(new PointF(((float)5.212) * inch, ((float)40.136) * inch));
                points.Add(new PointF(((float)5.131) * inch, ((float)41.23) * inch));
                points.Add(new PointF(((float)5.062) * inch, ((float)42.325) * inch));
                points.Add(new PointF(((float)5.004) * inch, ((float)43.421) * inch));
                points.Add(new PointF(((float)4.958) * inch, ((float)44.517) * inch));
                points.Add(new PointF(((float)4.911) * inch, ((float)46.125) * inch));
                points.Add(new PointF(((float)4.899) * inch, ((float)46.71) * inch));
                points.Add(new PointF(((float)4.885) * inch, ((float)47.807) * inch));
                points.Add(new PointF(((float)4.878) * inch, ((float)48.903) * inch));
                // The final B vertex (4.876, 50.0) shares y with the first vertex. The segment
                // AddPolygon adds to close the figure is therefore the stroke's flat y = 50.0 end,
                // 6.025 units long, and no point on that end is listed twice.
                points.Add(new PointF(((float)4.876) * inch, ((float)50.0) * inch));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C follows the same route as series B: start at the larger-x corner of the
                // y = 50.0 end, descend to the band's far corner, go around the band, and climb
                // back. Its end is 12.144 - 5.472 = 6.672 units wide.
                points.Add(new PointF(((float)12.144) * inch, ((float)50.0) * inch));
                points.Add(new PointF(((float)12.17) * inch, ((float)48.893) * inch));
                points.Add(new PointF(((float)12.2) * inch, ((float)47.787) * inch));
                points.Add(new PointF(((float)12.238) * inch, ((float)46.682) * inch));
                points.Add(new PointF(((float)12.287) * inch, ((float)45.577) * inch));
                points.Add(new PointF(((float)12.351) * inch, ((float)44.473) * inch));
                points.Add(new PointF(((float)12.444) * inch, ((float)43.253) * inch));
                points.Add(new PointF(((float)12.538) * inch, ((float)42.271) * inch));
                points.Add(new PointF(((float)12.664) * inch, ((float)41.172) * inch));
                points.Add(new PointF(((float)12.809) * inch, ((float)40.076) * inch));
                points.Add(new PointF(((float)12.972) * inch, ((float)38.981) * inch));
                points.Add(new PointF(((float)13.193) * inch, ((float)37.631) * inch));
                points.Add(new PointF(((float)13.341) * inch, ((float)36.798) * inch));
                points.Add(new PointF(((float)13.545) * inch, ((float)35.71) * inch));
                points.Add(new PointF(((float)13.764) * inch, ((float)34.625) * inch));
                points.Add(new PointF(((float)13.997) * inch, ((float)33.544) * inch));
                points.Add(new PointF(((float)14.246) * inch, ((float)32.466) * inch));
                points.Add(new PointF(((float)14.512) * inch, ((float)31.392) * inch));
                points.Add(new PointF(((float)14.794) * inch, ((float)30.323) * inch));
                points.Add(new PointF(((float)14.992) * inch, ((float)29.61) * inch));
                points.Add(new PointF(((float)15.411) * inch, ((float)28.2) * inch));
                points.Add(new PointF(((float)15.744) * inch, ((float)27.147) * inch));
                points.Add(new PointF(((float)16.093) * inch, ((float)26.097) * inch));
                points.Add(new PointF(((float)16.455) * inch, ((float)25.053) * inch));
                points.Add(new PointF(((float)16.83) * inch, ((float)24.011) * inch));
                points.Add(new PointF(((float)17.217) * inch, ((float)22.974) * inch));
                points.Add(new PointF(((float)17.691) * inch, ((float)21.739) * inch));
                points.Add(new PointF(((float)18.019) * inch, ((float)20.908) * inch));
                points.Add(new PointF(((float)18.434) * inch, ((float)19.88) * inch));
                points.Add(new PointF(((float)18.862) * inch, ((float)18.857) * inch));
                points.Add(new PointF(((float)19.304) * inch, ((float)17.841) * inch));
                points.Add(new PointF(((float)19.762) * inch, ((float)16.833) * inch));
                points.Add(new PointF(((float)20.238) * inch, ((float)15.835) * inch));
                points.Add(new PointF(((float)20.734) * inch, ((float)14.847) * inch));
                points.Add(new PointF(((float)21.252) * inch, ((float)13.872) * inch));
                points.Add(new PointF(((float)21.589) * inch, ((float)13.268) * inch));
                points.Add(new PointF(((float)22.361) * inch, ((float)11.962) * inch));
                points.Add(new PointF(((float)22.947) * inch, ((float)11.025) * inch));
                points.Add(new PointF(((float)23.55) * inch, ((float)10.097) * inch));
                points.Add(new PointF(((float)24.164) * inch, ((float)9.177) * inch));
                points.Add(new PointF(((float)24.786) * inch, ((float)8.26) * inch));
                points.Add(new PointF(((float)25.412) * inch, ((float)7.346) * inch));
                // The far band corner sits at y = 7.346, while the band's inner height on the
                // other side is 7.196, the same kind of difference seen in series B. The series C
                // width comes out as 25.412 * inch.
                points.Add(new PointF(((float)25.412) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)7.196) * inch));
                // Inner band corner at x 17.541. From here the second edge rises through
                // progressively smaller x values to (5.472, 50.0).
                points.Add(new PointF(((float)17.541) * inch, ((float)7.196) * inch));
                points.Add(new PointF(((float)16.916) * inch, ((float)8.32) * inch));
                points.Add(new PointF(((float)16.294) * inch, ((float)9.445) * inch));
                points.Add(new PointF(((float)15.677) * inch, ((float)10.572) * inch));
                points.Add(new PointF(((float)15.068) * inch, ((float)11.704) * inch));
                points.Add(new PointF(((float)14.469) * inch, ((float)12.841) * inch));
                points.Add(new PointF(((float)13.883) * inch, ((float)13.986) * inch));
                points.Add(new PointF(((float)13.568) * inch, ((float)14.618) * inch));
                points.Add(new PointF(((float)12.76) * inch, ((float)16.3) * inch));
                points.Add(new PointF(((float)12.226) * inch, ((float)17.471) * inch));
                points.Add(new PointF(((float)11.711) * inch, ((float)18.651) * inch));
                points.Add(new PointF(((float)11.217) * inch, ((float)19.839) * inch));
                points.Add(new PointF(((float)10.745) * inch, ((float)21.036) * inch));
                points.Add(new PointF(((float)10.296) * inch, ((float)22.241) * inch));
                points.Add(new PointF(((float)9.871) * inch, ((float)23.455) * inch));
                points.Add(new PointF(((float)9.595) * inch, ((float)24.288) * inch));
                points.Add(new PointF(((float)9.096) * inch, ((float)25.906) * inch));
                points.Add(new PointF(((float)8.746) * inch, ((float)27.143) * inch));
                points.Add(new PointF(((float)8.417) * inch, ((float)28.386) * inch));
                points.Add(new PointF(((float)8.109) * inch, ((float)29.634) * inch));
                points.Add(new PointF(((float)7.819) * inch, ((float)30.888) * inch));
                points.Add(new PointF(((float)7.547) * inch, ((float)32.145) * inch));
                points.Add(new PointF(((float)7.196) * inch, ((float)33.883) * inch));
                points.Add(new PointF(((float)7.047) * inch, ((float)34.67) * inch));
                points.Add(new PointF(((float)6.817) * inch, ((float)35.936) * inch));
                points.Add(new PointF(((float)6.604) * inch, ((float)37.205) * inch));
                points.Add(new PointF(((float)6.409) * inch, ((float)38.475) * inch));
                points.Add(new PointF(((float)6.232) * inch, ((float)39.748) * inch));
                points.Add(new PointF(((float)6.076) * inch, ((float)41.024) * inch));
                points.Add(new PointF(((float)5.997) * inch, ((float)41.754) * inch));
                points.Add(new PointF(((float)5.831) * inch, ((float)43.581) * inch));
                points.Add(new PointF(((float)5.737) * inch, ((float)44.863) * inch));
                points.Add(new PointF(((float)5.658) * inch, ((float)46.146) * inch));
                points.Add(new PointF(((float)5.59) * inch, ((float)47.43) * inch));
                points.Add(new PointF(((float)5.529) * inch, ((float)48.715) * inch));
                // The last C vertex shares y 50.0 with the first, so the automatic closing edge
                // forms the stroke's end, as in series B.
                points.Add(new PointF(((float)5.472) * inch, ((float)50.0) * inch));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Series D starts at the band's far corner (31.94, 7.675), not at the stroke's
                // end, and heads to y = 0 first. The start point only decides which edge
                // AddPolygon supplies as the closing segment. Here that is the short piece from
                // (31.183, 8.726) back to this vertex.
                points.Add(new PointF(((float)31.94) * inch, ((float)7.675) * inch));
                points.Add(new PointF(((float)31.94) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)7.612) * inch));
                // The band's inner height is 7.612 on this side, against 7.675 at the far corner.
                // The band's inner edge runs from x = 0 to 22.462, where the stroke begins.
                points.Add(new PointF(((float)22.462) * inch, ((float)7.612) * inch));
                points.Add(new PointF(((float)21.746) * inch, ((float)8.667) * inch));
                points.Add(new PointF(((float)21.095) * inch, ((float)9.765) * inch));
                points.Add(new PointF(((float)20.487) * inch, ((float)10.892) * inch));
                points.Add(new PointF(((float)19.959) * inch, ((float)11.916) * inch));
                points.Add(new PointF(((float)19.316) * inch, ((float)13.17) * inch));
                points.Add(new PointF(((float)18.736) * inch, ((float)14.31) * inch));
                points.Add(new PointF(((float)18.164) * inch, ((float)15.452) * inch));
                points.Add(new PointF(((float)17.602) * inch, ((float)16.598) * inch));
                points.Add(new PointF(((float)17.056) * inch, ((float)17.751) * inch));
                points.Add(new PointF(((float)16.528) * inch, ((float)18.912) * inch));
                points.Add(new PointF(((float)16.119) * inch, ((float)19.851) * inch));
                points.Add(new PointF(((float)15.54) * inch, ((float)21.264) * inch));
                points.Add(new PointF(((float)15.082) * inch, ((float)22.455) * inch));
                points.Add(new PointF(((float)14.648) * inch, ((float)23.657) * inch));
                points.Add(new PointF(((float)14.236) * inch, ((float)24.867) * inch));
                points.Add(new PointF(((float)13.846) * inch, ((float)26.085) * inch));
                points.Add(new PointF(((float)13.476) * inch, ((float)27.309) * inch));
                points.Add(new PointF(((float)13.127) * inch, ((float)28.54) * inch));
                points.Add(new PointF(((float)12.836) * inch, ((float)29.627) * inch));
                points.Add(new PointF(((float)12.486) * inch, ((float)31.016) * inch));
                points.Add(new PointF(((float)12.193) * inch, ((float)32.261) * inch));
                points.Add(new PointF(((float)11.92) * inch, ((float)33.509) * inch));
                points.Add(new PointF(((float)11.666) * inch, ((float)34.761) * inch));
                points.Add(new PointF(((float)11.433) * inch, ((float)36.017) * inch));
                points.Add(new PointF(((float)11.219) * inch, ((float)37.277) * inch));
                points.Add(new PointF(((float)11.026) * inch, ((float)38.539) * inch));
                points.Add(new PointF(((float)10.821) * inch, ((float)40.075) * inch));
                points.Add(new PointF(((float)10.704) * inch, ((float)41.074) * inch));
                points.Add(new PointF(((float)10.575) * inch, ((float)42.345) * inch));
                points.Add(new PointF(((float)10.466) * inch, ((float)43.618) * inch));
                points.Add(new PointF(((float)10.378) * inch, ((float)44.893) * inch));
                points.Add(new PointF(((float)10.31) * inch, ((float)46.169) * inch));
                points.Add(new PointF(((float)10.262) * inch, ((float)47.446) * inch));
                points.Add(new PointF(((float)10.233) * inch, ((float)48.723) * inch));
                // Both corners of the stroke's end are listed, (10.224, 50.0) and then (17.91,
                // 50.0). The end is therefore an explicit segment 7.686 units wide, not the
                // closing one.
                points.Add(new PointF(((float)10.224) * inch, ((float)50.0) * inch));
                // From the end's second corner, the other edge falls back toward the band with x
                // rising to 31.183.
                points.Add(new PointF(((float)17.91) * inch, ((float)50.0) * inch));
                points.Add(new PointF(((float)17.923) * inch, ((float)48.705) * inch));
                points.Add(new PointF(((float)17.962) * inch, ((float)47.41) * inch));
                points.Add(new PointF(((float)18.025) * inch, ((float)46.116) * inch));
                points.Add(new PointF(((float)18.111) * inch, ((float)44.823) * inch));
                points.Add(new PointF(((float)18.221) * inch, ((float)43.531) * inch));
                points.Add(new PointF(((float)18.352) * inch, ((float)42.24) * inch));
                points.Add(new PointF(((float)18.504) * inch, ((float)40.952) * inch));
                points.Add(new PointF(((float)18.636) * inch, ((float)39.957) * inch));
                points.Add(new PointF(((float)18.869) * inch, ((float)38.383) * inch));
                points.Add(new PointF(((float)19.082) * inch, ((float)37.103) * inch));
                points.Add(new PointF(((float)19.316) * inch, ((float)35.827) * inch));
                points.Add(new PointF(((float)19.574) * inch, ((float)34.556) * inch));
                points.Add(new PointF(((float)19.855) * inch, ((float)33.291) * inch));
                points.Add(new PointF(((float)20.161) * inch, ((float)32.032) * inch));
                points.Add(new PointF(((float)20.493) * inch, ((float)30.78) * inch));
                points.Add(new PointF(((float)20.764) * inch, ((float)29.83) * inch));
                points.Add(new PointF(((float)21.238) * inch, ((float)28.299) * inch));
                points.Add(new PointF(((float)21.65) * inch, ((float)27.072) * inch));
                points.Add(new PointF(((float)22.087) * inch, ((float)25.852) * inch));
                points.Add(new PointF(((float)22.548) * inch, ((float)24.64) * inch));
                points.Add(new PointF(((float)23.032) * inch, ((float)23.437) * inch));
                points.Add(new PointF(((float)23.537) * inch, ((float)22.242) * inch));
                points.Add(new PointF(((float)24.062) * inch, ((float)21.055) * inch));
                points.Add(new PointF(((float)24.654) * inch, ((float)19.776) * inch));
                points.Add(new PointF(((float)25.168) * inch, ((float)18.706) * inch));
                points.Add(new PointF(((float)25.749) * inch, ((float)17.544) * inch));
                points.Add(new PointF(((float)26.35) * inch, ((float)16.394) * inch));
                points.Add(new PointF(((float)26.971) * inch, ((float)15.254) * inch));
                points.Add(new PointF(((float)27.614) * inch, ((float)14.128) * inch));
                points.Add(new PointF(((float)28.28) * inch, ((float)13.016) * inch));
                points.Add(new PointF(((float)28.969) * inch, ((float)11.918) * inch));
                points.Add(new PointF(((float)29.683) * inch, ((float)10.838) * inch));
                points.Add(new PointF(((float)30.304) * inch, ((float)9.942) * inch));
                // The last D vertex leads into the closing segment described at the branch's
                // start. The width for series D is 31.94 * inch, set by the first two vertices,
                // and the height is 50.0 * inch.
                points.Add(new PointF(((float)31.183) * inch, ((float)8.726) * inch));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // Series E starts at the band's inner corner (26.703, 8.698) and climbs the stroke
                // first. The table ends at (0, 8.698), so the band's inner edge from x = 0 to
                // 26.703 is never listed. It exists only as the segment AddPolygon adds to close
                // the figure, and building the path without closing it would drop that edge.
                points.Add(new PointF(((float)26.703) * inch, ((float)8.698) * inch));
                points.Add(new PointF(((float)25.999) * inch, ((float)9.733) * inch));
                points.Add(new PointF(((float)25.318) * inch, ((float)10.783) * inch));
                points.Add(new PointF(((float)24.66) * inch, ((float)11.849) * inch));
                points.Add(new PointF(((float)24.024) * inch, ((float)12.928) * inch));
                points.Add(new PointF(((float)23.411) * inch, ((float)14.02) * inch));
                points.Add(new PointF(((float)22.871) * inch, ((float)15.024) * inch));
                points.Add(new PointF(((float)22.248) * inch, ((float)16.238) * inch));
                points.Add(new PointF(((float)21.698) * inch, ((float)17.362) * inch));
                points.Add(new PointF(((float)21.167) * inch, ((float)18.496) * inch));
                points.Add(new PointF(((float)20.654) * inch, ((float)19.638) * inch));
                points.Add(new PointF(((float)20.16) * inch, ((float)20.788) * inch));
                points.Add(new PointF(((float)19.683) * inch, ((float)21.946) * inch));
                points.Add(new PointF(((float)19.223) * inch, ((float)23.111) * inch));
                points.Add(new PointF(((float)18.778) * inch, ((float)24.283) * inch));
                points.Add(new PointF(((float)18.491) * inch, ((float)25.061) * inch));
                points.Add(new PointF(((float)17.932) * inch, ((float)26.642) * inch));
                points.Add(new PointF(((float)17.533) * inch, ((float)27.829) * inch));
                points.Add(new PointF(((float)17.151) * inch, ((float)29.022) * inch));
                points.Add(new PointF(((float)16.788) * inch, ((float)30.221) * inch));
                points.Add(new PointF(((float)16.445) * inch, ((float)31.425) * inch));
                points.Add(new PointF(((float)16.124) * inch, ((float)32.635) * inch));
                points.Add(new PointF(((float)15.825) * inch, ((float)33.85) * inch));
                points.Add(new PointF(((float)15.572) * inch, ((float)34.976) * inch));
                points.Add(new PointF(((float)15.302) * inch, ((float)36.299) * inch));
                points.Add(new PointF(((float)15.077) * inch, ((float)37.531) * inch));
                points.Add(new PointF(((float)14.878) * inch, ((float)38.768) * inch));
                points.Add(new PointF(((float)14.702) * inch, ((float)40.008) * inch));
                points.Add(new PointF(((float)14.551) * inch, ((float)41.252) * inch));
                points.Add(new PointF(((float)14.423) * inch, ((float)42.498) * inch));
                points.Add(new PointF(((float)14.319) * inch, ((float)43.747) * inch));
                points.Add(new PointF(((float)14.233) * inch, ((float)45.073) * inch));
                points.Add(new PointF(((float)14.179) * inch, ((float)46.247) * inch));
                points.Add(new PointF(((float)14.14) * inch, ((float)47.498) * inch));
                points.Add(new PointF(((float)14.118) * inch, ((float)48.749) * inch));
                // The stroke's end runs from 14.112 to 22.202 at y = 50.0, an explicit 8.09-unit
                // segment.
                points.Add(new PointF(((float)14.112) * inch, ((float)50.0) * inch));
                points.Add(new PointF(((float)22.202) * inch, ((float)50.0) * inch));
                // The next two vertices both have x 22.199, at y 48.717 and 47.433, so this short
                // stretch of the edge is exactly parallel to the y axis. AddPolygon treats it as
                // an ordinary segment.
                points.Add(new PointF(((float)22.199) * inch, ((float)48.717) * inch));
                points.Add(new PointF(((float)22.199) * inch, ((float)47.433) * inch));
                points.Add(new PointF(((float)22.217) * inch, ((float)46.151) * inch));
                points.Add(new PointF(((float)22.263) * inch, ((float)44.951) * inch));
                points.Add(new PointF(((float)22.36) * inch, ((float)43.593) * inch));
                points.Add(new PointF(((float)22.496) * inch, ((float)42.32) * inch));
                points.Add(new PointF(((float)22.669) * inch, ((float)41.049) * inch));
                points.Add(new PointF(((float)22.877) * inch, ((float)39.783) * inch));
                points.Add(new PointF(((float)23.115) * inch, ((float)38.52) * inch));
                points.Add(new PointF(((float)23.38) * inch, ((float)37.26) * inch));
                points.Add(new PointF(((float)23.669) * inch, ((float)36.005) * inch));
                points.Add(new PointF(((float)23.905) * inch, ((float)35.036) * inch));
                points.Add(new PointF(((float)24.301) * inch, ((float)33.505) * inch));
                points.Add(new PointF(((float)24.644) * inch, ((float)32.263) * inch));
                points.Add(new PointF(((float)25.007) * inch, ((float)31.028) * inch));
                points.Add(new PointF(((float)25.39) * inch, ((float)29.799) * inch));
                points.Add(new PointF(((float)25.797) * inch, ((float)28.58) * inch));
                points.Add(new PointF(((float)26.227) * inch, ((float)27.37) * inch));
                points.Add(new PointF(((float)26.682) * inch, ((float)26.17) * inch));
                points.Add(new PointF(((float)27.164) * inch, ((float)24.983) * inch));
                points.Add(new PointF(((float)27.674) * inch, ((float)23.809) * inch));
                points.Add(new PointF(((float)28.224) * inch, ((float)22.628) * inch));
                points.Add(new PointF(((float)28.784) * inch, ((float)21.503) * inch));
                points.Add(new PointF(((float)29.381) * inch, ((float)20.371) * inch));
                points.Add(new PointF(((float)30.004) * inch, ((float)19.251) * inch));
                points.Add(new PointF(((float)30.647) * inch, ((float)18.141) * inch));
                points.Add(new PointF(((float)31.309) * inch, ((float)17.04) * inch));
                points.Add(new PointF(((float)31.986) * inch, ((float)15.947) * inch));
                points.Add(new PointF(((float)32.725) * inch, ((float)14.781) * inch));
                points.Add(new PointF(((float)33.374) * inch, ((float)13.776) * inch));
                points.Add(new PointF(((float)34.089) * inch, ((float)12.704) * inch));
                points.Add(new PointF(((float)34.83) * inch, ((float)11.653) * inch));
                points.Add(new PointF(((float)35.604) * inch, ((float)10.629) * inch));
                points.Add(new PointF(((float)36.42) * inch, ((float)9.641) * inch));
                points.Add(new PointF(((float)37.287) * inch, ((float)8.698) * inch));
                // The descending edge meets the band's far corner at (37.287, 8.698). Unlike
                // series B, C and D, both ends of the band have the same 8.698 height. The series
                // E width is 37.287 * inch.
                points.Add(new PointF(((float)37.287) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)0) * inch));
                // Last listed vertex. The implicit closing segment from here back to (26.703,
                // 8.698) completes the band's inner edge.
                points.Add(new PointF(((float)0) * inch, ((float)8.698) * inch));
            }
            else if (SeriesCode == CharacterSeries.F)
            {
                // Series F starts at the stroke's y = 50.0 end and lists it explicitly from x
                // 17.786 to 26.956, 9.17 units wide. It then descends the edge whose x grows
                // toward the band.
                points.Add(new PointF(((float)17.786) * inch, ((float)50.0) * inch));
                points.Add(new PointF(((float)26.956) * inch, ((float)50.0) * inch));
                points.Add(new PointF(((float)26.962) * inch, ((float)48.696) * inch));
                points.Add(new PointF(((float)26.983) * inch, ((float)47.391) * inch));
                points.Add(new PointF(((float)27.024) * inch, ((float)46.087) * inch));
                points.Add(new PointF(((float)27.092) * inch, ((float)44.785) * inch));
                points.Add(new PointF(((float)27.168) * inch, ((float)43.763) * inch));
                points.Add(new PointF(((float)27.328) * inch, ((float)42.185) * inch));
                points.Add(new PointF(((float)27.5) * inch, ((float)40.89) * inch));
                points.Add(new PointF(((float)27.709) * inch, ((float)39.6) * inch));
                points.Add(new PointF(((float)27.954) * inch, ((float)38.317) * inch));
                points.Add(new PointF(((float)28.235) * inch, ((float)37.041) * inch));
                points.Add(new PointF(((float)28.553) * inch, ((float)35.775) * inch));
                points.Add(new PointF(((float)28.74) * inch, ((float)35.093) * inch));
                points.Add(new PointF(((float)29.297) * inch, ((float)33.273) * inch));
                points.Add(new PointF(((float)29.721) * inch, ((float)32.04) * inch));
                points.Add(new PointF(((float)30.177) * inch, ((float)30.817) * inch));
                points.Add(new PointF(((float)30.664) * inch, ((float)29.605) * inch));
                points.Add(new PointF(((float)31.179) * inch, ((float)28.404) * inch));
                points.Add(new PointF(((float)31.722) * inch, ((float)27.215) * inch));
                points.Add(new PointF(((float)32.29) * inch, ((float)26.036) * inch));
                points.Add(new PointF(((float)32.819) * inch, ((float)24.99) * inch));
                points.Add(new PointF(((float)33.496) * inch, ((float)23.713) * inch));
                points.Add(new PointF(((float)34.133) * inch, ((float)22.569) * inch));
                points.Add(new PointF(((float)34.795) * inch, ((float)21.44) * inch));
                points.Add(new PointF(((float)35.481) * inch, ((float)20.327) * inch));
                points.Add(new PointF(((float)36.193) * inch, ((float)19.23) * inch));
                points.Add(new PointF(((float)36.931) * inch, ((float)18.153) * inch));
                points.Add(new PointF(((float)37.697) * inch, ((float)17.097) * inch));
                points.Add(new PointF(((float)38.491) * inch, ((float)16.062) * inch));
                points.Add(new PointF(((float)39.334) * inch, ((float)15.028) * inch));
                points.Add(new PointF(((float)40.168) * inch, ((float)14.065) * inch));
                points.Add(new PointF(((float)41.048) * inch, ((float)13.101) * inch));
                points.Add(new PointF(((float)41.952) * inch, ((float)12.16) * inch));
                points.Add(new PointF(((float)42.876) * inch, ((float)11.237) * inch));
                points.Add(new PointF(((float)43.818) * inch, ((float)10.333) * inch));
                points.Add(new PointF(((float)44.772) * inch, ((float)9.443) * inch));
                // The far band corner is at x 44.772, at the same 9.443 height as the inner side.
                // This makes the series F width 44.772 * inch, the largest of all branches here.
                points.Add(new PointF(((float)44.772) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)9.443) * inch));
                // Inner band corner at x 31.809. The second edge climbs from here toward (17.802,
                // 48.493).
                points.Add(new PointF(((float)31.809) * inch, ((float)9.443) * inch));
                points.Add(new PointF(((float)30.896) * inch, ((float)10.642) * inch));
                points.Add(new PointF(((float)30.013) * inch, ((float)11.862) * inch));
                points.Add(new PointF(((float)29.158) * inch, ((float)13.104) * inch));
                points.Add(new PointF(((float)28.33) * inch, ((float)14.365) * inch));
                points.Add(new PointF(((float)27.53) * inch, ((float)15.644) * inch));
                points.Add(new PointF(((float)26.756) * inch, ((float)16.94) * inch));
                points.Add(new PointF(((float)26.008) * inch, ((float)18.251) * inch));
                points.Add(new PointF(((float)25.223) * inch, ((float)19.691) * inch));
                points.Add(new PointF(((float)24.584) * inch, ((float)20.916) * inch));
                points.Add(new PointF(((float)23.911) * inch, ((float)22.267) * inch));
                points.Add(new PointF(((float)23.266) * inch, ((float)23.632) * inch));
                points.Add(new PointF(((float)22.653) * inch, ((float)25.01) * inch));
                points.Add(new PointF(((float)22.073) * inch, ((float)26.402) * inch));
                points.Add(new PointF(((float)21.529) * inch, ((float)27.807) * inch));
                points.Add(new PointF(((float)20.857) * inch, ((float)29.723) * inch));
                points.Add(new PointF(((float)20.559) * inch, ((float)30.66) * inch));
                points.Add(new PointF(((float)20.135) * inch, ((float)32.106) * inch));
                points.Add(new PointF(((float)19.751) * inch, ((float)33.564) * inch));
                points.Add(new PointF(((float)19.405) * inch, ((float)35.032) * inch));
                points.Add(new PointF(((float)19.095) * inch, ((float)36.509) * inch));
                points.Add(new PointF(((float)18.82) * inch, ((float)37.994) * inch));
                points.Add(new PointF(((float)18.497) * inch, ((float)40.041) * inch));
                points.Add(new PointF(((float)18.37) * inch, ((float)40.979) * inch));
                points.Add(new PointF(((float)18.192) * inch, ((float)42.477) * inch));
                points.Add(new PointF(((float)18.046) * inch, ((float)43.978) * inch));
                points.Add(new PointF(((float)17.933) * inch, ((float)45.482) * inch));
                points.Add(new PointF(((float)17.851) * inch, ((float)46.987) * inch));
                // The last F vertex stops at y 48.493. The closing segment back to (17.786, 50.0)
                // finishes that edge, the same arrangement used in series A.
                points.Add(new PointF(((float)17.802) * inch, ((float)48.493) * inch));
            }
            else if (SeriesCode == CharacterSeries.EMod || SeriesCode == CharacterSeries.Lower)
            {
                // EMod and Lower share this one table, so both series produce an identical
                // outline, width and height. It starts at (24.151, 50.0) and descends the edge
                // with growing x. The end's other corner is the table's last vertex, making the
                // closing segment 24.151 - 14.393 = 9.758 units long.
                points.Add(new PointF(((float)24.151) * inch, ((float)50.0) * inch));
                points.Add(new PointF(((float)24.167) * inch, ((float)48.747) * inch));
                points.Add(new PointF(((float)24.212) * inch, ((float)47.494) * inch));
                points.Add(new PointF(((float)24.287) * inch, ((float)46.243) * inch));
                points.Add(new PointF(((float)24.38) * inch, ((float)45.088) * inch));
                points.Add(new PointF(((float)24.518) * inch, ((float)43.745) * inch));
                points.Add(new PointF(((float)24.674) * inch, ((float)42.499) * inch));
                points.Add(new PointF(((float)24.858) * inch, ((float)41.257) * inch));
                points.Add(new PointF(((float)25.068) * inch, ((float)40.019) * inch));
                points.Add(new PointF(((float)25.306) * inch, ((float)38.786) * inch));
                points.Add(new PointF(((float)25.571) * inch, ((float)37.56) * inch));
                points.Add(new PointF(((float)25.863) * inch, ((float)36.34) * inch));
                points.Add(new PointF(((float)26.224) * inch, ((float)34.983) * inch));
                points.Add(new PointF(((float)26.532) * inch, ((float)33.925) * inch));
                points.Add(new PointF(((float)26.907) * inch, ((float)32.729) * inch));
                points.Add(new PointF(((float)27.306) * inch, ((float)31.542) * inch));
                points.Add(new PointF(((float)27.728) * inch, ((float)30.362) * inch));
                points.Add(new PointF(((float)28.17) * inch, ((float)29.188) * inch));
                points.Add(new PointF(((float)28.632) * inch, ((float)28.021) * inch));
                points.Add(new PointF(((float)29.11) * inch, ((float)26.861) * inch));
                points.Add(new PointF(((float)29.604) * inch, ((float)25.705) * inch));
                points.Add(new PointF(((float)29.916) * inch, ((float)24.992) * inch));
                points.Add(new PointF(((float)30.632) * inch, ((float)23.411) * inch));
                points.Add(new PointF(((float)31.17) * inch, ((float)22.275) * inch));
                points.Add(new PointF(((float)31.728) * inch, ((float)21.15) * inch));
                points.Add(new PointF(((float)32.311) * inch, ((float)20.04) * inch));
                points.Add(new PointF(((float)32.922) * inch, ((float)18.946) * inch));
                points.Add(new PointF(((float)33.564) * inch, ((float)17.872) * inch));
                points.Add(new PointF(((float)33.955) * inch, ((float)17.253) * inch));
                points.Add(new PointF(((float)34.952) * inch, ((float)15.79) * inch));
                points.Add(new PointF(((float)35.693) * inch, ((float)14.78) * inch));
                points.Add(new PointF(((float)36.459) * inch, ((float)13.786) * inch));
                points.Add(new PointF(((float)37.244) * inch, ((float)12.807) * inch));
                points.Add(new PointF(((float)38.044) * inch, ((float)11.838) * inch));
                points.Add(new PointF(((float)38.853) * inch, ((float)10.878) * inch));
                points.Add(new PointF(((float)39.666) * inch, ((float)9.922) * inch));
                // The far band corner is at x 39.666 with height 9.922 on both sides of the band.
                // The width is 39.666 * inch, between the series E and series F widths.
                points.Add(new PointF(((float)39.666) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)0) * inch));
                points.Add(new PointF(((float)0) * inch, ((float)9.922) * inch));
                // Inner band corner at x 27.024. The second edge rises from here, x shrinking to
                // 14.393 at y = 50.0.
                points.Add(new PointF(((float)27.024) * inch, ((float)9.922) * inch));
                points.Add(new PointF(((float)26.379) * inch, ((float)10.955) * inch));
                points.Add(new PointF(((float)25.742) * inch, ((float)11.993) * inch));
                points.Add(new PointF(((float)25.116) * inch, ((float)13.037) * inch));
                points.Add(new PointF(((float)24.5) * inch, ((float)14.089) * inch));
                points.Add(new PointF(((float)23.898) * inch, ((float)15.147) * inch));
                points.Add(new PointF(((float)23.309) * inch, ((float)16.213) * inch));
                points.Add(new PointF(((float)22.737) * inch, ((float)17.288) * inch));
                points.Add(new PointF(((float)22.181) * inch, ((float)18.371) * inch));
                points.Add(new PointF(((float)21.484) * inch, ((float)19.798) * inch));
                points.Add(new PointF(((float)21.128) * inch, ((float)20.564) * inch));
                points.Add(new PointF(((float)20.631) * inch, ((float)21.675) * inch));
                points.Add(new PointF(((float)20.154) * inch, ((float)22.794) * inch));
                points.Add(new PointF(((float)19.695) * inch, ((float)23.921) * inch));
                points.Add(new PointF(((float)19.253) * inch, ((float)25.056) * inch));
                points.Add(new PointF(((float)18.828) * inch, ((float)26.197) * inch));
                points.Add(new PointF(((float)18.419) * inch, ((float)27.345) * inch));
                points.Add(new PointF(((float)18.024) * inch, ((float)28.498) * inch));
                points.Add(new PointF(((float)17.619) * inch, ((float)29.731) * inch));
                points.Add(new PointF(((float)17.276) * inch, ((float)30.818) * inch));
                points.Add(new PointF(((float)16.925) * inch, ((float)31.984) * inch));
                points.Add(new PointF(((float)16.59) * inch, ((float)33.156) * inch));
                points.Add(new PointF(((float)16.275) * inch, ((float)34.332) * inch));
                points.Add(new PointF(((float)15.982) * inch, ((float)35.513) * inch));
                points.Add(new PointF(((float)15.713) * inch, ((float)36.699) * inch));
                points.Add(new PointF(((float)15.486) * inch, ((float)37.816) * inch));
                points.Add(new PointF(((float)15.257) * inch, ((float)39.089) * inch));
                points.Add(new PointF(((float)15.069) * inch, ((float)40.292) * inch));
                points.Add(new PointF(((float)14.907) * inch, ((float)41.499) * inch));
                points.Add(new PointF(((float)14.77) * inch, ((float)42.709) * inch));
                points.Add(new PointF(((float)14.655) * inch, ((float)43.921) * inch));
                points.Add(new PointF(((float)14.564) * inch, ((float)45.092) * inch));
                points.Add(new PointF(((float)14.488) * inch, ((float)46.351) * inch));
                points.Add(new PointF(((float)14.435) * inch, ((float)47.567) * inch));
                points.Add(new PointF(((float)14.404) * inch, ((float)48.783) * inch));
                // The last vertex lies at y 50.0, so the automatic closure forms the stroke's end
                // back to the first vertex.
                points.Add(new PointF(((float)14.393) * inch, ((float)50.0) * inch));
            }

            // The vertex list is stored next to the path built below from the same list. Nothing
            // in this method modifies points after this line, so the stored list and the path
            // describe the same outline.
            chars.CharacterPoints.Add(points);

            // Bounding box computed with LINQ, each Select walking the whole list once. Min and
            // Max on an empty float sequence throw InvalidOperationException. A SeriesCode with no
            // branch above therefore fails here, before any size or path is set, while every
            // listed series supplies vertices.
            float characterMinX = points.Select(point => point.X).Min();
            float characterMaxX = points.Select(point => point.X).Max();

            // Y extent of the outline. In every branch above, the minimum y is 0 and the maximum
            // is 50.0 in design units, before scaling.
            float characterMinY = points.Select(point => point.Y).Min();
            float characterMaxY = points.Select(point => point.Y).Max();

            // Width is the extent, max minus min, rather than max alone, so it does not depend on
            // where the outline starts. With a negative inch the min and max swap but the
            // difference stays non-negative. Example: series C with inch 0.5 gives 12.706 - 0 =
            // 12.706. Series F with inch 2 gives 89.544.
            chars.Width = characterMaxX - characterMinX;
            // Height works the same way and equals 50.0 * inch for every branch. With inch 0.5
            // that is 25.0.
            chars.Height = characterMaxY - characterMinY;

            // New path with the GraphicsPath default fill mode, Alternate. For this single closed
            // figure that fills the polygon's interior regardless of which way the vertices run.
            GraphicsPath path = new GraphicsPath();
            // AddPolygon takes a PointF array, hence ToArray. It joins consecutive points with
            // straight lines and closes the figure by linking the last point to the first, which
            // supplies the closing edges noted in each branch.
            path.AddPolygon(points.ToArray());
            // The path is appended to the result and not disposed here, so it stays usable through
            // the returned Character.
            chars.CharacterPaths.Add(path);

            // The Character goes back with its width, height, vertex list and path all derived
            // from the same scaled table.
            return chars;
        }
    }
}
