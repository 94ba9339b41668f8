/*
 * Reads a background-colour record and, when drawn, publishes the colour to shared state instead
 * of adding entities. The constructor wraps bytes 8 to 11 in a WMFColorRefObject. RecordToText
 * prints its red, green and blue parts, and RecordToACAD stores it in Globals.LastBGColour.
 */
using System;
using System.Text;

using GARDANIA.WMFEMFTools.WMFObjects;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  internal class EMFSetBKColor : EMFRecord
  {
    #region Properties
    WMFColorRefObject colour;
    public WMFColorRefObject Colour
    {
      get { return colour; }
      set { colour = value; }
    }
    #endregion
    //=========================================

    #region CONSTRUCTORs
    private EMFSetBKColor () : base() { }

    public EMFSetBKColor (byte[] InputBytes) : base (InputBytes)
    {
      byte[] ColourBytes = GetDataTools.GetBytes(InputBytes, 8, 4);
      Colour = new WMFColorRefObject (ColourBytes);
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
      stringBuilder.AppendFormat ("  Background Colour = R({0}), G({1}), B({2}){3}", Colour.Red, Colour.Green, Colour.Blue, Environment.NewLine);
    }
    #endregion

    #region RecordToACAD
    /// <summary>
    /// Draw the record's object(s) in AutoCAD. 
    /// </summary>
    public override void RecordToACAD(Autodesk.AutoCAD.DatabaseServices.DBObjectCollection AcEntities)
    {
      base.RecordToACAD (AcEntities);
      // Each call overwrites the previous value, so any later read of Globals.LastBGColour sees
      // the colour from the most recent such record drawn.
      Globals.LastBGColour = Colour;
    }
    #endregion
    #endregion
  }
}
