/*
 * Builds scalable glyph outlines for an open bracket, close bracket, space and slash, each as a
 * Character holding its outline points, a filled GraphicsPath and a bounding width and height.
 * Every method divides the requested CharacterHeight by the class member DefaultHeight to get a
 * scale factor sf, then multiplies fixed outline coordinates by it. The same steps follow in each
 * glyph: build one closed point list, add it to CharacterPoints, take the bounding box of those
 * points as Width and Height, then turn the points into a polygon path in CharacterPaths. Space
 * has no outline; it only carries a fixed advance size.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace GARDANIA.MUTCD.Characters { 
    public partial class CharacterDefinitions 
    {

        /// <summary>
        /// Returns an open bracket glyph as one closed polygon whose unscaled box is 12.652 wide
        /// and 50 high, so sf alone sets its final size.
        /// </summary>
        public Character OpenBracket(float CharacterHeight) {

            //Scale Factor from Current Height to Default Height
            var sf = CharacterHeight / DefaultHeight;

            // A fresh Character per call, so callers never share point lists or paths between
            // glyphs.
            Character oBracket = new Character();

            // Points run clockwise around the outline: from the bottom right along the outer curve
            // to the leftmost point at mid-height, up to the top, across the top edge, then back
            // down the inner curve.
            List<PointF> linePoints = new List<PointF>();
            // Bottom-right corner of the outline, and the polygon's start point that the path
            // later joins back to.
            linePoints.Add(new PointF(12.652F * sf, 0.000F * sf));
            linePoints.Add(new PointF(9.312F * sf, 0.000F * sf));
            linePoints.Add(new PointF(8.218F * sf, 1.509F * sf));
            linePoints.Add(new PointF(7.162F * sf, 3.047F * sf));
            linePoints.Add(new PointF(6.151F * sf, 4.615F * sf));
            linePoints.Add(new PointF(5.195F * sf, 6.217F * sf));
            linePoints.Add(new PointF(4.301F * sf, 7.855F * sf));
            linePoints.Add(new PointF(3.441F * sf, 9.615F * sf));
            linePoints.Add(new PointF(2.737F * sf, 11.249F * sf));
            linePoints.Add(new PointF(2.077F * sf, 13.004F * sf));
            linePoints.Add(new PointF(1.504F * sf, 14.790F * sf));
            linePoints.Add(new PointF(1.018F * sf, 16.604F * sf));
            linePoints.Add(new PointF(0.624F * sf, 18.440F * sf));
            linePoints.Add(new PointF(0.323F * sf, 20.294F * sf));
            linePoints.Add(new PointF(0.119F * sf, 22.160F * sf));
            linePoints.Add(new PointF(0.014F * sf, 24.035F * sf));
            // Leftmost point, which sets minX to 0, at mid-height 25 of the 50-unit height.
            linePoints.Add(new PointF(0.000F * sf, 25.000F * sf));
            linePoints.Add(new PointF(0.110F * sf, 27.788F * sf));
            linePoints.Add(new PointF(0.309F * sf, 29.657F * sf));
            linePoints.Add(new PointF(0.605F * sf, 31.513F * sf));
            linePoints.Add(new PointF(0.995F * sf, 33.351F * sf));
            linePoints.Add(new PointF(1.479F * sf, 35.166F * sf));
            linePoints.Add(new PointF(2.052F * sf, 36.953F * sf));
            linePoints.Add(new PointF(2.712F * sf, 38.706F * sf));
            linePoints.Add(new PointF(3.441F * sf, 40.385F * sf));
            linePoints.Add(new PointF(4.284F * sf, 42.092F * sf));
            linePoints.Add(new PointF(5.181F * sf, 43.726F * sf));
            linePoints.Add(new PointF(6.134F * sf, 45.328F * sf));
            linePoints.Add(new PointF(7.132F * sf, 46.904F * sf));
            linePoints.Add(new PointF(8.162F * sf, 48.459F * sf));
            linePoints.Add(new PointF(9.210F * sf, 50.000F * sf));
            // Top-right corner; the step from the previous point is the flat top end of the
            // bracket before the inner curve begins.
            linePoints.Add(new PointF(12.652F * sf, 50.000F * sf));
            linePoints.Add(new PointF(11.749F * sf, 48.418F * sf));
            linePoints.Add(new PointF(10.869F * sf, 46.821F * sf));
            linePoints.Add(new PointF(10.023F * sf, 45.207F * sf));
            linePoints.Add(new PointF(9.218F * sf, 43.571F * sf));
            linePoints.Add(new PointF(8.466F * sf, 41.912F * sf));
            linePoints.Add(new PointF(7.490F * sf, 39.474F * sf));
            linePoints.Add(new PointF(7.151F * sf, 38.513F * sf));
            linePoints.Add(new PointF(6.604F * sf, 36.770F * sf));
            linePoints.Add(new PointF(6.133F * sf, 35.004F * sf));
            linePoints.Add(new PointF(5.739F * sf, 33.217F * sf));
            linePoints.Add(new PointF(5.424F * sf, 31.413F * sf));
            linePoints.Add(new PointF(5.189F * sf, 29.597F * sf));
            linePoints.Add(new PointF(5.035F * sf, 27.772F * sf));
            linePoints.Add(new PointF(4.959F * sf, 25.101F * sf));
            linePoints.Add(new PointF(4.977F * sf, 24.112F * sf));
            linePoints.Add(new PointF(5.073F * sf, 22.283F * sf));
            linePoints.Add(new PointF(5.249F * sf, 20.461F * sf));
            linePoints.Add(new PointF(5.505F * sf, 18.647F * sf));
            linePoints.Add(new PointF(5.837F * sf, 16.845F * sf));
            linePoints.Add(new PointF(6.242F * sf, 15.058F * sf));
            linePoints.Add(new PointF(6.720F * sf, 13.290F * sf));
            linePoints.Add(new PointF(7.267F * sf, 11.544F * sf));
            linePoints.Add(new PointF(8.198F * sf, 9.008F * sf));
            linePoints.Add(new PointF(8.560F * sf, 8.129F * sf));
            linePoints.Add(new PointF(9.297F * sf, 6.463F * sf));
            linePoints.Add(new PointF(10.085F * sf, 4.821F * sf));
            linePoints.Add(new PointF(10.912F * sf, 3.199F * sf));
            // Last inner-curve point just above the baseline; no closing duplicate of the first
            // point is added because AddPolygon closes the figure.
            linePoints.Add(new PointF(11.771F * sf, 1.593F * sf));

            // CharacterPoints keeps this list object itself, so anything that later changes it
            // changes the stored outline points.
            oBracket.CharacterPoints.Add(linePoints);


            //Calculate Width and Height
            #region Calculate Width and Height
            var mX = from points in linePoints select points.X;
            // Bounds come from the already scaled points, so Width and Height are in output units,
            // not default units.
            var minX = mX.Min();
            var maxX = mX.Max();

            var mY = from points in linePoints select points.Y;
            var minY = mY.Min();
            var maxY = mY.Max();

            // With sf = 1, Width = 12.652 - 0 = 12.652 and Height = 50 - 0 = 50; with sf = 0.5
            // they become 6.326 and 25.
            oBracket.Width = maxX - minX;
            oBracket.Height = maxY - minY;
            #endregion


            //Define Character Path
            GraphicsPath oBracketPath = new GraphicsPath();

            // ToArray copies the points, so the path is fixed from here even if the list in
            // CharacterPoints changes later.
            PointF[] linePointsArray = linePoints.ToArray();
            // AddPolygon joins the last point back to the first, giving one closed filled shape.
            oBracketPath.AddPolygon(linePointsArray);

            oBracket.CharacterPaths.Add(oBracketPath);

            // The returned glyph holds one point list and one path, in matching order.
            return oBracket;

        }

        /// <summary>
        /// Returns a close bracket glyph that mirrors OpenBracket across the vertical line x =
        /// 6.326, so each X is about 12.652 minus the open bracket X while Y values stay the same.
        /// </summary>
        public Character CloseBracket(float CharacterHeight)
        {
            //Scale Factor from Current Height to Default Height
            var sf = CharacterHeight / DefaultHeight;
            Character cBracket = new Character();

            // Mirror example: the open bracket's second point (9.312, 0) becomes (12.652 - 9.312,
            // 0) = (3.340, 0) here.
            List<PointF> linePoints = new List<PointF>();
            // Bottom-left corner and start point; the outer curve then bulges to the right instead
            // of the left.
            linePoints.Add(new PointF(0.000F * sf, 0.000F * sf));
            linePoints.Add(new PointF(3.340F * sf, 0.000F * sf));
            linePoints.Add(new PointF(4.434F * sf, 1.509F * sf));
            linePoints.Add(new PointF(5.490F * sf, 3.047F * sf));
            linePoints.Add(new PointF(6.501F * sf, 4.615F * sf));
            linePoints.Add(new PointF(7.457F * sf, 6.217F * sf));
            linePoints.Add(new PointF(8.350F * sf, 7.855F * sf));
            linePoints.Add(new PointF(9.210F * sf, 9.615F * sf));
            linePoints.Add(new PointF(9.915F * sf, 11.249F * sf));
            linePoints.Add(new PointF(10.574F * sf, 13.004F * sf));
            linePoints.Add(new PointF(11.148F * sf, 14.790F * sf));
            linePoints.Add(new PointF(11.634F * sf, 16.604F * sf));
            linePoints.Add(new PointF(12.028F * sf, 18.440F * sf));
            linePoints.Add(new PointF(12.328F * sf, 20.294F * sf));
            linePoints.Add(new PointF(12.532F * sf, 22.160F * sf));
            linePoints.Add(new PointF(12.637F * sf, 24.035F * sf));
            // Rightmost point at mid-height, which sets maxX to 12.652, the mirror of the open
            // bracket's x = 0.
            linePoints.Add(new PointF(12.652F * sf, 25.000F * sf));
            linePoints.Add(new PointF(12.541F * sf, 27.788F * sf));
            linePoints.Add(new PointF(12.343F * sf, 29.657F * sf));
            linePoints.Add(new PointF(12.047F * sf, 31.513F * sf));
            linePoints.Add(new PointF(11.656F * sf, 33.351F * sf));
            linePoints.Add(new PointF(11.173F * sf, 35.166F * sf));
            linePoints.Add(new PointF(10.600F * sf, 36.953F * sf));
            linePoints.Add(new PointF(9.940F * sf, 38.706F * sf));
            linePoints.Add(new PointF(9.210F * sf, 40.385F * sf));
            linePoints.Add(new PointF(8.367F * sf, 42.092F * sf));
            linePoints.Add(new PointF(7.471F * sf, 43.726F * sf));
            linePoints.Add(new PointF(6.518F * sf, 45.328F * sf));
            linePoints.Add(new PointF(5.520F * sf, 46.904F * sf));
            linePoints.Add(new PointF(4.490F * sf, 48.459F * sf));
            linePoints.Add(new PointF(3.441F * sf, 50.000F * sf));
            linePoints.Add(new PointF(0.000F * sf, 50.000F * sf));
            // Inner curve coming back down; mirrored from the open bracket's inner points, e.g.
            // 11.749 becomes 0.903.
            linePoints.Add(new PointF(0.903f * sf, 48.418f * sf));
            linePoints.Add(new PointF(1.783f * sf, 46.821f * sf));
            linePoints.Add(new PointF(2.629f * sf, 45.207f * sf));
            linePoints.Add(new PointF(3.433f * sf, 43.571f * sf));
            linePoints.Add(new PointF(4.186f * sf, 41.912f * sf));
            linePoints.Add(new PointF(5.162f * sf, 39.474f * sf));
            linePoints.Add(new PointF(5.500f * sf, 38.513f * sf));
            linePoints.Add(new PointF(6.048f * sf, 36.770f * sf));
            linePoints.Add(new PointF(6.519f * sf, 35.004f * sf));
            linePoints.Add(new PointF(6.913f * sf, 33.217f * sf));
            linePoints.Add(new PointF(7.228f * sf, 31.413f * sf));
            linePoints.Add(new PointF(7.463f * sf, 29.597f * sf));
            linePoints.Add(new PointF(7.617f * sf, 27.772f * sf));
            linePoints.Add(new PointF(7.692f * sf, 25.101f * sf));
            linePoints.Add(new PointF(7.675f * sf, 24.112f * sf));
            linePoints.Add(new PointF(7.579f * sf, 22.283f * sf));
            linePoints.Add(new PointF(7.402f * sf, 20.461f * sf));
            linePoints.Add(new PointF(7.147f * sf, 18.647f * sf));
            linePoints.Add(new PointF(6.815f * sf, 16.845f * sf));
            linePoints.Add(new PointF(6.409f * sf, 15.058f * sf));
            linePoints.Add(new PointF(5.932f * sf, 13.290f * sf));
            linePoints.Add(new PointF(5.385f * sf, 11.544f * sf));
            linePoints.Add(new PointF(4.453f * sf, 9.008f * sf));
            linePoints.Add(new PointF(4.092f * sf, 8.129f * sf));
            linePoints.Add(new PointF(3.354f * sf, 6.463f * sf));
            linePoints.Add(new PointF(2.567f * sf, 4.821f * sf));
            linePoints.Add(new PointF(1.739f * sf, 3.199f * sf));
            linePoints.Add(new PointF(0.881f * sf, 1.593f * sf));

            // Stores the list itself in CharacterPoints, as in OpenBracket.
            cBracket.CharacterPoints.Add(linePoints);

            #region Calculate Width and Height
            var mX = from points in linePoints select points.X;
            var minX = mX.Min();
            var maxX = mX.Max();

            var mY = from points in linePoints select points.Y;
            var minY = mY.Min();
            var maxY = mY.Max();

            // Same box as the open bracket: 12.652 × sf wide and 50 × sf high, so paired brackets
            // take equal space.
            cBracket.Width = maxX - minX;
            cBracket.Height = maxY - minY;

            #endregion

            //Define Character Path
            GraphicsPath cBracketPath = new GraphicsPath();
            // Copies the points into the path, which AddPolygon closes back to (0, 0).
            PointF[] linePointsArray = linePoints.ToArray();
            cBracketPath.AddPolygon(linePointsArray);
            cBracket.CharacterPaths.Add(cBracketPath);
            

            return cBracket;
        
        }

        /// <summary>
        /// Returns a blank glyph that adds no points or paths and only sets a size, so it takes up
        /// space in a line without drawing anything.
        /// </summary>
        public Character Space(float CharacterHeight)
        {


            //Scale Factor from Current Height to Default Height
            var sf = CharacterHeight / DefaultHeight;
            Character cSpace = new Character();

            // 50 × sf matches the bracket height and 25 × sf is a fixed width; with sf = 2 the
            // space is 100 high and 50 wide.
            cSpace.Height = 50F * sf;
            cSpace.Width = 25F * sf;

            return cSpace;

        }

        /// <summary>
        /// Returns a slash glyph as a four-point parallelogram that runs past the 0 to 50 band the
        /// brackets use, both below and above it.
        /// </summary>
        public Character Slash(float CharacterHeight)
        {
            //Scale Factor from Current Height to Default Height
            var sf = CharacterHeight / DefaultHeight;

            Character cSlash = new Character();

            List<PointF> linePoints = new List<PointF>();

            // Starts at bottom right, goes to top left, across to top right and back to bottom
            // right; each long edge moves 50 in X over 86.602 in Y, a ratio of about 1.732, and
            // the stroke is 14.434 wide measured horizontally.
            linePoints.Add(new PointF(50.000F * sf, -16.570F * sf));
            // Top-left corner at x = 0, which sets minX; the glyph's top sits at 70.032, above the
            // bracket top of 50.
            linePoints.Add(new PointF(0.000F * sf, 70.032F * sf));
            linePoints.Add(new PointF(14.434F * sf, 70.032F * sf));
            // Bottom-right corner at x = 64.434, which sets maxX; the bottom is at -16.570, below
            // the bracket baseline.
            linePoints.Add(new PointF(64.434F * sf, -16.570F * sf));


            // Stores the list itself in CharacterPoints, as the bracket glyphs do.
            cSlash.CharacterPoints.Add(linePoints);


            #region Calculate Width and Height
            var mX = from points in linePoints select points.X;
            var minX = mX.Min();
            var maxX = mX.Max();

            var mY = from points in linePoints select points.Y;
            var minY = mY.Min();
            var maxY = mY.Max();

            // minY is negative, so with sf = 1 Height = 70.032 - (-16.570) = 86.602 rather than
            // 50, and Width = 64.434 - 0 = 64.434.
            cSlash.Width = maxX - minX;
            cSlash.Height =  maxY - minY;

            #endregion


            //Define Character Path
            GraphicsPath cSlashPath = new GraphicsPath();
            // Copies the four corners into a closed polygon path.
            PointF[] linePointsArray = linePoints.ToArray();
            cSlashPath.AddPolygon(linePointsArray);
            cSlash.CharacterPaths.Add(cSlashPath);
            

            return cSlash;



        }
    }
}
