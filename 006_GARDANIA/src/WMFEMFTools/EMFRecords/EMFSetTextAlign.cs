/*
 * Reads a text-alignment record and, when drawn, stores the flags in Globals.CurrentTextAlignment
 * instead of adding entities, so later reads see the newest setting. RecordToText prints the
 * value.
 */
using System;
using System.Text;

using GARDANIA.WMFEMFTools.Enumerators;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  internal class EMFSetTextAlign : EMFRecord
  {
    #region Properties
    TextAlignmentFlags textAlignmentMode;
    public TextAlignmentFlags TextAlignmentMode
    {
      get { return textAlignmentMode; }
      set { textAlignmentMode = value; }
    }
    #endregion
    //=========================================

    #region CONSTRUCTORs
    private EMFSetTextAlign () : base() { }

    public EMFSetTextAlign (byte[] InputBytes) : base(InputBytes)
    {
      uint textAlignmentModeNew = BitConverter.ToUInt32(InputBytes, 8);
      // The uint at offset 8 becomes the flags value unchecked, so bits with no named member are
      // kept.
      TextAlignmentMode = (TextAlignmentFlags) textAlignmentModeNew;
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
      // The cast to int shows the raw bit pattern next to the enum's own formatting of it.
      stringBuilder.AppendFormat ("  TextAlignmentMode = {0} ({1}){2}", TextAlignmentMode, (int) TextAlignmentMode, Environment.NewLine);
    }
    #endregion

    #region RecordToACAD
    /// <summary>
    /// Draw the record's object(s) in AutoCAD. 
    /// </summary>
    public override void RecordToACAD(Autodesk.AutoCAD.DatabaseServices.DBObjectCollection AcEntities)
    {
      base.RecordToACAD (AcEntities);
      Globals.CurrentTextAlignment = TextAlignmentMode;
    }
    #endregion
    #endregion
  }
}
