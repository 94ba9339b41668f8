/*
 * Reads a select-object record whose only field is the unsigned 32-bit ihObject at offset 8, and
 * appends it to the base text. It has no RecordToACAD override, so drawing is left to EMFRecord.
 */
using System;
using System.Text;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  internal class EMFSelectObject : EMFRecord
  {
    #region Properties
    uint objectIndex;
    public uint ihObject
    {
      get { return objectIndex; }
      set { objectIndex = value; }
    }
    #endregion
    //=========================================

    #region CONSTRUCTORs
    private EMFSelectObject () : base() { }

    public EMFSelectObject (byte[] InputBytes) : base(InputBytes)
    {
      // The record needs at least 12 bytes, or BitConverter throws.
      ihObject = BitConverter.ToUInt32 (InputBytes, 8);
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
      stringBuilder.AppendFormat ("  ihObject = {0}{1}", ihObject, Environment.NewLine);
    }
    #endregion
    #endregion
  }
}
