/*
 * Builds the outline and border of a state route marker from arc and line data in an XML
 * sign-definition document, then resizes them. The constructor creates empty OutsidePath and
 * BorderPath objects. BuildShapes fills them from the SIGNSHAPE node named for this marker and
 * calls Scale with the requested size divided by the node's based_on size. GetBounds then runs on
 * the scaled paths.
 */
using System;
using System.Xml;
using System.Linq;
using System.Drawing;

namespace GARDANIA.MUTCD.SignShapes
{
    /// <summary>
    /// Defines the classic state route marker.
    /// </summary>
    public class RouteMarkerState : SignShape
    {
        /// <summary>
        /// Divisor for scaling; it keeps this default when no matching node exists, otherwise
        /// based_on replaces it. A size of 720 with based_on 360 scales by 2.
        /// </summary>
        public float BaseSignSize = 360f;
        public int signSize;
        public float signWidth;
        public XmlNode SignDefinitionRootnode;

        public RouteMarkerState(int SignSize, XmlNode signDefinitionRootnode)
        {
            signSize = SignSize;
            // Width keeps a 375 to 360 ratio to the size: a size of 720 gives a width of 750.
            signWidth = (signSize * 375f) / 360f;
            SignDefinitionRootnode = signDefinitionRootnode;
            OutsidePath = new System.Drawing.Drawing2D.GraphicsPath();
            BorderPath = new System.Drawing.Drawing2D.GraphicsPath();
            // BuildShapes runs first so GetBounds sees the finished, scaled paths.
            BuildShapes();
            GetBounds();
        }

        private void BuildShapes()
        {
            //there will be either one arc (as is the case for 1- and 2-digit markers) or 2 lines (as is the case for 3-digit markers) for both outside and border paths
            //get the declared node that handles both arcs and lines. The base size of the signs that this node is based on is also contained in it.
            XmlNode signNode = SignDefinitionRootnode.SelectSingleNode(".//SIGNSHAPES/SIGNSHAPE[@name='Route Marker State']");
            // Without a matching node the paths stay empty, but the scale call after this block
            // still runs, using the default base of 360.
            if (signNode != null)
            {
                float SegmentOriginX;
                float SegmentOriginY;
                float SegmentEndX;
                float SegmentEndY;
                float RectX;
                float RectY;
                float RectWidth;
                float RectHeight;
                float startAngle;
                float sweepAngle;
                PointF StartPoint;
                PointF EndPoint;
                RectangleF TestRect;

                // An absent based_on attribute throws here. The scaling below is from this base.
                BaseSignSize = Convert.ToSingle(signNode.Attributes["based_on"].Value);
                // .//SHAPE finds SHAPE elements at any depth, and each one's child elements are
                // read in document order as consecutive segments.
                XmlNodeList paths = signNode.SelectNodes(".//SHAPE");
                foreach (XmlNode path in paths)
                {
                    foreach (XmlNode segment in path.ChildNodes)
                    {
                        // Child names other than ARC and LINE are skipped, as are SHAPE elements
                        // whose name attribute is neither Outside nor Border.
                        switch (segment.Name)
                        {
                            case "ARC":
                                // X and Y are found anywhere under the ARC element, while WIDTH,
                                // HEIGHT and both angles must be direct children; Convert.ToSingle
                                // parses the text with the current culture.
                                RectX = Convert.ToSingle(segment.SelectSingleNode(".//X").InnerText);
                                RectY = Convert.ToSingle(segment.SelectSingleNode(".//Y").InnerText);
                                RectWidth = Convert.ToSingle(segment.SelectSingleNode("WIDTH").InnerText);
                                RectHeight = Convert.ToSingle(segment.SelectSingleNode("HEIGHT").InnerText);
                                TestRect = new System.Drawing.RectangleF(RectX, RectY, RectWidth, RectHeight);
                                startAngle = Convert.ToSingle(segment.SelectSingleNode("START_ANGLE").InnerText);
                                sweepAngle = Convert.ToSingle(segment.SelectSingleNode("SWEEP_ANGLE").InnerText);
                                // The SHAPE's name attribute, not the segment, chooses which path
                                // receives the segment.
                                switch (path.Attributes["name"].Value)
                                {
                                    case "Outside":
                                        OutsidePath.AddArc(TestRect, startAngle, sweepAngle); break;
                                    case "Border":
                                        BorderPath.AddArc(TestRect, startAngle, sweepAngle); break;
                                }
                                break;
                            case "LINE":
                                // Line coordinates are read from START_POINT and END_POINT child
                                // elements, in the base size's units before scaling.
                                SegmentOriginX = Convert.ToSingle(segment.SelectSingleNode("START_POINT/X").InnerText);
                                SegmentOriginY = Convert.ToSingle(segment.SelectSingleNode("START_POINT/Y").InnerText);
                                SegmentEndX = Convert.ToSingle(segment.SelectSingleNode("END_POINT/X").InnerText);
                                SegmentEndY = Convert.ToSingle(segment.SelectSingleNode("END_POINT/Y").InnerText);
                                StartPoint = new PointF(SegmentOriginX, SegmentOriginY);
                                EndPoint = new PointF(SegmentEndX, SegmentEndY);
                                switch (path.Attributes["name"].Value)
                                {
                                    case "Outside":
                                        OutsidePath.AddLine(StartPoint, EndPoint); break;
                                    case "Border":
                                        BorderPath.AddLine(StartPoint, EndPoint); break;
                                }
                                break;
                        }
                    }
                }

            }
            //Scale from the base shape size to the requested size
            this.Scale(this.signSize / BaseSignSize, this.signSize / BaseSignSize);
        }
    }
}
