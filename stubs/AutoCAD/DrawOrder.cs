// Stand-in for AutoCAD's draw order (AutoCAD can't be had here). A block draws its entities in the order it holds
// them, first at the bottom, and the drawing file keeps that order; the block's draw order table changes it.
// Only the members the plug-in calls.
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockTableRecord
    {
        private DrawOrderTable drawOrder;

        public ObjectId DrawOrderTableId => (drawOrder ?? (drawOrder = new DrawOrderTable(this))).ObjectId;
    }

    public class DrawOrderTable : DBObject
    {
        private readonly BlockTableRecord block;

        internal DrawOrderTable(BlockTableRecord block)
        {
            this.block = block;
            id = ObjectId.Register(this);
        }

        /// <summary>Draws the entities, in the order given, just before the target, so below it.</summary>
        public void MoveBelow(ObjectIdCollection ids, ObjectId target)
        {
            AssertWriteEnabled();
            block.entities.RemoveAll(ids.Contains);
            int at = block.entities.IndexOf(target);
            if (at < 0) throw new Exception(ErrorStatus.InvalidInput, "the target is not in the block");
            block.entities.InsertRange(at, ids);
        }
    }
}
