// Stand-in for AutoCAD's block insertion (AutoCAD can't be had here): copies of objects, a block made from
// another drawing's model space, and exploding a block reference into the space that holds it. Only the members
// the plug-in calls.
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class DBObject
    {
        /// <summary>A copy that belongs to no drawing yet: the same properties, with no handle or owner.</summary>
        public virtual object Clone()
        {
            DBObject copy = Snapshot();
            copy.db = null;
            copy.handle = 0;
            copy.id = ObjectId.Null;
            copy.ownerId = ObjectId.Null;
            copy.erased = false;
            copy.writeEnabled = false;
            return copy;
        }
    }

    public partial class Database
    {
        /// <summary>
        /// Makes a block of that name from the other drawing's model space: a copy of each of its entities, and of
        /// each layer they are on that this drawing lacks (colour, lineweight, description and plotting).
        /// </summary>
        public ObjectId Insert(string blockName, Database dataBase, bool preserveSourceDatabase)
        {
            using (Transaction tr = TransactionManager.StartTransaction())
            {
                BlockTable blocks = (BlockTable)tr.GetObject(BlockTableId, OpenMode.ForWrite);
                LayerTable layers = (LayerTable)tr.GetObject(LayerTableId, OpenMode.ForWrite);
                SymbolTable sourceLayers = (SymbolTable)dataBase.LayerTableId.Object;
                BlockTableRecord block = new BlockTableRecord { Name = blockName };
                blocks.Add(block);
                foreach (ObjectId id in (BlockTableRecord)((BlockTable)dataBase.BlockTableId.Object)[BlockTableRecord.ModelSpace].Object)
                {
                    Entity entity = (Entity)((Entity)id.Object).Clone();
                    entity.contexts = new List<ObjectId>();
                    if (!layers.Has(entity.Layer))
                    {
                        LayerTableRecord from = (LayerTableRecord)sourceLayers[entity.Layer].Object;
                        layers.Add(new LayerTableRecord { Name = from.Name, Color = from.Color, LineWeight = from.LineWeight, Description = from.Description, IsPlottable = from.IsPlottable });
                    }
                    block.AppendEntity(entity);
                }
                tr.Commit();
                return block.ObjectId;
            }
        }
    }

    public partial class BlockReference
    {
        /// <summary>Adds a copy of each entity of the block, placed as the reference places it, to the block that holds the reference.</summary>
        public void ExplodeToOwnerSpace()
        {
            BlockTableRecord owner = ownerId.Object as BlockTableRecord ?? throw new Exception(ErrorStatus.InvalidInput, "the reference is in no block");
            foreach (ObjectId id in (BlockTableRecord)BlockTableRecord.Object)
            {
                Entity entity = (Entity)((Entity)id.Object).Clone();
                entity.TransformBy(BlockTransform);
                db.AddObject(entity, owner);
            }
        }
    }
}
