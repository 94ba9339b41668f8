/*
 * Builds the outline of one glyph as a single closed ring of points and returns it both as a point
 * list and as a GraphicsPath, scaled to a requested height. The method reads two members of the
 * class, SeriesCode and DefaultHeight. SeriesCode picks one of eight hard-coded coordinate tables.
 * DefaultHeight is the height those tables are measured against. Each coordinate is multiplied by
 * one ScaleFactor as it is added. The finished list is then read three ways: it is stored as the
 * contour, scanned for its bounding box to set Width and Height, and copied into a polygon path.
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
        /// Returns a new Character for the current SeriesCode, scaled so that the coordinate tables
        /// map to CharacterHeight. Nothing on the instance is changed, so repeated calls with the
        /// same inputs give equal but separate objects. The result holds exactly one contour in
        /// CharacterPoints and exactly one path in CharacterPaths. The only set-up the caller must
        /// do is give SeriesCode one of the eight values tested below; any other value makes the
        /// bounding-box step throw.
        /// </summary>
        public Character U(float CharacterHeight)
        {
            // The tables are written in the units of DefaultHeight, so this ratio turns them into
            // the units of CharacterHeight. For example, a CharacterHeight of 12 against a
            // DefaultHeight of 6 gives 2, and the point (4.47, 40.092) becomes (8.94, 80.184). A
            // CharacterHeight of zero collapses every point onto (0, 0), so Width and Height come
            // out as 0. A negative height negates every coordinate. A DefaultHeight of zero makes
            // the factor infinite or NaN, and then even the 0 * ScaleFactor terms become NaN.
            float ScaleFactor = CharacterHeight / DefaultHeight;
            // The object is filled in step by step and returned at the end. Its point list and
            // path list are expected to exist already, because both are added to below without
            // being created here.
            Character NewCharacter = new Character();

            // Holds the one closed ring of scaled points. Order matters: consecutive points are
            // joined by straight edges, and the last point is joined back to the first when the
            // polygon is built. The list stays empty if no branch below matches SeriesCode.
            List<PointF> Series = new List<PointF>();

            // The tests run in order A, B, C, D, E, F, EMod, Lower, and only the first match adds
            // points. Every table has the same general form. Two vertical stems stand on y = 0,
            // and their tops are joined by an arch whose outer edge peaks a little above y = 50.
            // The ring runs along the outer edge of the arch and along the inner edge of the
            // opening under it, so the result is one hole-free outline.
            if (SeriesCode == CharacterSeries.A)
            {
                // The outline starts on the left outer edge where the straight side meets the
                // arch, at y 40.092. It then climbs the outer curve toward the top. The left outer
                // edge from (0, 0) up to this point is never listed; it comes from the closing
                // edge that AddPolygon draws from the last point back to this first one.
                Series.Add(new PointF(0 * ScaleFactor, 40.092F * ScaleFactor));
                Series.Add(new PointF(0.052F * ScaleFactor, 40.939F * ScaleFactor));
                Series.Add(new PointF(0.202F * ScaleFactor, 41.799F * ScaleFactor));
                Series.Add(new PointF(0.774F * ScaleFactor, 43.522F * ScaleFactor));
                Series.Add(new PointF(1.662F * ScaleFactor, 45.185F * ScaleFactor));
                Series.Add(new PointF(2.815F * ScaleFactor, 46.716F * ScaleFactor));
                Series.Add(new PointF(4.179F * ScaleFactor, 48.037F * ScaleFactor));
                Series.Add(new PointF(5.702F * ScaleFactor, 49.075F * ScaleFactor));
                Series.Add(new PointF(6.507F * ScaleFactor, 49.464F * ScaleFactor));
                Series.Add(new PointF(7.331F * ScaleFactor, 49.754F * ScaleFactor));
                Series.Add(new PointF(8.169F * ScaleFactor, 49.936F * ScaleFactor));
                // This is the highest point of the A table. It makes MaxY exactly 50 *
                // ScaleFactor, so Height for this series is 50 times the factor.
                Series.Add(new PointF(9.027F * ScaleFactor, 50F * ScaleFactor));
                Series.Add(new PointF(9.86F * ScaleFactor, 49.94F * ScaleFactor));
                Series.Add(new PointF(10.699F * ScaleFactor, 49.762F * ScaleFactor));
                Series.Add(new PointF(11.525F * ScaleFactor, 49.475F * ScaleFactor));
                Series.Add(new PointF(12.331F * ScaleFactor, 49.089F * ScaleFactor));
                Series.Add(new PointF(13.858F * ScaleFactor, 48.057F * ScaleFactor));
                Series.Add(new PointF(15.227F * ScaleFactor, 46.74F * ScaleFactor));
                Series.Add(new PointF(16.384F * ScaleFactor, 45.214F * ScaleFactor));
                Series.Add(new PointF(17.276F * ScaleFactor, 43.552F * ScaleFactor));
                // The curve ends at x 18.054, which is the largest x in this table. MinX is 0, so
                // Width for A is 18.054 * ScaleFactor.
                Series.Add(new PointF(17.85F * ScaleFactor, 41.831F * ScaleFactor));
                Series.Add(new PointF(18.002F * ScaleFactor, 40.971F * ScaleFactor));
                Series.Add(new PointF(18.054F * ScaleFactor, 40.125F * ScaleFactor));
                // This straight drop is the outer side of the right stem, down to the baseline.
                Series.Add(new PointF(18.054F * ScaleFactor, 0 * ScaleFactor));
                // Together with the next point, this step goes along the foot of the right stem.
                // The stem is 18.054 - 13.234 = 4.82 units wide.
                Series.Add(new PointF(13.234F * ScaleFactor, 0 * ScaleFactor));
                // The ring turns back up the inner side of the right stem and then follows the
                // inner curve of the arch from right to left. This inner curve is the top of the
                // opening between the stems.
                Series.Add(new PointF(13.234F * ScaleFactor, 40.125F * ScaleFactor));
                Series.Add(new PointF(13.208F * ScaleFactor, 40.552F * ScaleFactor));
                Series.Add(new PointF(13.135F * ScaleFactor, 40.989F * ScaleFactor));
                Series.Add(new PointF(12.855F * ScaleFactor, 41.871F * ScaleFactor));
                Series.Add(new PointF(12.421F * ScaleFactor, 42.729F * ScaleFactor));
                Series.Add(new PointF(11.858F * ScaleFactor, 43.523F * ScaleFactor));
                Series.Add(new PointF(11.193F * ScaleFactor, 44.21F * ScaleFactor));
                Series.Add(new PointF(10.829F * ScaleFactor, 44.501F * ScaleFactor));
                Series.Add(new PointF(10.45F * ScaleFactor, 44.751F * ScaleFactor));
                Series.Add(new PointF(10.058F * ScaleFactor, 44.953F * ScaleFactor));
                Series.Add(new PointF(9.657F * ScaleFactor, 45.104F * ScaleFactor));
                Series.Add(new PointF(9.25F * ScaleFactor, 45.197F * ScaleFactor));
                // This is the top of the opening at y 45.227. The arch over it is therefore 50 -
                // 45.227 = 4.773 units thick at its crown, a little thinner than either stem.
                Series.Add(new PointF(8.852F * ScaleFactor, 45.227F * ScaleFactor));
                Series.Add(new PointF(8.429F * ScaleFactor, 45.192F * ScaleFactor));
                Series.Add(new PointF(8.023F * ScaleFactor, 45.096F * ScaleFactor));
                Series.Add(new PointF(7.622F * ScaleFactor, 44.942F * ScaleFactor));
                Series.Add(new PointF(7.232F * ScaleFactor, 44.736F * ScaleFactor));
                Series.Add(new PointF(6.855F * ScaleFactor, 44.484F * ScaleFactor));
                Series.Add(new PointF(6.494F * ScaleFactor, 44.19F * ScaleFactor));
                Series.Add(new PointF(5.833F * ScaleFactor, 43.498F * ScaleFactor));
                Series.Add(new PointF(5.275F * ScaleFactor, 42.701F * ScaleFactor));
                Series.Add(new PointF(4.844F * ScaleFactor, 41.84F * ScaleFactor));
                Series.Add(new PointF(4.567F * ScaleFactor, 40.957F * ScaleFactor));
                Series.Add(new PointF(4.495F * ScaleFactor, 40.519F * ScaleFactor));
                // The inner curve meets the left stem's inner side at x 4.47. Read with the first
                // point, this sets the left stem width at 4.47, slightly narrower than the right
                // stem's 4.82.
                Series.Add(new PointF(4.47F * ScaleFactor, 40.092F * ScaleFactor));
                Series.Add(new PointF(4.47F * ScaleFactor, 0 * ScaleFactor));
                // The ring ends at the origin. AddPolygon's automatic closing edge then runs from
                // here straight up to the first point at (0, 40.092), which supplies the left
                // outer side. Any new last point must keep that closing edge vertical, or the left
                // side will slant.
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // This table runs the other way from A. It starts on the right outer edge at y
                // 40.925 and follows the outer curve from right to left over the top.
                Series.Add(new PointF(19.546F * ScaleFactor, 40.925F * ScaleFactor));
                Series.Add(new PointF(19.49F * ScaleFactor, 41.794F * ScaleFactor));
                Series.Add(new PointF(19.326F * ScaleFactor, 42.668F * ScaleFactor));
                Series.Add(new PointF(18.706F * ScaleFactor, 44.396F * ScaleFactor));
                Series.Add(new PointF(17.742F * ScaleFactor, 46.042F * ScaleFactor));
                Series.Add(new PointF(16.492F * ScaleFactor, 47.54F * ScaleFactor));
                Series.Add(new PointF(15.013F * ScaleFactor, 48.821F * ScaleFactor));
                Series.Add(new PointF(13.361F * ScaleFactor, 49.819F * ScaleFactor));
                Series.Add(new PointF(11.596F * ScaleFactor, 50.467F * ScaleFactor));
                Series.Add(new PointF(10.688F * ScaleFactor, 50.639F * ScaleFactor));
                // The crown sits at x 9.773, exactly half of the full width 19.546, and reaches y
                // 50.698. The curve's points mirror each other around this x. For example, 10.688
                // and 8.858 lie equally far on either side at the same y of 50.639.
                Series.Add(new PointF(9.773F * ScaleFactor, 50.698F * ScaleFactor));
                Series.Add(new PointF(8.858F * ScaleFactor, 50.639F * ScaleFactor));
                Series.Add(new PointF(7.95F * ScaleFactor, 50.467F * ScaleFactor));
                Series.Add(new PointF(6.184F * ScaleFactor, 49.819F * ScaleFactor));
                Series.Add(new PointF(4.533F * ScaleFactor, 48.821F * ScaleFactor));
                Series.Add(new PointF(3.054F * ScaleFactor, 47.54F * ScaleFactor));
                Series.Add(new PointF(1.804F * ScaleFactor, 46.042F * ScaleFactor));
                Series.Add(new PointF(0.84F * ScaleFactor, 44.396F * ScaleFactor));
                Series.Add(new PointF(0.22F * ScaleFactor, 42.668F * ScaleFactor));
                Series.Add(new PointF(0.056F * ScaleFactor, 41.794F * ScaleFactor));
                // The left outer side here is written out as a real edge down to (0, 0), unlike in
                // A, where the closing edge supplies it.
                Series.Add(new PointF(0 * ScaleFactor, 40.925F * ScaleFactor));
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                // The left stem spans x 0 to 5.778 along the baseline.
                Series.Add(new PointF(5.778F * ScaleFactor, 0 * ScaleFactor));
                // The ring turns up the inner side of the left stem to y 40.645 and then follows
                // the inner curve of the arch from left to right.
                Series.Add(new PointF(5.778F * ScaleFactor, 40.645F * ScaleFactor));
                Series.Add(new PointF(5.8F * ScaleFactor, 41F * ScaleFactor));
                Series.Add(new PointF(5.867F * ScaleFactor, 41.357F * ScaleFactor));
                Series.Add(new PointF(6.121F * ScaleFactor, 42.063F * ScaleFactor));
                Series.Add(new PointF(6.515F * ScaleFactor, 42.736F * ScaleFactor));
                Series.Add(new PointF(7.026F * ScaleFactor, 43.349F * ScaleFactor));
                Series.Add(new PointF(7.631F * ScaleFactor, 43.872F * ScaleFactor));
                Series.Add(new PointF(8.306F * ScaleFactor, 44.281F * ScaleFactor));
                Series.Add(new PointF(9.028F * ScaleFactor, 44.546F * ScaleFactor));
                Series.Add(new PointF(9.399F * ScaleFactor, 44.616F * ScaleFactor));
                // The top of the opening lies at y 44.64, on the same centre line x 9.773 as the
                // outer crown. The crown is therefore 50.698 - 44.64 = 6.058 units thick.
                Series.Add(new PointF(9.773F * ScaleFactor, 44.64F * ScaleFactor));
                Series.Add(new PointF(10.147F * ScaleFactor, 44.616F * ScaleFactor));
                Series.Add(new PointF(10.518F * ScaleFactor, 44.546F * ScaleFactor));
                Series.Add(new PointF(11.24F * ScaleFactor, 44.281F * ScaleFactor));
                Series.Add(new PointF(11.915F * ScaleFactor, 43.872F * ScaleFactor));
                Series.Add(new PointF(12.52F * ScaleFactor, 43.349F * ScaleFactor));
                Series.Add(new PointF(13.031F * ScaleFactor, 42.736F * ScaleFactor));
                Series.Add(new PointF(13.425F * ScaleFactor, 42.063F * ScaleFactor));
                Series.Add(new PointF(13.679F * ScaleFactor, 41.357F * ScaleFactor));
                Series.Add(new PointF(13.745F * ScaleFactor, 41F * ScaleFactor));
                Series.Add(new PointF(13.768F * ScaleFactor, 40.645F * ScaleFactor));
                // The ring comes down the inner side of the right stem. This stem spans 13.768 to
                // 19.546, which is 5.778 units, the same as the left stem.
                Series.Add(new PointF(13.768F * ScaleFactor, 0 * ScaleFactor));
                // This is the last point, the lower right corner. The closing edge runs from here
                // straight up to the first point (19.546, 40.925) and forms the right outer side.
                // That is why the right outer side is not listed separately.
                Series.Add(new PointF(19.546F * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // This table starts on the inner side of the left stem at y 37.418 and traces the
                // opening's curve first. The closing edge from the last point (6.302, 0) back up
                // to this point forms the left stem's inner side.
                Series.Add(new PointF(6.302F * ScaleFactor, 37.418F * ScaleFactor));
                Series.Add(new PointF(6.338F * ScaleFactor, 37.979F * ScaleFactor));
                Series.Add(new PointF(6.443F * ScaleFactor, 38.542F * ScaleFactor));
                Series.Add(new PointF(6.843F * ScaleFactor, 39.656F * ScaleFactor));
                Series.Add(new PointF(7.465F * ScaleFactor, 40.718F * ScaleFactor));
                Series.Add(new PointF(8.271F * ScaleFactor, 41.683F * ScaleFactor));
                Series.Add(new PointF(9.225F * ScaleFactor, 42.509F * ScaleFactor));
                Series.Add(new PointF(10.289F * ScaleFactor, 43.153F * ScaleFactor));
                Series.Add(new PointF(11.428F * ScaleFactor, 43.571F * ScaleFactor));
                Series.Add(new PointF(12.013F * ScaleFactor, 43.682F * ScaleFactor));
                // The top of the opening is at (12.603, 43.72). Its x is the midpoint of the two
                // inner sides, since (6.302 + 18.905) / 2 ≈ 12.603.
                Series.Add(new PointF(12.603F * ScaleFactor, 43.72F * ScaleFactor));
                Series.Add(new PointF(13.193F * ScaleFactor, 43.682F * ScaleFactor));
                Series.Add(new PointF(13.779F * ScaleFactor, 43.571F * ScaleFactor));
                Series.Add(new PointF(14.917F * ScaleFactor, 43.153F * ScaleFactor));
                Series.Add(new PointF(15.982F * ScaleFactor, 42.509F * ScaleFactor));
                Series.Add(new PointF(16.936F * ScaleFactor, 41.683F * ScaleFactor));
                Series.Add(new PointF(17.742F * ScaleFactor, 40.718F * ScaleFactor));
                Series.Add(new PointF(18.364F * ScaleFactor, 39.656F * ScaleFactor));
                Series.Add(new PointF(18.764F * ScaleFactor, 38.542F * ScaleFactor));
                Series.Add(new PointF(18.869F * ScaleFactor, 37.979F * ScaleFactor));
                Series.Add(new PointF(18.905F * ScaleFactor, 37.418F * ScaleFactor));
                // The ring comes down the inner side of the right stem to the baseline.
                Series.Add(new PointF(18.905F * ScaleFactor, 0 * ScaleFactor));
                // The right stem spans x 18.905 to 25.572, which is 6.667 units wide. 25.572 is
                // the largest x in this table, so Width for C is 25.572 * ScaleFactor.
                Series.Add(new PointF(25.572F * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the right outer side to y 38.027 and then follows the outer
                // curve from right to left.
                Series.Add(new PointF(25.572F * ScaleFactor, 38.027F * ScaleFactor));
                Series.Add(new PointF(25.499F * ScaleFactor, 39.164F * ScaleFactor));
                Series.Add(new PointF(25.285F * ScaleFactor, 40.307F * ScaleFactor));
                Series.Add(new PointF(24.473F * ScaleFactor, 42.568F * ScaleFactor));
                Series.Add(new PointF(23.212F * ScaleFactor, 44.722F * ScaleFactor));
                Series.Add(new PointF(21.576F * ScaleFactor, 46.681F * ScaleFactor));
                Series.Add(new PointF(19.641F * ScaleFactor, 48.357F * ScaleFactor));
                Series.Add(new PointF(17.481F * ScaleFactor, 49.663F * ScaleFactor));
                Series.Add(new PointF(15.171F * ScaleFactor, 50.511F * ScaleFactor));
                Series.Add(new PointF(13.983F * ScaleFactor, 50.736F * ScaleFactor));
                // The outer crown is at x 12.786, half of 25.572, and y 50.814. That y becomes
                // MaxY, so Height for C is 50.814 * ScaleFactor. The crown is 50.814 - 43.72 =
                // 7.094 units thick.
                Series.Add(new PointF(12.786F * ScaleFactor, 50.814F * ScaleFactor));
                Series.Add(new PointF(11.589F * ScaleFactor, 50.736F * ScaleFactor));
                Series.Add(new PointF(10.401F * ScaleFactor, 50.511F * ScaleFactor));
                Series.Add(new PointF(8.091F * ScaleFactor, 49.663F * ScaleFactor));
                Series.Add(new PointF(5.931F * ScaleFactor, 48.357F * ScaleFactor));
                Series.Add(new PointF(3.996F * ScaleFactor, 46.681F * ScaleFactor));
                Series.Add(new PointF(2.36F * ScaleFactor, 44.722F * ScaleFactor));
                Series.Add(new PointF(1.099F * ScaleFactor, 42.568F * ScaleFactor));
                Series.Add(new PointF(0.287F * ScaleFactor, 40.307F * ScaleFactor));
                Series.Add(new PointF(0.073F * ScaleFactor, 39.164F * ScaleFactor));
                Series.Add(new PointF(0 * ScaleFactor, 38.027F * ScaleFactor));
                // The ring comes down the left outer side to the origin. MinX and MinY for this
                // table both come from this point.
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                // The left stem spans x 0 to 6.302, which is narrower than the right stem's 6.667.
                // The ring ends at this corner, and the closing edge back to the first point rises
                // up the left stem's inner side.
                Series.Add(new PointF(6.302F * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Like C, this table starts on the inner side of the left stem at y 34.615 and
                // traces the opening first. Its curves are sampled more densely, so the steps
                // between points are shorter than in the earlier tables.
                Series.Add(new PointF(7.323F * ScaleFactor, 34.615F * ScaleFactor));
                Series.Add(new PointF(7.347F * ScaleFactor, 35.168F * ScaleFactor));
                Series.Add(new PointF(7.416F * ScaleFactor, 35.719F * ScaleFactor));
                Series.Add(new PointF(7.527F * ScaleFactor, 36.265F * ScaleFactor));
                Series.Add(new PointF(7.677F * ScaleFactor, 36.802F * ScaleFactor));
                Series.Add(new PointF(7.862F * ScaleFactor, 37.329F * ScaleFactor));
                Series.Add(new PointF(7.977F * ScaleFactor, 37.612F * ScaleFactor));
                Series.Add(new PointF(8.325F * ScaleFactor, 38.339F * ScaleFactor));
                Series.Add(new PointF(8.599F * ScaleFactor, 38.82F * ScaleFactor));
                Series.Add(new PointF(8.899F * ScaleFactor, 39.286F * ScaleFactor));
                Series.Add(new PointF(9.224F * ScaleFactor, 39.736F * ScaleFactor));
                Series.Add(new PointF(9.57F * ScaleFactor, 40.168F * ScaleFactor));
                Series.Add(new PointF(9.941F * ScaleFactor, 40.588F * ScaleFactor));
                Series.Add(new PointF(10.332F * ScaleFactor, 40.986F * ScaleFactor));
                Series.Add(new PointF(10.746F * ScaleFactor, 41.358F * ScaleFactor));
                Series.Add(new PointF(11.184F * ScaleFactor, 41.7F * ScaleFactor));
                Series.Add(new PointF(11.875F * ScaleFactor, 42.138F * ScaleFactor));
                Series.Add(new PointF(12.131F * ScaleFactor, 42.271F * ScaleFactor));
                Series.Add(new PointF(12.639F * ScaleFactor, 42.495F * ScaleFactor));
                Series.Add(new PointF(13.166F * ScaleFactor, 42.676F * ScaleFactor));
                Series.Add(new PointF(13.707F * ScaleFactor, 42.817F * ScaleFactor));
                Series.Add(new PointF(14.259F * ScaleFactor, 42.919F * ScaleFactor));
                Series.Add(new PointF(14.818F * ScaleFactor, 42.981F * ScaleFactor));
                // Near here the opening reaches its highest point, y 43.006 at x 15.379.
                Series.Add(new PointF(15.379F * ScaleFactor, 43.006F * ScaleFactor));
                Series.Add(new PointF(15.711F * ScaleFactor, 43.002F * ScaleFactor));
                Series.Add(new PointF(16.495F * ScaleFactor, 42.944F * ScaleFactor));
                Series.Add(new PointF(17.044F * ScaleFactor, 42.859F * ScaleFactor));
                Series.Add(new PointF(17.586F * ScaleFactor, 42.739F * ScaleFactor));
                Series.Add(new PointF(18.12F * ScaleFactor, 42.584F * ScaleFactor));
                Series.Add(new PointF(18.642F * ScaleFactor, 42.396F * ScaleFactor));
                Series.Add(new PointF(18.957F * ScaleFactor, 42.264F * ScaleFactor));
                Series.Add(new PointF(19.651F * ScaleFactor, 41.92F * ScaleFactor));
                Series.Add(new PointF(20.133F * ScaleFactor, 41.634F * ScaleFactor));
                Series.Add(new PointF(20.596F * ScaleFactor, 41.319F * ScaleFactor));
                Series.Add(new PointF(21.04F * ScaleFactor, 40.975F * ScaleFactor));
                Series.Add(new PointF(21.461F * ScaleFactor, 40.603F * ScaleFactor));
                Series.Add(new PointF(21.858F * ScaleFactor, 40.205F * ScaleFactor));
                Series.Add(new PointF(22.229F * ScaleFactor, 39.783F * ScaleFactor));
                Series.Add(new PointF(22.57F * ScaleFactor, 39.337F * ScaleFactor));
                Series.Add(new PointF(22.854F * ScaleFactor, 38.911F * ScaleFactor));
                Series.Add(new PointF(23.158F * ScaleFactor, 38.379F * ScaleFactor));
                Series.Add(new PointF(23.402F * ScaleFactor, 37.872F * ScaleFactor));
                Series.Add(new PointF(23.611F * ScaleFactor, 37.35F * ScaleFactor));
                Series.Add(new PointF(23.784F * ScaleFactor, 36.815F * ScaleFactor));
                Series.Add(new PointF(23.92F * ScaleFactor, 36.272F * ScaleFactor));
                Series.Add(new PointF(24.018F * ScaleFactor, 35.722F * ScaleFactor));
                Series.Add(new PointF(24.078F * ScaleFactor, 35.169F * ScaleFactor));
                // The inner curve meets the right stem's inner side at x 24.098 and y 34.615. That
                // is the same height at which it left the left stem, so the two ends of the
                // opening match.
                Series.Add(new PointF(24.098F * ScaleFactor, 34.615F * ScaleFactor));
                // The ring goes down the right stem's inner side to the baseline. The blank line
                // after this point only separates the stem from the outer run; it does not split
                // the contour, because all points still go into the same list.
                Series.Add(new PointF(24.098F * ScaleFactor, 0 * ScaleFactor));

                // The right stem spans x 24.098 to 31.847, which is 7.749 units wide. 31.847 is
                // the largest x, so Width for D is 31.847 * ScaleFactor.
                Series.Add(new PointF(31.847F * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the right outer side to y 34.998 and then follows the outer
                // curve from right to left.
                Series.Add(new PointF(31.847F * ScaleFactor, 34.998F * ScaleFactor));
                Series.Add(new PointF(31.815F * ScaleFactor, 35.832F * ScaleFactor));
                Series.Add(new PointF(31.723F * ScaleFactor, 36.663F * ScaleFactor));
                Series.Add(new PointF(31.574F * ScaleFactor, 37.489F * ScaleFactor));
                Series.Add(new PointF(31.371F * ScaleFactor, 38.307F * ScaleFactor));
                Series.Add(new PointF(31.119F * ScaleFactor, 39.115F * ScaleFactor));
                Series.Add(new PointF(30.822F * ScaleFactor, 39.91F * ScaleFactor));
                Series.Add(new PointF(30.482F * ScaleFactor, 40.691F * ScaleFactor));
                Series.Add(new PointF(30.105F * ScaleFactor, 41.454F * ScaleFactor));
                Series.Add(new PointF(29.605F * ScaleFactor, 42.35F * ScaleFactor));
                Series.Add(new PointF(29.252F * ScaleFactor, 42.921F * ScaleFactor));
                Series.Add(new PointF(28.781F * ScaleFactor, 43.621F * ScaleFactor));
                Series.Add(new PointF(28.281F * ScaleFactor, 44.297F * ScaleFactor));
                Series.Add(new PointF(27.753F * ScaleFactor, 44.948F * ScaleFactor));
                Series.Add(new PointF(27.198F * ScaleFactor, 45.575F * ScaleFactor));
                Series.Add(new PointF(26.616F * ScaleFactor, 46.176F * ScaleFactor));
                Series.Add(new PointF(26.008F * ScaleFactor, 46.75F * ScaleFactor));
                Series.Add(new PointF(25.166F * ScaleFactor, 47.466F * ScaleFactor));
                Series.Add(new PointF(24.716F * ScaleFactor, 47.815F * ScaleFactor));
                Series.Add(new PointF(24.033F * ScaleFactor, 48.303F * ScaleFactor));
                Series.Add(new PointF(23.328F * ScaleFactor, 48.757F * ScaleFactor));
                Series.Add(new PointF(22.6F * ScaleFactor, 49.174F * ScaleFactor));
                Series.Add(new PointF(21.852F * ScaleFactor, 49.552F * ScaleFactor));
                Series.Add(new PointF(20.726F * ScaleFactor, 50.024F * ScaleFactor));
                Series.Add(new PointF(20.299F * ScaleFactor, 50.175F * ScaleFactor));
                Series.Add(new PointF(19.497F * ScaleFactor, 50.416F * ScaleFactor));
                Series.Add(new PointF(18.682F * ScaleFactor, 50.61F * ScaleFactor));
                Series.Add(new PointF(17.856F * ScaleFactor, 50.758F * ScaleFactor));
                Series.Add(new PointF(17.023F * ScaleFactor, 50.859F * ScaleFactor));
                // The outer crown is around here. The table's largest y is 50.923 at x 15.346 on
                // the next line, so Height for D is 50.923 * ScaleFactor. The crown is about
                // 50.923 - 43.006 = 7.917 units thick.
                Series.Add(new PointF(15.924F * ScaleFactor, 50.922F * ScaleFactor));
                Series.Add(new PointF(15.346F * ScaleFactor, 50.923F * ScaleFactor));
                Series.Add(new PointF(14.508F * ScaleFactor, 50.886F * ScaleFactor));
                Series.Add(new PointF(13.673F * ScaleFactor, 50.803F * ScaleFactor));
                Series.Add(new PointF(12.845F * ScaleFactor, 50.672F * ScaleFactor));
                Series.Add(new PointF(12.027F * ScaleFactor, 50.493F * ScaleFactor));
                Series.Add(new PointF(11.171F * ScaleFactor, 50.25F * ScaleFactor));
                Series.Add(new PointF(10.428F * ScaleFactor, 49.99F * ScaleFactor));
                Series.Add(new PointF(9.653F * ScaleFactor, 49.667F * ScaleFactor));
                Series.Add(new PointF(8.898F * ScaleFactor, 49.299F * ScaleFactor));
                Series.Add(new PointF(8.165F * ScaleFactor, 48.889F * ScaleFactor));
                Series.Add(new PointF(7.456F * ScaleFactor, 48.438F * ScaleFactor));
                Series.Add(new PointF(6.774F * ScaleFactor, 47.948F * ScaleFactor));
                Series.Add(new PointF(6.355F * ScaleFactor, 47.617F * ScaleFactor));
                Series.Add(new PointF(5.5F * ScaleFactor, 46.861F * ScaleFactor));
                Series.Add(new PointF(4.908F * ScaleFactor, 46.269F * ScaleFactor));
                Series.Add(new PointF(4.346F * ScaleFactor, 45.648F * ScaleFactor));
                Series.Add(new PointF(3.814F * ScaleFactor, 45.002F * ScaleFactor));
                Series.Add(new PointF(3.346F * ScaleFactor, 44.381F * ScaleFactor));
                Series.Add(new PointF(2.838F * ScaleFactor, 43.644F * ScaleFactor));
                Series.Add(new PointF(2.394F * ScaleFactor, 42.935F * ScaleFactor));
                Series.Add(new PointF(1.982F * ScaleFactor, 42.208F * ScaleFactor));
                Series.Add(new PointF(1.603F * ScaleFactor, 41.462F * ScaleFactor));
                Series.Add(new PointF(1.258F * ScaleFactor, 40.698F * ScaleFactor));
                Series.Add(new PointF(1.013F * ScaleFactor, 40.093F * ScaleFactor));
                Series.Add(new PointF(0.674F * ScaleFactor, 39.122F * ScaleFactor));
                Series.Add(new PointF(0.442F * ScaleFactor, 38.312F * ScaleFactor));
                Series.Add(new PointF(0.255F * ScaleFactor, 37.493F * ScaleFactor));
                Series.Add(new PointF(0.116F * ScaleFactor, 36.665F * ScaleFactor));
                Series.Add(new PointF(0.03F * ScaleFactor, 35.833F * ScaleFactor));
                // The outer curve meets the left outer side at y 34.998, the same height as on the
                // right, and the ring drops to the origin.
                Series.Add(new PointF(0 * ScaleFactor, 34.998F * ScaleFactor));
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                // The left stem spans x 0 to 7.323. This final corner is joined by the closing
                // edge to the first point (7.323, 34.615), which forms the left stem's inner side.
                Series.Add(new PointF(7.323F * ScaleFactor, 0 * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // This table is written with lowercase f suffixes. C# treats f and F the same, so
                // these values are floats just like in the other tables. The ring begins on the
                // outer top and runs down the right side of the outer curve.
                Series.Add(new PointF(18.776f * ScaleFactor, 50.884f * ScaleFactor));
                Series.Add(new PointF(18.478f * ScaleFactor, 50.884f * ScaleFactor));
                Series.Add(new PointF(18.994f * ScaleFactor, 50.880f * ScaleFactor));
                Series.Add(new PointF(19.870f * ScaleFactor, 50.824f * ScaleFactor));
                Series.Add(new PointF(20.743f * ScaleFactor, 50.712f * ScaleFactor));
                Series.Add(new PointF(21.611f * ScaleFactor, 50.551f * ScaleFactor));
                Series.Add(new PointF(22.472f * ScaleFactor, 50.345f * ScaleFactor));
                Series.Add(new PointF(23.486f * ScaleFactor, 50.052f * ScaleFactor));
                Series.Add(new PointF(24.166f * ScaleFactor, 49.828f * ScaleFactor));
                Series.Add(new PointF(24.994f * ScaleFactor, 49.52f * ScaleFactor));
                Series.Add(new PointF(25.807f * ScaleFactor, 49.18f * ScaleFactor));
                Series.Add(new PointF(26.602f * ScaleFactor, 48.803f * ScaleFactor));
                Series.Add(new PointF(27.376f * ScaleFactor, 48.389f * ScaleFactor));
                Series.Add(new PointF(28.205f * ScaleFactor, 47.887f * ScaleFactor));
                Series.Add(new PointF(28.856f * ScaleFactor, 47.443f * ScaleFactor));
                Series.Add(new PointF(29.558f * ScaleFactor, 46.912f * ScaleFactor));
                Series.Add(new PointF(30.233f * ScaleFactor, 46.345f * ScaleFactor));
                Series.Add(new PointF(30.879f * ScaleFactor, 45.746f * ScaleFactor));
                Series.Add(new PointF(31.758f * ScaleFactor, 44.834f * ScaleFactor));
                Series.Add(new PointF(32.085f * ScaleFactor, 44.463f * ScaleFactor));
                Series.Add(new PointF(32.643f * ScaleFactor, 43.783f * ScaleFactor));
                Series.Add(new PointF(33.170f * ScaleFactor, 43.081f * ScaleFactor));
                Series.Add(new PointF(33.668f * ScaleFactor, 42.355f * ScaleFactor));
                Series.Add(new PointF(34.136f * ScaleFactor, 41.609f * ScaleFactor));
                Series.Add(new PointF(34.573f * ScaleFactor, 40.843f * ScaleFactor));
                Series.Add(new PointF(35.089f * ScaleFactor, 39.838f * ScaleFactor));
                Series.Add(new PointF(35.360f * ScaleFactor, 39.253f * ScaleFactor));
                Series.Add(new PointF(35.707f * ScaleFactor, 38.434f * ScaleFactor));
                Series.Add(new PointF(36.018f * ScaleFactor, 37.599f * ScaleFactor));
                Series.Add(new PointF(36.291f * ScaleFactor, 36.753f * ScaleFactor));
                Series.Add(new PointF(36.521f * ScaleFactor, 35.896f * ScaleFactor));
                Series.Add(new PointF(36.707f * ScaleFactor, 35.031f * ScaleFactor));
                Series.Add(new PointF(36.843f * ScaleFactor, 34.160f * ScaleFactor));
                Series.Add(new PointF(36.927f * ScaleFactor, 33.284f * ScaleFactor));
                // The outer curve meets the right outer side at y 32.406. The largest x in this
                // table, 36.956, gives a Width of 36.956 * ScaleFactor.
                Series.Add(new PointF(36.956f * ScaleFactor, 32.406f * ScaleFactor));
                Series.Add(new PointF(36.956f * ScaleFactor, 0 * ScaleFactor));
                // The right stem spans x 29.043 to 36.956, which is 7.913 units wide.
                Series.Add(new PointF(29.043f * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the right stem's inner side to y 31.773 and then follows the
                // opening's curve from right to left.
                Series.Add(new PointF(29.043f * ScaleFactor, 31.773f * ScaleFactor));
                Series.Add(new PointF(29.013f * ScaleFactor, 32.384f * ScaleFactor));
                Series.Add(new PointF(28.931f * ScaleFactor, 32.992f * ScaleFactor));
                Series.Add(new PointF(28.804f * ScaleFactor, 33.594f * ScaleFactor));
                Series.Add(new PointF(28.64f * ScaleFactor, 34.19f * ScaleFactor));
                Series.Add(new PointF(28.428f * ScaleFactor, 34.832f * ScaleFactor));
                Series.Add(new PointF(28.232f * ScaleFactor, 35.359f * ScaleFactor));
                Series.Add(new PointF(27.996f * ScaleFactor, 35.929f * ScaleFactor));
                Series.Add(new PointF(27.736f * ScaleFactor, 36.486f * ScaleFactor));
                Series.Add(new PointF(27.45f * ScaleFactor, 37.029f * ScaleFactor));
                Series.Add(new PointF(27.137f * ScaleFactor, 37.556f * ScaleFactor));
                Series.Add(new PointF(26.762f * ScaleFactor, 38.108f * ScaleFactor));
                Series.Add(new PointF(26.420f * ScaleFactor, 38.551f * ScaleFactor));
                Series.Add(new PointF(26.016f * ScaleFactor, 39.017f * ScaleFactor));
                Series.Add(new PointF(25.584f * ScaleFactor, 39.458f * ScaleFactor));
                Series.Add(new PointF(25.125f * ScaleFactor, 39.873f * ScaleFactor));
                Series.Add(new PointF(24.641f * ScaleFactor, 40.26F * ScaleFactor));
                Series.Add(new PointF(24.134f * ScaleFactor, 40.618f * ScaleFactor));
                Series.Add(new PointF(23.607f * ScaleFactor, 40.944f * ScaleFactor));
                Series.Add(new PointF(23.098f * ScaleFactor, 41.217f * ScaleFactor));
                Series.Add(new PointF(22.495f * ScaleFactor, 41.494f * ScaleFactor));
                Series.Add(new PointF(21.916f * ScaleFactor, 41.715f * ScaleFactor));
                Series.Add(new PointF(21.324f * ScaleFactor, 41.9F * ScaleFactor));
                Series.Add(new PointF(20.723f * ScaleFactor, 42.048f * ScaleFactor));
                Series.Add(new PointF(20.114f * ScaleFactor, 42.157f * ScaleFactor));
                Series.Add(new PointF(19.501f * ScaleFactor, 42.228f * ScaleFactor));
                // The opening reaches its top at y 42.259. The table's largest y is 50.884, so the
                // crown is 50.884 - 42.259 = 8.625 units thick, and Height for E is 50.884 *
                // ScaleFactor.
                Series.Add(new PointF(18.885f * ScaleFactor, 42.259f * ScaleFactor));
                Series.Add(new PointF(18.557f * ScaleFactor, 42.259f * ScaleFactor));
                Series.Add(new PointF(17.658f * ScaleFactor, 42.2f * ScaleFactor));
                Series.Add(new PointF(17.050f * ScaleFactor, 42.113f * ScaleFactor));
                Series.Add(new PointF(16.447f * ScaleFactor, 41.989f * ScaleFactor));
                Series.Add(new PointF(15.851f * ScaleFactor, 41.832f * ScaleFactor));
                Series.Add(new PointF(15.160f * ScaleFactor, 41.605f * ScaleFactor));
                Series.Add(new PointF(14.687f * ScaleFactor, 41.423f * ScaleFactor));
                Series.Add(new PointF(14.123f * ScaleFactor, 41.172f * ScaleFactor));
                Series.Add(new PointF(13.574f * ScaleFactor, 40.892f * ScaleFactor));
                Series.Add(new PointF(13.044f * ScaleFactor, 40.58f * ScaleFactor));
                Series.Add(new PointF(12.536f * ScaleFactor, 40.237f * ScaleFactor));
                Series.Add(new PointF(12.217f * ScaleFactor, 39.995f * ScaleFactor));
                Series.Add(new PointF(11.594f * ScaleFactor, 39.455f * ScaleFactor));
                Series.Add(new PointF(11.163f * ScaleFactor, 39.021f * ScaleFactor));
                Series.Add(new PointF(10.757f * ScaleFactor, 38.559f * ScaleFactor));
                Series.Add(new PointF(10.376f * ScaleFactor, 38.074f * ScaleFactor));
                Series.Add(new PointF(10.020f * ScaleFactor, 37.567f * ScaleFactor));
                Series.Add(new PointF(9.689f * ScaleFactor, 37.041f * ScaleFactor));
                Series.Add(new PointF(9.442f * ScaleFactor, 36.609f * ScaleFactor));
                Series.Add(new PointF(9.100f * ScaleFactor, 35.941f * ScaleFactor));
                Series.Add(new PointF(8.845f * ScaleFactor, 35.370f * ScaleFactor));
                Series.Add(new PointF(8.622f * ScaleFactor, 34.789f * ScaleFactor));
                Series.Add(new PointF(8.432f * ScaleFactor, 34.198f * ScaleFactor));
                Series.Add(new PointF(8.279f * ScaleFactor, 33.599f * ScaleFactor));
                Series.Add(new PointF(8.166f * ScaleFactor, 32.994f * ScaleFactor));
                Series.Add(new PointF(8.096f * ScaleFactor, 32.385f * ScaleFactor));
                Series.Add(new PointF(8.072f * ScaleFactor, 31.773f * ScaleFactor));
                // The ring drops down the left stem's inner side. The left stem spans x 0 to
                // 8.072, a little wider than the right stem.
                Series.Add(new PointF(8.072f * ScaleFactor, 0 * ScaleFactor));
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                // In this table the left outer side is written out as an edge from the origin up
                // to y 32.406, rather than being left to the closing edge. The outer curve then
                // climbs back toward the top.
                Series.Add(new PointF(0 * ScaleFactor, 32.406f * ScaleFactor));
                Series.Add(new PointF(0.032f * ScaleFactor, 33.283f * ScaleFactor));
                Series.Add(new PointF(0.125f * ScaleFactor, 34.157f * ScaleFactor));
                Series.Add(new PointF(0.274f * ScaleFactor, 35.024f * ScaleFactor));
                Series.Add(new PointF(0.475f * ScaleFactor, 35.885f * ScaleFactor));
                Series.Add(new PointF(0.723f * ScaleFactor, 36.738f * ScaleFactor));
                Series.Add(new PointF(1.014f * ScaleFactor, 37.579f * ScaleFactor));
                Series.Add(new PointF(1.343f * ScaleFactor, 38.409f * ScaleFactor));
                Series.Add(new PointF(1.705f * ScaleFactor, 39.226f * ScaleFactor));
                Series.Add(new PointF(2.057f * ScaleFactor, 39.949f * ScaleFactor));
                Series.Add(new PointF(2.514f * ScaleFactor, 40.810f * ScaleFactor));
                Series.Add(new PointF(2.958f * ScaleFactor, 41.576f * ScaleFactor));
                Series.Add(new PointF(3.429f * ScaleFactor, 42.321f * ScaleFactor));
                Series.Add(new PointF(3.929f * ScaleFactor, 43.044f * ScaleFactor));
                Series.Add(new PointF(4.458f * ScaleFactor, 43.744f * ScaleFactor));
                Series.Add(new PointF(5.019f * ScaleFactor, 44.419f * ScaleFactor));
                Series.Add(new PointF(5.444f * ScaleFactor, 44.889f * ScaleFactor));
                Series.Add(new PointF(6.236f * ScaleFactor, 45.686f * ScaleFactor));
                Series.Add(new PointF(6.892f * ScaleFactor, 46.276f * ScaleFactor));
                Series.Add(new PointF(7.575f * ScaleFactor, 46.834f * ScaleFactor));
                Series.Add(new PointF(8.284f * ScaleFactor, 47.360f * ScaleFactor));
                Series.Add(new PointF(9.016f * ScaleFactor, 47.851f * ScaleFactor));
                Series.Add(new PointF(9.719f * ScaleFactor, 48.276f * ScaleFactor));
                Series.Add(new PointF(10.544f * ScaleFactor, 48.724f * ScaleFactor));
                Series.Add(new PointF(11.335f * ScaleFactor, 49.106f * ScaleFactor));
                Series.Add(new PointF(12.142f * ScaleFactor, 49.453f * ScaleFactor));
                Series.Add(new PointF(12.965f * ScaleFactor, 49.767f * ScaleFactor));
                Series.Add(new PointF(13.993f * ScaleFactor, 50.108f * ScaleFactor));
                Series.Add(new PointF(14.649f * ScaleFactor, 50.298f * ScaleFactor));
                Series.Add(new PointF(15.507f * ScaleFactor, 50.513f * ScaleFactor));
                Series.Add(new PointF(16.372f * ScaleFactor, 50.684f * ScaleFactor));
                Series.Add(new PointF(17.243f * ScaleFactor, 50.807f * ScaleFactor));
                // The ring ends back on the outer top. The closing edge to the first point is
                // therefore only a short piece along the top, not a long side.
                Series.Add(new PointF(18.478f * ScaleFactor, 50.884f * ScaleFactor));
            }

            else if (SeriesCode == CharacterSeries.F)
            {
                // The ring begins on the top of the opening at y 41.459 and follows its curve down
                // to the right toward the right stem's inner side.
                Series.Add(new PointF(22.122F * ScaleFactor, 41.459F * ScaleFactor));
                Series.Add(new PointF(22.474F * ScaleFactor, 41.459F * ScaleFactor));
                Series.Add(new PointF(23.581F * ScaleFactor, 41.388F * ScaleFactor));
                Series.Add(new PointF(24.354F * ScaleFactor, 41.276F * ScaleFactor));
                Series.Add(new PointF(25.119F * ScaleFactor, 41.116F * ScaleFactor));
                Series.Add(new PointF(25.873F * ScaleFactor, 40.909F * ScaleFactor));
                Series.Add(new PointF(26.615F * ScaleFactor, 40.658F * ScaleFactor));
                Series.Add(new PointF(27.325F * ScaleFactor, 40.372F * ScaleFactor));
                Series.Add(new PointF(28.048F * ScaleFactor, 40.033F * ScaleFactor));
                Series.Add(new PointF(28.736F * ScaleFactor, 39.662F * ScaleFactor));
                Series.Add(new PointF(29.402F * ScaleFactor, 39.255F * ScaleFactor));
                Series.Add(new PointF(30.046F * ScaleFactor, 38.814F * ScaleFactor));
                Series.Add(new PointF(30.667F * ScaleFactor, 38.339F * ScaleFactor));
                Series.Add(new PointF(31.263F * ScaleFactor, 37.833F * ScaleFactor));
                Series.Add(new PointF(32.088F * ScaleFactor, 37.039F * ScaleFactor));
                Series.Add(new PointF(32.374F * ScaleFactor, 36.735F * ScaleFactor));
                Series.Add(new PointF(32.886F * ScaleFactor, 36.145F * ScaleFactor));
                Series.Add(new PointF(33.364F * ScaleFactor, 35.528F * ScaleFactor));
                Series.Add(new PointF(33.805F * ScaleFactor, 34.886F * ScaleFactor));
                Series.Add(new PointF(34.205F * ScaleFactor, 34.218F * ScaleFactor));
                Series.Add(new PointF(34.574F * ScaleFactor, 33.497F * ScaleFactor));
                Series.Add(new PointF(34.869F * ScaleFactor, 32.807F * ScaleFactor));
                Series.Add(new PointF(35.129F * ScaleFactor, 32.068F * ScaleFactor));
                Series.Add(new PointF(35.342F * ScaleFactor, 31.314F * ScaleFactor));
                Series.Add(new PointF(35.507F * ScaleFactor, 30.546F * ScaleFactor));
                Series.Add(new PointF(35.625F * ScaleFactor, 29.771F * ScaleFactor));
                Series.Add(new PointF(35.695F * ScaleFactor, 28.993F * ScaleFactor));
                Series.Add(new PointF(35.718F * ScaleFactor, 28.215F * ScaleFactor));
                // The inner curve meets the right stem's inner side at (35.718, 28.215), and the
                // ring goes down it to the baseline.
                Series.Add(new PointF(35.718F * ScaleFactor, 0 * ScaleFactor));
                // The right stem spans x 35.718 to 44.953, which is 9.235 units wide. 44.953 is
                // the widest extent in any of the eight tables, so Width for F is 44.953 *
                // ScaleFactor.
                Series.Add(new PointF(44.953F * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the right outer side to y 28.412 and then follows the outer
                // curve from right to left. The stems in this table are the shortest of all the
                // tables, since the arch begins lowest.
                Series.Add(new PointF(44.953F * ScaleFactor, 28.412F * ScaleFactor));
                Series.Add(new PointF(44.930F * ScaleFactor, 29.321F * ScaleFactor));
                Series.Add(new PointF(44.862F * ScaleFactor, 30.230F * ScaleFactor));
                Series.Add(new PointF(44.751F * ScaleFactor, 31.136F * ScaleFactor));
                Series.Add(new PointF(44.598F * ScaleFactor, 32.036F * ScaleFactor));
                Series.Add(new PointF(44.408F * ScaleFactor, 32.930F * ScaleFactor));
                Series.Add(new PointF(44.068F * ScaleFactor, 34.202F * ScaleFactor));
                Series.Add(new PointF(43.917F * ScaleFactor, 34.688F * ScaleFactor));
                Series.Add(new PointF(43.621F * ScaleFactor, 35.550F * ScaleFactor));
                Series.Add(new PointF(43.293F * ScaleFactor, 36.399F * ScaleFactor));
                Series.Add(new PointF(42.935F * ScaleFactor, 37.236F * ScaleFactor));
                Series.Add(new PointF(42.547F * ScaleFactor, 38.060F * ScaleFactor));
                Series.Add(new PointF(42.131F * ScaleFactor, 38.871F * ScaleFactor));
                Series.Add(new PointF(41.850F * ScaleFactor, 39.383F * ScaleFactor));
                Series.Add(new PointF(41.218F * ScaleFactor, 40.453F * ScaleFactor));
                Series.Add(new PointF(40.720F * ScaleFactor, 41.218F * ScaleFactor));
                Series.Add(new PointF(40.194F * ScaleFactor, 41.964F * ScaleFactor));
                Series.Add(new PointF(39.637F * ScaleFactor, 42.685F * ScaleFactor));
                Series.Add(new PointF(39.049F * ScaleFactor, 43.380F * ScaleFactor));
                Series.Add(new PointF(38.547F * ScaleFactor, 43.923F * ScaleFactor));
                Series.Add(new PointF(37.776F * ScaleFactor, 44.677F * ScaleFactor));
                Series.Add(new PointF(37.093F * ScaleFactor, 45.279F * ScaleFactor));
                Series.Add(new PointF(36.382F * ScaleFactor, 45.850F * ScaleFactor));
                Series.Add(new PointF(35.648F * ScaleFactor, 46.392F * ScaleFactor));
                Series.Add(new PointF(34.892F * ScaleFactor, 46.906F * ScaleFactor));
                Series.Add(new PointF(34.060F * ScaleFactor, 47.427F * ScaleFactor));
                Series.Add(new PointF(33.329F * ScaleFactor, 47.851F * ScaleFactor));
                Series.Add(new PointF(32.525F * ScaleFactor, 48.283F * ScaleFactor));
                Series.Add(new PointF(31.707F * ScaleFactor, 48.687F * ScaleFactor));
                Series.Add(new PointF(30.876F * ScaleFactor, 49.061F * ScaleFactor));
                Series.Add(new PointF(30.032F * ScaleFactor, 49.405F * ScaleFactor));
                Series.Add(new PointF(29.175F * ScaleFactor, 49.717F * ScaleFactor));
                Series.Add(new PointF(28.307F * ScaleFactor, 49.996F * ScaleFactor));
                Series.Add(new PointF(27.797F * ScaleFactor, 50.143F * ScaleFactor));
                Series.Add(new PointF(26.539F * ScaleFactor, 50.451F * ScaleFactor));
                Series.Add(new PointF(25.642F * ScaleFactor, 50.623F * ScaleFactor));
                Series.Add(new PointF(24.739F * ScaleFactor, 50.754F * ScaleFactor));
                Series.Add(new PointF(23.832F * ScaleFactor, 50.842F * ScaleFactor));
                // This is the outer crown at y 50.888, so Height for F is 50.888 * ScaleFactor.
                // With the opening topping out at 41.459, the crown is 50.888 - 41.459 = 9.429
                // units thick.
                Series.Add(new PointF(22.476F * ScaleFactor, 50.888F * ScaleFactor));
                Series.Add(new PointF(22.013F * ScaleFactor, 50.879F * ScaleFactor));
                Series.Add(new PointF(21.105F * ScaleFactor, 50.827F * ScaleFactor));
                Series.Add(new PointF(20.199F * ScaleFactor, 50.730F * ScaleFactor));
                Series.Add(new PointF(19.298F * ScaleFactor, 50.594F * ScaleFactor));
                Series.Add(new PointF(18.401F * ScaleFactor, 50.421F * ScaleFactor));
                Series.Add(new PointF(17.635F * ScaleFactor, 50.246F * ScaleFactor));
                Series.Add(new PointF(16.630F * ScaleFactor, 49.980F * ScaleFactor));
                Series.Add(new PointF(15.758F * ScaleFactor, 49.714F * ScaleFactor));
                Series.Add(new PointF(14.898F * ScaleFactor, 49.417F * ScaleFactor));
                Series.Add(new PointF(14.050F * ScaleFactor, 49.086F * ScaleFactor));
                Series.Add(new PointF(12.998F * ScaleFactor, 48.620F * ScaleFactor));
                Series.Add(new PointF(12.399F * ScaleFactor, 48.324F * ScaleFactor));
                Series.Add(new PointF(11.598F * ScaleFactor, 47.892F * ScaleFactor));
                Series.Add(new PointF(10.814F * ScaleFactor, 47.428F * ScaleFactor));
                Series.Add(new PointF(10.049F * ScaleFactor, 46.933F * ScaleFactor));
                Series.Add(new PointF(9.303F * ScaleFactor, 46.409F * ScaleFactor));
                Series.Add(new PointF(8.705F * ScaleFactor, 45.959F * ScaleFactor));
                Series.Add(new PointF(7.869F * ScaleFactor, 45.279F * ScaleFactor));
                Series.Add(new PointF(7.185F * ScaleFactor, 44.674F * ScaleFactor));
                Series.Add(new PointF(6.525F * ScaleFactor, 44.043F * ScaleFactor));
                Series.Add(new PointF(5.893F * ScaleFactor, 43.386F * ScaleFactor));
                Series.Add(new PointF(5.29F * ScaleFactor, 42.704F * ScaleFactor));
                Series.Add(new PointF(4.658F * ScaleFactor, 41.915F * ScaleFactor));
                Series.Add(new PointF(4.182F * ScaleFactor, 41.262F * ScaleFactor));
                Series.Add(new PointF(3.679F * ScaleFactor, 40.504F * ScaleFactor));
                Series.Add(new PointF(3.208F * ScaleFactor, 39.725F * ScaleFactor));
                Series.Add(new PointF(2.770F * ScaleFactor, 38.925F * ScaleFactor));
                Series.Add(new PointF(2.362F * ScaleFactor, 38.108F * ScaleFactor));
                Series.Add(new PointF(1.986F * ScaleFactor, 37.274F * ScaleFactor));
                Series.Add(new PointF(1.638F * ScaleFactor, 36.426F * ScaleFactor));
                Series.Add(new PointF(1.351F * ScaleFactor, 35.652F * ScaleFactor));
                Series.Add(new PointF(1.030F * ScaleFactor, 34.695F * ScaleFactor));
                Series.Add(new PointF(0.772F * ScaleFactor, 33.815F * ScaleFactor));
                Series.Add(new PointF(0.546F * ScaleFactor, 32.927F * ScaleFactor));
                Series.Add(new PointF(0.356F * ScaleFactor, 32.032F * ScaleFactor));
                Series.Add(new PointF(0.204F * ScaleFactor, 31.132F * ScaleFactor));
                Series.Add(new PointF(0.092F * ScaleFactor, 30.228F * ScaleFactor));
                Series.Add(new PointF(0.023F * ScaleFactor, 29.321F * ScaleFactor));
                // The outer curve meets the left outer side at y 28.412, and the ring drops to the
                // origin.
                Series.Add(new PointF(0 * ScaleFactor, 28.412F * ScaleFactor));
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                // The left stem spans x 0 to 9.229, which is 0.006 narrower than the right stem.
                Series.Add(new PointF(9.229F * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the left stem's inner side to y 28.215 and then follows the
                // opening's curve from left to right, back toward the starting point.
                Series.Add(new PointF(9.229F * ScaleFactor, 28.215F * ScaleFactor));
                Series.Add(new PointF(9.256F * ScaleFactor, 28.991F * ScaleFactor));
                Series.Add(new PointF(9.333F * ScaleFactor, 29.766F * ScaleFactor));
                Series.Add(new PointF(9.459F * ScaleFactor, 30.537F * ScaleFactor));
                Series.Add(new PointF(9.631F * ScaleFactor, 31.300F * ScaleFactor));
                Series.Add(new PointF(9.847F * ScaleFactor, 32.054F * ScaleFactor));
                Series.Add(new PointF(10.106F * ScaleFactor, 32.796F * ScaleFactor));
                Series.Add(new PointF(10.416F * ScaleFactor, 33.550F * ScaleFactor));
                Series.Add(new PointF(10.739F * ScaleFactor, 34.230F * ScaleFactor));
                Series.Add(new PointF(11.111F * ScaleFactor, 34.918F * ScaleFactor));
                Series.Add(new PointF(11.520F * ScaleFactor, 35.582F * ScaleFactor));
                Series.Add(new PointF(11.966F * ScaleFactor, 36.221F * ScaleFactor));
                Series.Add(new PointF(12.449F * ScaleFactor, 36.831F * ScaleFactor));
                Series.Add(new PointF(12.905F * ScaleFactor, 37.343F * ScaleFactor));
                Series.Add(new PointF(13.523F * ScaleFactor, 37.955F * ScaleFactor));
                Series.Add(new PointF(14.112F * ScaleFactor, 38.466F * ScaleFactor));
                Series.Add(new PointF(14.731F * ScaleFactor, 38.941F * ScaleFactor));
                Series.Add(new PointF(15.378F * ScaleFactor, 39.379F * ScaleFactor));
                Series.Add(new PointF(16.051F * ScaleFactor, 39.780F * ScaleFactor));
                Series.Add(new PointF(16.747F * ScaleFactor, 40.141F * ScaleFactor));
                Series.Add(new PointF(17.164F * ScaleFactor, 40.335F * ScaleFactor));
                Series.Add(new PointF(18.196F * ScaleFactor, 40.743F * ScaleFactor));
                Series.Add(new PointF(18.944F * ScaleFactor, 40.980F * ScaleFactor));
                Series.Add(new PointF(19.703F * ScaleFactor, 41.172F * ScaleFactor));
                Series.Add(new PointF(20.472F * ScaleFactor, 41.317F * ScaleFactor));
                Series.Add(new PointF(21.247F * ScaleFactor, 41.412F * ScaleFactor));
                Series.Add(new PointF(22.025F * ScaleFactor, 41.457F * ScaleFactor));
                // This last point rejoins the top of the opening at x 22.474. The closing edge
                // then runs a short way along the same y back to the first point.
                Series.Add(new PointF(22.474F * ScaleFactor, 41.459F * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // The ring begins where the right stem's inner side meets the opening's curve at y
                // 30.109. It goes straight down that side first.
                Series.Add(new PointF(30.775F * ScaleFactor, 30.109F * ScaleFactor));
                Series.Add(new PointF(30.775F * ScaleFactor, 0 * ScaleFactor));
                // The right stem spans x 30.775 to 40.139, which is 9.364 units wide. 40.139 is
                // the largest x here, so Width for EMod is 40.139 * ScaleFactor. That is narrower
                // than F, even though EMod is tested after it.
                Series.Add(new PointF(40.139F * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the right outer side to y 30.67 and then follows the outer curve
                // from right to left.
                Series.Add(new PointF(40.139F * ScaleFactor, 30.670F * ScaleFactor));
                Series.Add(new PointF(40.120F * ScaleFactor, 31.633F * ScaleFactor));
                Series.Add(new PointF(40.061F * ScaleFactor, 32.598F * ScaleFactor));
                Series.Add(new PointF(39.960F * ScaleFactor, 33.560F * ScaleFactor));
                Series.Add(new PointF(39.814F * ScaleFactor, 34.516F * ScaleFactor));
                Series.Add(new PointF(39.622F * ScaleFactor, 35.464F * ScaleFactor));
                Series.Add(new PointF(39.382F * ScaleFactor, 36.399F * ScaleFactor));
                Series.Add(new PointF(39.093F * ScaleFactor, 37.308F * ScaleFactor));
                Series.Add(new PointF(38.746F * ScaleFactor, 38.217F * ScaleFactor));
                Series.Add(new PointF(38.353F * ScaleFactor, 39.096F * ScaleFactor));
                Series.Add(new PointF(37.913F * ScaleFactor, 39.954F * ScaleFactor));
                Series.Add(new PointF(37.430F * ScaleFactor, 40.790F * ScaleFactor));
                Series.Add(new PointF(36.908F * ScaleFactor, 41.603F * ScaleFactor));
                Series.Add(new PointF(36.524F * ScaleFactor, 42.153F * ScaleFactor));
                Series.Add(new PointF(35.758F * ScaleFactor, 43.156F * ScaleFactor));
                Series.Add(new PointF(35.133F * ScaleFactor, 43.893F * ScaleFactor));
                Series.Add(new PointF(34.477F * ScaleFactor, 44.601F * ScaleFactor));
                Series.Add(new PointF(33.789F * ScaleFactor, 45.278F * ScaleFactor));
                Series.Add(new PointF(33.070F * ScaleFactor, 45.922F * ScaleFactor));
                Series.Add(new PointF(32.322F * ScaleFactor, 46.530F * ScaleFactor));
                Series.Add(new PointF(31.793F * ScaleFactor, 46.925F * ScaleFactor));
                Series.Add(new PointF(30.738F * ScaleFactor, 47.634F * ScaleFactor));
                Series.Add(new PointF(29.906F * ScaleFactor, 48.128F * ScaleFactor));
                Series.Add(new PointF(29.051F * ScaleFactor, 48.581F * ScaleFactor));
                Series.Add(new PointF(28.175F * ScaleFactor, 48.993F * ScaleFactor));
                Series.Add(new PointF(27.281F * ScaleFactor, 49.363F * ScaleFactor));
                Series.Add(new PointF(26.370F * ScaleFactor, 49.691F * ScaleFactor));
                Series.Add(new PointF(25.446F * ScaleFactor, 49.977F * ScaleFactor));
                Series.Add(new PointF(24.714F * ScaleFactor, 50.169F * ScaleFactor));
                Series.Add(new PointF(23.566F * ScaleFactor, 50.415F * ScaleFactor));
                Series.Add(new PointF(22.614F * ScaleFactor, 50.566F * ScaleFactor));
                Series.Add(new PointF(21.656F * ScaleFactor, 50.671F * ScaleFactor));
                Series.Add(new PointF(20.695F * ScaleFactor, 50.728F * ScaleFactor));
                // This is the outer crown at y 50.739, so Height for EMod is 50.739 * ScaleFactor.
                Series.Add(new PointF(20.069F * ScaleFactor, 50.739F * ScaleFactor));
                Series.Add(new PointF(18.771F * ScaleFactor, 50.696F * ScaleFactor));
                Series.Add(new PointF(17.811F * ScaleFactor, 50.606F * ScaleFactor));
                Series.Add(new PointF(16.857F * ScaleFactor, 50.468F * ScaleFactor));
                Series.Add(new PointF(15.910F * ScaleFactor, 50.283F * ScaleFactor));
                Series.Add(new PointF(15.009F * ScaleFactor, 50.060F * ScaleFactor));
                Series.Add(new PointF(14.048F * ScaleFactor, 49.770F * ScaleFactor));
                Series.Add(new PointF(13.140F * ScaleFactor, 49.444F * ScaleFactor));
                Series.Add(new PointF(12.249F * ScaleFactor, 49.072F * ScaleFactor));
                Series.Add(new PointF(11.380F * ScaleFactor, 48.654F * ScaleFactor));
                Series.Add(new PointF(10.534F * ScaleFactor, 48.190F * ScaleFactor));
                Series.Add(new PointF(9.940F * ScaleFactor, 47.826F * ScaleFactor));
                Series.Add(new PointF(8.927F * ScaleFactor, 47.127F * ScaleFactor));
                Series.Add(new PointF(8.168F * ScaleFactor, 46.532F * ScaleFactor));
                Series.Add(new PointF(7.438F * ScaleFactor, 45.901F * ScaleFactor));
                Series.Add(new PointF(6.738F * ScaleFactor, 45.234F * ScaleFactor));
                Series.Add(new PointF(6.068F * ScaleFactor, 44.537F * ScaleFactor));
                Series.Add(new PointF(5.428F * ScaleFactor, 43.813F * ScaleFactor));
                Series.Add(new PointF(5.020F * ScaleFactor, 43.319F * ScaleFactor));
                Series.Add(new PointF(4.238F * ScaleFactor, 42.294F * ScaleFactor));
                Series.Add(new PointF(3.690F * ScaleFactor, 41.502F * ScaleFactor));
                Series.Add(new PointF(3.173F * ScaleFactor, 40.690F * ScaleFactor));
                Series.Add(new PointF(2.688F * ScaleFactor, 39.858F * ScaleFactor));
                Series.Add(new PointF(2.236F * ScaleFactor, 39.006F * ScaleFactor));
                Series.Add(new PointF(1.817F * ScaleFactor, 38.135F * ScaleFactor));
                Series.Add(new PointF(1.478F * ScaleFactor, 37.358F * ScaleFactor));
                Series.Add(new PointF(1.082F * ScaleFactor, 36.340F * ScaleFactor));
                Series.Add(new PointF(0.772F * ScaleFactor, 35.419F * ScaleFactor));
                Series.Add(new PointF(0.508F * ScaleFactor, 34.485F * ScaleFactor));
                Series.Add(new PointF(0.293F * ScaleFactor, 33.540F * ScaleFactor));
                Series.Add(new PointF(0.134F * ScaleFactor, 32.588F * ScaleFactor));
                Series.Add(new PointF(0.034F * ScaleFactor, 31.631F * ScaleFactor));
                // The outer curve meets the left outer side at y 30.67, matching the right side,
                // and the ring drops to the origin.
                Series.Add(new PointF(0 * ScaleFactor, 30.670F * ScaleFactor));
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                // The left stem spans x 0 to 9.72. This is wider than the right stem's 9.364, the
                // reverse of tables A and C.
                Series.Add(new PointF(9.720F * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the left stem's inner side to y 30.109, the same height as the
                // first point. It then follows the opening's curve from left to right.
                Series.Add(new PointF(9.720F * ScaleFactor, 30.109F * ScaleFactor));
                Series.Add(new PointF(9.755F * ScaleFactor, 30.905F * ScaleFactor));
                Series.Add(new PointF(9.857F * ScaleFactor, 31.697F * ScaleFactor));
                Series.Add(new PointF(10.022F * ScaleFactor, 32.482F * ScaleFactor));
                Series.Add(new PointF(10.247F * ScaleFactor, 33.255F * ScaleFactor));
                Series.Add(new PointF(10.53F * ScaleFactor, 34.013F * ScaleFactor));
                Series.Add(new PointF(10.982F * ScaleFactor, 34.983F * ScaleFactor));
                Series.Add(new PointF(11.25F * ScaleFactor, 35.47F * ScaleFactor));
                Series.Add(new PointF(11.683F * ScaleFactor, 36.159F * ScaleFactor));
                Series.Add(new PointF(12.162F * ScaleFactor, 36.816F * ScaleFactor));
                Series.Add(new PointF(12.685F * ScaleFactor, 37.435F * ScaleFactor));
                Series.Add(new PointF(13.251F * ScaleFactor, 38.010F * ScaleFactor));
                Series.Add(new PointF(13.858F * ScaleFactor, 38.535F * ScaleFactor));
                Series.Add(new PointF(14.504F * ScaleFactor, 39.007F * ScaleFactor));
                Series.Add(new PointF(14.977F * ScaleFactor, 39.301F * ScaleFactor));
                Series.Add(new PointF(15.905F * ScaleFactor, 39.767F * ScaleFactor));
                Series.Add(new PointF(16.652F * ScaleFactor, 40.054F * ScaleFactor));
                Series.Add(new PointF(17.424F * ScaleFactor, 40.282F * ScaleFactor));
                Series.Add(new PointF(18.213F * ScaleFactor, 40.452F * ScaleFactor));
                Series.Add(new PointF(19.015F * ScaleFactor, 40.566F * ScaleFactor));
                Series.Add(new PointF(19.825F * ScaleFactor, 40.626F * ScaleFactor));
                // The opening reaches its top at y 40.636. The crown is 50.739 - 40.636 = 10.103
                // units thick.
                Series.Add(new PointF(20.248F * ScaleFactor, 40.636F * ScaleFactor));
                Series.Add(new PointF(21.445F * ScaleFactor, 40.588F * ScaleFactor));
                Series.Add(new PointF(22.245F * ScaleFactor, 40.486F * ScaleFactor));
                Series.Add(new PointF(23.030F * ScaleFactor, 40.325F * ScaleFactor));
                Series.Add(new PointF(23.796F * ScaleFactor, 40.102F * ScaleFactor));
                Series.Add(new PointF(24.563F * ScaleFactor, 39.800F * ScaleFactor));
                Series.Add(new PointF(25.249F * ScaleFactor, 39.454F * ScaleFactor));
                Series.Add(new PointF(25.928F * ScaleFactor, 39.032F * ScaleFactor));
                Series.Add(new PointF(26.572F * ScaleFactor, 38.552F * ScaleFactor));
                Series.Add(new PointF(27.180F * ScaleFactor, 38.018F * ScaleFactor));
                Series.Add(new PointF(27.750F * ScaleFactor, 37.436F * ScaleFactor));
                Series.Add(new PointF(28.278F * ScaleFactor, 36.813F * ScaleFactor));
                Series.Add(new PointF(28.764F * ScaleFactor, 36.153F * ScaleFactor));
                Series.Add(new PointF(29.205F * ScaleFactor, 35.461F * ScaleFactor));
                Series.Add(new PointF(29.413F * ScaleFactor, 35.095F * ScaleFactor));
                Series.Add(new PointF(29.942F * ScaleFactor, 34.005F * ScaleFactor));
                Series.Add(new PointF(30.231F * ScaleFactor, 33.249F * ScaleFactor));
                Series.Add(new PointF(30.464F * ScaleFactor, 32.478F * ScaleFactor));
                Series.Add(new PointF(30.634F * ScaleFactor, 31.695F * ScaleFactor));
                // The inner curve ends just short of the right stem at y 30.904. The closing edge
                // drops from here to the first point (30.775, 30.109) to finish the right stem's
                // inner side.
                Series.Add(new PointF(30.739F * ScaleFactor, 30.904F * ScaleFactor));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // This table differs in shape from the others. The left stem joins the arch, but
                // the right side is a full-height rectangular block with a square top corner. The
                // ring starts on the left stem's inner side at y 29.84 and goes down it.
                Series.Add(new PointF(11.82F * ScaleFactor, 29.84F * ScaleFactor));
                Series.Add(new PointF(11.82F * ScaleFactor, 0 * ScaleFactor));
                // The left stem spans x 0 to 11.82 along the baseline.
                Series.Add(new PointF(0 * ScaleFactor, 0 * ScaleFactor));
                // The left outer side rises to y 34.73, and then the outer curve climbs toward the
                // top and over to the right.
                Series.Add(new PointF(0 * ScaleFactor, 34.730F * ScaleFactor));
                Series.Add(new PointF(0.021F * ScaleFactor, 35.457F * ScaleFactor));
                Series.Add(new PointF(0.084F * ScaleFactor, 36.183F * ScaleFactor));
                Series.Add(new PointF(0.188F * ScaleFactor, 36.906F * ScaleFactor));
                Series.Add(new PointF(0.330F * ScaleFactor, 37.623F * ScaleFactor));
                Series.Add(new PointF(0.509F * ScaleFactor, 38.333F * ScaleFactor));
                Series.Add(new PointF(0.725F * ScaleFactor, 39.034F * ScaleFactor));
                Series.Add(new PointF(0.996F * ScaleFactor, 39.775F * ScaleFactor));
                Series.Add(new PointF(1.258F * ScaleFactor, 40.397F * ScaleFactor));
                Series.Add(new PointF(1.573F * ScaleFactor, 41.056F * ScaleFactor));
                Series.Add(new PointF(1.918F * ScaleFactor, 41.700F * ScaleFactor));
                Series.Add(new PointF(2.293F * ScaleFactor, 42.327F * ScaleFactor));
                Series.Add(new PointF(2.695F * ScaleFactor, 42.937F * ScaleFactor));
                Series.Add(new PointF(3.123F * ScaleFactor, 43.529F * ScaleFactor));
                Series.Add(new PointF(3.576F * ScaleFactor, 44.103F * ScaleFactor));
                Series.Add(new PointF(4.053F * ScaleFactor, 44.657F * ScaleFactor));
                Series.Add(new PointF(4.393F * ScaleFactor, 45.026F * ScaleFactor));
                Series.Add(new PointF(5.072F * ScaleFactor, 45.705F * ScaleFactor));
                Series.Add(new PointF(5.612F * ScaleFactor, 46.197F * ScaleFactor));
                Series.Add(new PointF(6.171F * ScaleFactor, 46.668F * ScaleFactor));
                Series.Add(new PointF(6.748F * ScaleFactor, 47.116F * ScaleFactor));
                Series.Add(new PointF(7.342F * ScaleFactor, 47.540F * ScaleFactor));
                Series.Add(new PointF(7.952F * ScaleFactor, 47.941F * ScaleFactor));
                Series.Add(new PointF(8.578F * ScaleFactor, 48.318F * ScaleFactor));
                Series.Add(new PointF(9.217F * ScaleFactor, 48.670F * ScaleFactor));
                Series.Add(new PointF(9.644F * ScaleFactor, 48.887F * ScaleFactor));
                Series.Add(new PointF(10.534F * ScaleFactor, 49.296F * ScaleFactor));
                Series.Add(new PointF(11.210F * ScaleFactor, 49.570F * ScaleFactor));
                Series.Add(new PointF(11.896F * ScaleFactor, 49.818F * ScaleFactor));
                Series.Add(new PointF(12.590F * ScaleFactor, 50.040F * ScaleFactor));
                Series.Add(new PointF(13.292F * ScaleFactor, 50.236F * ScaleFactor));
                Series.Add(new PointF(14.000F * ScaleFactor, 50.405F * ScaleFactor));
                Series.Add(new PointF(14.637F * ScaleFactor, 50.534F * ScaleFactor));
                Series.Add(new PointF(15.431F * ScaleFactor, 50.664F * ScaleFactor));
                Series.Add(new PointF(16.152F * ScaleFactor, 50.753F * ScaleFactor));
                Series.Add(new PointF(16.877F * ScaleFactor, 50.812F * ScaleFactor));
                // The curve peaks at y 50.843, which is higher than the block's flat top at y 50.
                // So MaxY, and with it Height for this table, comes from this curve: 50.843 *
                // ScaleFactor, not 50.
                Series.Add(new PointF(17.777F * ScaleFactor, 50.843F * ScaleFactor));
                Series.Add(new PointF(18.335F * ScaleFactor, 50.838F * ScaleFactor));
                Series.Add(new PointF(19.066F * ScaleFactor, 50.803F * ScaleFactor));
                Series.Add(new PointF(19.794F * ScaleFactor, 50.734F * ScaleFactor));
                Series.Add(new PointF(20.519F * ScaleFactor, 50.630F * ScaleFactor));
                Series.Add(new PointF(21.236F * ScaleFactor, 50.491F * ScaleFactor));
                Series.Add(new PointF(21.943F * ScaleFactor, 50.315F * ScaleFactor));
                Series.Add(new PointF(22.874F * ScaleFactor, 50.019F * ScaleFactor));
                Series.Add(new PointF(23.320F * ScaleFactor, 49.849F * ScaleFactor));
                Series.Add(new PointF(23.986F * ScaleFactor, 49.561F * ScaleFactor));
                Series.Add(new PointF(24.639F * ScaleFactor, 49.242F * ScaleFactor));
                Series.Add(new PointF(25.280F * ScaleFactor, 48.895F * ScaleFactor));
                Series.Add(new PointF(25.910F * ScaleFactor, 48.527F * ScaleFactor));
                Series.Add(new PointF(26.530F * ScaleFactor, 48.141F * ScaleFactor));
                Series.Add(new PointF(26.889F * ScaleFactor, 47.909F * ScaleFactor));
                Series.Add(new PointF(27.741F * ScaleFactor, 47.328F * ScaleFactor));
                Series.Add(new PointF(28.320F * ScaleFactor, 46.889F * ScaleFactor));
                // The outer curve stops at x 28.87 while still below the top, at y 46.416. The
                // next point goes straight up this x to the block's top.
                Series.Add(new PointF(28.870F * ScaleFactor, 46.416F * ScaleFactor));
                // From here the ring traces the block's top and right side: along y 50 to x
                // 41.004, then down to the baseline.
                Series.Add(new PointF(28.870F * ScaleFactor, 50F * ScaleFactor));
                Series.Add(new PointF(41.004F * ScaleFactor, 50F * ScaleFactor));
                // The block spans x 28.87 to 41.004, which is 12.134 units wide. 41.004 is the
                // largest x, so Width for Lower is 41.004 * ScaleFactor.
                Series.Add(new PointF(41.004F * ScaleFactor, 0 * ScaleFactor));
                Series.Add(new PointF(28.870F * ScaleFactor, 0 * ScaleFactor));
                // The ring climbs the block's left side to y 29.891 and then follows the opening's
                // curve from right to left.
                Series.Add(new PointF(28.870F * ScaleFactor, 29.891F * ScaleFactor));
                Series.Add(new PointF(28.832F * ScaleFactor, 30.442F * ScaleFactor));
                Series.Add(new PointF(28.728F * ScaleFactor, 30.985F * ScaleFactor));
                Series.Add(new PointF(28.569F * ScaleFactor, 31.519F * ScaleFactor));
                Series.Add(new PointF(28.369F * ScaleFactor, 32.047F * ScaleFactor));
                Series.Add(new PointF(28.022F * ScaleFactor, 32.825F * ScaleFactor));
                Series.Add(new PointF(27.896F * ScaleFactor, 33.088F * ScaleFactor));
                Series.Add(new PointF(27.641F * ScaleFactor, 33.599F * ScaleFactor));
                Series.Add(new PointF(27.370F * ScaleFactor, 34.1F * ScaleFactor));
                Series.Add(new PointF(27.080F * ScaleFactor, 34.584F * ScaleFactor));
                Series.Add(new PointF(26.768F * ScaleFactor, 35.048F * ScaleFactor));
                Series.Add(new PointF(26.429F * ScaleFactor, 35.485F * ScaleFactor));
                Series.Add(new PointF(26.061F * ScaleFactor, 35.892F * ScaleFactor));
                Series.Add(new PointF(25.705F * ScaleFactor, 36.223F * ScaleFactor));
                Series.Add(new PointF(25.220F * ScaleFactor, 36.594F * ScaleFactor));
                Series.Add(new PointF(24.750F * ScaleFactor, 36.887F * ScaleFactor));
                Series.Add(new PointF(24.253F * ScaleFactor, 37.143F * ScaleFactor));
                Series.Add(new PointF(23.734F * ScaleFactor, 37.365F * ScaleFactor));
                Series.Add(new PointF(23.198F * ScaleFactor, 37.554F * ScaleFactor));
                Series.Add(new PointF(22.649F * ScaleFactor, 37.711F * ScaleFactor));
                Series.Add(new PointF(22.093F * ScaleFactor, 37.839F * ScaleFactor));
                Series.Add(new PointF(21.638F * ScaleFactor, 37.922F * ScaleFactor));
                Series.Add(new PointF(20.977F * ScaleFactor, 38.011F * ScaleFactor));
                Series.Add(new PointF(20.420F * ScaleFactor, 38.056F * ScaleFactor));
                // The opening reaches its top at y 38.072. The material above it is 50.843 -
                // 38.072 = 12.771 units thick at most, the thickest of the eight tables.
                Series.Add(new PointF(19.864F * ScaleFactor, 38.072F * ScaleFactor));
                Series.Add(new PointF(19.309F * ScaleFactor, 38.058F * ScaleFactor));
                Series.Add(new PointF(18.754F * ScaleFactor, 38.013F * ScaleFactor));
                Series.Add(new PointF(18.447F * ScaleFactor, 37.973F * ScaleFactor));
                Series.Add(new PointF(17.648F * ScaleFactor, 37.823F * ScaleFactor));
                Series.Add(new PointF(17.103F * ScaleFactor, 37.675F * ScaleFactor));
                Series.Add(new PointF(16.571F * ScaleFactor, 37.491F * ScaleFactor));
                Series.Add(new PointF(16.056F * ScaleFactor, 37.268F * ScaleFactor));
                Series.Add(new PointF(15.564F * ScaleFactor, 37.005F * ScaleFactor));
                Series.Add(new PointF(15.152F * ScaleFactor, 36.738F * ScaleFactor));
                Series.Add(new PointF(14.666F * ScaleFactor, 36.353F * ScaleFactor));
                Series.Add(new PointF(14.263F * ScaleFactor, 35.968F * ScaleFactor));
                Series.Add(new PointF(13.892F * ScaleFactor, 35.550F * ScaleFactor));
                Series.Add(new PointF(13.551F * ScaleFactor, 35.102F * ScaleFactor));
                Series.Add(new PointF(13.239F * ScaleFactor, 34.630F * ScaleFactor));
                Series.Add(new PointF(12.836F * ScaleFactor, 33.907F * ScaleFactor));
                Series.Add(new PointF(12.702F * ScaleFactor, 33.632F * ScaleFactor));
                Series.Add(new PointF(12.477F * ScaleFactor, 33.113F * ScaleFactor));
                Series.Add(new PointF(12.283F * ScaleFactor, 32.583F * ScaleFactor));
                Series.Add(new PointF(12.120F * ScaleFactor, 32.045F * ScaleFactor));
                Series.Add(new PointF(11.991F * ScaleFactor, 31.5F * ScaleFactor));
                Series.Add(new PointF(11.897F * ScaleFactor, 30.949F * ScaleFactor));
                // The inner curve ends near the left stem at y 30.395. The closing edge drops to
                // the first point (11.82, 29.84) to finish the left stem's inner side.
                Series.Add(new PointF(11.839F * ScaleFactor, 30.395F * ScaleFactor));
            }

            // The list object itself is stored, not a copy, so any later change to Series would
            // show in CharacterPoints. This line runs before the bounding-box scan. If the scan
            // throws, the character is discarded anyway, because it is never returned.
            NewCharacter.CharacterPoints.Add(Series);


            // Each of these four lines walks the whole list once. On an empty list, which happens
            // when SeriesCode matched no branch, LINQ's Min and Max throw
            // InvalidOperationException, so the method fails here. Every table contains (0, 0), so
            // with a positive ScaleFactor, MinX and MinY are 0.
            float MinX = Series.Select((PointF points) => points.X).Min();
            float MaxX = Series.Select((PointF points) => points.X).Max();
            float MinY = Series.Select((PointF points) => points.Y).Min();
            // With a negative ScaleFactor, every coordinate is negated. Then (0, 0) supplies the
            // maximum instead of the minimum, and the differences below are still the positive
            // extents.
            float MaxY = Series.Select((PointF points) => points.Y).Max();

            // Width is the horizontal extent of the scaled outline. It is measured from the
            // points, not from a stored value. For example, table B with a ScaleFactor of 2 gives
            // 19.546 * 2 - 0 = 39.092.
            NewCharacter.Width = MaxX - MinX;
            // Height is measured the same way, so it follows the highest point of the arch. For
            // example, table A with a ScaleFactor of 2 gives 50 * 2 = 100. Table C with the same
            // factor gives 101.628, slightly more than 2 times 50.
            NewCharacter.Height = MaxY - MinY;

            // GraphicsPath holds an unmanaged resource and implements IDisposable. This method
            // never disposes it; the path is handed to the returned Character, so its disposal
            // rests with whoever holds that object.
            GraphicsPath FinalPath = new GraphicsPath();
            // AddPolygon joins the last point back to the first. Several tables rely on that
            // closing edge for one straight side of the outline, as noted at their first and last
            // points. ToArray makes a separate array from the list at this moment.
            FinalPath.AddPolygon(Series.ToArray());
            // The path and the point list describe the same single ring in the same scaled units.
            // Width and Height match the path's extent.
            NewCharacter.CharacterPaths.Add(FinalPath);
            // The caller receives a fully populated Character. This method keeps no reference to
            // it.
            return NewCharacter;
        }

    }
}
