/*
 * Parses a 16-bit polygon record from raw bytes and renders it as text or as one closed AutoCAD
 * Polyline2d. The constructor fills Bounds, PointCount and Points, which both output methods read
 * after first calling the EMFRecord version.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;

using GARDANIA.WMFEMFTools.WMFObjects;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  internal class EMFPolygon16 : EMFRecord
  {
    #region Properties
    /// <summary>
    /// Read from bytes 8 to 23 and used only in the text output, never in drawing.
    /// </summary>
    Rectangle bounds;
    public Rectangle Bounds
    {
      get { return bounds; }
      set { bounds = value; }
    }

    uint pointCount;
    public uint PointCount
    {
      get { return pointCount; }
      set { pointCount = value; }
    }

    Collection<Point> points;
    public Collection<Point> Points
    {
      get { return points; }
      set { points = value; }
    }
    #endregion
    //========================================

    #region CONSTRUCTORs
    private EMFPolygon16 () : base() { }

    /// <summary>
    /// Bounds start at offset 8, the count at 24 and the points at 28, four bytes each. A record
    /// shorter than 28 + 4 × count bytes makes BitConverter throw, so a count of 3 needs at least
    /// 40 bytes.
    /// </summary>
    public EMFPolygon16 (byte[] InputBytes) : base(InputBytes)
    {
      byte[] boundsBytes = GetDataTools.GetBytes (InputBytes, 8, 16);
      Bounds = GetDataTools.GetRectangle (boundsBytes);

      PointCount = BitConverter.ToUInt32(InputBytes, 24);
      Points = new Collection<Point>();
      int index = 28;
      for (int counter=0; counter < PointCount; counter++)
      {
        Point newPoint = new Point();
        // Each coordinate is a signed 16-bit value widened to int, so negative values are kept.
        // Point n starts at 28 + 4n, so the third point is at 36.
        newPoint.X = BitConverter.ToInt16(InputBytes, index);
        newPoint.Y = BitConverter.ToInt16(InputBytes, index + 2);
        Points.Add(newPoint);
        index += 4;
      }      
    }
    #endregion
    //======================================================

    #region METHODs
    #region RecordToText
    /// <summary>
    /// Print the EMF record object to a text string.
    /// </summary> 
    public override void RecordToText(StringBuilder stringBuilder)
    {
      base.RecordToText(stringBuilder);
      stringBuilder.AppendFormat("  Bounds:{4}    Left = {0}{4}    Top = {1}{4}    Right = {2}{4}    Bottom = {3}{4}", Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom, Environment.NewLine);
      stringBuilder.AppendFormat("  Point count = {0}{1}", PointCount, Environment.NewLine);
      stringBuilder.AppendFormat("  Points:{0}", Environment.NewLine);
      foreach (Point currentPoint in Points)
      {
        stringBuilder.AppendFormat("    {0},{1}{2}", currentPoint.X, currentPoint.Y, Environment.NewLine);
      }
    }
    #endregion

    #region RecordToACAD
    /// <summary>
    /// Draw the record's object(s) in AutoCAD. 
    /// </summary>
    public override void RecordToACAD (DBObjectCollection AcEntities)
    {
      base.RecordToACAD(AcEntities);
      Point3dCollection points3dCollection = new Point3dCollection();
      DoubleCollection bulgesCollection = new DoubleCollection();
      foreach (Point currentPoint in Points)
      {
        points3dCollection.Add(new Point3d(currentPoint.X, currentPoint.Y, 0));
        // A zero bulge for each vertex makes every segment straight, including the closing one.
        bulgesCollection.Add(0);
      }

      // Elevation and both widths are 0, and closed is true, so the last point joins back to the
      // first.
      Polyline2d outlinePoly = new Polyline2d (Poly2dType.SimplePoly, points3dCollection, 0, true, 0, 0, bulgesCollection);
      AcEntities.Add(outlinePoly);
    }
    #endregion
    #endregion
  }
}
