/*
 * Reads a point-down triangle's outside, edge strip and border outlines from an XML sign
 * definition, sized from a requested height. The constructor derives height and width from that
 * value and fills the three paths. It calls GetBounds once the paths exist. Within each SHAPE
 * element, ARC and LINE children go to the path named by the shape's name attribute, in document
 * order, and other child elements are skipped.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;
using Autodesk.AutoCAD.Geometry;

using System.Linq;

namespace GARDANIA.MUTCD.SignShapes
{
    public class TrianglePointDown : SignShape
    {
        public int signSize;
        public float BaseSignSize;
        public float signHeight, signWidth;
        public XElement SignDefinitionRootnode;
        public TrianglePointDown(int SignHeight, XElement signDefinitionRootnode)
        {
            signSize = SignHeight;
            // Both dimensions are the input times a fixed value over 750. An input of 750 gives a
            // height of 709.998 and a width of 807.438, and an input of 375 gives 354.999 and
            // 403.719.
            signHeight = signSize * 709.998f / 750f; signWidth = signSize * 807.438f / 750f;
            SignDefinitionRootnode = signDefinitionRootnode;
            BuildShapes();
            GetBounds();
        }

        void BuildShapes()
        {
            OutsidePath = new GraphicsPath();
            EdgeStripPath = new GraphicsPath();
            BorderPath = new GraphicsPath();

            float arc_start, arc_sweep, x, y, w, h;
            PointF A, B;
            RectangleF rect;
            // Matches by the name attribute. SingleOrDefault throws if two SIGNSHAPE elements
            // share this name.
            XElement signshape_node = SignDefinitionRootnode.Descendants("SIGNSHAPE")
                .Where(ss => ss.Attribute("name").Value == "Triangle Point Down").SingleOrDefault();

                // The based_on attribute is parsed as a float using the current culture's number
                // rules.
                BaseSignSize = Convert.ToSingle(signshape_node.Attribute("based_on").Value);
                foreach (XElement shape in signshape_node.Descendants("SHAPE"))
                {
                    foreach (XElement node in shape.Elements())
                    {
                        string nodename = node.Name.ToString();
                        switch(nodename)
                        {
                            case "ARC":
                                ExtractArc(node, out x, out y, out w, out h, out arc_start, out arc_sweep);
                                rect = new RectangleF(x, y, w, h);
                                // Edge feeds EdgeStripPath, a third path that the route marker
                                // does not build. Unknown shape names are ignored.
                                switch (shape.Attribute("name").Value)
                                {
                                    case "Outside":
                                        OutsidePath.AddArc(rect, arc_start, arc_sweep); break;
                                    case "Edge":
                                        EdgeStripPath.AddArc(rect, arc_start, arc_sweep); break;
                                    case "Border":
                                        BorderPath.AddArc(rect, arc_start, arc_sweep); break;
                                    default: break;
                                }
                                break;

                            case "LINE":
                                // LINE yields two end points. The first two values start the
                                // segment and the last two end it, despite the w and h names.
                                ExtractLine(node, out x, out y, out w, out h);
                                A = new PointF(x, y); B = new PointF(w, h);
                                switch (shape.Attribute("name").Value)
                                {
                                    case "Outside":
                                        OutsidePath.AddLine(A, B); break;
                                    case "Edge":
                                        EdgeStripPath.AddLine(A, B); break;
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
    }
}
