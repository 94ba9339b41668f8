using System.Drawing;

namespace GARDANIA.WMFEMFTools.EMFRecords
{
  /// <summary>
  /// The header record that opens every EMF file; its Header object starts with the bounds of the
  /// picture.
  /// </summary>
  internal class EMFHeader : EMFRecord
  {
    #region Properties
    EMFHeaderObject header;
    public EMFHeaderObject Header
    {
      get { return header; }
      set { header = value; }
    }
    #endregion
    //=========================================

    #region CONSTRUCTORs
    private EMFHeader () : base() { }

    public EMFHeader (byte[] InputBytes) : base(InputBytes)
    {
      Header = new EMFHeaderObject();
      // The bounds rectangle follows the 8-byte record header.
      Header.Bounds = GetDataTools.GetRectangle(GetDataTools.GetBytes(InputBytes, 8, 16));
    }
    #endregion
  }

  /// <summary>
  /// The Header object of an EMF header record, as far as it is read: the picture's bounds.
  /// </summary>
  internal class EMFHeaderObject
  {
    public Rectangle Bounds;
  }
}
