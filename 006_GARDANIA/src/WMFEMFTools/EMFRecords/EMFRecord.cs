using System;
using System.Text;

using GARDANIA.WMFEMFTools.Enumerators;

using Autodesk.AutoCAD.DatabaseServices;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  /// <summary>
  /// Base of the EMF records. Every record starts with its type and its size in bytes, two 32-bit
  /// values; the bytes given to a record are the whole record, these 8 bytes included.
  /// </summary>
  public abstract class EMFRecord
  {
    #region Properties
    uint recordType;
    public uint RecordType
    {
      get { return recordType; }
      set { recordType = value; }
    }

    uint recordSize;
    public uint RecordSize
    {
      get { return recordSize; }
      set { recordSize = value; }
    }
    #endregion
    //=========================================

    #region CONSTRUCTORs
    protected EMFRecord () { }

    public EMFRecord (byte[] InputBytes)
    {
      RecordType = BitConverter.ToUInt32(InputBytes, 0);
      RecordSize = BitConverter.ToUInt32(InputBytes, 4);
    }
    #endregion
    //=========================================

    #region METHODs
    #region RecordToText
    /// <summary>
    /// Print the record's type and size; each record adds its own fields after these.
    /// </summary>
    public virtual void RecordToText(StringBuilder stringBuilder)
    {
      stringBuilder.AppendFormat("{0} ({1}){3}  Size = {2}{3}", (EMFRecordType) RecordType, RecordType, RecordSize, Environment.NewLine);
    }
    #endregion

    #region RecordToACAD
    /// <summary>
    /// Draw the record's object(s) in AutoCAD; a record that draws nothing adds nothing.
    /// </summary>
    public virtual void RecordToACAD (DBObjectCollection AcEntities)
    {
    }
    #endregion
    #endregion
  }
}
