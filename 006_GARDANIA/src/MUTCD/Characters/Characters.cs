/*
 * Builds scaled outline geometry for one glyph shape in one of several stroke-width series, chosen
 * by SeriesCode, and returns it as a Character with its measured size. CharacterBase is the
 * holder: a width and a height plus two parallel lists, raw point contours and GraphicsPath
 * objects built from them. R multiplies fixed design coordinates by CharacterHeight /
 * DefaultHeight and fills an outer contour. For every series but Lower it also fills an inner
 * contour. It then measures the outer contour's bounding box and wraps each contour in a closed
 * polygon path. Each call builds fresh point lists and paths, so separate results share no
 * geometry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace GARDANIA.MUTCD.Characters
{
	/// <summary>
	/// Abstract base that holds a glyph's measured size and its contours in two forms. R fills an
	/// instance by adding a point list to CharacterPoints and then a GraphicsPath built from that
	/// same list to CharacterPaths. In the objects R returns, index i in one list therefore matches
	/// index i in the other. The class gives no property an initial value, so on a bare
	/// CharacterBase both list properties stay null until something assigns them.
	/// </summary>
	public abstract class CharacterBase
	{
		/// <summary>
		/// Vertical extent of the outer contour after scaling, in the same units as the points. R
		/// sets it to MaxY - MinY of the first contour only. The inner contour lies within the
		/// outer one in every series, so including it would not change the value. For every series
		/// except Lower the design y values span 0 to 50, giving 50 * Scale. Lower rises to -0.428
		/// and so gives 50.428 * Scale.
		/// </summary>
		public float Height
		{
			get;
			set;
		}
			
		/// <summary>
		/// Horizontal extent of the outer contour after scaling, computed as MaxX - MinX. The left
		/// edge of every outline R defines sits at x 0, so with a positive Scale this equals the
		/// largest scaled x value. Which part is widest differs by series. In series A the curve at
		/// 17.092 reaches further right than the leg foot at 16.911. In B through F and in EMod the
		/// leg foot is the widest point.
		/// </summary>
		public float Width
		{
			get;
			set;
		}
		
		/// <summary>
		/// Contours as scaled points, one list per closed shape. R puts the outer outline at index
		/// 0 and, for series other than Lower, the inner contour at index 1. The points are stored
		/// already multiplied by Scale, so they are in the requested size. The unscaled design
		/// values exist only as literals inside R.
		/// </summary>
		public List<List<PointF>> CharacterPoints
		{
			get;
			set;
		}
		
		/// <summary>
		/// One GraphicsPath per contour, each built by AddPolygon from the matching entry of
		/// CharacterPoints, so each polygon is closed from its last point back to its first. The
		/// outer and inner contours are separate path objects rather than two figures in one path,
		/// so how they combine when drawn depends on whatever reads this list. GraphicsPath wraps a
		/// GDI+ resource and implements IDisposable, so whoever keeps the Character is responsible
		/// for disposing these paths.
		/// </summary>
		public List<GraphicsPath> CharacterPaths
		{
			get;
			set;
		}		
	}
	
	/// <summary>
	/// This class contains the outline points of each character used in special signs.
	/// </summary>
	public partial class CharacterDefinitions
	{
		/// <summary>
		/// Returns a scaled character definition based on the passed values.
		/// </summary>
		public Character R(float CharacterHeight)
		{
			// Fresh result object for this call. The method later calls Add on its CharacterPoints
			// and CharacterPaths without creating them, so both lists must be non-null after
			// construction. CharacterBase itself leaves them unset, and a null list would end the
			// call with a NullReferenceException at the first Add.
			Character CharacterDefinition = new Character();
            // Ratio from the fixed design size to the requested one; every literal coordinate
            // below is multiplied by it. Example: if CharacterHeight is twice DefaultHeight, Scale
            // is 2 and the series A point (16.911, 50.0) becomes (33.822, 100.0). This is float
            // division, so a zero DefaultHeight gives an infinite or NaN Scale rather than an
            // exception. A negative CharacterHeight mirrors every point through the origin, while
            // Width and Height stay positive because they are measured from the scaled points.
            float Scale = CharacterHeight / DefaultHeight;

            // Outer contour of the glyph, filled by whichever series branch matches. It stays
            // empty if no branch matches, and the Min call after the branches then throws
            // InvalidOperationException. Every SeriesCode value that callers pass therefore needs
            // a branch here.
            List<PointF> PointList = new List<PointF>();
            // Inner contour, the counter enclosed by the curved upper part of the shape. Every
            // branch except Lower fills it. For Lower it stays empty and is kept out of the result
            // by the check after the branches.
            List<PointF> PointList1 = new List<PointF>();

            // Only one branch runs, chosen by comparing SeriesCode against each CharacterSeries
            // value in turn. The series differ in proportion. The stem's right edge sits at x
            // 4.284 design units in A, then 5.792, 6.49, 7.402, 8.013 and 8.912 in B to F, 9.444
            // in EMod and 11.878 in Lower. All series use y values from 0 to 50, apart from
            // Lower's small overshoot above 0, so one Scale sizes them all alike.
            if (SeriesCode == CharacterSeries.A)
            {
				// The series A outer outline starts on the right side of the curved upper part,
				// where the curve meets the leg, and runs up and around the curve to the top edge.
				// In the default GDI+ orientation y grows downward, so y 0 is the top of the shape
				// and y 50 its bottom. The curve from this point to (7.394, 0) climbs from y
				// 26.801 up to the top.
				PointList.Add(new PointF(11.218F * Scale, 26.801F * Scale));
                PointList.Add(new PointF(11.532F * Scale, 26.618F * Scale));
                PointList.Add(new PointF(12.125F * Scale, 26.211F * Scale));
                PointList.Add(new PointF(12.687F * Scale, 25.763F * Scale));
                PointList.Add(new PointF(13.216F * Scale, 25.276F * Scale));
                PointList.Add(new PointF(13.613F * Scale, 24.862F * Scale));
                PointList.Add(new PointF(14.167F * Scale, 24.201F * Scale));
                PointList.Add(new PointF(14.588F * Scale, 23.62F * Scale));
                PointList.Add(new PointF(14.974F * Scale, 23.013F * Scale));
                PointList.Add(new PointF(15.324F * Scale, 22.384F * Scale));
                PointList.Add(new PointF(15.64F * Scale, 21.735F * Scale));
                PointList.Add(new PointF(15.921F * Scale, 21.071F * Scale));
                PointList.Add(new PointF(16.168F * Scale, 20.394F * Scale));
                PointList.Add(new PointF(16.308F * Scale, 19.959F * Scale));
                PointList.Add(new PointF(16.564F * Scale, 19.014F * Scale));
                PointList.Add(new PointF(16.715F * Scale, 18.314F * Scale));
                PointList.Add(new PointF(16.837F * Scale, 17.609F * Scale));
                PointList.Add(new PointF(16.934F * Scale, 16.9F * Scale));
                PointList.Add(new PointF(17.005F * Scale, 16.189F * Scale));
                PointList.Add(new PointF(17.068F * Scale, 15.193F * Scale));
                PointList.Add(new PointF(17.083F * Scale, 14.762F * Scale));
                // The curve's rightmost point in series A, x 17.092 at y 14.048. It lies slightly
                // right of the leg foot at 16.911, so it sets Width for this series.
                PointList.Add(new PointF(17.092F * Scale, 14.048F * Scale));
                PointList.Add(new PointF(17.079F * Scale, 13.335F * Scale));
                PointList.Add(new PointF(17.045F * Scale, 12.622F * Scale));
                PointList.Add(new PointF(16.989F * Scale, 11.91F * Scale));
                PointList.Add(new PointF(16.909F * Scale, 11.198F * Scale));
                PointList.Add(new PointF(16.806F * Scale, 10.487F * Scale));
                PointList.Add(new PointF(16.723F * Scale, 10.014F * Scale));
                PointList.Add(new PointF(16.523F * Scale, 9.071F * Scale));
                PointList.Add(new PointF(16.341F * Scale, 8.37F * Scale));
                PointList.Add(new PointF(16.127F * Scale, 7.68F * Scale));
                PointList.Add(new PointF(15.881F * Scale, 7.004F * Scale));
                PointList.Add(new PointF(15.599F * Scale, 6.346F * Scale));
                PointList.Add(new PointF(15.279F * Scale, 5.71F * Scale));
                PointList.Add(new PointF(14.926F * Scale, 5.11F * Scale));
                PointList.Add(new PointF(14.518F * Scale, 4.519F * Scale));
                PointList.Add(new PointF(14.076F * Scale, 3.965F * Scale));
                PointList.Add(new PointF(13.598F * Scale, 3.439F * Scale));
                PointList.Add(new PointF(13.087F * Scale, 2.937F * Scale));
                PointList.Add(new PointF(12.545F * Scale, 2.458F * Scale));
                PointList.Add(new PointF(11.975F * Scale, 2.0F * Scale));
                PointList.Add(new PointF(11.609F * Scale, 1.727F * Scale));
                PointList.Add(new PointF(10.763F * Scale, 1.15F * Scale));
                PointList.Add(new PointF(10.125F * Scale, 0.777F * Scale));
                PointList.Add(new PointF(9.468F * Scale, 0.461F * Scale));
                PointList.Add(new PointF(8.793F * Scale, 0.215F * Scale));
                PointList.Add(new PointF(8.101F * Scale, 0.056F * Scale));
                // End of the curve on the top edge. The next point completes a straight top edge
                // at the top-left corner (0, 0).
                PointList.Add(new PointF(7.394F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                // Left edge of the stem, straight down from the top-left corner to the bottom at y
                // 50.
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                // Bottom of the stem, 4.284 units wide in series A. The following point climbs the
                // stem's right edge back up to y 28.039, where the stem meets both the leg and the
                // curved part.
                PointList.Add(new PointF(4.284F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(4.284F * Scale, 28.039F * Scale));
                // Short horizontal run from the stem toward the leg at y 28.039. It is followed by
                // a slight step to (7.071, 28.026), from which the leg's inner diagonal heads
                // down.
                PointList.Add(new PointF(6.772F * Scale, 28.039F * Scale));
                PointList.Add(new PointF(7.071F * Scale, 28.026F * Scale));
                // The leg's inner edge reaches the bottom at x 12.463, and the next point (16.911,
                // 50) is the outer corner of the foot. AddPolygon later joins that last point back
                // to the first point (11.218, 26.801). That closing edge forms the leg's outer
                // diagonal, which is why no explicit closing point is listed.
                PointList.Add(new PointF(12.463F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(16.911F * Scale, 50.0F * Scale));
                // The series A inner contour begins on the counter's lower edge, curves right and
                // up over the right side to its top at y 4.834, then closes with straight edges.
                // Its straight side is at x 4.284, the same x as the stem's right edge in the
                // outer outline, so the counter's flat side lines up with the stem.
                PointList1.Add(new PointF(6.15F * Scale, 23.481F * Scale));
                PointList1.Add(new PointF(6.763F * Scale, 23.458F * Scale));
                PointList1.Add(new PointF(7.376F * Scale, 23.385F * Scale));
                PointList1.Add(new PointF(7.981F * Scale, 23.259F * Scale));
                PointList1.Add(new PointF(8.567F * Scale, 23.072F * Scale));
                PointList1.Add(new PointF(9.052F * Scale, 22.859F * Scale));
                PointList1.Add(new PointF(9.651F * Scale, 22.503F * Scale));
                PointList1.Add(new PointF(10.138F * Scale, 22.125F * Scale));
                PointList1.Add(new PointF(10.586F * Scale, 21.696F * Scale));
                PointList1.Add(new PointF(10.992F * Scale, 21.222F * Scale));
                PointList1.Add(new PointF(11.354F * Scale, 20.713F * Scale));
                PointList1.Add(new PointF(11.747F * Scale, 20.028F * Scale));
                PointList1.Add(new PointF(11.937F * Scale, 19.621F * Scale));
                PointList1.Add(new PointF(12.159F * Scale, 19.05F * Scale));
                PointList1.Add(new PointF(12.339F * Scale, 18.466F * Scale));
                PointList1.Add(new PointF(12.482F * Scale, 17.871F * Scale));
                PointList1.Add(new PointF(12.593F * Scale, 17.267F * Scale));
                PointList1.Add(new PointF(12.675F * Scale, 16.657F * Scale));
                PointList1.Add(new PointF(12.734F * Scale, 16.042F * Scale));
                PointList1.Add(new PointF(12.784F * Scale, 15.193F * Scale));
                PointList1.Add(new PointF(12.798F * Scale, 14.809F * Scale));
                PointList1.Add(new PointF(12.807F * Scale, 14.194F * Scale));
                PointList1.Add(new PointF(12.799F * Scale, 13.58F * Scale));
                PointList1.Add(new PointF(12.77F * Scale, 12.969F * Scale));
                PointList1.Add(new PointF(12.718F * Scale, 12.361F * Scale));
                PointList1.Add(new PointF(12.64F * Scale, 11.755F * Scale));
                PointList1.Add(new PointF(12.533F * Scale, 11.154F * Scale));
                PointList1.Add(new PointF(12.394F * Scale, 10.556F * Scale));
                PointList1.Add(new PointF(12.3F * Scale, 10.221F * Scale));
                PointList1.Add(new PointF(12.011F * Scale, 9.378F * Scale));
                PointList1.Add(new PointF(11.765F * Scale, 8.804F * Scale));
                PointList1.Add(new PointF(11.481F * Scale, 8.248F * Scale));
                PointList1.Add(new PointF(11.16F * Scale, 7.714F * Scale));
                PointList1.Add(new PointF(10.8F * Scale, 7.206F * Scale));
                PointList1.Add(new PointF(10.402F * Scale, 6.731F * Scale));
                PointList1.Add(new PointF(9.965F * Scale, 6.292F * Scale));
                PointList1.Add(new PointF(9.26F * Scale, 5.732F * Scale));
                PointList1.Add(new PointF(8.971F * Scale, 5.547F * Scale));
                PointList1.Add(new PointF(8.419F * Scale, 5.254F * Scale));
                PointList1.Add(new PointF(7.84F * Scale, 5.029F * Scale));
                PointList1.Add(new PointF(7.242F * Scale, 4.885F * Scale));
                PointList1.Add(new PointF(6.634F * Scale, 4.834F * Scale));
                // Straight left side of the counter, from its top at y 4.834 down to y 23.481.
                // AddPolygon closes the ring from (4.284, 23.481) back to the first point (6.15,
                // 23.481), which gives a horizontal bottom edge.
                PointList1.Add(new PointF(4.284F * Scale, 4.834F * Scale));
                PointList1.Add(new PointF(4.284F * Scale, 23.481F * Scale));
            }
            else if (SeriesCode == CharacterSeries.B)
            {
                // The series B outer outline starts at the right end of the top edge, (9.226, 0),
                // rather than on the curve, then goes to the top-left corner and down the stem.
                // Because AddPolygon closes the ring, the start point does not change the filled
                // shape. It does change the vertex order that anyone walking CharacterPoints[0]
                // will see.
                PointList.Add(new PointF(9.226F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(5.792F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(5.792F * Scale, 26.746F * Scale));
                PointList.Add(new PointF(9.284F * Scale, 26.746F * Scale));
                // Leg for series B. The inner edge runs from the stem junction (9.284, 26.746)
                // down to (13.629, 50), the foot reaches (19.676, 50), and the outer edge climbs
                // back to (14.926, 24.574), where the curve resumes. The foot's 19.676 is this
                // series' largest x, so Width is 19.676 * Scale, or 39.352 with Scale 2.
                PointList.Add(new PointF(13.629F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(19.676F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(14.926F * Scale, 24.574F * Scale));
                PointList.Add(new PointF(15.345F * Scale, 24.245F * Scale));
                PointList.Add(new PointF(15.746F * Scale, 23.896F * Scale));
                PointList.Add(new PointF(16.131F * Scale, 23.527F * Scale));
                PointList.Add(new PointF(16.5F * Scale, 23.14F * Scale));
                PointList.Add(new PointF(16.874F * Scale, 22.715F * Scale));
                PointList.Add(new PointF(17.195F * Scale, 22.323F * Scale));
                PointList.Add(new PointF(17.519F * Scale, 21.894F * Scale));
                PointList.Add(new PointF(17.823F * Scale, 21.451F * Scale));
                PointList.Add(new PointF(18.102F * Scale, 20.996F * Scale));
                PointList.Add(new PointF(18.354F * Scale, 20.527F * Scale));
                PointList.Add(new PointF(18.607F * Scale, 19.966F * Scale));
                PointList.Add(new PointF(18.762F * Scale, 19.549F * Scale));
                PointList.Add(new PointF(18.917F * Scale, 19.042F * Scale));
                PointList.Add(new PointF(19.045F * Scale, 18.525F * Scale));
                PointList.Add(new PointF(19.15F * Scale, 18.001F * Scale));
                PointList.Add(new PointF(19.236F * Scale, 17.472F * Scale));
                PointList.Add(new PointF(19.307F * Scale, 16.939F * Scale));
                PointList.Add(new PointF(19.384F * Scale, 16.261F * Scale));
                PointList.Add(new PointF(19.424F * Scale, 15.872F * Scale));
                PointList.Add(new PointF(19.473F * Scale, 15.339F * Scale));
                PointList.Add(new PointF(19.513F * Scale, 14.808F * Scale));
                PointList.Add(new PointF(19.543F * Scale, 14.277F * Scale));
                PointList.Add(new PointF(19.56F * Scale, 13.747F * Scale));
                PointList.Add(new PointF(19.563F * Scale, 13.416F * Scale));
                PointList.Add(new PointF(19.549F * Scale, 12.685F * Scale));
                PointList.Add(new PointF(19.521F * Scale, 12.154F * Scale));
                PointList.Add(new PointF(19.481F * Scale, 11.623F * Scale));
                PointList.Add(new PointF(19.429F * Scale, 11.092F * Scale));
                PointList.Add(new PointF(19.367F * Scale, 10.561F * Scale));
                PointList.Add(new PointF(19.324F * Scale, 10.226F * Scale));
                PointList.Add(new PointF(19.22F * Scale, 9.5F * Scale));
                PointList.Add(new PointF(19.131F * Scale, 8.973F * Scale));
                PointList.Add(new PointF(19.028F * Scale, 8.448F * Scale));
                PointList.Add(new PointF(18.908F * Scale, 7.928F * Scale));
                PointList.Add(new PointF(18.769F * Scale, 7.413F * Scale));
                PointList.Add(new PointF(18.607F * Scale, 6.906F * Scale));
                PointList.Add(new PointF(18.368F * Scale, 6.282F * Scale));
                PointList.Add(new PointF(18.205F * Scale, 5.917F * Scale));
                PointList.Add(new PointF(17.962F * Scale, 5.438F * Scale));
                PointList.Add(new PointF(17.693F * Scale, 4.972F * Scale));
                PointList.Add(new PointF(17.398F * Scale, 4.521F * Scale));
                PointList.Add(new PointF(17.079F * Scale, 4.086F * Scale));
                PointList.Add(new PointF(16.737F * Scale, 3.67F * Scale));
                PointList.Add(new PointF(16.373F * Scale, 3.274F * Scale));
                PointList.Add(new PointF(15.989F * Scale, 2.899F * Scale));
                PointList.Add(new PointF(15.62F * Scale, 2.577F * Scale));
                PointList.Add(new PointF(15.163F * Scale, 2.223F * Scale));
                PointList.Add(new PointF(14.725F * Scale, 1.921F * Scale));
                PointList.Add(new PointF(14.272F * Scale, 1.641F * Scale));
                PointList.Add(new PointF(13.805F * Scale, 1.382F * Scale));
                PointList.Add(new PointF(13.327F * Scale, 1.142F * Scale));
                PointList.Add(new PointF(12.838F * Scale, 0.92F * Scale));
                PointList.Add(new PointF(12.214F * Scale, 0.665F * Scale));
                PointList.Add(new PointF(11.835F * Scale, 0.524F * Scale));
                PointList.Add(new PointF(11.323F * Scale, 0.354F * Scale));
                PointList.Add(new PointF(10.806F * Scale, 0.209F * Scale));
                PointList.Add(new PointF(10.284F * Scale, 0.097F * Scale));
                // Last curve point before the ring closes. The closing edge runs from (9.757,
                // 0.025) back to the starting (9.226, 0), joining the curve to the flat top edge.
                PointList.Add(new PointF(9.757F * Scale, 0.025F * Scale));
                // The series B inner contour starts at the right end of its flat bottom, (9.226,
                // 20.443), curves over the right side up to (9.226, 6.388), then finishes with
                // straight edges at y 6.388 and x 5.707. The counter spans y 6.388 to 20.443,
                // about 14.06 design units tall.
                PointList1.Add(new PointF(9.226F * Scale, 20.443F * Scale));
                PointList1.Add(new PointF(9.58F * Scale, 20.432F * Scale));
                PointList1.Add(new PointF(9.936F * Scale, 20.396F * Scale));
                PointList1.Add(new PointF(10.289F * Scale, 20.333F * Scale));
                PointList1.Add(new PointF(10.633F * Scale, 20.24F * Scale));
                PointList1.Add(new PointF(10.965F * Scale, 20.115F * Scale));
                PointList1.Add(new PointF(11.204F * Scale, 19.997F * Scale));
                PointList1.Add(new PointF(11.571F * Scale, 19.76F * Scale));
                PointList1.Add(new PointF(11.842F * Scale, 19.533F * Scale));
                PointList1.Add(new PointF(12.092F * Scale, 19.279F * Scale));
                PointList1.Add(new PointF(12.322F * Scale, 19.003F * Scale));
                PointList1.Add(new PointF(12.531F * Scale, 18.71F * Scale));
                PointList1.Add(new PointF(12.733F * Scale, 18.38F * Scale));
                PointList1.Add(new PointF(12.888F * Scale, 18.088F * Scale));
                PointList1.Add(new PointF(13.038F * Scale, 17.766F * Scale));
                PointList1.Add(new PointF(13.169F * Scale, 17.436F * Scale));
                PointList1.Add(new PointF(13.283F * Scale, 17.102F * Scale));
                PointList1.Add(new PointF(13.381F * Scale, 16.762F * Scale));
                PointList1.Add(new PointF(13.464F * Scale, 16.418F * Scale));
                PointList1.Add(new PointF(13.532F * Scale, 16.072F * Scale));
                PointList1.Add(new PointF(13.586F * Scale, 15.733F * Scale));
                PointList1.Add(new PointF(13.63F * Scale, 15.373F * Scale));
                PointList1.Add(new PointF(13.661F * Scale, 15.021F * Scale));
                PointList1.Add(new PointF(13.683F * Scale, 14.669F * Scale));
                PointList1.Add(new PointF(13.697F * Scale, 14.317F * Scale));
                PointList1.Add(new PointF(13.704F * Scale, 13.964F * Scale));
                PointList1.Add(new PointF(13.705F * Scale, 13.612F * Scale));
                PointList1.Add(new PointF(13.703F * Scale, 13.416F * Scale));
                PointList1.Add(new PointF(13.694F * Scale, 12.91F * Scale));
                PointList1.Add(new PointF(13.682F * Scale, 12.56F * Scale));
                PointList1.Add(new PointF(13.665F * Scale, 12.21F * Scale));
                PointList1.Add(new PointF(13.641F * Scale, 11.859F * Scale));
                PointList1.Add(new PointF(13.61F * Scale, 11.506F * Scale));
                PointList1.Add(new PointF(13.556F * Scale, 11.028F * Scale));
                PointList1.Add(new PointF(13.525F * Scale, 10.797F * Scale));
                PointList1.Add(new PointF(13.467F * Scale, 10.441F * Scale));
                PointList1.Add(new PointF(13.397F * Scale, 10.086F * Scale));
                PointList1.Add(new PointF(13.312F * Scale, 9.737F * Scale));
                PointList1.Add(new PointF(13.209F * Scale, 9.394F * Scale));
                PointList1.Add(new PointF(13.088F * Scale, 9.06F * Scale));
                PointList1.Add(new PointF(12.944F * Scale, 8.739F * Scale));
                PointList1.Add(new PointF(12.776F * Scale, 8.432F * Scale));
                PointList1.Add(new PointF(12.586F * Scale, 8.146F * Scale));
                PointList1.Add(new PointF(12.361F * Scale, 7.871F * Scale));
                PointList1.Add(new PointF(12.114F * Scale, 7.62F * Scale));
                PointList1.Add(new PointF(11.844F * Scale, 7.389F * Scale));
                PointList1.Add(new PointF(11.556F * Scale, 7.178F * Scale));
                PointList1.Add(new PointF(11.251F * Scale, 6.989F * Scale));
                PointList1.Add(new PointF(10.998F * Scale, 6.852F * Scale));
                PointList1.Add(new PointF(10.605F * Scale, 6.675F * Scale));
                PointList1.Add(new PointF(10.269F * Scale, 6.555F * Scale));
                PointList1.Add(new PointF(9.925F * Scale, 6.465F * Scale));
                PointList1.Add(new PointF(9.577F * Scale, 6.408F * Scale));
                PointList1.Add(new PointF(9.226F * Scale, 6.388F * Scale));
                PointList1.Add(new PointF(5.707F * Scale, 6.388F * Scale));
                PointList1.Add(new PointF(5.707F * Scale, 20.443F * Scale));
            }
            else if (SeriesCode == CharacterSeries.C)
            {
                // Series C starts at the leg. From (18.959, 25.648) the leg's outer edge runs to
                // the foot at (25.848, 50), which is the widest point because the curve reaches
                // only 25.677. The outline then comes back along the leg's inner edge to (12.311,
                // 26.7) and across to the stem at x 6.49. This series lists the leg first and ends
                // on the curve, the opposite of series A.
                PointList.Add(new PointF(18.959F * Scale, 25.648F * Scale));
                PointList.Add(new PointF(25.848F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(18.902F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(12.311F * Scale, 26.7F * Scale));
                PointList.Add(new PointF(6.49F * Scale, 26.7F * Scale));
                PointList.Add(new PointF(6.49F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                // Top edge from the top-left corner to x 14.976, where the curve begins. The curve
                // then sweeps round the right side and ends at (19.688, 25.271), from which
                // AddPolygon closes back to the leg's starting point.
                PointList.Add(new PointF(14.976F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(15.793F * Scale, 0.046F * Scale));
                PointList.Add(new PointF(16.602F * Scale, 0.178F * Scale));
                PointList.Add(new PointF(17.401F * Scale, 0.385F * Scale));
                PointList.Add(new PointF(18.184F * Scale, 0.659F * Scale));
                PointList.Add(new PointF(18.653F * Scale, 0.855F * Scale));
                PointList.Add(new PointF(19.689F * Scale, 1.371F * Scale));
                PointList.Add(new PointF(20.402F * Scale, 1.801F * Scale));
                PointList.Add(new PointF(21.08F * Scale, 2.278F * Scale));
                PointList.Add(new PointF(21.721F * Scale, 2.801F * Scale));
                PointList.Add(new PointF(22.318F * Scale, 3.369F * Scale));
                PointList.Add(new PointF(22.867F * Scale, 3.98F * Scale));
                PointList.Add(new PointF(23.15F * Scale, 4.338F * Scale));
                PointList.Add(new PointF(23.805F * Scale, 5.324F * Scale));
                PointList.Add(new PointF(24.193F * Scale, 6.049F * Scale));
                PointList.Add(new PointF(24.531F * Scale, 6.802F * Scale));
                PointList.Add(new PointF(24.821F * Scale, 7.578F * Scale));
                PointList.Add(new PointF(25.065F * Scale, 8.373F * Scale));
                PointList.Add(new PointF(25.266F * Scale, 9.18F * Scale));
                PointList.Add(new PointF(25.455F * Scale, 10.181F * Scale));
                PointList.Add(new PointF(25.544F * Scale, 10.814F * Scale));
                PointList.Add(new PointF(25.625F * Scale, 11.634F * Scale));
                PointList.Add(new PointF(25.669F * Scale, 12.454F * Scale));
                PointList.Add(new PointF(25.677F * Scale, 13.274F * Scale));
                PointList.Add(new PointF(25.649F * Scale, 14.094F * Scale));
                PointList.Add(new PointF(25.586F * Scale, 14.912F * Scale));
                PointList.Add(new PointF(25.455F * Scale, 15.967F * Scale));
                PointList.Add(new PointF(25.359F * Scale, 16.543F * Scale));
                PointList.Add(new PointF(25.194F * Scale, 17.352F * Scale));
                PointList.Add(new PointF(24.99F * Scale, 18.153F * Scale));
                PointList.Add(new PointF(24.746F * Scale, 18.941F * Scale));
                PointList.Add(new PointF(24.458F * Scale, 19.713F * Scale));
                PointList.Add(new PointF(24.123F * Scale, 20.465F * Scale));
                PointList.Add(new PointF(23.738F * Scale, 21.194F * Scale));
                PointList.Add(new PointF(23.431F * Scale, 21.698F * Scale));
                PointList.Add(new PointF(22.809F * Scale, 22.566F * Scale));
                PointList.Add(new PointF(22.269F * Scale, 23.2F * Scale));
                PointList.Add(new PointF(21.682F * Scale, 23.793F * Scale));
                PointList.Add(new PointF(21.054F * Scale, 24.339F * Scale));
                PointList.Add(new PointF(20.388F * Scale, 24.833F * Scale));
                PointList.Add(new PointF(19.688F * Scale, 25.271F * Scale));
				// Series C inner contour: a curved right side from (14.212, 19.9) to (14.212,
				// 6.922), then straight edges at y 6.922, x 6.49 and, through the closing edge, y
				// 19.9. Its left side matches the stem's inner edge at x 6.49 in the outer
				// outline.
				PointList1.Add(new PointF(14.212F * Scale, 19.9F * Scale));
                PointList1.Add(new PointF(14.655F * Scale, 19.881F * Scale));
                PointList1.Add(new PointF(15.1F * Scale, 19.825F * Scale));
                PointList1.Add(new PointF(15.539F * Scale, 19.728F * Scale));
                PointList1.Add(new PointF(15.965F * Scale, 19.59F * Scale));
                PointList1.Add(new PointF(16.372F * Scale, 19.408F * Scale));
                PointList1.Add(new PointF(16.685F * Scale, 19.226F * Scale));
                PointList1.Add(new PointF(17.1F * Scale, 18.91F * Scale));
                PointList1.Add(new PointF(17.416F * Scale, 18.599F * Scale));
                PointList1.Add(new PointF(17.701F * Scale, 18.256F * Scale));
                PointList1.Add(new PointF(17.955F * Scale, 17.885F * Scale));
                PointList1.Add(new PointF(18.179F * Scale, 17.494F * Scale));
                PointList1.Add(new PointF(18.372F * Scale, 17.091F * Scale));
                PointList1.Add(new PointF(18.537F * Scale, 16.674F * Scale));
                PointList1.Add(new PointF(18.675F * Scale, 16.253F * Scale));
                PointList1.Add(new PointF(18.787F * Scale, 15.825F * Scale));
                PointList1.Add(new PointF(18.876F * Scale, 15.392F * Scale));
                PointList1.Add(new PointF(18.945F * Scale, 14.955F * Scale));
                PointList1.Add(new PointF(18.994F * Scale, 14.515F * Scale));
                PointList1.Add(new PointF(19.027F * Scale, 14.073F * Scale));
                PointList1.Add(new PointF(19.046F * Scale, 13.608F * Scale));
                PointList1.Add(new PointF(19.051F * Scale, 13.185F * Scale));
                PointList1.Add(new PointF(19.043F * Scale, 12.742F * Scale));
                PointList1.Add(new PointF(19.017F * Scale, 12.301F * Scale));
                PointList1.Add(new PointF(18.973F * Scale, 11.861F * Scale));
                PointList1.Add(new PointF(18.909F * Scale, 11.424F * Scale));
                PointList1.Add(new PointF(18.821F * Scale, 10.991F * Scale));
                PointList1.Add(new PointF(18.707F * Scale, 10.562F * Scale));
                PointList1.Add(new PointF(18.54F * Scale, 10.068F * Scale));
                PointList1.Add(new PointF(18.396F * Scale, 9.719F * Scale));
                PointList1.Add(new PointF(18.195F * Scale, 9.312F * Scale));
                PointList1.Add(new PointF(17.965F * Scale, 8.92F * Scale));
                PointList1.Add(new PointF(17.705F * Scale, 8.551F * Scale));
                PointList1.Add(new PointF(17.415F * Scale, 8.208F * Scale));
                PointList1.Add(new PointF(17.095F * Scale, 7.899F * Scale));
                PointList1.Add(new PointF(16.746F * Scale, 7.629F * Scale));
                PointList1.Add(new PointF(16.517F * Scale, 7.484F * Scale));
                PointList1.Add(new PointF(15.962F * Scale, 7.223F * Scale));
                PointList1.Add(new PointF(15.537F * Scale, 7.087F * Scale));
                PointList1.Add(new PointF(15.099F * Scale, 6.994F * Scale));
                PointList1.Add(new PointF(14.655F * Scale, 6.94F * Scale));
                PointList1.Add(new PointF(14.212F * Scale, 6.922F * Scale));
                PointList1.Add(new PointF(6.49F * Scale, 6.922F * Scale));
                PointList1.Add(new PointF(6.49F * Scale, 19.9F * Scale));
            }
            else if (SeriesCode == CharacterSeries.D)
            {
                // Series D begins at the stem junction (16.565, 28.212), runs down the leg's inner
                // edge to (24.444, 50), across the foot to (32.512, 50), and up the outer edge to
                // (24.064, 26.637), where the curve starts. The foot's 32.512 exceeds the curve's
                // maximum of 31.295, so it sets Width.
                PointList.Add(new PointF(16.565F * Scale, 28.212F * Scale));
                PointList.Add(new PointF(24.444F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(32.512F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(24.064F * Scale, 26.637F * Scale));
                PointList.Add(new PointF(24.203F * Scale, 26.56F * Scale));
                PointList.Add(new PointF(24.75F * Scale, 26.225F * Scale));
                PointList.Add(new PointF(25.281F * Scale, 25.866F * Scale));
                PointList.Add(new PointF(25.796F * Scale, 25.485F * Scale));
                PointList.Add(new PointF(26.445F * Scale, 24.955F * Scale));
                PointList.Add(new PointF(26.777F * Scale, 24.66F * Scale));
                PointList.Add(new PointF(27.242F * Scale, 24.217F * Scale));
                PointList.Add(new PointF(27.687F * Scale, 23.754F * Scale));
                PointList.Add(new PointF(28.11F * Scale, 23.271F * Scale));
                PointList.Add(new PointF(28.51F * Scale, 22.77F * Scale));
                PointList.Add(new PointF(28.943F * Scale, 22.163F * Scale));
                PointList.Add(new PointF(29.233F * Scale, 21.71F * Scale));
                PointList.Add(new PointF(29.553F * Scale, 21.153F * Scale));
                PointList.Add(new PointF(29.846F * Scale, 20.582F * Scale));
                PointList.Add(new PointF(30.111F * Scale, 19.996F * Scale));
                PointList.Add(new PointF(30.35F * Scale, 19.399F * Scale));
                PointList.Add(new PointF(30.562F * Scale, 18.791F * Scale));
                PointList.Add(new PointF(30.756F * Scale, 18.146F * Scale));
                PointList.Add(new PointF(30.907F * Scale, 17.552F * Scale));
                PointList.Add(new PointF(31.039F * Scale, 16.924F * Scale));
                PointList.Add(new PointF(31.145F * Scale, 16.29F * Scale));
                PointList.Add(new PointF(31.223F * Scale, 15.653F * Scale));
                PointList.Add(new PointF(31.273F * Scale, 15.013F * Scale));
                PointList.Add(new PointF(31.295F * Scale, 14.372F * Scale));
                PointList.Add(new PointF(31.295F * Scale, 13.982F * Scale));
                PointList.Add(new PointF(31.254F * Scale, 13.089F * Scale));
                PointList.Add(new PointF(31.191F * Scale, 12.45F * Scale));
                PointList.Add(new PointF(31.099F * Scale, 11.815F * Scale));
                PointList.Add(new PointF(30.979F * Scale, 11.184F * Scale));
                PointList.Add(new PointF(30.831F * Scale, 10.559F * Scale));
                PointList.Add(new PointF(30.707F * Scale, 10.112F * Scale));
                PointList.Add(new PointF(30.452F * Scale, 9.334F * Scale));
                PointList.Add(new PointF(30.222F * Scale, 8.735F * Scale));
                PointList.Add(new PointF(29.966F * Scale, 8.147F * Scale));
                PointList.Add(new PointF(29.684F * Scale, 7.57F * Scale));
                PointList.Add(new PointF(29.377F * Scale, 7.005F * Scale));
                PointList.Add(new PointF(29.046F * Scale, 6.453F * Scale));
                PointList.Add(new PointF(28.845F * Scale, 6.143F * Scale));
                PointList.Add(new PointF(28.313F * Scale, 5.392F * Scale));
                PointList.Add(new PointF(27.913F * Scale, 4.887F * Scale));
                PointList.Add(new PointF(27.49F * Scale, 4.4F * Scale));
                PointList.Add(new PointF(27.046F * Scale, 3.935F * Scale));
                PointList.Add(new PointF(26.581F * Scale, 3.493F * Scale));
                PointList.Add(new PointF(26.095F * Scale, 3.076F * Scale));
                PointList.Add(new PointF(25.759F * Scale, 2.812F * Scale));
                PointList.Add(new PointF(25.064F * Scale, 2.324F * Scale));
                PointList.Add(new PointF(24.521F * Scale, 1.987F * Scale));
                PointList.Add(new PointF(23.962F * Scale, 1.673F * Scale));
                PointList.Add(new PointF(23.114F * Scale, 1.245F * Scale));
                PointList.Add(new PointF(22.804F * Scale, 1.1F * Scale));
                PointList.Add(new PointF(22.207F * Scale, 0.842F * Scale));
                PointList.Add(new PointF(21.6F * Scale, 0.608F * Scale));
                PointList.Add(new PointF(20.985F * Scale, 0.404F * Scale));
                PointList.Add(new PointF(20.362F * Scale, 0.236F * Scale));
                PointList.Add(new PointF(19.733F * Scale, 0.108F * Scale));
                PointList.Add(new PointF(19.098F * Scale, 0.028F * Scale));
                PointList.Add(new PointF(18.46F * Scale, 0.0F * Scale));
                // After the curve meets the top edge at (18.46, 0), the outline goes to the
                // top-left corner, down the 7.402-wide stem and up its inner edge to y 28.212. The
                // closing edge then runs horizontally back to the first point (16.565, 28.212).
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(7.402F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(7.402F * Scale, 28.212F * Scale));
                // The series D inner contour starts at the right end of its straight top, goes
                // left along y 7.821, down the side at x 7.402, and right along y 20.321. It then
                // follows the curve up to (18.9, 7.851), which closes back to the start. Here the
                // straight edges come first and the curve last, unlike series A, B and C, which
                // list the curve first.
                PointList1.Add(new PointF(18.46F * Scale, 7.821F * Scale));
                PointList1.Add(new PointF(7.402F * Scale, 7.821F * Scale));
                PointList1.Add(new PointF(7.402F * Scale, 20.321F * Scale));
                PointList1.Add(new PointF(18.46F * Scale, 20.321F * Scale));
                PointList1.Add(new PointF(18.9F * Scale, 20.293F * Scale));
                PointList1.Add(new PointF(19.336F * Scale, 20.214F * Scale));
                PointList1.Add(new PointF(19.764F * Scale, 20.09F * Scale));
                PointList1.Add(new PointF(20.184F * Scale, 19.927F * Scale));
                PointList1.Add(new PointF(20.593F * Scale, 19.732F * Scale));
                PointList1.Add(new PointF(20.811F * Scale, 19.615F * Scale));
                PointList1.Add(new PointF(21.374F * Scale, 19.27F * Scale));
                PointList1.Add(new PointF(21.74F * Scale, 19.006F * Scale));
                PointList1.Add(new PointF(22.085F * Scale, 18.721F * Scale));
                PointList1.Add(new PointF(22.407F * Scale, 18.413F * Scale));
                PointList1.Add(new PointF(22.701F * Scale, 18.083F * Scale));
                PointList1.Add(new PointF(23.016F * Scale, 17.656F * Scale));
                PointList1.Add(new PointF(23.197F * Scale, 17.357F * Scale));
                PointList1.Add(new PointF(23.395F * Scale, 16.963F * Scale));
                PointList1.Add(new PointF(23.561F * Scale, 16.551F * Scale));
                PointList1.Add(new PointF(23.696F * Scale, 16.126F * Scale));
                PointList1.Add(new PointF(23.801F * Scale, 15.688F * Scale));
                PointList1.Add(new PointF(23.877F * Scale, 15.241F * Scale));
                PointList1.Add(new PointF(23.925F * Scale, 14.788F * Scale));
                PointList1.Add(new PointF(23.947F * Scale, 14.331F * Scale));
                PointList1.Add(new PointF(23.946F * Scale, 14.031F * Scale));
                PointList1.Add(new PointF(23.912F * Scale, 13.418F * Scale));
                PointList1.Add(new PointF(23.856F * Scale, 12.967F * Scale));
                PointList1.Add(new PointF(23.773F * Scale, 12.522F * Scale));
                PointList1.Add(new PointF(23.662F * Scale, 12.087F * Scale));
                PointList1.Add(new PointF(23.522F * Scale, 11.663F * Scale));
                PointList1.Add(new PointF(23.353F * Scale, 11.253F * Scale));
                PointList1.Add(new PointF(23.153F * Scale, 10.86F * Scale));
                PointList1.Add(new PointF(22.967F * Scale, 10.552F * Scale));
                PointList1.Add(new PointF(22.66F * Scale, 10.132F * Scale));
                PointList1.Add(new PointF(22.37F * Scale, 9.8F * Scale));
                PointList1.Add(new PointF(22.054F * Scale, 9.488F * Scale));
                PointList1.Add(new PointF(21.714F * Scale, 9.196F * Scale));
                PointList1.Add(new PointF(21.354F * Scale, 8.924F * Scale));
                PointList1.Add(new PointF(21.007F * Scale, 8.691F * Scale));
                PointList1.Add(new PointF(20.584F * Scale, 8.44F * Scale));
                PointList1.Add(new PointF(20.179F * Scale, 8.236F * Scale));
                PointList1.Add(new PointF(19.761F * Scale, 8.065F * Scale));
                PointList1.Add(new PointF(19.335F * Scale, 7.934F * Scale));
                PointList1.Add(new PointF(18.9F * Scale, 7.851F * Scale));
            }
            else if (SeriesCode == CharacterSeries.E)
            {
                // Series E starts on the curve just right of the top edge at (23.793, 0.028),
                // steps to (23.135, 0) and the top-left corner, and goes down the 8.013-wide stem.
                // It then comes back up to y 30.384 and runs across to (20.451, 30.384), where the
                // leg's inner edge begins.
                PointList.Add(new PointF(23.793F * Scale, 0.028F * Scale));
                PointList.Add(new PointF(23.135F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(8.013F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(8.013F * Scale, 30.384F * Scale));
                PointList.Add(new PointF(20.451F * Scale, 30.384F * Scale));
                // Foot of the leg, from x 28.38 to 37.228 at y 50. 37.228 is this series' largest
                // x, ahead of the curve's 36.64, so Width is 37.228 * Scale, or 74.456 when Scale
                // is 2.
                PointList.Add(new PointF(28.38F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(37.228F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(28.559F * Scale, 28.912F * Scale));
                PointList.Add(new PointF(29.158F * Scale, 28.64F * Scale));
                PointList.Add(new PointF(29.724F * Scale, 28.301F * Scale));
                PointList.Add(new PointF(30.264F * Scale, 27.913F * Scale));
                PointList.Add(new PointF(30.75F * Scale, 27.523F * Scale));
                PointList.Add(new PointF(31.289F * Scale, 27.062F * Scale));
                PointList.Add(new PointF(31.778F * Scale, 26.615F * Scale));
                PointList.Add(new PointF(32.248F * Scale, 26.152F * Scale));
                PointList.Add(new PointF(32.699F * Scale, 25.672F * Scale));
                PointList.Add(new PointF(33.233F * Scale, 25.04F * Scale));
                PointList.Add(new PointF(33.53F * Scale, 24.652F * Scale));
                PointList.Add(new PointF(33.908F * Scale, 24.112F * Scale));
                PointList.Add(new PointF(34.262F * Scale, 23.554F * Scale));
                PointList.Add(new PointF(34.591F * Scale, 22.98F * Scale));
                PointList.Add(new PointF(34.897F * Scale, 22.391F * Scale));
                PointList.Add(new PointF(35.178F * Scale, 21.789F * Scale));
                PointList.Add(new PointF(35.435F * Scale, 21.176F * Scale));
                PointList.Add(new PointF(35.634F * Scale, 20.653F * Scale));
                PointList.Add(new PointF(35.88F * Scale, 19.924F * Scale));
                PointList.Add(new PointF(36.066F * Scale, 19.287F * Scale));
                PointList.Add(new PointF(36.228F * Scale, 18.644F * Scale));
                PointList.Add(new PointF(36.364F * Scale, 17.997F * Scale));
                PointList.Add(new PointF(36.474F * Scale, 17.345F * Scale));
                PointList.Add(new PointF(36.557F * Scale, 16.689F * Scale));
                PointList.Add(new PointF(36.627F * Scale, 15.769F * Scale));
                PointList.Add(new PointF(36.64F * Scale, 15.372F * Scale));
                PointList.Add(new PointF(36.639F * Scale, 14.712F * Scale));
                PointList.Add(new PointF(36.609F * Scale, 14.052F * Scale));
                PointList.Add(new PointF(36.552F * Scale, 13.394F * Scale));
                PointList.Add(new PointF(36.461F * Scale, 12.707F * Scale));
                PointList.Add(new PointF(36.353F * Scale, 12.086F * Scale));
                PointList.Add(new PointF(36.213F * Scale, 11.439F * Scale));
                PointList.Add(new PointF(36.045F * Scale, 10.799F * Scale));
                PointList.Add(new PointF(35.85F * Scale, 10.165F * Scale));
                PointList.Add(new PointF(35.628F * Scale, 9.541F * Scale));
                PointList.Add(new PointF(35.378F * Scale, 8.927F * Scale));
                PointList.Add(new PointF(35.101F * Scale, 8.325F * Scale));
                PointList.Add(new PointF(34.889F * Scale, 7.906F * Scale));
                PointList.Add(new PointF(34.467F * Scale, 7.16F * Scale));
                PointList.Add(new PointF(34.111F * Scale, 6.601F * Scale));
                PointList.Add(new PointF(33.731F * Scale, 6.057F * Scale));
                PointList.Add(new PointF(33.327F * Scale, 5.531F * Scale));
                PointList.Add(new PointF(32.9F * Scale, 5.023F * Scale));
                PointList.Add(new PointF(32.452F * Scale, 4.535F * Scale));
                PointList.Add(new PointF(31.984F * Scale, 4.067F * Scale));
                PointList.Add(new PointF(31.66F * Scale, 3.767F * Scale));
                PointList.Add(new PointF(30.991F * Scale, 3.197F * Scale));
                PointList.Add(new PointF(30.467F * Scale, 2.796F * Scale));
                PointList.Add(new PointF(29.927F * Scale, 2.416F * Scale));
                PointList.Add(new PointF(29.371F * Scale, 2.059F * Scale));
                PointList.Add(new PointF(28.799F * Scale, 1.724F * Scale));
                PointList.Add(new PointF(28.213F * Scale, 1.412F * Scale));
                PointList.Add(new PointF(27.604F * Scale, 1.118F * Scale));
                PointList.Add(new PointF(26.999F * Scale, 0.854F * Scale));
                PointList.Add(new PointF(26.375F * Scale, 0.614F * Scale));
                PointList.Add(new PointF(25.74F * Scale, 0.407F * Scale));
                PointList.Add(new PointF(25.097F * Scale, 0.236F * Scale));
                // Final curve point. Closing returns to the first point (23.793, 0.028), so the
                // small step at the start of the top edge is part of the ring.
                PointList.Add(new PointF(24.448F * Scale, 0.108F * Scale));
                // Series E inner contour: a straight top at y 8.431 from x 22.904 left to the stem
                // edge at 8.013, a straight side down to y 21.87, and a straight bottom back to
                // 22.904. The curve then climbs the right side and ends at (23.36, 8.47), which
                // closes to the start.
                PointList1.Add(new PointF(22.904F * Scale, 8.431F * Scale));
                PointList1.Add(new PointF(8.013F * Scale, 8.431F * Scale));
                PointList1.Add(new PointF(8.013F * Scale, 21.87F * Scale));
                PointList1.Add(new PointF(22.904F * Scale, 21.87F * Scale));
                PointList1.Add(new PointF(23.363F * Scale, 21.838F * Scale));
                PointList1.Add(new PointF(23.814F * Scale, 21.746F * Scale));
                PointList1.Add(new PointF(24.257F * Scale, 21.604F * Scale));
                PointList1.Add(new PointF(24.69F * Scale, 21.418F * Scale));
                PointList1.Add(new PointF(25.111F * Scale, 21.196F * Scale));
                PointList1.Add(new PointF(25.492F * Scale, 20.963F * Scale));
                PointList1.Add(new PointF(25.911F * Scale, 20.673F * Scale));
                PointList1.Add(new PointF(26.285F * Scale, 20.38F * Scale));
                PointList1.Add(new PointF(26.639F * Scale, 20.067F * Scale));
                PointList1.Add(new PointF(26.967F * Scale, 19.734F * Scale));
                PointList1.Add(new PointF(27.268F * Scale, 19.38F * Scale));
                PointList1.Add(new PointF(27.537F * Scale, 19.007F * Scale));
                PointList1.Add(new PointF(27.833F * Scale, 18.498F * Scale));
                PointList1.Add(new PointF(27.97F * Scale, 18.204F * Scale));
                PointList1.Add(new PointF(28.13F * Scale, 17.775F * Scale));
                PointList1.Add(new PointF(28.256F * Scale, 17.332F * Scale));
                PointList1.Add(new PointF(28.349F * Scale, 16.876F * Scale));
                PointList1.Add(new PointF(28.413F * Scale, 16.412F * Scale));
                PointList1.Add(new PointF(28.449F * Scale, 15.94F * Scale));
                PointList1.Add(new PointF(28.46F * Scale, 15.465F * Scale));
                PointList1.Add(new PointF(28.449F * Scale, 15.006F * Scale));
                PointList1.Add(new PointF(28.416F * Scale, 14.511F * Scale));
                PointList1.Add(new PointF(28.36F * Scale, 14.039F * Scale));
                PointList1.Add(new PointF(28.281F * Scale, 13.573F * Scale));
                PointList1.Add(new PointF(28.175F * Scale, 13.116F * Scale));
                PointList1.Add(new PointF(28.04F * Scale, 12.672F * Scale));
                PointList1.Add(new PointF(27.875F * Scale, 12.242F * Scale));
                PointList1.Add(new PointF(27.678F * Scale, 11.831F * Scale));
                PointList1.Add(new PointF(27.546F * Scale, 11.597F * Scale));
                PointList1.Add(new PointF(27.182F * Scale, 11.07F * Scale));
                PointList1.Add(new PointF(26.886F * Scale, 10.72F * Scale));
                PointList1.Add(new PointF(26.564F * Scale, 10.388F * Scale));
                PointList1.Add(new PointF(26.217F * Scale, 10.073F * Scale));
                PointList1.Add(new PointF(25.851F * Scale, 9.772F * Scale));
                PointList1.Add(new PointF(25.492F * Scale, 9.502F * Scale));
                PointList1.Add(new PointF(25.072F * Scale, 9.211F * Scale));
                PointList1.Add(new PointF(24.662F * Scale, 8.961F * Scale));
                PointList1.Add(new PointF(24.24F * Scale, 8.746F * Scale));
                PointList1.Add(new PointF(23.806F * Scale, 8.579F * Scale));
                PointList1.Add(new PointF(23.36F * Scale, 8.47F * Scale));
			}
            else if (SeriesCode == CharacterSeries.F)
            {
                // Series F follows the same order as B and E: the right end of the top edge, the
                // top-left corner, down the 8.912-wide stem, up its inner edge to y 31.012, and
                // across to the leg at x 24.123.
                PointList.Add(new PointF(29.023F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(8.912F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(8.912F * Scale, 31.012F * Scale));
                PointList.Add(new PointF(24.123F * Scale, 31.012F * Scale));
                PointList.Add(new PointF(34.144F * Scale, 50.0F * Scale));
                // Outer corner of the foot at x 44.557, the widest point of the series, ahead of
                // the curve's maximum of 43.894. Width therefore becomes 44.557 * Scale.
                PointList.Add(new PointF(44.557F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(34.142F * Scale, 30.229F * Scale));
                PointList.Add(new PointF(34.805F * Scale, 29.946F * Scale));
                PointList.Add(new PointF(35.46F * Scale, 29.64F * Scale));
                PointList.Add(new PointF(36.1F * Scale, 29.308F * Scale));
                PointList.Add(new PointF(36.98F * Scale, 28.777F * Scale));
                PointList.Add(new PointF(37.317F * Scale, 28.545F * Scale));
                PointList.Add(new PointF(37.887F * Scale, 28.109F * Scale));
                PointList.Add(new PointF(38.432F * Scale, 27.641F * Scale));
                PointList.Add(new PointF(38.955F * Scale, 27.145F * Scale));
                PointList.Add(new PointF(39.456F * Scale, 26.623F * Scale));
                PointList.Add(new PointF(39.938F * Scale, 26.079F * Scale));
                PointList.Add(new PointF(40.403F * Scale, 25.517F * Scale));
                PointList.Add(new PointF(40.653F * Scale, 25.201F * Scale));
                PointList.Add(new PointF(41.285F * Scale, 24.349F * Scale));
                PointList.Add(new PointF(41.697F * Scale, 23.746F * Scale));
                PointList.Add(new PointF(42.082F * Scale, 23.129F * Scale));
                PointList.Add(new PointF(42.437F * Scale, 22.498F * Scale));
                PointList.Add(new PointF(42.756F * Scale, 21.853F * Scale));
                PointList.Add(new PointF(43.036F * Scale, 21.193F * Scale));
                PointList.Add(new PointF(43.282F * Scale, 20.483F * Scale));
                PointList.Add(new PointF(43.458F * Scale, 19.831F * Scale));
                PointList.Add(new PointF(43.601F * Scale, 19.13F * Scale));
                PointList.Add(new PointF(43.708F * Scale, 18.418F * Scale));
                PointList.Add(new PointF(43.783F * Scale, 17.699F * Scale));
                PointList.Add(new PointF(43.835F * Scale, 16.973F * Scale));
                PointList.Add(new PointF(43.876F * Scale, 16.014F * Scale));
                PointList.Add(new PointF(43.889F * Scale, 15.515F * Scale));
                PointList.Add(new PointF(43.894F * Scale, 14.787F * Scale));
                PointList.Add(new PointF(43.877F * Scale, 14.063F * Scale));
                PointList.Add(new PointF(43.827F * Scale, 13.344F * Scale));
                PointList.Add(new PointF(43.738F * Scale, 12.634F * Scale));
                PointList.Add(new PointF(43.626F * Scale, 12.042F * Scale));
                PointList.Add(new PointF(43.412F * Scale, 11.247F * Scale));
                PointList.Add(new PointF(43.176F * Scale, 10.571F * Scale));
                PointList.Add(new PointF(42.9F * Scale, 9.905F * Scale));
                PointList.Add(new PointF(42.592F * Scale, 9.249F * Scale));
                PointList.Add(new PointF(42.259F * Scale, 8.6F * Scale));
                PointList.Add(new PointF(41.886F * Scale, 7.921F * Scale));
                PointList.Add(new PointF(41.543F * Scale, 7.324F * Scale));
                PointList.Add(new PointF(41.165F * Scale, 6.699F * Scale));
                PointList.Add(new PointF(40.769F * Scale, 6.089F * Scale));
                PointList.Add(new PointF(40.352F * Scale, 5.498F * Scale));
                PointList.Add(new PointF(39.911F * Scale, 4.93F * Scale));
                PointList.Add(new PointF(39.442F * Scale, 4.389F * Scale));
                PointList.Add(new PointF(38.856F * Scale, 3.802F * Scale));
                PointList.Add(new PointF(38.406F * Scale, 3.41F * Scale));
                PointList.Add(new PointF(37.838F * Scale, 2.973F * Scale));
                PointList.Add(new PointF(37.242F * Scale, 2.571F * Scale));
                PointList.Add(new PointF(36.621F * Scale, 2.2F * Scale));
                PointList.Add(new PointF(35.979F * Scale, 1.86F * Scale));
                PointList.Add(new PointF(35.319F * Scale, 1.546F * Scale));
                PointList.Add(new PointF(34.645F * Scale, 1.259F * Scale));
                PointList.Add(new PointF(34.038F * Scale, 1.023F * Scale));
                PointList.Add(new PointF(33.272F * Scale, 0.755F * Scale));
                PointList.Add(new PointF(32.576F * Scale, 0.54F * Scale));
                PointList.Add(new PointF(31.874F * Scale, 0.356F * Scale));
                PointList.Add(new PointF(31.167F * Scale, 0.206F * Scale));
                PointList.Add(new PointF(30.456F * Scale, 0.094F * Scale));
                PointList.Add(new PointF(29.741F * Scale, 0.024F * Scale));
                // The series F inner contour starts on its lower edge at (28.991, 21.641), curves
                // up the right side to (29.065, 9.294), then runs straight along y 9.294 to the
                // stem edge at x 8.912 and down that edge. The closing edge is the flat bottom at
                // y 21.641.
                PointList1.Add(new PointF(28.991F * Scale, 21.641F * Scale));
                PointList1.Add(new PointF(29.451F * Scale, 21.627F * Scale));
                PointList1.Add(new PointF(29.913F * Scale, 21.585F * Scale));
                PointList1.Add(new PointF(30.373F * Scale, 21.512F * Scale));
                PointList1.Add(new PointF(30.826F * Scale, 21.406F * Scale));
                PointList1.Add(new PointF(31.268F * Scale, 21.265F * Scale));
                PointList1.Add(new PointF(31.693F * Scale, 21.088F * Scale));
                PointList1.Add(new PointF(32.145F * Scale, 20.842F * Scale));
                PointList1.Add(new PointF(32.474F * Scale, 20.614F * Scale));
                PointList1.Add(new PointF(32.825F * Scale, 20.319F * Scale));
                PointList1.Add(new PointF(33.149F * Scale, 19.991F * Scale));
                PointList1.Add(new PointF(33.446F * Scale, 19.635F * Scale));
                PointList1.Add(new PointF(33.714F * Scale, 19.253F * Scale));
                PointList1.Add(new PointF(33.955F * Scale, 18.852F * Scale));
                PointList1.Add(new PointF(34.167F * Scale, 18.435F * Scale));
                PointList1.Add(new PointF(34.272F * Scale, 18.199F * Scale));
                PointList1.Add(new PointF(34.506F * Scale, 17.569F * Scale));
                PointList1.Add(new PointF(34.631F * Scale, 17.125F * Scale));
                PointList1.Add(new PointF(34.728F * Scale, 16.675F * Scale));
                PointList1.Add(new PointF(34.794F * Scale, 16.221F * Scale));
                PointList1.Add(new PointF(34.83F * Scale, 15.763F * Scale));
                PointList1.Add(new PointF(34.835F * Scale, 15.304F * Scale));
                PointList1.Add(new PointF(34.822F * Scale, 15.006F * Scale));
                PointList1.Add(new PointF(34.753F * Scale, 14.386F * Scale));
                PointList1.Add(new PointF(34.665F * Scale, 13.932F * Scale));
                PointList1.Add(new PointF(34.546F * Scale, 13.486F * Scale));
                PointList1.Add(new PointF(34.396F * Scale, 13.049F * Scale));
                PointList1.Add(new PointF(34.214F * Scale, 12.626F * Scale));
                PointList1.Add(new PointF(34.0F * Scale, 12.218F * Scale));
                PointList1.Add(new PointF(33.875F * Scale, 12.011F * Scale));
                PointList1.Add(new PointF(33.48F * Scale, 11.462F * Scale));
                PointList1.Add(new PointF(33.176F * Scale, 11.116F * Scale));
                PointList1.Add(new PointF(32.846F * Scale, 10.796F * Scale));
                PointList1.Add(new PointF(32.491F * Scale, 10.501F * Scale));
                PointList1.Add(new PointF(32.114F * Scale, 10.234F * Scale));
                PointList1.Add(new PointF(31.864F * Scale, 10.08F * Scale));
                PointList1.Add(new PointF(31.3F * Scale, 9.79F * Scale));
                PointList1.Add(new PointF(30.869F * Scale, 9.617F * Scale));
                PointList1.Add(new PointF(30.427F * Scale, 9.478F * Scale));
                PointList1.Add(new PointF(29.977F * Scale, 9.377F * Scale));
                PointList1.Add(new PointF(29.521F * Scale, 9.315F * Scale));
                PointList1.Add(new PointF(29.065F * Scale, 9.294F * Scale));
                PointList1.Add(new PointF(8.912F * Scale, 9.294F * Scale));
                PointList1.Add(new PointF(8.912F * Scale, 21.641F * Scale));
            }
            else if (SeriesCode == CharacterSeries.EMod)
            {
                // EMod uses the same point order as F with a wider stem, 9.444, but a narrower
                // overall shape: its foot ends at 38.85 against F's 44.557. The stem's inner edge
                // rises to y 31.056 before the outline turns toward the leg.
                PointList.Add(new PointF(23.432F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(9.444F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(9.444F * Scale, 31.056F * Scale));
                PointList.Add(new PointF(20.075F * Scale, 31.056F * Scale));
                PointList.Add(new PointF(28.471F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(38.85F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(29.819F * Scale, 29.624F * Scale));
                PointList.Add(new PointF(30.421F * Scale, 29.298F * Scale));
                PointList.Add(new PointF(30.996F * Scale, 28.926F * Scale));
                PointList.Add(new PointF(31.548F * Scale, 28.516F * Scale));
                PointList.Add(new PointF(32.082F * Scale, 28.078F * Scale));
                PointList.Add(new PointF(32.556F * Scale, 27.662F * Scale));
                PointList.Add(new PointF(33.109F * Scale, 27.153F * Scale));
                PointList.Add(new PointF(33.602F * Scale, 26.672F * Scale));
                PointList.Add(new PointF(34.076F * Scale, 26.176F * Scale));
                PointList.Add(new PointF(34.528F * Scale, 25.662F * Scale));
                PointList.Add(new PointF(35.021F * Scale, 25.034F * Scale));
                PointList.Add(new PointF(35.347F * Scale, 24.568F * Scale));
                PointList.Add(new PointF(35.712F * Scale, 23.988F * Scale));
                PointList.Add(new PointF(36.046F * Scale, 23.389F * Scale));
                PointList.Add(new PointF(36.353F * Scale, 22.773F * Scale));
                PointList.Add(new PointF(36.633F * Scale, 22.142F * Scale));
                PointList.Add(new PointF(36.887F * Scale, 21.498F * Scale));
                PointList.Add(new PointF(37.217F * Scale, 20.53F * Scale));
                PointList.Add(new PointF(37.322F * Scale, 20.184F * Scale));
                PointList.Add(new PointF(37.504F * Scale, 19.517F * Scale));
                PointList.Add(new PointF(37.661F * Scale, 18.845F * Scale));
                PointList.Add(new PointF(37.792F * Scale, 18.169F * Scale));
                PointList.Add(new PointF(37.894F * Scale, 17.489F * Scale));
                PointList.Add(new PointF(37.967F * Scale, 16.807F * Scale));
                PointList.Add(new PointF(38.009F * Scale, 16.123F * Scale));
                PointList.Add(new PointF(38.02F * Scale, 15.598F * Scale));
                PointList.Add(new PointF(37.997F * Scale, 14.754F * Scale));
                PointList.Add(new PointF(37.942F * Scale, 14.07F * Scale));
                PointList.Add(new PointF(37.859F * Scale, 13.388F * Scale));
                PointList.Add(new PointF(37.747F * Scale, 12.709F * Scale));
                PointList.Add(new PointF(37.59F * Scale, 11.952F * Scale));
                PointList.Add(new PointF(37.445F * Scale, 11.364F * Scale));
                PointList.Add(new PointF(37.255F * Scale, 10.7F * Scale));
                PointList.Add(new PointF(37.039F * Scale, 10.045F * Scale));
                PointList.Add(new PointF(36.796F * Scale, 9.4F * Scale));
                PointList.Add(new PointF(36.524F * Scale, 8.768F * Scale));
                PointList.Add(new PointF(36.222F * Scale, 8.151F * Scale));
                PointList.Add(new PointF(35.765F * Scale, 7.343F * Scale));
                PointList.Add(new PointF(35.526F * Scale, 6.968F * Scale));
                PointList.Add(new PointF(35.132F * Scale, 6.406F * Scale));
                PointList.Add(new PointF(34.71F * Scale, 5.864F * Scale));
                PointList.Add(new PointF(34.262F * Scale, 5.341F * Scale));
                PointList.Add(new PointF(33.791F * Scale, 4.839F * Scale));
                PointList.Add(new PointF(33.298F * Scale, 4.356F * Scale));
                PointList.Add(new PointF(32.869F * Scale, 3.966F * Scale));
                PointList.Add(new PointF(32.259F * Scale, 3.453F * Scale));
                PointList.Add(new PointF(31.715F * Scale, 3.033F * Scale));
                PointList.Add(new PointF(31.154F * Scale, 2.636F * Scale));
                PointList.Add(new PointF(30.578F * Scale, 2.26F * Scale));
                PointList.Add(new PointF(29.987F * Scale, 1.909F * Scale));
                PointList.Add(new PointF(29.381F * Scale, 1.582F * Scale));
                PointList.Add(new PointF(28.761F * Scale, 1.28F * Scale));
                PointList.Add(new PointF(28.418F * Scale, 1.126F * Scale));
                PointList.Add(new PointF(27.48F * Scale, 0.754F * Scale));
                PointList.Add(new PointF(26.822F * Scale, 0.536F * Scale));
                PointList.Add(new PointF(26.155F * Scale, 0.351F * Scale));
                PointList.Add(new PointF(25.481F * Scale, 0.202F * Scale));
                PointList.Add(new PointF(24.801F * Scale, 0.092F * Scale));
                PointList.Add(new PointF(24.117F * Scale, 0.023F * Scale));
                // EMod inner contour: straight edges along y 10.033 and y 21.11 and a side at x
                // 9.444, with the curve running from (23.593, 21.11) up to (23.984, 10.051). The
                // straight top ends at x 23.639 and the straight bottom at 23.593, so the two ends
                // of the curve sit at slightly different x values.
                PointList1.Add(new PointF(23.639F * Scale, 10.033F * Scale));
                PointList1.Add(new PointF(9.444F * Scale, 10.033F * Scale));
                PointList1.Add(new PointF(9.444F * Scale, 21.11F * Scale));
                PointList1.Add(new PointF(23.593F * Scale, 21.11F * Scale));
                PointList1.Add(new PointF(23.938F * Scale, 21.09F * Scale));
                PointList1.Add(new PointF(24.28F * Scale, 21.033F * Scale));
                PointList1.Add(new PointF(24.617F * Scale, 20.943F * Scale));
                PointList1.Add(new PointF(24.947F * Scale, 20.826F * Scale));
                PointList1.Add(new PointF(25.201F * Scale, 20.718F * Scale));
                PointList1.Add(new PointF(25.575F * Scale, 20.531F * Scale));
                PointList1.Add(new PointF(25.874F * Scale, 20.357F * Scale));
                PointList1.Add(new PointF(26.163F * Scale, 20.167F * Scale));
                PointList1.Add(new PointF(26.508F * Scale, 19.913F * Scale));
                PointList1.Add(new PointF(26.716F * Scale, 19.746F * Scale));
                PointList1.Add(new PointF(26.979F * Scale, 19.515F * Scale));
                PointList1.Add(new PointF(27.23F * Scale, 19.271F * Scale));
                PointList1.Add(new PointF(27.467F * Scale, 19.014F * Scale));
                PointList1.Add(new PointF(27.687F * Scale, 18.744F * Scale));
                PointList1.Add(new PointF(27.887F * Scale, 18.461F * Scale));
                PointList1.Add(new PointF(28.065F * Scale, 18.164F * Scale));
                PointList1.Add(new PointF(28.149F * Scale, 18.003F * Scale));
                PointList1.Add(new PointF(28.346F * Scale, 17.532F * Scale));
                PointList1.Add(new PointF(28.449F * Scale, 17.2F * Scale));
                PointList1.Add(new PointF(28.527F * Scale, 16.86F * Scale));
                PointList1.Add(new PointF(28.581F * Scale, 16.513F * Scale));
                PointList1.Add(new PointF(28.613F * Scale, 16.163F * Scale));
                PointList1.Add(new PointF(28.623F * Scale, 15.81F * Scale));
                PointList1.Add(new PointF(28.611F * Scale, 15.458F * Scale));
                PointList1.Add(new PointF(28.584F * Scale, 15.154F * Scale));
                PointList1.Add(new PointF(28.526F * Scale, 14.761F * Scale));
                PointList1.Add(new PointF(28.454F * Scale, 14.42F * Scale));
                PointList1.Add(new PointF(28.362F * Scale, 14.084F * Scale));
                PointList1.Add(new PointF(28.253F * Scale, 13.754F * Scale));
                PointList1.Add(new PointF(28.125F * Scale, 13.431F * Scale));
                PointList1.Add(new PointF(27.98F * Scale, 13.117F * Scale));
                PointList1.Add(new PointF(27.779F * Scale, 12.741F * Scale));
                PointList1.Add(new PointF(27.64F * Scale, 12.514F * Scale));
                PointList1.Add(new PointF(27.445F * Scale, 12.228F * Scale));
                PointList1.Add(new PointF(27.234F * Scale, 11.953F * Scale));
                PointList1.Add(new PointF(27.007F * Scale, 11.69F * Scale));
                PointList1.Add(new PointF(26.765F * Scale, 11.441F * Scale));
                PointList1.Add(new PointF(26.506F * Scale, 11.207F * Scale));
                PointList1.Add(new PointF(26.203F * Scale, 10.966F * Scale));
                PointList1.Add(new PointF(25.942F * Scale, 10.785F * Scale));
                PointList1.Add(new PointF(25.639F * Scale, 10.601F * Scale));
                PointList1.Add(new PointF(25.324F * Scale, 10.438F * Scale));
                PointList1.Add(new PointF(24.999F * Scale, 10.299F * Scale));
                PointList1.Add(new PointF(24.666F * Scale, 10.187F * Scale));
                PointList1.Add(new PointF(24.327F * Scale, 10.103F * Scale));
                PointList1.Add(new PointF(23.984F * Scale, 10.051F * Scale));
            }
            else if (SeriesCode == CharacterSeries.Lower)
            {
                // Lower builds a single contour with no enclosed counter. It starts at (27.123,
                // 15.547) on the underside of an arch and runs left along it, over a low point
                // near y 12.28, and down to the stem at (11.878, 20.987).
                PointList.Add(new PointF(27.123F * Scale, 15.547F * Scale));
                PointList.Add(new PointF(26.802F * Scale, 15.15F * Scale));
                PointList.Add(new PointF(26.455F * Scale, 14.773F * Scale));
                PointList.Add(new PointF(26.085F * Scale, 14.419F * Scale));
                PointList.Add(new PointF(25.693F * Scale, 14.086F * Scale));
                PointList.Add(new PointF(25.28F * Scale, 13.777F * Scale));
                PointList.Add(new PointF(24.849F * Scale, 13.493F * Scale));
                PointList.Add(new PointF(24.504F * Scale, 13.291F * Scale));
                PointList.Add(new PointF(23.939F * Scale, 13.002F * Scale));
                PointList.Add(new PointF(23.464F * Scale, 12.798F * Scale));
                PointList.Add(new PointF(22.978F * Scale, 12.625F * Scale));
                PointList.Add(new PointF(22.483F * Scale, 12.484F * Scale));
                PointList.Add(new PointF(21.981F * Scale, 12.376F * Scale));
                PointList.Add(new PointF(21.474F * Scale, 12.305F * Scale));
                PointList.Add(new PointF(21.088F * Scale, 12.277F * Scale));
                PointList.Add(new PointF(20.453F * Scale, 12.278F * Scale));
                PointList.Add(new PointF(19.942F * Scale, 12.32F * Scale));
                PointList.Add(new PointF(19.435F * Scale, 12.397F * Scale));
                PointList.Add(new PointF(18.931F * Scale, 12.506F * Scale));
                PointList.Add(new PointF(18.434F * Scale, 12.646F * Scale));
                PointList.Add(new PointF(17.945F * Scale, 12.814F * Scale));
                PointList.Add(new PointF(17.596F * Scale, 12.953F * Scale));
                PointList.Add(new PointF(16.999F * Scale, 13.227F * Scale));
                PointList.Add(new PointF(16.544F * Scale, 13.47F * Scale));
                PointList.Add(new PointF(16.104F * Scale, 13.736F * Scale));
                PointList.Add(new PointF(15.679F * Scale, 14.025F * Scale));
                PointList.Add(new PointF(15.271F * Scale, 14.336F * Scale));
                PointList.Add(new PointF(14.882F * Scale, 14.668F * Scale));
                PointList.Add(new PointF(14.443F * Scale, 15.093F * Scale));
                PointList.Add(new PointF(14.163F * Scale, 15.395F * Scale));
                PointList.Add(new PointF(13.836F * Scale, 15.788F * Scale));
                PointList.Add(new PointF(13.531F * Scale, 16.198F * Scale));
                PointList.Add(new PointF(13.248F * Scale, 16.626F * Scale));
                PointList.Add(new PointF(12.988F * Scale, 17.068F * Scale));
                PointList.Add(new PointF(12.641F * Scale, 17.758F * Scale));
                PointList.Add(new PointF(12.536F * Scale, 17.995F * Scale));
                PointList.Add(new PointF(12.347F * Scale, 18.476F * Scale));
                PointList.Add(new PointF(12.186F * Scale, 18.967F * Scale));
                PointList.Add(new PointF(12.056F * Scale, 19.465F * Scale));
                PointList.Add(new PointF(11.959F * Scale, 19.969F * Scale));
                PointList.Add(new PointF(11.899F * Scale, 20.477F * Scale));
                PointList.Add(new PointF(11.878F * Scale, 20.987F * Scale));
                // Stem for Lower: its inner edge runs down to y 50, across the 11.878-wide bottom,
                // up the left side to (0, 0), and across the top to x 11.878.
                PointList.Add(new PointF(11.878F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 50.0F * Scale));
                PointList.Add(new PointF(0.0F * Scale, 0.0F * Scale));
                PointList.Add(new PointF(11.878F * Scale, 0.0F * Scale));
                // The stem's right edge rises only to y 3.769 before the arch's upper edge begins,
                // curving right and over the top.
                PointList.Add(new PointF(11.878F * Scale, 3.769F * Scale));
                PointList.Add(new PointF(12.277F * Scale, 3.47F * Scale));
                PointList.Add(new PointF(12.676F * Scale, 3.172F * Scale));
                PointList.Add(new PointF(13.078F * Scale, 2.878F * Scale));
                PointList.Add(new PointF(13.483F * Scale, 2.589F * Scale));
                PointList.Add(new PointF(13.893F * Scale, 2.307F * Scale));
                PointList.Add(new PointF(14.309F * Scale, 2.033F * Scale));
                PointList.Add(new PointF(14.582F * Scale, 1.861F * Scale));
                PointList.Add(new PointF(15.161F * Scale, 1.518F * Scale));
                PointList.Add(new PointF(15.598F * Scale, 1.278F * Scale));
                PointList.Add(new PointF(16.043F * Scale, 1.051F * Scale));
                PointList.Add(new PointF(16.493F * Scale, 0.837F * Scale));
                PointList.Add(new PointF(16.951F * Scale, 0.638F * Scale));
                PointList.Add(new PointF(17.415F * Scale, 0.453F * Scale));
                PointList.Add(new PointF(18.015F * Scale, 0.24F * Scale));
                PointList.Add(new PointF(18.359F * Scale, 0.131F * Scale));
                // From here the arch's top rises above y 0, reaching -0.428 near x 22.3. MinY is
                // therefore negative, and Height for this series is (50 - (-0.428)) * Scale =
                // 50.428 * Scale. At the same Scale, a Lower shape thus measures 0.428 design
                // units taller than the other series.
                PointList.Add(new PointF(18.84F * Scale, -0.005F * Scale));
                PointList.Add(new PointF(19.325F * Scale, -0.123F * Scale));
                PointList.Add(new PointF(19.814F * Scale, -0.224F * Scale));
                PointList.Add(new PointF(20.307F * Scale, -0.305F * Scale));
                PointList.Add(new PointF(20.803F * Scale, -0.367F * Scale));
                PointList.Add(new PointF(21.3F * Scale, -0.408F * Scale));
                PointList.Add(new PointF(21.734F * Scale, -0.427F * Scale));
                PointList.Add(new PointF(22.3F * Scale, -0.428F * Scale));
                PointList.Add(new PointF(22.801F * Scale, -0.406F * Scale));
                PointList.Add(new PointF(23.3F * Scale, -0.363F * Scale));
                PointList.Add(new PointF(23.797F * Scale, -0.299F * Scale));
                PointList.Add(new PointF(24.292F * Scale, -0.215F * Scale));
                PointList.Add(new PointF(24.782F * Scale, -0.111F * Scale));
                PointList.Add(new PointF(25.267F * Scale, 0.013F * Scale));
                PointList.Add(new PointF(25.746F * Scale, 0.156F * Scale));
                PointList.Add(new PointF(26.264F * Scale, 0.336F * Scale));
                PointList.Add(new PointF(26.682F * Scale, 0.499F * Scale));
                PointList.Add(new PointF(27.14F * Scale, 0.696F * Scale));
                PointList.Add(new PointF(27.591F * Scale, 0.905F * Scale));
                PointList.Add(new PointF(28.039F * Scale, 1.123F * Scale));
                PointList.Add(new PointF(28.484F * Scale, 1.347F * Scale));
                PointList.Add(new PointF(28.744F * Scale, 1.48F * Scale));
                PointList.Add(new PointF(29.371F * Scale, 1.8F * Scale));
                PointList.Add(new PointF(29.814F * Scale, 2.027F * Scale));
                PointList.Add(new PointF(30.257F * Scale, 2.254F * Scale));
                // Last point of the arch's upper edge. AddPolygon's closing edge runs straight
                // from (30.699, 2.481) back down to (27.123, 15.547), cutting the arch off at its
                // right end.
                PointList.Add(new PointF(30.699F * Scale, 2.481F * Scale));
            }

            // The outer contour always goes in first, so CharacterPoints[0] is the contour used
            // for sizing. The list object itself is stored, not a copy, so the local PointList and
            // the stored entry are the same list.
            CharacterDefinition.CharacterPoints.Add(PointList);
            // Bounding box of the scaled outer contour, found with four LINQ passes over the
            // points. Enumerable.Min and Max throw InvalidOperationException on an empty sequence,
            // which is what happens when no series branch matched. The partly built Character is
            // then lost with the exception.
            float MinX = PointList.Select(points => points.X).Min();
            float MaxX = PointList.Select(points => points.X).Max();
            float MinY = PointList.Select(points => points.Y).Min();
            float MaxY = PointList.Select(points => points.Y).Max();
            // Width example for series A with Scale 2: MinX is 0 and MaxX is 17.092 * 2 = 34.184,
            // so Width is 34.184. The inner contour is not considered; it lies inside the outer
            // one, so it could not widen the box.
            CharacterDefinition.Width = MaxX - MinX;
            // Height example: for A to F and EMod the y values run from 0 to 50, so with Scale 2
            // Height is 100. For Lower, MinY is -0.428 * 2 = -0.856 and Height is 100.856. Height
            // is measured from the points rather than copied from CharacterHeight, so overshoots
            // such as Lower's show up in it.
            CharacterDefinition.Height = MaxY - MinY;

            // A new path per contour. The inner contour gets its own GraphicsPath below rather
            // than a second figure in this one.
            GraphicsPath Path = new GraphicsPath();           
            // AddPolygon takes an array, hence ToArray, and closes the figure itself by joining
            // the last point to the first. That closing edge is part of the shape in every series,
            // for example the leg's outer diagonal in series A, so no list repeats its first point
            // at the end.
            Path.AddPolygon(PointList.ToArray());
            // The path is added right after its point list was added, which keeps
            // CharacterPaths[0] paired with CharacterPoints[0].
            CharacterDefinition.CharacterPaths.Add(Path);

            // Lower has no inner contour, and PointList1 is still empty for it. Skipping this
            // block keeps both result lists at one entry for Lower, rather than adding an empty
            // contour and an empty path that consumers would then have to handle.
            if (SeriesCode != CharacterSeries.Lower)
            {
                // Inner contour stored at index 1, again as the list object itself rather than a
                // copy.
                CharacterDefinition.CharacterPoints.Add(PointList1);

                // Reuses the local variable for a new object. The first path is unaffected because
                // CharacterPaths already holds it.
                Path = new GraphicsPath();
                // Same closing behaviour as the outer contour. In series A, for instance, the edge
                // from (4.284, 23.481) back to (6.15, 23.481) comes from AddPolygon, not from a
                // listed point.
                Path.AddPolygon(PointList1.ToArray());
                // Second path at index 1, paired with the inner points at CharacterPoints[1].
                CharacterDefinition.CharacterPaths.Add(Path);
            }

			// The returned Character holds one contour for Lower and two for every other series,
			// with Width and Height in the same scaled units as the points. Its GraphicsPath
			// objects are not disposed here, so disposing them falls to whoever keeps the result.
			return CharacterDefinition;
		}
	}
}
