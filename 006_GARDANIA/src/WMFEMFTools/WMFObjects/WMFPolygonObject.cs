using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace GARDANIA.WMFEMFTools.WMFObjects
{
	/// <summary>
	/// The points of one polygon, each a pair of signed 16-bit coordinates.
	/// </summary>
	public class WMFPolygonObject
	{
		public Collection<Point> PolygonPoints = new Collection<Point>();

		public WMFPolygonObject(byte[] InputBytes, int Offset, int NumberOfPoints)
		{
			for (int i = 0; i < NumberOfPoints; i++)
			{
				PolygonPoints.Add(new Point(BitConverter.ToInt16(InputBytes, Offset + 4 * i), BitConverter.ToInt16(InputBytes, Offset + 4 * i + 2)));
			}
		}
	}
}
