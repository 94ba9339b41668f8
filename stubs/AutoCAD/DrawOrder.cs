// Stand-in for AutoCAD's draw order (AutoCAD can't be had here): the table that says in which order a
// block's entities are drawn, so which one shows on top. The drawing file keeps it as the block's entities,
// bottom first ("Order=" handles). Only the members the plug-in calls.
using System.Collections.Generic;
using System.Linq;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockTableRecord
    {
        internal ObjectId drawOrderTable;

        /// <summary>The block's draw order table; a block that has none gets one, as it is first asked for.</summary>
        public ObjectId DrawOrderTableId
        {
            get
            {
                if (drawOrderTable.Object == null) db.AddObject(new DrawOrderTable(), this);
                return drawOrderTable;
            }
        }
    }

    /// <summary>
    /// The draw order of a block's entities, bottom (drawn first) to top (drawn last). Entities never moved keep
    /// the order they were added in, above those moved, so a new entity is drawn on top.
    /// </summary>
    public class DrawOrderTable : DBObject
    {
        internal List<ObjectId> order = new List<ObjectId>();

        private List<ObjectId> FullOrder()
        {
            List<ObjectId> inBlock = ((BlockTableRecord)ownerId.Object).ToList();
            return order.Where(inBlock.Contains).Concat(inBlock.Where(e => !order.Contains(e))).ToList();
        }

        /// <summary>Every entity of the block, bottom first.</summary>
        public ObjectIdCollection GetFullDrawOrder(byte honorSortentsMask) => new ObjectIdCollection(FullOrder().ToArray());

        /// <summary>Draws the entities last, in the order given.</summary>
        public void MoveToTop(ObjectIdCollection ids)
        {
            AssertWriteEnabled();
            List<ObjectId> full = FullOrder();
            full.RemoveAll(ids.Contains);
            full.AddRange(ids);
            order = full;
        }

        /// <summary>Draws the entities, in the order given, just before the target, so below it.</summary>
        public void MoveBelow(ObjectIdCollection ids, ObjectId target)
        {
            AssertWriteEnabled();
            List<ObjectId> full = FullOrder();
            full.RemoveAll(ids.Contains);
            int at = full.IndexOf(target);
            if (at < 0) throw new Exception(Runtime.ErrorStatus.InvalidInput, "target not in the block");
            full.InsertRange(at, ids);
            order = full;
        }
    }

    public static class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database db) => ((BlockTable)db.BlockTableId.Object)[BlockTableRecord.ModelSpace];
    }
}
