using System;
using System.Collections.ObjectModel;

namespace GARDANIA.WMFEMFTools.WMFObjects
{
	/// <summary>
	/// A set of polygons: their number (16-bit), the number of points of each (16-bit each), then
	/// the points of all polygons, one polygon after the other.
	/// </summary>
	public class WMFPolyPolygonObject
	{
		public ushort NumberOfPolygons;
		public Collection<ushort> PointsPerPolygon = new Collection<ushort>();
		public Collection<WMFPolygonObject> Polygons = new Collection<WMFPolygonObject>();

		public WMFPolyPolygonObject(byte[] InputBytes)
		{
			NumberOfPolygons = BitConverter.ToUInt16(InputBytes, 0);
			for (int i = 0; i < NumberOfPolygons; i++)
			{
				PointsPerPolygon.Add(BitConverter.ToUInt16(InputBytes, 2 + 2 * i));
			}
			int index = 2 + 2 * NumberOfPolygons;
			foreach (ushort pointCount in PointsPerPolygon)
			{
				Polygons.Add(new WMFPolygonObject(InputBytes, index, pointCount));
				index += 4 * pointCount;
			}
		}
	}
}
