// Named in usings (FindGammaAndC.cs, ITabData.cs, LampInfo.cs); nothing is used from it.
namespace CALVINEX.Geometry
{
}
