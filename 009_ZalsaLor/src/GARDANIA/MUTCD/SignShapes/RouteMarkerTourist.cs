/*
 * Builds the outside and border outlines of a route marker from an XML sign definition and sizes
 * them to a requested sign size. The constructor stores the size and fills the paths from the
 * definition. It calls GetBounds only after the paths have been built and scaled. Each ARC or LINE
 * child of a SHAPE element is appended, in document order, to the path chosen by that shape's name
 * attribute.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;
using Autodesk.AutoCAD.Geometry;

using System.Linq;
namespace GARDANIA.MUTCD.SignShapes
{
    public class RouteMarkerTourist : SignShape
    {
        /// <summary>
        /// Default reference size. It stays 360 when the definition holds no matching SIGNSHAPE, so
        /// Scale still gets a nonzero divisor.
        /// </summary>
        public float BaseSignSize = 360f;
        public int signSize;
        public float signWidth;
        public XElement SignDefinitionRootnode;

        public RouteMarkerTourist(int SignSize, XElement signDefinitionRootnode)
        {
            signSize = SignSize;
            // Width equals the requested size, so the two scale factors below are equal and the
            // marker keeps its XML proportions.
            signWidth = signSize; SignDefinitionRootnode = signDefinitionRootnode;

            BuildShapes();
            GetBounds();
        }

        void BuildShapes()
        {
            OutsidePath = new GraphicsPath();
            BorderPath = new GraphicsPath();

            float arc_start, arc_sweep,x,y,w,h;
            PointF A, B;
            RectangleF rect;
            // SingleOrDefault gives null when no element matches and throws when more than one
            // does. A SIGNSHAPE without a name attribute also throws here.
            XElement signshape_node = SignDefinitionRootnode.Descendants("SIGNSHAPE")
                .Where(ss => ss.Attribute("name").Value == "Route Marker Tourist").SingleOrDefault();
            if (signshape_node!=null)
            {
                BaseSignSize = Convert.ToSingle(signshape_node.Attribute("based_on").Value);
                
                // Segments are appended in XML order. Within a figure, GraphicsPath joins each new
                // segment to the previous end point, so element order shapes the outline.
                foreach(XElement shape in signshape_node.Descendants("SHAPE"))
                {
                    foreach (XElement node in shape.Elements())
                    {
                        string nodename = node.Name.ToString();
                        switch (nodename)
                        {
                            case "ARC":
                                ExtractArc(node, out x, out y, out w, out h, out arc_start, out arc_sweep);
                                rect = new RectangleF(x, y, w, h);
                                // Shapes named anything other than Outside or Border are read but
                                // not added to either path.
                                switch (shape.Attribute("name").Value)
                                {
                                    case "Outside":
                                        OutsidePath.AddArc(rect, arc_start, arc_sweep); break;
                                    case "Border":
                                        BorderPath.AddArc(rect, arc_start, arc_sweep); break;
                                    default: break;
                                }
                                break;

                            case "LINE":
                                ExtractLine(node, out x, out y, out w, out h);
                                A = new PointF(x, y); B = new PointF(w, h);
                                switch (shape.Attribute("name").Value)
                                {
                                    case "Outside":
                                        OutsidePath.AddLine(A, B); break;
                                    case "Border":
                                        BorderPath.AddLine(A, B); break;
                                    default: break;
                                }
                                break;
                            default: break;
                        }
                    }
                }
            }
            // XML coordinates are taken as based_on units across, so size 720 on a 360 base gives a factor of 2.
            Scale(signWidth / BaseSignSize, signSize / BaseSignSize);
        }

    }
}
