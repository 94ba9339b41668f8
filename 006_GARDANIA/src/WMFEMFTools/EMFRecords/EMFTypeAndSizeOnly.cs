/*
 * Wraps a record whose constructor reads nothing of its own, so construction and text output are
 * exactly the base class's; it has no RecordToACAD override.
 */
using System.Text;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  internal class EMFTypeAndSizeOnly : EMFRecord
  {
    #region CONSTRUCTORs
    private EMFTypeAndSizeOnly() : base() { }

    public EMFTypeAndSizeOnly(byte[] InputBytes) : base(InputBytes)
    {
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
    }
    #endregion
    #endregion
  }
}
