using GARDANIA.WMFEMFTools.Enumerators;
using GARDANIA.WMFEMFTools.WMFObjects;

namespace GARDANIA.WMFEMFTools
{
  /// <summary>
  /// Drawing state that records set while they are drawn in file order and later records read.
  /// </summary>
  public static class Globals
  {
    public static WMFColorRefObject LastBGColour;
    public static EMFBackgroundMode LastBGMode;
    public static TextAlignmentFlags CurrentTextAlignment;
  }
}
