// Stand-in for AutoCAD's block insertion (AutoCAD can't be had here): a drawing read into a side database
// becomes a block definition (Database.Insert), ExplodeToOwnerSpace copies a
// block's entities into the reference's space, and Utils.EntLast gives the newest entity. Only the members the
// plug-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class DBObject
    {
        /// <summary>A copy that is in no database: same properties, no handle, no owner.</summary>
        public object Clone()
        {
            DBObject copy = Snapshot();
            copy.db = null;
            copy.handle = 0;
            copy.id = ObjectId.Null;
            copy.ownerId = ObjectId.Null;
            copy.erased = false;
            copy.writeEnabled = false;
            if (copy is BlockReference r) r.attributes = new List<ObjectId>();
            if (copy is Entity e) e.layer = e.Layer;
            return copy;
        }
    }

    public partial class BlockReference
    {
        /// <summary>Adds a copy of each entity of the block, placed by this reference's transform, to the space that holds the reference.</summary>
        public void ExplodeToOwnerSpace()
        {
            if (db == null || !(ownerId.Object is BlockTableRecord space)) throw new Exception(ErrorStatus.InvalidInput, "the reference is in no space");
            foreach (ObjectId id in (BlockTableRecord)BlockTableRecord.Object)
            {
                Entity piece = (Entity)id.Object.Clone();
                piece.TransformBy(BlockTransform);
                db.AddObject(piece, space);
            }
        }
    }

    public partial class Database
    {
        internal byte[] thumbnail;

        /// <summary>The preview image the drawing file holds (a PNG in its THUMBNAIL header line), or a blank one.</summary>
        public Bitmap ThumbnailBitmap =>
            thumbnail == null ? new Bitmap(180, 180) : new Bitmap(new MemoryStream(thumbnail));

        /// <summary>
        /// Makes a block definition named <paramref name="blockName"/> of the source drawing's model space. The
        /// blocks its references use and the layers its entities are on come along where this drawing lacks them.
        /// </summary>
        public ObjectId Insert(string blockName, Database dataBase, bool preserveSourceDatabase)
        {
            BlockTable source = (BlockTable)dataBase.BlockTableId.Object;
            return CopyBlock(dataBase, (BlockTableRecord)source[BlockTableRecord.ModelSpace].Object, blockName);
        }

        private ObjectId CopyBlock(Database source, BlockTableRecord from, string name)
        {
            using (Transaction tr = TransactionManager.StartTransaction())
            {
                BlockTable blocks = (BlockTable)tr.GetObject(BlockTableId, OpenMode.ForWrite);
                LayerTable layers = (LayerTable)tr.GetObject(LayerTableId, OpenMode.ForWrite);
                LayerTable sourceLayers = (LayerTable)source.LayerTableId.Object;
                BlockTableRecord block = new BlockTableRecord { Name = name };
                blocks.Add(block);
                foreach (ObjectId id in from)
                {
                    Entity e = (Entity)id.Object.Clone();
                    e.contexts.Clear();
                    if (e is BlockReference r)
                    {
                        BlockTableRecord nested = (BlockTableRecord)r.BlockTableRecord.Object;
                        r.BlockTableRecord = blocks.Has(nested.Name) ? blocks[nested.Name] : CopyBlock(source, nested, nested.Name);
                    }
                    if (!layers.Has(e.Layer) && sourceLayers.Has(e.Layer))
                    {
                        LayerTableRecord layer = (LayerTableRecord)sourceLayers[e.Layer].Object.Clone();
                        string linetype = ((SymbolTableRecord)((LayerTableRecord)sourceLayers[e.Layer].Object).LinetypeObjectId.Object).Name;
                        LinetypeTable linetypes = (LinetypeTable)LinetypeTableId.Object;
                        layer.LinetypeObjectId = linetypes.Has(linetype) ? linetypes[linetype] : ObjectId.Null;
                        layer.PlotStyleNameId = ObjectId.Null;
                        layers.Add(layer);
                    }
                    block.AppendEntity(e);
                }
                tr.Commit();
                return block.ObjectId;
            }
        }
    }
}

namespace Autodesk.AutoCAD.Internal
{
    using Autodesk.AutoCAD.DatabaseServices;

    public static partial class Utils
    {
        /// <summary>The entity last added to a space (model or a layout) of the current drawing and not erased, as AutoCAD's entlast.</summary>
        public static ObjectId EntLast()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            Entity last = db.byHandle.Values.OfType<Entity>()
                .Where(e => !e.IsErased && e.OwnerId.Object is BlockTableRecord space && (space.Name.StartsWith("*Model_Space") || space.Name.StartsWith("*Paper_Space")))
                .OrderBy(e => e.handle).LastOrDefault();
            return last?.ObjectId ?? ObjectId.Null;
        }
    }
}
