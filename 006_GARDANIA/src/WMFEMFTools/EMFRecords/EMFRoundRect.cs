/*
 * Parses a rounded-rectangle record into a box and a corner size, prints both, and draws the shape
 * as one closed Polyline2d. RecordToACAD turns Box and Corner into eight vertices where straight
 * edges meet corner arcs. It pairs them with bulges that alternate straight and quarter-arc
 * segments.
 */
using System;
using System.Drawing;
using System.Text;

// AutoCAD references needed by ToCAD methods
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  internal class EMFRoundRect : EMFRecord
  {
    #region Properties    
    Rectangle box;
    public Rectangle Box
    {
      get { return box; }
      set { box = value; }
    }

    /// <summary>
    /// X holds the corner width and Y the corner height, as RecordToText labels them; they are read
    /// from the eight bytes at offset 24.
    /// </summary>
    Point corner;
    public Point Corner
    {
      get { return corner; }
      set { corner = value; }
    }
    #endregion
    //=========================================

    #region Constructor-related methods
    private EMFRoundRect() : base() { }

    public EMFRoundRect (byte[] InputBytes) : base(InputBytes)
    {
      byte[] boundsBytes = GetDataTools.GetBytes(InputBytes, 8, 16);
      Box = GetDataTools.GetRectangle (boundsBytes);

      byte[] sizeBytes = GetDataTools.GetBytes(InputBytes, 24, 8);
      Corner = GetDataTools.GetPoint (sizeBytes);
    }
    #endregion
    //=========================================

    #region METHODs
    #region RecordToText
    /// <summary>
    /// Print the EMF record object to a text string.
    /// </summary>
    public override void RecordToText(StringBuilder stringBuilder)
    {
      base.RecordToText(stringBuilder);
      stringBuilder.AppendFormat("  Box:{4}    Left = {0}{4}    Top = {1}{4}    Right = {2}{4}    Bottom = {3}{4}", Box.Left, Box.Top, Box.Right, Box.Bottom, Environment.NewLine);
      stringBuilder.AppendFormat("  Corner:{2}    Width = {0}{2}    Height = {1}{2}", Corner.X, Corner.Y, Environment.NewLine);
    }
    #endregion

    #region RecordToACAD
    /// <summary>
    /// Draw the record's object(s) in AutoCAD. 
    /// </summary>
    public override void RecordToACAD (DBObjectCollection AcEntities)
    {
      base.RecordToACAD(AcEntities);

      // Points in AcCoordsList are where the straight edges meet the corner arcs
      Point3dCollection AcCoordsList = new Point3dCollection();
      // Corner.X / 2 is integer division, so an odd size truncates. With Box 0,0,100,50 and Corner
      // 21,10, the first vertex is (10,0) and the third is (100,5).
      AcCoordsList.Add (new Point3d (Box.Left + Corner.X / 2, Box.Top, 0));
      AcCoordsList.Add (new Point3d (Box.Right - Corner.X / 2, Box.Top, 0));
      AcCoordsList.Add (new Point3d (Box.Right, Box.Top + Corner.Y / 2, 0));
      AcCoordsList.Add (new Point3d (Box.Right, Box.Bottom - Corner.Y / 2, 0));
      AcCoordsList.Add (new Point3d (Box.Right - Corner.X / 2, Box.Bottom, 0));
      AcCoordsList.Add (new Point3d (Box.Left + Corner.X / 2, Box.Bottom, 0));
      AcCoordsList.Add (new Point3d (Box.Left, Box.Bottom - Corner.Y / 2, 0));
      AcCoordsList.Add (new Point3d (Box.Left, Box.Top + Corner.Y / 2, 0));
            
      // One bulge per segment of the closed polyline: straight edges alternate with quarter arcs
      DoubleCollection bulges = new DoubleCollection();
      // The first segment, from vertex 0 to vertex 1 along the top edge, is straight.
      bulges.Add(0);
      int i = 1;
      double bulge = Math.PI / 2;
      // With eight vertices, i takes the values 1, 3 and 5, and each pass adds an arc and then a
      // straight segment, giving seven bulges so far.
      while (i < AcCoordsList.Count - 1)
      {
        // tan(θ/4) with θ = π/2 is about 0.414, which is the bulge of a quarter arc.
        bulges.Add(Math.Tan(bulge / 4));
        bulges.Add(0);
        i += 2;
      }
      // This eighth bulge belongs to the closing segment from vertex 7 back to vertex 0, so each
      // vertex has exactly one bulge.
      bulges.Add(Math.Tan(bulge / 4));

      Polyline2d roundRect = new Polyline2d (Poly2dType.SimplePoly, AcCoordsList, 0, true, 0, 0, bulges);
      
      AcEntities.Add(roundRect);
    }
    #endregion
    #endregion
  }
}
