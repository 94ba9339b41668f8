/*
 * Builds three nested GDI+ outlines for a rectangular sign: the outer boundary, the inner edge of
 * the edge strip and the inner edge of the border, each with matching rounded or square corners.
 * Either constructor stores the dimensions, derives BorderOffset, and picks a corner radius, from
 * a size table or from the caller's override. It then passes that radius to ShapeDefinition, which
 * fills the inherited OutsidePath, EdgeStripPath and BorderPath. Problems come back through an out
 * message rather than an exception, and GetBounds runs only when that message is empty.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARDANIA.MUTCD.SignShapes
{
    public class Rectangular : SignShape
    {
        public int SignWidth;
        public int SignHeight;
        /// <summary>
        /// Inset of the edge strip path from the outer outline, in the same units as SignWidth and
        /// SignHeight.
        /// </summary>
        public int EdgeOffset;
        public int BorderWidth;
        /// <summary>
        /// Inset of the border path from the outer outline, kept equal to EdgeOffset plus
        /// BorderWidth by both constructors.
        /// </summary>
        public int BorderOffset;
        /// <summary>
        /// Only the exact, case-sensitive string "Yes" gives square corners; null or any other
        /// value gives rounded ones.
        /// </summary>
        public string SquareCorners = null;
        //Public contructor to build the shape
        public Rectangular(int Width, int Height, int Edge_Width, int Border_Width, string Square_Corners, out string Out_Message )
        {
            // Only positive dimensions are built; otherwise the paths stay unset, GetBounds is
            // skipped and the caller gets a non-empty message.
            if ((Width > 0) && (Height > 0))
            {
                this.SignWidth = Width;
                this.SignHeight = Height;
                this.EdgeOffset = Edge_Width;
                this.BorderWidth = Border_Width;
                // BorderWidth was assigned on the line before, so this sum uses the new value;
                // with Edge_Width 5 and Border_Width 10 the border path sits 15 in from the
                // outside.
                this.BorderOffset = Edge_Width + BorderWidth;
                this.SquareCorners =  Square_Corners;
                // BuildShape always sets Out_Message: empty on success, or the radius error from
                // ShapeDefinition.
                this.BuildShape(out Out_Message);
                //Calculate the Bounds based on the completely built Paths
                if (Out_Message == string.Empty) this.GetBounds();
            }
            else
            {
                Out_Message = "Width and/or Height are 0.  Cannot build sign correctly";
            }
        }

        /// <summary>
        /// Uses the caller's radius instead of the size table; SquareCorners stays null here, so
        /// every corner is rounded.
        /// </summary>
        public Rectangular(int Width, int Height, int Edge_Width, int Border_Width, int CornerRadiusOverride, out string Out_Message)
        {
            this.SignWidth = Width;
            this.SignHeight = Height;
            this.EdgeOffset = Edge_Width;
            this.BorderWidth = Border_Width;
            this.BorderOffset = Edge_Width + BorderWidth;
            this.BuildShape(CornerRadiusOverride, out Out_Message);
            //Calculate the Bounds based on the completely built Paths
            if (Out_Message == string.Empty) this.GetBounds();
        }
        //Private routines
        private void BuildShape(out string outMessage)
        {
            // The shorter side picks the radius; a 600 by 300 sign uses 300.
            int TestLimiter;
            if (this.SignWidth > this.SignHeight)
            {
                TestLimiter = this.SignHeight;
            }
            else
            {
                TestLimiter = this.SignWidth;
            }

            float CornerRadius = 0;
            // With square corners the radius stays 0, so ShapeDefinition draws straight lines from
            // corner to corner and the inner bands never shrink it.
            if (this.SquareCorners != "Yes")
            {
                // Radius by shorter side: under 100 gives 10, up to 300 gives 25, up to 650 gives
                // 50, up to 1200 gives 100, up to 1750 gives 200, anything larger 300. The 600 by
                // 300 example gets 25.
                if (TestLimiter < 100)
                {
                    CornerRadius = 10;
                }
                else if (TestLimiter <= 300)
                {
                    CornerRadius = 25;
                }
                else if (TestLimiter <= 650)
                {
                    CornerRadius = 50;
                }
                else if (TestLimiter <= 1200)
                {
                    CornerRadius = 100;
                }
                else if (TestLimiter <= 1750)
                {
                    CornerRadius = 200;
                }
                else
                {
                    CornerRadius = 300;
                }
            }
            //Build the actual path objects
            outMessage = string.Empty;
            ShapeDefinition(CornerRadius, out outMessage);
        }

        /// <summary>
        /// Override route: the int radius is widened to float and passed through unchanged, with no
        /// table lookup.
        /// </summary>
        private void BuildShape(int CornerRadius, out string outMessage)
        {
            //Build the actual path objects
            float CornerRadiusOverride = CornerRadius;
            outMessage = string.Empty;
            ShapeDefinition(CornerRadiusOverride, out outMessage); 
        }


        /// <summary>
        /// Recreates all three paths on every call, so earlier geometry is dropped. Each path
        /// starts on the top edge and runs clockwise on screen, where y grows downward: top line,
        /// top-right arc, right line, bottom-right arc, bottom line, bottom-left arc, left line,
        /// top-left arc. GDI+ angles 270, 0, 90 and 180 mark the top, right, bottom and left of
        /// each arc's circle.
        /// </summary>
        private void ShapeDefinition(float cornerRadius, out string message)
        {
            this.OutsidePath = new GraphicsPath();
            this.EdgeStripPath = new GraphicsPath();
            this.BorderPath = new GraphicsPath();
            message = string.Empty;
            // Math.Abs(x) equals x only when x is zero or positive, so this passes when the radius
            // is at least EdgeOffset plus BorderWidth, which keeps the innermost radius from going
            // negative. Radius 25 with edge 5 and border 10 passes (25-15=10); radius 10 with the
            // same widths fails. Square corners skip the test.
            if ((Math.Abs(cornerRadius - EdgeOffset - BorderWidth) == (cornerRadius - EdgeOffset - BorderWidth)) || (this.SquareCorners == "Yes"))
            {
                PointF StartPoint;
                PointF EndPoint;
                RectangleF TestRect;
                //corner radius must be greater than or equal to the sum of the edge and border widths.
                //local variables to make it easier to read - cast as floats to not have to cast every time they are used
                float LocalEdgeOffset = this.EdgeOffset;
                float LocalBorderOffset = this.BorderOffset;
                float LocalWidth = this.SignWidth;
                float LocalHeight = this.SignHeight;
                //build the outside bounding path
                StartPoint = new PointF(cornerRadius, 0);
                // Straight runs stop short of each corner by the radius so the arc that follows
                // fills the gap.
                EndPoint = new PointF(LocalWidth - cornerRadius, 0);
                this.OutsidePath.AddLine(StartPoint, EndPoint);
                //Top Right Corner
                if (this.SquareCorners != "Yes")
                {
                    // The arc's bounding square has side 2r and sits flush in the corner, so its
                    // circle touches both adjoining sides.
                    TestRect = new RectangleF(LocalWidth - (cornerRadius * 2), 0, cornerRadius * 2, cornerRadius * 2);
                    this.OutsidePath.AddArc(TestRect, 270, 90);
                }
                //Line 2
                StartPoint = new PointF(LocalWidth, cornerRadius);
                EndPoint = new PointF(LocalWidth, LocalHeight - cornerRadius);
                this.OutsidePath.AddLine(StartPoint, EndPoint);
                //Bottom Right Corner
                if (this.SquareCorners != "Yes")
                {
                    // EndPoint.Y is H - r here, so the square's top is H - 2r, flush with the
                    // bottom-right corner.
                    TestRect = new RectangleF(LocalWidth - (cornerRadius * 2), EndPoint.Y - cornerRadius, cornerRadius * 2, cornerRadius * 2);
                    this.OutsidePath.AddArc(TestRect, 0, 90);
                }
                //Line 3
                StartPoint = new PointF(LocalWidth - cornerRadius, this.SignHeight);
                EndPoint = new PointF(cornerRadius, this.SignHeight);
                this.OutsidePath.AddLine(StartPoint, EndPoint);
                //Botton Left Corner
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(0, LocalHeight - (cornerRadius * 2), cornerRadius * 2, cornerRadius * 2);
                    this.OutsidePath.AddArc(TestRect, 90, 90);
                }
                //Line 4
                StartPoint = new PointF(0, LocalHeight - cornerRadius);
                EndPoint = new PointF(0, cornerRadius);
                this.OutsidePath.AddLine(StartPoint, EndPoint);
                //Top Left Corner
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(0, 0, cornerRadius * 2, cornerRadius * 2);
                    this.OutsidePath.AddArc(TestRect, 180, 90);
                }
                //The second band for the edge stripe
                if (this.SquareCorners != "Yes")
                {cornerRadius = cornerRadius - LocalEdgeOffset;}
                //Redifine corner point 1
                StartPoint = new PointF(LocalEdgeOffset + cornerRadius, LocalEdgeOffset);
                // The edge strip is inset by EdgeOffset on every side and its radius is cut by the
                // same amount, so its arcs share centres with the outer ones: with radius 25 and
                // edge 5, the top-right centre stays at (W-25, 25), since W-5-20 = W-25.
                EndPoint = new PointF(LocalWidth - LocalEdgeOffset - cornerRadius, LocalEdgeOffset);
                this.EdgeStripPath.AddLine(StartPoint, EndPoint);
                //Top Right Inside
                if (this.SquareCorners != "Yes")
                {
                    // EndPoint.X is W - e - r, so the square's left side lands at W - e - 2r,
                    // flush with the inset right side.
                    TestRect = new RectangleF(EndPoint.X - cornerRadius, LocalEdgeOffset, cornerRadius * 2, cornerRadius * 2);
                    this.EdgeStripPath.AddArc(TestRect, 270, 90);
                }
                //Line 2
                StartPoint = new PointF(LocalWidth - LocalEdgeOffset, LocalEdgeOffset + cornerRadius);
                EndPoint = new PointF(LocalWidth - LocalEdgeOffset, LocalHeight - LocalEdgeOffset - cornerRadius);
                this.EdgeStripPath.AddLine(StartPoint, EndPoint);
                //Bottom Right Inside
                if (this.SquareCorners != "Yes")
                {
                    // Both offsets come from the line's end point (W - e, H - e - r), putting the
                    // square flush in the inset bottom-right corner.
                    TestRect = new RectangleF(EndPoint.X - (cornerRadius * 2), EndPoint.Y - cornerRadius, cornerRadius * 2, cornerRadius * 2);
                    this.EdgeStripPath.AddArc(TestRect, 0, 90);
                }
                //Line 3
                StartPoint = new PointF(LocalWidth - LocalEdgeOffset - cornerRadius, SignHeight - LocalEdgeOffset);
                EndPoint = new PointF(cornerRadius + LocalEdgeOffset, SignHeight - LocalEdgeOffset);
                this.EdgeStripPath.AddLine(StartPoint, EndPoint);
                //Botton Left Inside
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(LocalEdgeOffset, LocalHeight - LocalEdgeOffset - (cornerRadius * 2), cornerRadius * 2, cornerRadius * 2);
                    this.EdgeStripPath.AddArc(TestRect, 90, 90);
                }
                //Line 4
                StartPoint = new PointF(LocalEdgeOffset, LocalHeight - LocalEdgeOffset - cornerRadius);
                EndPoint = new PointF(LocalEdgeOffset, LocalEdgeOffset + cornerRadius);
                this.EdgeStripPath.AddLine(StartPoint, EndPoint);
                //Top Left Inside
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(LocalEdgeOffset, LocalEdgeOffset, cornerRadius * 2, cornerRadius * 2);
                    this.EdgeStripPath.AddArc(TestRect, 180, 90);
                }
                //The third and final band for the border stripe
                if (this.SquareCorners != "Yes")
                {cornerRadius = cornerRadius - BorderWidth;}
                //Redifine corner point 1
                StartPoint = new PointF(LocalBorderOffset + cornerRadius, LocalBorderOffset);
                // Same inset scheme as the edge strip, now by BorderOffset, with the radius cut
                // again by BorderWidth; in the running example it drops to 10, the value the entry
                // check keeps non-negative.
                EndPoint = new PointF(LocalWidth - LocalBorderOffset - cornerRadius, LocalBorderOffset);
                this.BorderPath.AddLine(StartPoint, EndPoint);
                //Top Right Inside
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(EndPoint.X - cornerRadius, LocalBorderOffset, cornerRadius * 2, cornerRadius * 2);
                    this.BorderPath.AddArc(TestRect, 270, 90);
                }
                //Line 2
                StartPoint = new PointF(LocalWidth - LocalBorderOffset, LocalBorderOffset + cornerRadius);
                EndPoint = new PointF(LocalWidth - LocalBorderOffset, LocalHeight - LocalBorderOffset - cornerRadius);
                this.BorderPath.AddLine(StartPoint, EndPoint);
                //Bottom Right Inside
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(EndPoint.X - (cornerRadius * 2), EndPoint.Y - cornerRadius, cornerRadius * 2, cornerRadius * 2);
                    this.BorderPath.AddArc(TestRect, 0, 90);
                }
                //Line 3
                StartPoint = new PointF(LocalWidth - LocalBorderOffset - cornerRadius, LocalHeight - LocalBorderOffset);
                EndPoint = new PointF(cornerRadius + LocalBorderOffset, LocalHeight - LocalBorderOffset);
                this.BorderPath.AddLine(StartPoint, EndPoint);
                //Botton Left Inside
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(LocalBorderOffset, LocalHeight - LocalBorderOffset - (cornerRadius * 2), cornerRadius * 2, cornerRadius * 2);
                    this.BorderPath.AddArc(TestRect, 90, 90);
                }
                //Line 4
                StartPoint = new PointF(LocalBorderOffset, LocalHeight - LocalBorderOffset - cornerRadius);
                EndPoint = new PointF(LocalBorderOffset, LocalBorderOffset + cornerRadius);
                this.BorderPath.AddLine(StartPoint, EndPoint);
                //Top Left Inside
                if (this.SquareCorners != "Yes")
                {
                    TestRect = new RectangleF(LocalBorderOffset, LocalBorderOffset, cornerRadius * 2, cornerRadius * 2);
                    this.BorderPath.AddArc(TestRect, 180, 90);
                }
            }
            else
            {
                // Failure is reported only through the message; the three new paths stay empty and
                // the constructor then skips GetBounds.
                message = "Calculated corner radius too small for edge and border sizes." + Environment.NewLine + "Check values, or try specifying with 'CornerRadiusOverride' attribute";
            }
        }
    }
}
