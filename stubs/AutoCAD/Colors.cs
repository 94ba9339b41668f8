// Stand-in for AutoCAD's Autodesk.AutoCAD.Colors namespace (AutoCAD can't be had here). Index colours and true colours.
namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod { ByBlock = 0xC0, ByLayer = 0xC1, ByColor = 0xC2, ByAci = 0xC3, None = 0xC8 }

    public sealed class Color
    {
        private Color(ColorMethod method, short index) { ColorMethod = method; ColorIndex = index; }

        public ColorMethod ColorMethod { get; }

        /// <summary>The AutoCAD Color Index: 0 ByBlock, 1-255, 256 ByLayer.</summary>
        public short ColorIndex { get; }

        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex) => new Color(colorMethod, colorIndex);

        /// <summary>A true colour (0xRRGGBB), as ColorMethod.ByColor.</summary>
        private int rgb;

        public static Color FromColor(System.Drawing.Color value) => new Color(ColorMethod.ByColor, 0) { rgb = value.ToArgb() & 0xFFFFFF };

        public override bool Equals(object obj) => obj is Color c && c.ColorMethod == ColorMethod && c.ColorIndex == ColorIndex && c.rgb == rgb;
        public override int GetHashCode() => ColorIndex;
        public override string ToString() => ColorIndex.ToString();
    }
}
