// Stand-in for AutoCAD's entity colour and plot style (AutoCAD can't be had here). Only the members the
// plug-in calls.
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Entity
    {
        /// <summary>ByLayer unless set.</summary>
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);

        /// <summary>The name of the entity's named plot style; "ByLayer" unless set.</summary>
        public string PlotStyleName { get; set; } = "ByLayer";
    }
}
