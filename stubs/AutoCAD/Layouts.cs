// Stand-in for AutoCAD's layouts (AutoCAD can't be had here): the Model layout and the paper-space layouts,
// each over its own block, kept in the drawing's layout dictionary, and the LayoutManager that switches between
// them. Only the members the plug-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct DBDictionaryEntry
    {
        internal DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }

    public partial class DBDictionary : IEnumerable<DBDictionaryEntry>
    {
        public IEnumerator<DBDictionaryEntry> GetEnumerator() =>
            entries.Where(e => !e.Value.IsErased).Select(e => new DBDictionaryEntry(e.Key, e.Value)).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The drawing's layouts by name.</summary>
    internal class LayoutDictionary : DBDictionary { }

    public class Layout : DBObject
    {
        public string LayoutName { get; set; } = "";
        public int TabOrder { get; set; }
        public ObjectId BlockTableRecordId { get; set; }

        /// <summary>True for the Model layout, the one over model space.</summary>
        public bool ModelType => (BlockTableRecordId.Object as BlockTableRecord)?.Name == BlockTableRecord.ModelSpace;
    }

    public partial class Database
    {
        internal string currentLayout = "Model";

        public ObjectId LayoutDictionaryId => Roots.OfType<LayoutDictionary>().First().ObjectId;

        /// <summary>Adds the layouts Model (over model space) and Layout1 (over paper space) to a drawing that has none.</summary>
        private void AddDefaultLayouts()
        {
            LayoutDictionary layouts = Roots.OfType<LayoutDictionary>().FirstOrDefault() ?? (LayoutDictionary)AddObject(new LayoutDictionary(), null);
            if (layouts.entries.Count > 0) return;
            BlockTable blocks = (BlockTable)BlockTableId.Object;
            layouts.entries.Add(new KeyValuePair<string, ObjectId>("Model",
                AddObject(new Layout { LayoutName = "Model", BlockTableRecordId = blocks[BlockTableRecord.ModelSpace] }, layouts).ObjectId));
            layouts.entries.Add(new KeyValuePair<string, ObjectId>("Layout1",
                AddObject(new Layout { LayoutName = "Layout1", TabOrder = 1, BlockTableRecordId = blocks[BlockTableRecord.PaperSpace] }, layouts).ObjectId));
        }
    }

    /// <summary>Switches the layouts of the current drawing.</summary>
    public class LayoutManager
    {
        public static LayoutManager Current { get; } = new LayoutManager();

        private static Database Db => HostApplicationServices.WorkingDatabase;

        /// <summary>The name of the current layout; setting it to a layout the drawing lacks throws.</summary>
        public string CurrentLayout
        {
            get => Db.currentLayout;
            set => Db.currentLayout = ((Layout)GetLayoutId(value).Object).LayoutName;
        }

        public ObjectId GetLayoutId(string name)
        {
            if (name == null) throw new Exception(ErrorStatus.InvalidInput, "no layout name");
            return ((DBDictionary)Db.LayoutDictionaryId.Object).GetAt(name);
        }
    }
}
