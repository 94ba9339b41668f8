using System;
using System.Drawing;

namespace GARDANIA.WMFEMFTools
{
  /// <summary>
  /// Reads the little-endian fields of metafile records.
  /// </summary>
  public static class GetDataTools
  {
    /// <summary>
    /// Copies Count bytes from Offset on.
    /// </summary>
    public static byte[] GetBytes (byte[] InputBytes, int Offset, int Count)
    {
      byte[] outputBytes = new byte[Count];
      Array.Copy(InputBytes, Offset, outputBytes, 0, Count);
      return outputBytes;
    }

    /// <summary>
    /// A RECTL: left, top, right and bottom, each a 32-bit integer.
    /// </summary>
    public static Rectangle GetRectangle (byte[] RectangleBytes)
    {
      return Rectangle.FromLTRB(BitConverter.ToInt32(RectangleBytes, 0), BitConverter.ToInt32(RectangleBytes, 4),
                                BitConverter.ToInt32(RectangleBytes, 8), BitConverter.ToInt32(RectangleBytes, 12));
    }

    /// <summary>
    /// A POINTL or SIZEL: two 32-bit integers.
    /// </summary>
    public static Point GetPoint (byte[] PointBytes)
    {
      return new Point(BitConverter.ToInt32(PointBytes, 0), BitConverter.ToInt32(PointBytes, 4));
    }

    /// <summary>
    /// A WMF record's size in bytes: the record stores it as a 32-bit count of 16-bit words.
    /// </summary>
    public static int GetWMFRecordSize (byte[] InputBytes, int Offset)
    {
      return (int)BitConverter.ToUInt32(InputBytes, Offset) * 2;
    }
  }
}
