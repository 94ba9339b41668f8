/*
 * Turns one WMF poly-polygon record into a WMFPolyPolygonObject, then writes it out as a text dump
 * or as AutoCAD entities. The constructor passes the raw bytes to WMFRecord and the parameter
 * bytes to the object. Both output methods call the base first, then walk the polygons in order.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using GARDANIA.WMFEMFTools.WMFObjects;

namespace GARDANIA.WMFEMFTools.WMFRecords
{
	class WMFPolyPolygon : WMFRecord
	{
		private WMFPolyPolygonObject poly;
		public WMFPolyPolygonObject PolyPolygon
		{
			get { return poly; }
			set { poly = value; }
		}

		private WMFPolyPolygon( )
		{ }

		public WMFPolyPolygon(byte[] InputBytes) :
			base(InputBytes)
		{
			int recSize = GetDataTools.GetWMFRecordSize(InputBytes, 0);

			// Offset 6 skips the WMF record header (32-bit size, 16-bit function), so polyBytes
			// holds only the parameters, and recSize - 6 trims the length by the same amount.
			byte[] polyBytes = GetDataTools.GetBytes(InputBytes, 6, recSize - 6);

			PolyPolygon = new WMFPolyPolygonObject(polyBytes);
		}

		public override void RecordToText(StringBuilder stringBuilder)
		{
			base.RecordToText(stringBuilder);

			stringBuilder.AppendFormat("  NumberOfPolygons = {0}{1}", PolyPolygon.NumberOfPolygons, Environment.NewLine);
			stringBuilder.Append("  PointsPerPolygon:" + Environment.NewLine);

			for (int i = 0; i < PolyPolygon.PointsPerPolygon.Count; i++)
			{
				stringBuilder.AppendFormat("    Polygon {0} : {1}{2}", i + 1, PolyPolygon.PointsPerPolygon[i], Environment.NewLine);
			}

			stringBuilder.Append("  Polygon Points:" + Environment.NewLine);

			for (int i = 0; i < PolyPolygon.Polygons.Count; i++)
			{
				stringBuilder.AppendFormat("    Polygon {0}:{1}", i + 1, Environment.NewLine);

				// The point count comes from PointsPerPolygon[i], so entry i of both lists must
				// describe the same polygon.
				for (int j = 0; j < PolyPolygon.PointsPerPolygon[i]; j++)
				{
					Point polygonPoint = PolyPolygon.Polygons[i].PolygonPoints[j];
					stringBuilder.AppendFormat("      {0}, {1}{2}", polygonPoint.X, polygonPoint.Y, Environment.NewLine);
				}
			}
		}

		public override void RecordToACAD(DBObjectCollection AcEntities)
		{
			base.RecordToACAD(AcEntities);

			foreach (WMFPolygonObject polygon in PolyPolygon.Polygons)
			{
				Point3dCollection vertices = new Point3dCollection();
				DoubleCollection bulges = new DoubleCollection();

				foreach (Point vertex in polygon.PolygonPoints)
				{
					vertices.Add(new Point3d((double)vertex.X, (double)vertex.Y, 0));
					bulges.Add(0);
				}

				// A closed simple polyline at elevation 0 with zero widths; with every bulge 0,
				// one per vertex, each edge is straight.
				Polyline2d poly = new Polyline2d(Poly2dType.SimplePoly, vertices, 0, true, 0, 0, bulges);

				AcEntities.Add(poly);
			}
		}
	}
}
