// Stand-in for the Windows7.DesktopIntegration library (Windows 7 shell integration, can't be had here).
// SellaTia imports the namespace and uses nothing from it, so the namespace alone stands in.
namespace Windows7.DesktopIntegration
{
}
