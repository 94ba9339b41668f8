// Stand-in for the properties every AutoCAD entity has besides its layer and linetype (AutoCAD can't be had here):
// its colour, lineweight and plot style, each "ByLayer" unless set. Only the members the plug-in calls.
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Entity
    {
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        public LineWeight LineWeight { get; set; } = LineWeight.ByLayer;
        public string PlotStyleName { get; set; } = "ByLayer";
    }
}
