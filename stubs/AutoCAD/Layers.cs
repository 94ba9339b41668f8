// Stand-in for AutoCAD's layers, linetypes and named plot styles (AutoCAD can't be had here).
// Only the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum LineWeight
    {
        ByLayer = -1, ByBlock = -2, ByLineWeightDefault = -3,
        LineWeight000 = 0, LineWeight005 = 5, LineWeight009 = 9, LineWeight013 = 13, LineWeight015 = 15, LineWeight018 = 18,
        LineWeight020 = 20, LineWeight025 = 25, LineWeight030 = 30, LineWeight035 = 35, LineWeight040 = 40, LineWeight050 = 50,
        LineWeight053 = 53, LineWeight060 = 60, LineWeight070 = 70, LineWeight080 = 80, LineWeight090 = 90, LineWeight100 = 100,
        LineWeight106 = 106, LineWeight120 = 120, LineWeight140 = 140, LineWeight158 = 158, LineWeight200 = 200, LineWeight211 = 211,
    }

    public class LayerTable : SymbolTable { }

    public class LayerTableRecord : SymbolTableRecord
    {
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByAci, 7);
        private ObjectId linetype;

        /// <summary>Continuous unless set.</summary>
        public ObjectId LinetypeObjectId
        {
            get => linetype.IsNull && db != null ? ((SymbolTable)db.LinetypeTableId.Object)["Continuous"] : linetype;
            set => linetype = value;
        }
        public LineWeight LineWeight { get; set; } = LineWeight.ByLineWeightDefault;
        public ObjectId PlotStyleNameId { get; set; }
        public string Description { get; set; } = "";
        public bool IsOff { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsLocked { get; set; }
        public bool IsPlottable { get; set; } = true;

        /// <summary>The name the plot style dictionary gives the layer's plot style.</summary>
        public string PlotStyleName => (db?.PlotStyleNameDictionaryId.Object as DBDictionary)?.NameOf(PlotStyleNameId) ?? "";
    }

    public class LinetypeTable : SymbolTable { }

    public class LinetypeTableRecord : SymbolTableRecord
    {
        public string Comments { get; set; } = "";

        /// <summary>The pattern line of the .lin file, "A,dash,gap,...".</summary>
        public string Pattern { get; set; } = "";
    }

    /// <summary>A dictionary of objects by name; it owns its entries.</summary>
    public partial class DBDictionary : DBObject
    {
        internal List<KeyValuePair<string, ObjectId>> entries = new List<KeyValuePair<string, ObjectId>>();

        internal override IEnumerable<ObjectId> Owned => entries.Select(e => e.Value);

        internal override void AddOwned(DBObject child) { }

        public bool Contains(string entryName) => !GetAtOrNull(entryName).IsNull;

        public ObjectId GetAt(string entryName)
        {
            ObjectId id = GetAtOrNull(entryName);
            if (id.IsNull) throw new Exception(ErrorStatus.KeyNotFound, entryName);
            return id;
        }

        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            AssertWriteEnabled();
            if (newValue.Database == null) db.AddObject(newValue, this);
            entries.RemoveAll(e => string.Equals(e.Key, searchKey, StringComparison.OrdinalIgnoreCase));
            entries.Add(new KeyValuePair<string, ObjectId>(searchKey, newValue.ObjectId));
            return newValue.ObjectId;
        }

        internal string NameOf(ObjectId id) => entries.FirstOrDefault(e => e.Value == id).Key;

        private ObjectId GetAtOrNull(string name) =>
            entries.FirstOrDefault(e => !e.Value.IsErased && string.Equals(e.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
    }

    /// <summary>The named plot styles of a drawing.</summary>
    public class DictionaryWithDefaultDictionary : DBDictionary { }

    /// <summary>An entry that only holds a place, such as a named plot style.</summary>
    public class PlaceHolder : DBObject { }

    public static class HostApplicationServices
    {
        /// <summary>
        /// Always the active document's database, or null when there is none, and it has no setter;
        /// in AutoCAD the working database can be set apart from the active document's.
        /// </summary>
        public static Database WorkingDatabase => Application.DocumentManager.MdiActiveDocument?.Database;
    }

    /// <summary>Named layer states; the stand-in reads no layer state (.las) files.</summary>
    public class LayerStateManager
    {
        private readonly HashSet<string> states = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Nothing fills the set, so this is false for every name, where AutoCAD reports the layer
        /// states stored in the drawing.
        /// </summary>
        public bool HasLayerState(string name) => states.Contains(name);

        /// <summary>
        /// Always throws InvalidInput, whereas AutoCAD imports the layer states from the .las file.
        /// </summary>
        public void ImportLayerState(string fileName) =>
            throw new Exception(ErrorStatus.InvalidInput, "the stand-in reads no layer state files: " + fileName);

        /// <summary>
        /// Always throws KeyNotFound, whatever the name, viewport, flags or mask; AutoCAD instead
        /// restores the named state's layer settings.
        /// </summary>
        public void RestoreLayerState(string name, ObjectId viewportId, int restoreFlags, LayerStateMasks layerStateMask) =>
            throw new Exception(ErrorStatus.KeyNotFound, name);
    }

    [Flags]
    public enum LayerStateMasks { None = 0, On = 1, Frozen = 2, Locked = 4, Plot = 8, Color = 32, LineType = 64, LineWeight = 128, PlotStyle = 256 }

    public partial class Database
    {
        private ObjectId clayer;

        public ObjectId LayerTableId => Roots.OfType<LayerTable>().First().ObjectId;
        public ObjectId LinetypeTableId => Roots.OfType<LinetypeTable>().First().ObjectId;
        public ObjectId RegAppTableId => Roots.OfType<RegAppTable>().First().ObjectId;
        public ObjectId PlotStyleNameDictionaryId => Roots.OfType<DictionaryWithDefaultDictionary>().First().ObjectId;
        public LayerStateManager LayerStateManager { get; } = new LayerStateManager();

        /// <summary>False when the drawing uses named plot styles, true for colour-dependent ones.</summary>
        public bool PlotStyleMode { get; internal set; }

        /// <summary>The current layer.</summary>
        public ObjectId Clayer
        {
            get => clayer;
            set => clayer = value;
        }

        /// <summary>Adds the layer "0", the linetypes ByBlock, ByLayer and Continuous, the plot style Normal and the application ACAD where missing.</summary>
        private void AddDefaultLayers()
        {
            LayerTable layers = Roots.OfType<LayerTable>().FirstOrDefault() ?? (LayerTable)AddObject(new LayerTable(), null);
            if (!layers.Has("0")) AddObject(new LayerTableRecord { Name = "0" }, layers);
            LinetypeTable linetypes = Roots.OfType<LinetypeTable>().FirstOrDefault() ?? (LinetypeTable)AddObject(new LinetypeTable(), null);
            foreach (string name in new[] { "ByBlock", "ByLayer", "Continuous" })
                if (!linetypes.Has(name)) AddObject(new LinetypeTableRecord { Name = name }, linetypes);
            DBDictionary styles = Roots.OfType<DictionaryWithDefaultDictionary>().FirstOrDefault() ?? (DBDictionary)AddObject(new DictionaryWithDefaultDictionary(), null);
            if (!styles.Contains("Normal")) styles.entries.Add(new KeyValuePair<string, ObjectId>("Normal", AddObject(new PlaceHolder(), styles).ObjectId));
            if (clayer.IsNull || clayer.IsErased) clayer = layers["0"];
            RegAppTable apps = Roots.OfType<RegAppTable>().FirstOrDefault() ?? (RegAppTable)AddObject(new RegAppTable(), null);
            if (!apps.Has("ACAD")) AddObject(new RegAppTableRecord { Name = "ACAD" }, apps);
        }

        /// <summary>Adds a linetype from a .lin file: "*NAME,comment" and the pattern line after it.</summary>
        public void LoadLineTypeFile(string ltName, string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            int at = Array.FindIndex(lines, l => l.StartsWith("*" + ltName + ",", StringComparison.OrdinalIgnoreCase));
            if (at < 0) throw new Exception(ErrorStatus.KeyNotFound, ltName + " in " + fileName);
            using (Transaction tr = TransactionManager.StartTransaction())
            {
                LinetypeTable table = (LinetypeTable)tr.GetObject(LinetypeTableId, OpenMode.ForWrite);
                string header = lines[at].Substring(1);
                table.Add(new LinetypeTableRecord
                {
                    Name = header.Substring(0, header.IndexOf(',')),
                    Comments = header.Substring(header.IndexOf(',') + 1),
                    Pattern = at + 1 < lines.Length ? lines[at + 1].Trim() : "",
                });
                tr.Commit();
            }
        }
    }
}
