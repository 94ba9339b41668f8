/*
 * Reads a background-mode record and, when drawn, stores the mode in Globals.LastBGMode rather
 * than adding entities; RecordToText prints the mode.
 */
using System;
using System.Text;

using GARDANIA.WMFEMFTools.Enumerators;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  internal class EMFSetBKMode : EMFRecord
  {
    #region Properties
    EMFBackgroundMode backgroundMode;
    public EMFBackgroundMode BackgroundMode
    {
      get { return backgroundMode; }
      set { backgroundMode = value; }
    }
    #endregion
    //=========================================

    #region CONSTRUCTORs
    private EMFSetBKMode () : base() { }

    public EMFSetBKMode (byte[] InputBytes) : base(InputBytes)
    {
      // The raw uint is cast without a range check, so a value with no matching EMFBackgroundMode
      // member is kept as it is.
      BackgroundMode = (EMFBackgroundMode) BitConverter.ToUInt32(InputBytes, 8);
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
      // Prints the enum name with its integer in parentheses; an undefined value shows as a number
      // in both places.
      stringBuilder.AppendFormat ("  BackgroundMode = {0} ({1}){2}", BackgroundMode, (int) BackgroundMode, Environment.NewLine);
    }
    #endregion

    #region RecordToACAD
    /// <summary>
    /// Draw the record's object(s) in AutoCAD. 
    /// </summary>
    public override void RecordToACAD(Autodesk.AutoCAD.DatabaseServices.DBObjectCollection AcEntities)
    {
      base.RecordToACAD (AcEntities);
      Globals.LastBGMode = BackgroundMode;
    }
    #endregion
    #endregion
  }
}
