// Stand-in for AutoCAD's text and dimension styles (AutoCAD can't be had here): their tables, the Standard
// styles every drawing holds and the current dimension style. Only the members the plug-in calls.
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class TextStyleTable : SymbolTable { }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        /// <summary>The font file, e.g. romans.shx.</summary>
        public string FileName { get; set; } = "";

        /// <summary>The slant of the characters from the vertical, in radians.</summary>
        public double ObliquingAngle { get; set; }
    }

    public class DimStyleTable : SymbolTable { }

    public class DimStyleTableRecord : SymbolTableRecord { }

    public partial class Database
    {
        private ObjectId dimstyle;
        private DimStyleTableRecord dimstyleData;

        public ObjectId TextStyleTableId => Roots.OfType<TextStyleTable>().First().ObjectId;
        public ObjectId DimStyleTableId => Roots.OfType<DimStyleTable>().First().ObjectId;

        /// <summary>The current dimension style.</summary>
        public ObjectId Dimstyle
        {
            get => dimstyle;
            set => dimstyle = value;
        }

        /// <summary>Takes the style's settings as the drawing's current dimension settings.</summary>
        public void SetDimstyleData(DimStyleTableRecord file)
        {
            dimstyleData = (DimStyleTableRecord)file.Clone();
        }

        /// <summary>Adds the text style and dimension style Standard where missing; Standard is the current dimension style unless one is set.</summary>
        private void AddDefaultStyles()
        {
            TextStyleTable texts = Roots.OfType<TextStyleTable>().FirstOrDefault() ?? (TextStyleTable)AddObject(new TextStyleTable(), null);
            if (!texts.Has("Standard")) AddObject(new TextStyleTableRecord { Name = "Standard", FileName = "txt" }, texts);
            DimStyleTable dims = Roots.OfType<DimStyleTable>().FirstOrDefault() ?? (DimStyleTable)AddObject(new DimStyleTable(), null);
            if (!dims.Has("Standard")) AddObject(new DimStyleTableRecord { Name = "Standard" }, dims);
            if (dimstyle.IsNull || dimstyle.IsErased) dimstyle = dims["Standard"];
        }
    }
}
